/*
 * Declares parameterless delegate types, one per event name, for use as handler signatures; since
 * none take arguments, a handler gets no data from the call itself. Some return void and others
 * bool, so those handlers pass a value back to the caller.
 */
namespace PelteRio.TLB.HTML {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ComVisible(false) keeps this delegate out of the assembly's COM exports; every delegate here
    /// carries the same attribute.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLImgEvents_onmouseoverEventHandler();
    
    [ComVisible(false)]
    public delegate void HTMLImgEvents_onmouseupEventHandler();
    
    /// <summary>
    /// Unlike its void neighbours, this returns bool; when several handlers are combined, invoking
    /// the delegate yields only the last handler's result.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLImgEvents_onmousewheelEventHandler();
    
    [ComVisible(false)]
    public delegate void HTMLImgEvents_onmoveEventHandler();
    
    [ComVisible(false)]
    public delegate void HTMLImgEvents_onmoveendEventHandler();
    
    [ComVisible(false)]
    public delegate bool HTMLImgEvents_onmovestartEventHandler();
    
    [ComVisible(false)]
    public delegate void HTMLImgEvents_onpageEventHandler();
    
    [ComVisible(false)]
    public delegate bool HTMLImgEvents_onpasteEventHandler();
    
    [ComVisible(false)]
    public delegate void HTMLImgEvents_onpropertychangeEventHandler();
    
    [ComVisible(false)]
    public delegate void HTMLImgEvents_onreadystatechangeEventHandler();
    
    [ComVisible(false)]
    public delegate void HTMLImgEvents_onresizeEventHandler();
    
    [ComVisible(false)]
    public delegate void HTMLImgEvents_onresizeendEventHandler();
    
    [ComVisible(false)]
    public delegate bool HTMLImgEvents_onresizestartEventHandler();
    
    [ComVisible(false)]
    public delegate void HTMLImgEvents_onrowenterEventHandler();
    
    [ComVisible(false)]
    public delegate bool HTMLImgEvents_onrowexitEventHandler();
    
    [ComVisible(false)]
    public delegate void HTMLImgEvents_onrowsdeleteEventHandler();
    
    [ComVisible(false)]
    public delegate void HTMLImgEvents_onrowsinsertedEventHandler();
    
    [ComVisible(false)]
    public delegate void HTMLImgEvents_onscrollEventHandler();
    
    /// <summary>
    /// Changing a return type here changes what every subscribing method must return.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLImgEvents_onselectstartEventHandler();
}
