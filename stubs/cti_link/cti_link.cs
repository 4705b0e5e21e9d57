// Stand-in for the cti_link ActiveX component, which can't be had here (there is no COM registry
// on Linux). It does the component's work through 001's ctilink_xml, with that component's
// default settings, so against the CTI server's XML interface (the stand-in in stubs/CtiServer).
// It is not the real component.
//
// Launcher: mono cti_link.exe PROGRAM.exe [args] registers the stand-in as the object that
// `new cti_linkClass()` creates, then runs PROGRAM in this process.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using csharp_ctilink_xml_sample;
using ctilink;

#pragma warning disable 618

namespace cti_link_stub
{
	[ComVisible(true), ClassInterface(ClassInterfaceType.None)]
	public class cti_link_standin : Icti_link, UCOMIConnectionPointContainer, UCOMIConnectionPoint
	{
		private const int CTI_MT_CALLDATA = 1;
		private const int CTI_MT_NEWCALL = 2;
		private const int CTI_MT_ENDCALL = 3;

		private ctilink_xml m_Link = new ctilink_xml();
		private Dictionary<int, TCallData> m_Calls = new Dictionary<int, TCallData>();
		private Queue<TCallData> m_Messages = new Queue<TCallData>();
		private int m_LastMessageCallid;
		private Dictionary<int, Icti_linkEvents> m_Sinks = new Dictionary<int, Icti_linkEvents>();
		private int m_LastCookie;

		/// <summary>
		/// Puts a creation delegate for cti_linkClass into the table that Mono's runtime asks
		/// before it tries COM activation.
		/// </summary>
		public static void Register()
		{
			FieldInfo table = typeof(ExtensibleClassFactory).GetField("hashtable", BindingFlags.NonPublic | BindingFlags.Static);
			((Hashtable)table.GetValue(null))[typeof(cti_linkClass)] =
				new ObjectCreationDelegate(aggregator => Marshal.GetIUnknownForObject(new cti_link_standin()));
		}

		[STAThread]
		public static int Main(string[] args)
		{
			Register();
			string[] rest = new string[args.Length - 1];
			Array.Copy(args, 1, rest, 0, rest.Length);
			return AppDomain.CurrentDomain.ExecuteAssembly(args[0], rest);
		}

		public cti_link_standin()
		{
			m_Link.MessageCallData += new TMessageCallData(Link_MessageCallData);
		}

		/// <summary>
		/// Keeps the pushed call, queues it as a session message and raises both events on each
		/// advised sink.
		/// </summary>
		private void Link_MessageCallData(TCallData p_calldata)
		{
			List<Icti_linkEvents> sinks;
			lock (this)
			{
				m_Calls[p_calldata.Callid] = p_calldata;
				m_Messages.Enqueue(p_calldata);
				sinks = new List<Icti_linkEvents>(m_Sinks.Values);
			}
			foreach (Icti_linkEvents sink in sinks)
			{
				sink.sessionmessage(p_calldata.Callid, Tag(p_calldata));
				sink.callmessage(p_calldata.Callid, p_calldata.Status);
			}
		}

		/// <summary>
		/// The latest data of a call, asked of the server when the call isn't known yet; an
		/// empty TCallData when the server doesn't know it either.
		/// </summary>
		private TCallData Call(int p_callid)
		{
			TCallData c;
			lock (this)
				m_Calls.TryGetValue(p_callid, out c);
			if (c == null)
				m_Link.getCallData(p_callid, ref c);
			return Keep(c) ?? new TCallData();
		}

		private TCallData Keep(TCallData p_calldata)
		{
			if (p_calldata != null)
				lock (this)
					m_Calls[p_calldata.Callid] = p_calldata;
			return p_calldata;
		}

		private static int Tag(TCallData p_calldata)
		{
			if (p_calldata.Status == ctilink_xml.CTI_CS_NEWCALL)
				return CTI_MT_NEWCALL;
			return p_calldata.Status == ctilink_xml.CTI_CS_ENDCALL ? CTI_MT_ENDCALL : CTI_MT_CALLDATA;
		}

		private static int Seconds(TCallData p_calldata)
		{
			return (int)(p_calldata.Duration.Ticks / TimeSpan.TicksPerSecond);
		}

		/// <summary>
		/// Hands out a call's data the way line_calldata, call_data and session_calldata report it.
		/// </summary>
		private static int Report(int p_result, TCallData c, out int id, out int calltype, out int status,
			out int duration, out string line, out string caller, out string called)
		{
			if (c == null)
				c = new TCallData();
			id = c.Callid;
			calltype = c.CallType;
			status = c.Status;
			duration = Seconds(c);
			line = c.Line.ToString();
			caller = c.CallerId;
			called = c.CalledId;
			return p_result;
		}

		public int session_open()
		{
			return m_Link.openSession();
		}

		public int session_close()
		{
			return m_Link.closeSession();
		}

		public int line_open(string line, int mode)
		{
			return m_Link.openLine(line);
		}

		public int line_close(string line)
		{
			return m_Link.closeLine(line);
		}

		public int line_makecall(string line, string address)
		{
			return m_Link.makeCall(line, address);
		}

		public int call_answer(int callid)
		{
			return m_Link.answerCall(callid);
		}

		public int call_blindtransfer(int callid, string address)
		{
			return m_Link.blindTransferCall(callid, address);
		}

		public int line_transfercall(string line)
		{
			return m_Link.transferCall(line);
		}

		public int call_hold(int callid)
		{
			return m_Link.holdCall(callid);
		}

		public int call_unhold(int callid)
		{
			return m_Link.unholdCall(callid);
		}

		public int line_conferencecall(string line)
		{
			return m_Link.conferenceCall(line);
		}

		public int call_intrude(int callid)
		{
			return m_Link.intrudeCall(callid);
		}

		public int call_drop(int callid)
		{
			return m_Link.dropCall(callid);
		}

		public int line_calldata(string line, int order, out int id, out int calltype, out int status, out int duration,
			out string caller, out string called)
		{
			TCallData c = null;
			string callline;
			int result = m_Link.lineCallData(line, order, ref c);
			return Report(result, Keep(c), out id, out calltype, out status, out duration, out callline, out caller, out called);
		}

		public int call_data(int id, out int calltype, out int status, out int duration, out string line,
			out string caller, out string called)
		{
			TCallData c = null;
			int callid;
			int result = m_Link.getCallData(id, ref c);
			return Report(result, Keep(c), out callid, out calltype, out status, out duration, out line, out caller, out called);
		}

		public int session_calldata(out int id, out int calltype, out int status, out int duration, out string line,
			out string caller, out string called)
		{
			if (m_LastMessageCallid == 0)
				return Report(ctilink_xml.CTIR_NODATA, null, out id, out calltype, out status, out duration, out line, out caller, out called);
			return Report(ctilink_xml.CTIR_OK, Call(m_LastMessageCallid), out id, out calltype, out status, out duration, out line, out caller, out called);
		}

		public int call_status(int callid)
		{
			return Call(callid).Status;
		}

		public int call_type(int callid)
		{
			return Call(callid).CallType;
		}

		public int call_duration(int callid)
		{
			return Seconds(Call(callid));
		}

		public string call_caller_id(int callid)
		{
			return Call(callid).CallerId;
		}

		public string call_caller_name(int callid)
		{
			return Call(callid).CallerName;
		}

		public string call_called_id(int callid)
		{
			return Call(callid).CalledId;
		}

		public string call_called_name(int callid)
		{
			return Call(callid).CalledName;
		}

		public string call_connected_id(int callid)
		{
			return Call(callid).ConnectedId;
		}

		public string call_connected_name(int callid)
		{
			return Call(callid).ConnectedName;
		}

		/// <summary>
		/// Takes the next pushed call: its id, and its tag by status.
		/// </summary>
		public int session_message(out int id, out int tag)
		{
			TCallData c = null;
			lock (this)
				if (m_Messages.Count > 0)
					c = m_Messages.Dequeue();
			id = 0;
			tag = 0;
			if (c == null)
				return ctilink_xml.CTIR_NODATA;
			m_LastMessageCallid = id = c.Callid;
			tag = Tag(c);
			return ctilink_xml.CTIR_OK;
		}

		public string call_line(int callid)
		{
			return Call(callid).Line.ToString();
		}

		public int sendSMS(string address, string smstext)
		{
			return m_Link.sendSMS(address, smstext);
		}

		public void FindConnectionPoint(ref Guid riid, out UCOMIConnectionPoint ppCP)
		{
			ppCP = riid == typeof(Icti_linkEvents).GUID ? this : null;
		}

		public void EnumConnectionPoints(out UCOMIEnumConnectionPoints ppEnum)
		{
			throw new NotImplementedException();
		}

		public void Advise(object pUnkSink, out int pdwCookie)
		{
			lock (this)
				m_Sinks[pdwCookie = ++m_LastCookie] = (Icti_linkEvents)pUnkSink;
		}

		public void Unadvise(int dwCookie)
		{
			lock (this)
				m_Sinks.Remove(dwCookie);
		}

		public void GetConnectionInterface(out Guid pIID)
		{
			throw new NotImplementedException();
		}

		public void GetConnectionPointContainer(out UCOMIConnectionPointContainer ppCPC)
		{
			throw new NotImplementedException();
		}

		public void EnumConnections(out UCOMIEnumConnections ppEnum)
		{
			throw new NotImplementedException();
		}
	}
}
