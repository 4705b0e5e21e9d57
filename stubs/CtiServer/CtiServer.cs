// Stand-in for the CTI server's XML interface, which commands a telephone exchange and can't be
// had here. It keeps a small exchange of its own in memory: the lines named on the command line
// and the calls made between them or to outside numbers, and it speaks the XML protocol that
// ctilink_xml speaks. It is not the real server.
//
// Command line: CtiServer.exe [port] [user] [password] [lines]
//   port 10002, user "user", password "password" and lines "201,202,203,204" by default;
//   a line written number=name gets that name.
// It listens on 127.0.0.1 only, one CTI session per connection.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml;

namespace CtiServer
{
	public class TLine
	{
		public string Number;
		public string Name;
		public TSession Owner;
	}

	public class TCall
	{
		public int Callid;
		public TLine Line;
		public int CallType;
		public int Status;
		public DateTime Connected;
		public DateTime Ended;
		public string CallerId = "";
		public string CallerName = "";
		public string CalledId = "";
		public string CalledName = "";
		public string ConnectedId = "";
		public string ConnectedName = "";
		public TCall Peer;

		public bool Live
		{
			get { return Status != CTI_CS_ENDCALL; }
		}

		public int Duration
		{
			get
			{
				if (Connected == DateTime.MinValue)
					return 0;
				return (int)((Live ? DateTime.Now : Ended) - Connected).TotalSeconds;
			}
		}

		public const int CTI_CS_NEWCALL = 1;
		public const int CTI_CS_PROGRESS = 3;
		public const int CTI_CS_CONNECT = 5;
		public const int CTI_CS_HOLD = 6;
		public const int CTI_CS_CONFERENCE = 7;
		public const int CTI_CS_ENDCALL = 8;
		public const int CTI_CS_OFFERING = 9;

		public const int CTI_CA_IN_EXTERNAL = 1;
		public const int CTI_CA_IN_INTERNAL = 2;
		public const int CTI_CA_OUT_EXTERNAL = 3;
		public const int CTI_CA_OUT_INTERNAL = 4;

		public string ToXml()
		{
			return "<calldata><line>" + Line.Number + "</line><callid>" + Callid + "</callid><type>" + CallType +
				"</type><status>" + Status + "</status><duration>" + Duration + "</duration><callerid>" +
				SecurityElement.Escape(CallerId) + "</callerid><callername>" + SecurityElement.Escape(CallerName) +
				"</callername><calledid>" + SecurityElement.Escape(CalledId) + "</calledid><calledname>" +
				SecurityElement.Escape(CalledName) + "</calledname><connectedid>" + SecurityElement.Escape(ConnectedId) +
				"</connectedid><connectedname>" + SecurityElement.Escape(ConnectedName) + "</connectedname></calldata>";
		}
	}

	/// <summary>
	/// One connection, one CTI session.
	/// </summary>
	public class TSession
	{
		public TcpClient Client;
		public bool Open;

		public void Write(string p_Xml)
		{
			try
			{
				byte[] data = Encoding.UTF8.GetBytes(p_Xml);
				Client.GetStream().Write(data, 0, data.Length);
			}
			catch
			{
			}
		}
	}

	public class TExchange
	{
		private const int CTIR_OK = 0;
		private const int CTIR_INVALIDADDRESS = -4;
		private const int CTIR_SESSIONERROR = -5;
		private const int CTIR_LINEUNAVAIL = -7;
		private const int CTIR_INVALIDCALLID = -9;
		private const int CTIR_INVALIDACTION = -10;
		private const int CTIR_LINEOCUPPIED = -11;
		private const int CTIR_NODATA = -12;
		private const int CTIR_INVALIDUSER = -15;

		private string m_UserName;
		private string m_Password;
		private Dictionary<string, TLine> m_Lines = new Dictionary<string, TLine>();
		private Dictionary<int, TCall> m_Calls = new Dictionary<int, TCall>();
		private int m_NextCallid = 1;

		public TExchange(string p_UserName, string p_Password, string p_Lines)
		{
			m_UserName = p_UserName;
			m_Password = p_Password;
			foreach (string s in p_Lines.Split(','))
			{
				TLine line = new TLine();
				string[] parts = s.Split(new char[] { '=' }, 2);
				line.Number = parts[0].Trim();
				line.Name = parts.Length > 1 ? parts[1].Trim() : "";
				m_Lines[line.Number] = line;
			}
		}

		public static void Main(string[] args)
		{
			int port = args.Length > 0 ? Convert.ToInt32(args[0]) : 10002;
			TExchange exchange = new TExchange(args.Length > 1 ? args[1] : "user", args.Length > 2 ? args[2] : "password",
				args.Length > 3 ? args[3] : "201,202,203,204");
			TcpListener listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
			Console.WriteLine("CTI server stand-in listening on 127.0.0.1:" + port);
			while (true)
			{
				TSession session = new TSession();
				session.Client = listener.AcceptTcpClient();
				new Thread(() => exchange.Serve(session)) { IsBackground = true }.Start();
			}
		}

		/// <summary>
		/// Reads the session's requests, each a whole &lt;ctifunctions&gt; element, and answers
		/// them in order until the connection closes.
		/// </summary>
		public void Serve(TSession p_Session)
		{
			string pending = "";
			char[] buffer = new char[4096];
			try
			{
				System.IO.StreamReader reader = new System.IO.StreamReader(p_Session.Client.GetStream(), Encoding.UTF8);
				int n;
				while ((n = reader.Read(buffer, 0, buffer.Length)) > 0)
				{
					pending += new string(buffer, 0, n);
					int end;
					while ((end = pending.IndexOf("</ctifunctions>")) >= 0)
					{
						end += "</ctifunctions>".Length;
						int start = pending.IndexOf("<ctifunctions>");
						if (start >= 0 && start < end)
							Request(p_Session, pending.Substring(start, end - start));
						pending = pending.Substring(end);
					}
				}
			}
			catch
			{
			}
			lock (this)
				CloseSession(p_Session);
			p_Session.Client.Close();
		}

		private void Request(TSession p_Session, string p_Xml)
		{
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.LoadXml(p_Xml);
			XmlNode function = doc.SelectSingleNode("/ctifunctions/function");
			string id = Param(function, "id");
			XmlNode prms = function.SelectSingleNode("params");
			TCall data = null;
			int result;
			lock (this)
			{
				if (id == "1")
					result = OpenSession(p_Session, Param(prms, "user"), Param(prms, "password"));
				else if (!p_Session.Open)
					result = CTIR_SESSIONERROR;
				else
					result = Function(p_Session, id, prms, ref data);
				p_Session.Write("<ctifunctions><return><id>" + SecurityElement.Escape(id) + "</id><result>" + result +
					"</result>" + (data != null ? data.ToXml() : "") + "</return></ctifunctions>");
			}
		}

		private static string Param(XmlNode p_Node, string p_Name)
		{
			XmlNode node = p_Node == null ? null : p_Node.SelectSingleNode(p_Name);
			return node == null ? "" : node.InnerText;
		}

		private static int CallidParam(XmlNode p_Params)
		{
			try
			{
				return Convert.ToInt32(Param(p_Params, "callid"));
			}
			catch
			{
				return 0;
			}
		}

		private int OpenSession(TSession p_Session, string p_UserName, string p_Password)
		{
			if (p_UserName != m_UserName || p_Password != m_Password)
				return CTIR_INVALIDUSER;
			p_Session.Open = true;
			return CTIR_OK;
		}

		private void CloseSession(TSession p_Session)
		{
			foreach (TLine line in m_Lines.Values)
				if (line.Owner == p_Session)
					line.Owner = null;
			p_Session.Open = false;
		}

		private int Function(TSession p_Session, string p_Id, XmlNode p_Params, ref TCall p_Data)
		{
			TLine line = null;
			string number = Param(p_Params, "line");
			if (number != "")
				m_Lines.TryGetValue(number, out line);
			TCall call = null;
			int callid = CallidParam(p_Params);
			if (callid != 0)
				m_Calls.TryGetValue(callid, out call);
			switch (p_Id)
			{
				case "3":
					CloseSession(p_Session);
					return CTIR_OK;
				case "2":
					if (line == null)
						return CTIR_INVALIDADDRESS;
					if (line.Owner != null && line.Owner != p_Session)
						return CTIR_LINEOCUPPIED;
					line.Owner = p_Session;
					return CTIR_OK;
				case "18":
					if (line == null || line.Owner != p_Session)
						return CTIR_LINEUNAVAIL;
					line.Owner = null;
					return CTIR_OK;
				case "4":
					if (line == null || line.Owner != p_Session)
						return CTIR_LINEUNAVAIL;
					return MakeCall(line, Param(p_Params, "called"));
				case "6":
					return LiveCalls(line).Count;
				case "10":
					List<TCall> calls = LiveCalls(line);
					int order = -1;
					int.TryParse(Param(p_Params, "callorder"), out order);
					if (order < 0 || order >= calls.Count)
						return CTIR_NODATA;
					p_Data = calls[order];
					return CTIR_OK;
				case "12":
				case "15":
					calls = LiveCalls(line);
					if (calls.Count < 2)
						return CTIR_INVALIDACTION;
					int status = p_Id == "12" ? TCall.CTI_CS_ENDCALL : TCall.CTI_CS_CONFERENCE;
					SetStatus(calls[0], status);
					SetStatus(calls[1], status);
					return CTIR_OK;
				case "100":
					string address = Param(p_Params, "called");
					if (address == "")
						return CTIR_INVALIDADDRESS;
					Console.WriteLine("SMS to " + address + ": " + Param(p_Params, "text"));
					return CTIR_OK;
				case "5":
				case "9":
				case "11":
				case "13":
				case "14":
				case "16":
				case "17":
					if (call == null)
						return CTIR_INVALIDCALLID;
					p_Data = p_Id == "9" ? call : null;
					return CallFunction(p_Id, call, Param(p_Params, "called"));
			}
			return CTIR_INVALIDACTION;
		}

		private int CallFunction(string p_Id, TCall p_Call, string p_Called)
		{
			int from = -1, to = -1;
			switch (p_Id)
			{
				case "9":
					return CTIR_OK;
				case "5":
					if (p_Call.Status != TCall.CTI_CS_OFFERING)
						return CTIR_INVALIDACTION;
					if (p_Call.Peer != null)
					{
						p_Call.Peer.ConnectedId = p_Call.Line.Number;
						p_Call.Peer.ConnectedName = p_Call.Line.Name;
						p_Call.ConnectedId = p_Call.Peer.Line.Number;
						p_Call.ConnectedName = p_Call.Peer.Line.Name;
						SetStatus(p_Call.Peer, TCall.CTI_CS_CONNECT);
					}
					else
						p_Call.ConnectedId = p_Call.CallerId;
					SetStatus(p_Call, TCall.CTI_CS_CONNECT);
					return CTIR_OK;
				case "11":
					if (!p_Call.Live)
						return CTIR_INVALIDACTION;
					SetStatus(p_Call, TCall.CTI_CS_ENDCALL);
					TLine line;
					if (m_Lines.TryGetValue(p_Called, out line))
					{
						bool outgoing = p_Call.CallType >= TCall.CTI_CA_OUT_EXTERNAL;
						TCall leg = NewLeg(line, p_Call.Peer != null ? TCall.CTI_CA_IN_INTERNAL : TCall.CTI_CA_IN_EXTERNAL,
							outgoing ? p_Call.CalledId : p_Call.CallerId, outgoing ? p_Call.CalledName : p_Call.CallerName,
							line.Number, line.Name);
						leg.Peer = p_Call.Peer;
						if (leg.Peer != null)
							leg.Peer.Peer = leg;
						SetStatus(leg, TCall.CTI_CS_OFFERING);
					}
					return CTIR_OK;
				case "13":
					from = TCall.CTI_CS_CONNECT;
					to = TCall.CTI_CS_HOLD;
					break;
				case "14":
					from = TCall.CTI_CS_HOLD;
					to = TCall.CTI_CS_CONNECT;
					break;
				case "16":
					from = TCall.CTI_CS_CONNECT;
					to = TCall.CTI_CS_CONFERENCE;
					break;
				case "17":
					if (!p_Call.Live)
						return CTIR_INVALIDACTION;
					SetStatus(p_Call, TCall.CTI_CS_ENDCALL);
					if (p_Call.Peer != null && p_Call.Peer.Live)
						SetStatus(p_Call.Peer, TCall.CTI_CS_ENDCALL);
					return CTIR_OK;
			}
			if (p_Call.Status != from)
				return CTIR_INVALIDACTION;
			SetStatus(p_Call, to);
			return CTIR_OK;
		}

		private int MakeCall(TLine p_Line, string p_Called)
		{
			if (p_Called == "")
				return CTIR_INVALIDADDRESS;
			TLine called;
			m_Lines.TryGetValue(p_Called, out called);
			TCall leg = NewLeg(p_Line, called != null ? TCall.CTI_CA_OUT_INTERNAL : TCall.CTI_CA_OUT_EXTERNAL,
				p_Line.Number, p_Line.Name, p_Called, called != null ? called.Name : "");
			if (called == null)
			{
				leg.ConnectedId = p_Called;
				SetStatus(leg, TCall.CTI_CS_CONNECT);
				return CTIR_OK;
			}
			SetStatus(leg, TCall.CTI_CS_PROGRESS);
			leg.Peer = NewLeg(called, TCall.CTI_CA_IN_INTERNAL, p_Line.Number, p_Line.Name, called.Number, called.Name);
			leg.Peer.Peer = leg;
			SetStatus(leg.Peer, TCall.CTI_CS_OFFERING);
			return CTIR_OK;
		}

		/// <summary>
		/// A new call leg on p_Line from p_CallerId to p_CalledId, pushed as NEWCALL.
		/// </summary>
		private TCall NewLeg(TLine p_Line, int p_CallType, string p_CallerId, string p_CallerName, string p_CalledId,
			string p_CalledName)
		{
			TCall call = new TCall();
			call.Callid = m_NextCallid++;
			call.Line = p_Line;
			call.CallType = p_CallType;
			call.CallerId = p_CallerId;
			call.CallerName = p_CallerName;
			call.CalledId = p_CalledId;
			call.CalledName = p_CalledName;
			m_Calls[call.Callid] = call;
			SetStatus(call, TCall.CTI_CS_NEWCALL);
			return call;
		}

		private List<TCall> LiveCalls(TLine p_Line)
		{
			List<TCall> calls = new List<TCall>();
			foreach (TCall call in m_Calls.Values)
				if (call.Line == p_Line && call.Live)
					calls.Add(call);
			return calls;
		}

		/// <summary>
		/// Moves the leg to p_Status and pushes its call data to each session that has its line open.
		/// </summary>
		private void SetStatus(TCall p_Call, int p_Status)
		{
			p_Call.Status = p_Status;
			if (p_Status == TCall.CTI_CS_CONNECT && p_Call.Connected == DateTime.MinValue)
				p_Call.Connected = DateTime.Now;
			if (p_Status == TCall.CTI_CS_ENDCALL)
				p_Call.Ended = DateTime.Now;
			string message = "<ctimessage><message><msgtype>1</msgtype>" + p_Call.ToXml() + "</message></ctimessage>";
			if (p_Call.Line.Owner != null)
				p_Call.Line.Owner.Write(message);
		}
	}
}
