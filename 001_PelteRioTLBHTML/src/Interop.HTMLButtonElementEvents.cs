/*
 * Declares public delegate types that take no parameters, which other code can use to type its
 * callbacks; each one returns either nothing or a bool. Every declaration carries
 * ComVisibleAttribute(false) from the System.Runtime.InteropServices namespace imported here, so
 * type library export leaves them out and COM clients do not see them. The types share no state
 * and need no call order. Each is only a shape that a method or lambda must match before it can be
 * assigned to a variable or event of that type.
 */
using System.Runtime.InteropServices;

namespace PelteRio.TLB.HTML
{
    /// <summary>
    /// Void delegates like this one give the caller nothing back. A method with an empty parameter
    /// list and a void return converts to it, but a method returning bool does not, because C#
    /// method group conversion requires the return types to match.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_onactivateEventHandler();

    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_onafterupdateEventHandler();

    /// <summary>
    /// Bool-returning delegates like this one hand a value back to whoever invokes them. When
    /// several handlers are combined into one multicast instance, an invocation returns only the
    /// last handler's result. A caller that needs every answer must walk GetInvocationList and
    /// invoke each entry itself.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents_onbeforeactivateEventHandler();

    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents_onbeforecopyEventHandler();

    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents_onbeforecutEventHandler();

    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents_onbeforedeactivateEventHandler();

    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_onbeforeeditfocusEventHandler();

    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents_onbeforepasteEventHandler();

    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents_onbeforeupdateEventHandler();

    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_onblurEventHandler();

    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_oncellchangeEventHandler();

    /// <summary>
    /// Switching this or any other declaration between bool and void, or adding a parameter, breaks
    /// every method group and lambda already bound to the type. The signatures here must stay in
    /// step with both the code that invokes them and the code that handles them.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents_onclickEventHandler();

    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents_oncontextmenuEventHandler();

    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents_oncontrolselectEventHandler();

    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents_oncopyEventHandler();

    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents_oncutEventHandler();

    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_ondataavailableEventHandler();

    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_ondatasetchangedEventHandler();

    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_ondatasetcompleteEventHandler();

    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents_ondblclickEventHandler();

    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_ondeactivateEventHandler();

    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents_ondragEventHandler();

    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_ondragendEventHandler();

    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents_ondragenterEventHandler();

    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_ondragleaveEventHandler();

    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents_ondragoverEventHandler();

    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents_ondragstartEventHandler();

    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents_ondropEventHandler();

    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents_onerrorupdateEventHandler();

    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_onfilterchangeEventHandler();

    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_onfocusEventHandler();

    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_onfocusinEventHandler();

    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_onfocusoutEventHandler();

    /// <summary>
    /// Delegate types with identical signatures are still distinct types. An instance of
    /// HTMLButtonElementEvents_oncopyEventHandler cannot be assigned to a variable of this type
    /// directly; it must be wrapped, for example new
    /// HTMLButtonElementEvents_onhelpEventHandler(copyHandler.Invoke).
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents_onhelpEventHandler();

    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_onkeydownEventHandler();

    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents_onkeypressEventHandler();

    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_onkeyupEventHandler();

    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_onlayoutcompleteEventHandler();

    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_onlosecaptureEventHandler();

    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_onmousedownEventHandler();

    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_onmouseenterEventHandler();

    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_onmouseleaveEventHandler();

    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_onmousemoveEventHandler();

    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_onmouseoutEventHandler();

    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_onmouseoverEventHandler();

    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_onmouseupEventHandler();

    /// <summary>
    /// The attribute applies only to the declaration it sits on. A delegate added here without it
    /// would fall back to whatever COM visibility the assembly sets as its default.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents_onmousewheelEventHandler();

    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_onmoveEventHandler();

    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_onmoveendEventHandler();

    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents_onmovestartEventHandler();

    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_onpageEventHandler();

    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents_onpasteEventHandler();

    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_onpropertychangeEventHandler();

    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_onreadystatechangeEventHandler();

    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_onresizeEventHandler();

    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_onresizeendEventHandler();

    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents_onresizestartEventHandler();

    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_onrowenterEventHandler();

    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents_onrowexitEventHandler();

    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_onrowsdeleteEventHandler();

    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_onrowsinsertedEventHandler();

    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_onscrollEventHandler();

    /// <summary>
    /// Invoking a variable of any of these types while it holds null throws NullReferenceException,
    /// and the ?.Invoke() form avoids that. For the bool types, that form yields a bool? that is
    /// null when no handler is attached, so the caller has to choose the default it acts on.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents_onselectstartEventHandler();
}
