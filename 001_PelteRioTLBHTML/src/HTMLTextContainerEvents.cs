/*
 * Declares parameterless delegate types, one per event name, each marked ComVisible(false) so COM
 * registration and type library export skip it. Most return void, but the onmousewheel,
 * onmovestart, onpaste, onresizestart, onrowexit and onselectstart delegates return bool, so their
 * handlers hand a value back to whatever invokes them.
 */
namespace PelteRio.TLB.HTML
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComVisible(false) hides only this delegate from COM; managed code can still use it as usual.
    /// </summary>
    [ ComVisible(false) ]
    public delegate void HTMLTextContainerEvents_onmousedownEventHandler();
    
    [ ComVisible(false) ]
    public delegate void HTMLTextContainerEvents_onmouseenterEventHandler();
    
    [ ComVisible(false) ]
    public delegate void HTMLTextContainerEvents_onmouseleaveEventHandler();
    
    [ ComVisible(false) ]
    public delegate void HTMLTextContainerEvents_onmousemoveEventHandler();
    
    [ ComVisible(false) ]
    public delegate void HTMLTextContainerEvents_onmouseoutEventHandler();
    
    [ ComVisible(false) ]
    public delegate void HTMLTextContainerEvents_onmouseoverEventHandler();
    
    [ ComVisible(false) ]
    public delegate void HTMLTextContainerEvents_onmouseupEventHandler();
    
    /// <summary>
    /// Unlike the void handlers around it, this returns bool. When several handlers are combined on
    /// one delegate instance, invoking it yields only the last handler's return value.
    /// </summary>
    [ ComVisible(false) ]
    public delegate bool HTMLTextContainerEvents_onmousewheelEventHandler();
    
    [ ComVisible(false) ]
    public delegate void HTMLTextContainerEvents_onmoveEventHandler();
    
    [ ComVisible(false) ]
    public delegate void HTMLTextContainerEvents_onmoveendEventHandler();
    
    [ ComVisible(false) ]
    public delegate bool HTMLTextContainerEvents_onmovestartEventHandler();
    
    [ ComVisible(false) ]
    public delegate void HTMLTextContainerEvents_onpageEventHandler();
    
    /// <summary>
    /// This is a bool-returning signature; what the value means is decided by the invoking code,
    /// not here.
    /// </summary>
    [ ComVisible(false) ]
    public delegate bool HTMLTextContainerEvents_onpasteEventHandler();
    
    [ ComVisible(false) ]
    public delegate void HTMLTextContainerEvents_onpropertychangeEventHandler();
    
    [ ComVisible(false) ]
    public delegate void HTMLTextContainerEvents_onreadystatechangeEventHandler();
    
    [ ComVisible(false) ]
    public delegate void HTMLTextContainerEvents_onresizeEventHandler();
    
    [ ComVisible(false) ]
    public delegate void HTMLTextContainerEvents_onresizeendEventHandler();

    [ ComVisible(false) ]
    public delegate bool HTMLTextContainerEvents_onresizestartEventHandler();

    [ ComVisible(false) ]
    public delegate void HTMLTextContainerEvents_onrowenterEventHandler();

    [ ComVisible(false) ]
    public delegate bool HTMLTextContainerEvents_onrowexitEventHandler();

    [ ComVisible(false) ]
    public delegate void HTMLTextContainerEvents_onrowsdeleteEventHandler();

    [ ComVisible(false) ]
    public delegate void HTMLTextContainerEvents_onrowsinsertedEventHandler();

    [ ComVisible(false) ]
    public delegate void HTMLTextContainerEvents_onscrollEventHandler();

    [ ComVisible(false) ]
    public delegate void HTMLTextContainerEvents_onselectEventHandler();

    /// <summary>
    /// This is the last bool-returning delegate; it takes no arguments, like every other delegate
    /// here.
    /// </summary>
    [ ComVisible(false) ]
    public delegate bool HTMLTextContainerEvents_onselectstartEventHandler();
}
