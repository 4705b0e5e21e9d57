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
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xce)]
        public virtual extern int session_close();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xcf)]
        public virtual extern int line_open([MarshalAs(UnmanagedType.BStr), In] string line, [In] int mode);
        [DispId(0xd0), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int line_close([In, MarshalAs(UnmanagedType.BStr)] string line);
        [DispId(0xd1), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int line_makecall([In, MarshalAs(UnmanagedType.BStr)] string line, [In, MarshalAs(UnmanagedType.BStr)] string address);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xd2)]
        public virtual extern int call_answer([In] int callid);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xd3)]
        public virtual extern int call_blindtransfer([In] int callid, [In, MarshalAs(UnmanagedType.BStr)] string address);
        [DispId(0xd4), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int line_transfercall([In, MarshalAs(UnmanagedType.BStr)] string line);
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
        [MethodImpl(MethodImplOptions.InternalCall), DispId(220)]
        public virtual extern int call_data([In] int id, out int calltype, out int status, out int duration, [MarshalAs(UnmanagedType.BStr)] out string line, [MarshalAs(UnmanagedType.BStr)] out string caller, [MarshalAs(UnmanagedType.BStr)] out string called);
        /// <summary>
        /// Reports one call for the whole session through out parameters, unlike line_calldata,
        /// which selects a call by line and order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xdd)]
        public virtual extern int session_calldata(out int id, out int calltype, out int status, out int duration, [MarshalAs(UnmanagedType.BStr)] out string line, [MarshalAs(UnmanagedType.BStr)] out string caller, [MarshalAs(UnmanagedType.BStr)] out string called);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xe0)]
        public virtual extern int call_status([In] int callid);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xe1)]
        public virtual extern int call_type([In] int callid);
        [DispId(0xe2), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int call_duration([In] int callid);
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
        [MethodImpl(MethodImplOptions.InternalCall), DispId(230)]
        public virtual extern string call_called_name([In] int callid);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xe7)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string call_connected_id([In] int callid);
        [DispId(0xe8), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string call_connected_name([In] int callid);
        [DispId(0xeb), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int session_message(out int id, out int tag);
        [DispId(0xed), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string call_line([In] int callid);
        [DispId(0xea), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int sendSMS([In, MarshalAs(UnmanagedType.BStr)] string address, [MarshalAs(UnmanagedType.BStr), In] string smstext);
    }
}
