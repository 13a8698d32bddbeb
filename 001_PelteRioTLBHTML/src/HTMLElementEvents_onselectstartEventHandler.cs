namespace PelteRio.TLB.HTML {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///Represents the method that will handle the onselectstart event of a element.
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate bool HTMLElementEvents_onselectstartEventHandler();
}
