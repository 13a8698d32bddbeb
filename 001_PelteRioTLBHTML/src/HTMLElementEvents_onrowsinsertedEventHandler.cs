namespace PelteRio.TLB.HTML {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///Represents the method that will handle the onrowsinserted event of a element.
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate void HTMLElementEvents_onrowsinsertedEventHandler();
}
