/*
 * Declares parameterless delegate types, one per select element event from mousemove through
 * selectstart, each marked ComVisible(false) so that COM type library export leaves the type out.
 * Most return void, but six return bool: mousewheel, movestart, paste, resizestart, rowexit and
 * selectstart.
 */
using System.Runtime.InteropServices;

namespace PelteRio.TLB.HTML
{
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents_onmousemoveEventHandler();

    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents_onmouseoutEventHandler();

    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents_onmouseoverEventHandler();

    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents_onmouseupEventHandler();

    /// <summary>
    /// Unlike the void mouse handlers above, a handler for this event must return a bool value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLSelectElementEvents_onmousewheelEventHandler();

    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents_onmoveEventHandler();

    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents_onmoveendEventHandler();

    /// <summary>
    /// The start of a move returns bool, while onmove and onmoveend above return nothing.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLSelectElementEvents_onmovestartEventHandler();

    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents_onpageEventHandler();

    [ComVisible(false)]
    public delegate bool HTMLSelectElementEvents_onpasteEventHandler();

    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents_onpropertychangeEventHandler();

    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents_onreadystatechangeEventHandler();

    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents_onresizeEventHandler();

    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents_onresizeendEventHandler();

    [ComVisible(false)]
    public delegate bool HTMLSelectElementEvents_onresizestartEventHandler();

    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents_onrowenterEventHandler();
    
    /// <summary>
    /// Row exit returns bool, while row enter above is void.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLSelectElementEvents_onrowexitEventHandler();

    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents_onrowsdeleteEventHandler();
    
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents_onrowsinsertedEventHandler();

    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents_onscrollEventHandler();

    /// <summary>
    /// Selection start is the last bool-returning handler type here.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLSelectElementEvents_onselectstartEventHandler();
}
