using System.Runtime.InteropServices;

namespace PelteRio.TLB.HTML;

/// <summary>
/// ComVisible(false) keeps this delegate type out of COM type information, and it takes no
/// arguments, so handlers receive no event data through the call.
/// </summary>
[ComVisible(false)]
public delegate void HTMLLabelEvents_onpropertychangeEventHandler();

[ComVisible(false)]
public delegate void HTMLLabelEvents_onreadystatechangeEventHandler();

[ComVisible(false)]
public delegate void HTMLLabelEvents_onresizeEventHandler();

[ComVisible(false)]
public delegate void HTMLLabelEvents_onresizeendEventHandler();

/// <summary>
/// Unlike the void handlers, this returns a bool to the code raising the event, which decides what
/// the value means.
/// </summary>
[ComVisible(false)]
public delegate bool HTMLLabelEvents_onresizestartEventHandler();

[ComVisible(false)]
public delegate void HTMLLabelEvents_onrowenterEventHandler();

/// <summary>
/// Also returns bool.
/// </summary>
[ComVisible(false)]
public delegate bool HTMLLabelEvents_onrowexitEventHandler();

[ComVisible(false)]
public delegate void HTMLLabelEvents_onrowsdeleteEventHandler();

[ComVisible(false)]
public delegate void HTMLLabelEvents_onrowsinsertedEventHandler();

[ComVisible(false)]
public delegate void HTMLLabelEvents_onscrollEventHandler();

/// <summary>
/// Also returns bool.
/// </summary>
[ComVisible(false)]
public delegate bool HTMLLabelEvents_onselectstartEventHandler();
