/*
 * Declares the managed view of a COM telephony component: the creatable class cti_linkClass, its
 * dual default interface Icti_link, the cti_link interface that client code instantiates, and the
 * Icti_linkEvents source interface with its managed subscription interface and delegates. Calls
 * flow from client code through cti_link or cti_linkClass to the component, matched by the DispId
 * numbers declared here, and every operation returns an int whose meaning the component defines.
 * Notifications flow the other way: a handler passed to an add_ method is connected, through the
 * provider type named on Icti_linkEvents_Event, to the component's Icti_linkEvents outgoing calls,
 * and is invoked with the same arguments. Line operations are keyed by a line name string, call
 * operations by an int call id.
 */
namespace ctilink
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// COM coclass wrapper: every member is a runtime-supplied stub dispatched to the registered
    /// component, so the Guid, ClassInterface(None) and the event source name must match the
    /// registered type library or activation and event hookup fail.
    /// </summary>
    [ComImport, TypeLibType(2), Guid("21D53874-BA09-4773-BD4B-76DC16E6E664"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("ctilink.Icti_linkEvents\0\0")]
    public class cti_linkClass : Icti_link, cti_link, Icti_linkEvents_Event
    {
        /// <summary>
        /// Sessions come first: lines and calls are opened and queried through an open session.
        /// </summary>
        [DispId(0xcd), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int session_open();
        /// <summary>
        /// Counterpart of session_open; like every stub here it is matched to the component purely
        /// by its DispId, so renaming the method is harmless but changing the id is not.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xce)]
        public virtual extern int session_close();
        /// <summary>
        /// Opens the named line in the given mode; the mode values are interpreted only by the
        /// component, so this layer passes any int through unchecked.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xcf)]
        public virtual extern int line_open([MarshalAs(UnmanagedType.BStr), In] string line, [In] int mode);
        [DispId(0xd0), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int line_close([In, MarshalAs(UnmanagedType.BStr)] string line);
        /// <summary>
        /// Dials address on an already named line; everything afterwards addresses the call by int
        /// id, which the shown surface reports through callmessage and the out id of line_calldata
        /// and session_calldata.
        /// </summary>
        [DispId(0xd1), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int line_makecall([In, MarshalAs(UnmanagedType.BStr)] string line, [In, MarshalAs(UnmanagedType.BStr)] string address);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xd2)]
        public virtual extern int call_answer([In] int callid);
        /// <summary>
        /// Transfers one call, chosen by id, to an explicit address, whereas line_transfercall
        /// below takes only a line name and no target.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xd3)]
        public virtual extern int call_blindtransfer([In] int callid, [In, MarshalAs(UnmanagedType.BStr)] string address);
        [DispId(0xd4), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int line_transfercall([In, MarshalAs(UnmanagedType.BStr)] string line);
        /// <summary>
        /// call_hold and call_unhold are a pair on the same call id; nothing here tracks hold
        /// state, so the component alone decides what a repeated or unmatched call does.
        /// </summary>
        [DispId(0xd5), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int call_hold([In] int callid);
        [DispId(0xd6), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int call_unhold([In] int callid);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xd7)]
        public virtual extern int line_conferencecall([In, MarshalAs(UnmanagedType.BStr)] string line);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xd8)]
        public virtual extern int call_intrude([In] int callid);
        [DispId(0xd9), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int call_drop([In] int callid);
        /// <summary>
        /// DispId 0xda is skipped here; the ids must stay as the component defines them, since the
        /// late-bound path dispatches by id, not by name or declaration order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xdb)]
        public virtual extern int line_calldata([In, MarshalAs(UnmanagedType.BStr)] string line, [In] int order, out int id, out int calltype, out int status, out int duration, [MarshalAs(UnmanagedType.BStr)] out string caller, [MarshalAs(UnmanagedType.BStr)] out string called);
        /// <summary>
        /// Selects the call by id and so returns the line as an out value, while line_calldata
        /// takes the line as input and has no line output; both fill the same calltype, status,
        /// duration, caller and called slots.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xdc)]
        public virtual extern int call_data([In] int id, out int calltype, out int status, out int duration, [MarshalAs(UnmanagedType.BStr)] out string line, [MarshalAs(UnmanagedType.BStr)] out string caller, [MarshalAs(UnmanagedType.BStr)] out string called);
        /// <summary>
        /// Reports one call for the whole session through out parameters, unlike line_calldata,
        /// which selects a call by line and order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xdd)]
        public virtual extern int session_calldata(out int id, out int calltype, out int status, out int duration, [MarshalAs(UnmanagedType.BStr)] out string line, [MarshalAs(UnmanagedType.BStr)] out string caller, [MarshalAs(UnmanagedType.BStr)] out string called);
        /// <summary>
        /// Single-field getters for values call_data returns in one round trip; each is its own
        /// dispatched call, so reading several fields this way costs one crossing per field.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xe0)]
        public virtual extern int call_status([In] int callid);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xe1)]
        public virtual extern int call_type([In] int callid);
        [DispId(0xe2), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int call_duration([In] int callid);
        /// <summary>
        /// The six string getters return BStr values marshalled to managed strings, split into
        /// caller, called and connected parties, each as an id and a name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xe3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string call_caller_id([In] int callid);
        [DispId(0xe4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string call_caller_name([In] int callid);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0xe5), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string call_called_id([In] int callid);
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xe6)]
        public virtual extern string call_called_name([In] int callid);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xe7)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string call_connected_id([In] int callid);
        [DispId(0xe8), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string call_connected_name([In] int callid);
        /// <summary>
        /// Polling counterpart of the sessionmessage event, delivering its id and tag through out
        /// parameters with an int result beside them.
        /// </summary>
        [DispId(0xeb), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int session_message(out int id, out int tag);
        [DispId(0xed), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string call_line([In] int callid);
        /// <summary>
        /// Both the number and the message text go across as BStr strings; any length or encoding
        /// limits belong to the component.
        /// </summary>
        [DispId(0xea), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int sendSMS([In, MarshalAs(UnmanagedType.BStr)] string address, [MarshalAs(UnmanagedType.BStr), In] string smstext);
        /// <summary>
        /// The add_ and remove_ pairs satisfy Icti_linkEvents_Event; a handler added here is called
        /// each time the component raises the matching Icti_linkEvents method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_sessionmessage(Icti_linkEvents_sessionmessageEventHandler handler);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_sessionmessage(Icti_linkEvents_sessionmessageEventHandler handler);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_callmessage(Icti_linkEvents_callmessageEventHandler handler);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_callmessage(Icti_linkEvents_callmessageEventHandler handler);
    }

    /// <summary>
    /// The component's default interface; cti_linkClass implements it member for member.
    /// </summary>
    [ComImport, TypeLibType(0x10d0), Guid("75E215B6-8869-493A-A5AD-9E732C1039A3")]
    public interface Icti_link
    {
        /// <summary>
        /// Icti_link carries no InterfaceType attribute, so it is a dual interface whose vtable
        /// slots follow declaration order; early-bound calls depend on this exact member order,
        /// unlike calls dispatched by id.
        /// </summary>
        [DispId(0xcd)]
        int session_open();
        [DispId(0xce)]
        int session_close();
        [DispId(0xcf)]
        int line_open([MarshalAs(UnmanagedType.BStr), In] string line, [In] int mode);
        [DispId(0xd0)]
        int line_close([In, MarshalAs(UnmanagedType.BStr)] string line);
        [DispId(0xd1)]
        int line_makecall([In, MarshalAs(UnmanagedType.BStr)] string line, [In, MarshalAs(UnmanagedType.BStr)] string address);
        [DispId(0xd2)]
        int call_answer([In] int callid);
        [DispId(0xd3)]
        int call_blindtransfer([In] int callid, [In, MarshalAs(UnmanagedType.BStr)] string address);
        [DispId(0xd4)]
        int line_transfercall([In, MarshalAs(UnmanagedType.BStr)] string line);
        [DispId(0xd5)]
        int call_hold([In] int callid);
        [DispId(0xd6)]
        int call_unhold([In] int callid);
        [DispId(0xd7)]
        int line_conferencecall([In, MarshalAs(UnmanagedType.BStr)] string line);
        [DispId(0xd8)]
        int call_intrude([In] int callid);
        [DispId(0xd9)]
        int call_drop([In] int callid);
        [DispId(0xdb)]
        int line_calldata([In, MarshalAs(UnmanagedType.BStr)] string line, [In] int order, out int id, out int calltype, out int status, out int duration, [MarshalAs(UnmanagedType.BStr)] out string caller, [MarshalAs(UnmanagedType.BStr)] out string called);
        [DispId(0xdc)]
        int call_data([In] int id, out int calltype, out int status, out int duration, [MarshalAs(UnmanagedType.BStr)] out string line, [MarshalAs(UnmanagedType.BStr)] out string caller, [MarshalAs(UnmanagedType.BStr)] out string called);
        [DispId(0xdd)]
        int session_calldata(out int id, out int calltype, out int status, out int duration, [MarshalAs(UnmanagedType.BStr)] out string line, [MarshalAs(UnmanagedType.BStr)] out string caller, [MarshalAs(UnmanagedType.BStr)] out string called);
        [DispId(0xe0)]
        int call_status([In] int callid);
        [DispId(0xe1)]
        int call_type([In] int callid);
        [DispId(0xe2)]
        int call_duration([In] int callid);
        [DispId(0xe3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string call_caller_id([In] int callid);
        [DispId(0xe4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string call_caller_name([In] int callid);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0xe5)]
        string call_called_id([In] int callid);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0xe6)]
        string call_called_name([In] int callid);
        [DispId(0xe7)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string call_connected_id([In] int callid);
        [DispId(0xe8)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string call_connected_name([In] int callid);
        [DispId(0xeb)]
        int session_message(out int id, out int tag);
        /// <summary>
        /// call_line (0xed) is declared before sendSMS (0xea) and must stay in this order, because
        /// slot position rather than DispId decides which vtable entry each method uses.
        /// </summary>
        [DispId(0xed)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string call_line([In] int callid);
        [DispId(0xea)]
        int sendSMS([In, MarshalAs(UnmanagedType.BStr)] string address, [MarshalAs(UnmanagedType.BStr), In] string smstext);
    }

    /// <summary>
    /// Shares Icti_link's Guid and names cti_linkClass as its CoClass, so writing new cti_link()
    /// creates the component, and the combined interfaces give one reference both the call methods
    /// and the event subscription methods.
    /// </summary>
    [ComImport, CoClass(typeof(cti_linkClass)), Guid("75E215B6-8869-493A-A5AD-9E732C1039A3")]
    public interface cti_link : Icti_link, Icti_linkEvents_Event
    {
    }

    /// <summary>
    /// The component's source interface: the events it raises on each advised sink.
    /// </summary>
    [ComImport, TypeLibType(0x1010), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("5ADBA73B-66F2-4394-B9DB-C35B74024F8E")]
    public interface Icti_linkEvents
    {
        /// <summary>
        /// The pair that session_message returns.
        /// </summary>
        [DispId(1)]
        void sessionmessage([In] int id, [In] int tag);
        /// <summary>
        /// Carries a call id of the same int form the call_* methods accept, together with a status
        /// value whose codes are defined by the component.
        /// </summary>
        [DispId(2)]
        void callmessage([In] int callid, [In] int status);
    }

    /// <summary>
    /// ComEventInterface ties this managed-only interface to the Icti_linkEvents source interface
    /// and to the provider type that performs the connection, so subscribing goes through these
    /// add_ and remove_ methods rather than through the source interface directly.
    /// </summary>
    [ComEventInterface(typeof(Icti_linkEvents), typeof(Icti_linkEvents_EventProvider)), ComVisible(false), TypeLibType(0x10)]
    public interface Icti_linkEvents_Event
    {
        void add_sessionmessage(Icti_linkEvents_sessionmessageEventHandler handler);
        void remove_sessionmessage(Icti_linkEvents_sessionmessageEventHandler handler);
        void add_callmessage(Icti_linkEvents_callmessageEventHandler handler);
        void remove_callmessage(Icti_linkEvents_callmessageEventHandler handler);
    }

    /// <summary>
    /// Managed-only delegate whose parameters mirror the sessionmessage method of the source
    /// interface one for one, so event arguments arrive unchanged.
    /// </summary>
    [ComVisible(false)]
    public delegate void Icti_linkEvents_sessionmessageEventHandler(int id, int tag);

    /// <summary>
    /// Mirrors callmessage's callid and status parameters in the same order; changing either
    /// signature breaks delivery from the source interface.
    /// </summary>
    [ComVisible(false)]
    public delegate void Icti_linkEvents_callmessageEventHandler(int callid, int status);
}
