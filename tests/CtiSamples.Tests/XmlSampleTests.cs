/*
 * Exercises SampleForm through its buttons, checking the result labels, pCallid and Log, and then
 * tests ctilink_xml and TCallData directly. Open starts the server, shows the form, opens the
 * session and opens each given line. It asserts only the line results, so
 * OpenSessionChecksThePassword can begin from an opened form. Replies and pushed records are in
 * the list and log by the time a click returns, so these tests assert at once and never wait. Each
 * test uses its own lines. The framing theory runs its own listener on a free port instead of the
 * server.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml;
using Xunit;

namespace CtiSamples.Tests
{
	using csharp_ctilink_xml_sample;

	/// <summary>
	/// 001's jobs, through the form's own handlers, against the CTI server stand-in. Each test
	/// uses lines of its own.
	/// </summary>
	public class XmlSampleTests
	{
		private const string OK = "= CTIR_OK (0)";

		private static SampleForm Open(params string[] p_Lines)
		{
			Cti.StartServer();
			SampleForm f = new SampleForm();
			f.Show();
			f.btn_open_session.PerformClick();
			foreach (string line in p_Lines)
			{
				f.edt_open_line.Text = line;
				f.btn_open_line.PerformClick();
				Assert.Equal(OK, f.lb_open_line.Text);
			}
			return f;
		}

		private static void Call(SampleForm f, string p_Line, string p_Address)
		{
			f.edt_makecall_line.Text = p_Line;
			f.edt_makecall_address.Text = p_Address;
			f.btn_make_call.PerformClick();
			Assert.Equal(OK, f.lb_make_call.Text);
		}

		[Fact]
		public void OpenSessionChecksThePassword()
		{
			using (SampleForm f = Open())
			{
				f.edt_session_password.Text = "wrong";
				f.btn_open_session.PerformClick();
				// A wrong password gives INVALIDUSER, and the right one opens the session again on
				// the same form.
				Assert.Equal("= CTIR_INVALIDUSER (-15)", f.lb_open_session.Text);
				f.edt_session_password.Text = "password";
				f.btn_open_session.PerformClick();
				Assert.Equal(OK, f.lb_open_session.Text);
			}
		}

		[Fact]
		public void CloseSessionFreesItsLines()
		{
			using (SampleForm f = Open("203"))
			using (SampleForm g = Open())
			{
				g.edt_open_line.Text = "203";
				g.btn_open_line.PerformClick();
				// While f owns 203, another session's open of it is refused.
				Assert.Equal("= CTIR_LINEOCUPPIED (-11)", g.lb_open_line.Text);
				f.btn_close_session.PerformClick();
				Assert.Equal(OK, f.lb_close_session.Text);
				// Close session doesn't wait for the server's reply.
				Thread.Sleep(500);
				g.btn_open_line.PerformClick();
				Assert.Equal(OK, g.lb_open_line.Text);
				// With the session closed no reply comes, and no earlier result is shown.
				f.btn_open_line.PerformClick();
				Assert.Equal("= CTIR_NORESPONSE (-100)", f.lb_open_line.Text);
			}
		}

		[Fact]
		public void CloseLine()
		{
			using (SampleForm f = Open("204"))
			{
				f.edt_close_line.Text = "204";
				f.btn_close_line.PerformClick();
				Assert.Equal(OK, f.lb_close_line.Text);
				f.edt_makecall_line.Text = "204";
				f.edt_makecall_address.Text = "600";
				f.btn_make_call.PerformClick();
				// After the close the line has no owner, so a call on it gives LINEUNAVAIL.
				Assert.Equal("= CTIR_LINEUNAVAIL (-7)", f.lb_make_call.Text);
			}
		}

		[Fact]
		public void MakeCallListsEachLegAndLogsItsRecords()
		{
			using (SampleForm f = Open("205", "202"))
			{
				Call(f, "205", "202");
				// Both legs are listed, the caller's on 205 and the called one on 202.
				Assert.Equal(2, f.pCallid.Items.Count);
				// NEWCALL and PROGRESS of the caller's leg, then NEWCALL and OFFERING of the called one.
				string statuses = "";
				// Takes the single digit in brackets after each status name, in log order, so 1,
				// 3, 1 and 9 join into "1319".
				foreach (Match m in Regex.Matches(f.Log.Text, @"status\t\t: \w+ \((\d)\)"))
					statuses += m.Groups[1].Value;
				Assert.Equal("1319", statuses);
				Assert.Contains("called_name\t: Reception", f.Log.Text);
				// An outside number adds one leg, logged as an outgoing external call, type 3.
				Call(f, "205", "600100");
				Assert.Equal(3, f.pCallid.Items.Count);
				Assert.Contains("calltype\t\t: CTI_CA_OUT_EXTERNAL (3)", f.Log.Text);
			}
		}

		[Fact]
		public void DropCall()
		{
			using (SampleForm f = Open("206"))
			{
				Call(f, "206", "600");
				f.btn_drop_call.PerformClick();
				Assert.Equal(OK, f.lb_drop_call.Text);
				// Dropping the only listed call empties the list before the click returns.
				Assert.Empty(f.pCallid.Items);
			}
		}

		[Fact]
		public void AnswerCallTakesTheSelectedCallOrNone()
		{
			using (SampleForm f = Open("207", "208"))
			{
				f.btn_answer_call.PerformClick();
				Assert.Equal("= CTIR_INVALIDCALLID (-9)", f.lb_answer_call.Text);
				Call(f, "207", "208");
				f.pCallid.SelectedIndex = 1;
				f.btn_answer_call.PerformClick();
				Assert.Equal(OK, f.lb_answer_call.Text);
				// Answering the called leg on 208 sets its connected id to the caller's line, 207,
				// and the pushed record with it is logged.
				Assert.Contains("connected_id\t: 207", f.Log.Text);
			}
		}

		[Fact]
		public void HoldCall()
		{
			using (SampleForm f = Open("209"))
			{
				Call(f, "209", "600");
				f.btn_hold_call.PerformClick();
				Assert.Equal(OK, f.lb_hold_call.Text);
				// Hold moves the connected outside call to status 6.
				Assert.Contains("CTI_CS_HOLD (6)", f.Log.Text);
			}
		}

		[Fact]
		public void UnholdCall()
		{
			using (SampleForm f = Open("210"))
			{
				Call(f, "210", "600");
				f.btn_unhold_call.PerformClick();
				// The call is in CONNECT, not HOLD, so unhold is refused until hold has run.
				Assert.Equal("= CTIR_INVALIDACTION (-10)", f.lb_unhold_call.Text);
				f.btn_hold_call.PerformClick();
				f.btn_unhold_call.PerformClick();
				Assert.Equal(OK, f.lb_unhold_call.Text);
			}
		}

		[Fact]
		public void BlindTransferCall()
		{
			using (SampleForm f = Open("211", "212"))
			{
				Call(f, "211", "600");
				object first = f.pCallid.Items[0];
				f.edt_blindtransfer_address.Text = "212";
				f.btn_blind_transfer_call.PerformClick();
				Assert.Equal(OK, f.lb_blind_transfer_call.Text);
				// The old leg ends and leaves the list, and a new leg on 212 takes its place. One
				// id remains, but it is a different one.
				Assert.Single(f.pCallid.Items);
				Assert.NotEqual(first, f.pCallid.Items[0]);
				Assert.Contains("line\t\t: 212", f.Log.Text);
			}
		}

		[Fact]
		public void IntrudeCall()
		{
			using (SampleForm f = Open("213"))
			{
				Call(f, "213", "600");
				f.btn_intrude_call.PerformClick();
				Assert.Equal(OK, f.lb_intrude_call.Text);
				// Intrude turns the connected call into a conference, status 7.
				Assert.Contains("CTI_CS_CONFERENCE (7)", f.Log.Text);
			}
		}

		[Fact]
		public void TransferCall()
		{
			using (SampleForm f = Open("214"))
			{
				Call(f, "214", "600");
				Call(f, "214", "601");
				f.edt_transfercall_line.Text = "214";
				f.btn_transfer_call.PerformClick();
				Assert.Equal(OK, f.lb_transfer_call.Text);
				// The transfer ends both live calls on 214, so the list empties.
				Assert.Empty(f.pCallid.Items);
			}
		}

		[Fact]
		public void ConferenceCall()
		{
			using (SampleForm f = Open("215"))
			{
				Call(f, "215", "600");
				f.edt_conferencecall_line.Text = "215";
				f.btn_conference_call.PerformClick();
				// One live call on the line is too few, since conference needs two.
				Assert.Equal("= CTIR_INVALIDACTION (-10)", f.lb_conference_call.Text);
				Call(f, "215", "601");
				f.btn_conference_call.PerformClick();
				Assert.Equal(OK, f.lb_conference_call.Text);
			}
		}

		[Fact]
		public void LineCallCountShowsABareNumber()
		{
			using (SampleForm f = Open("216"))
			{
				Call(f, "216", "600");
				Call(f, "216", "601");
				f.edt_linecallcount_line.Text = "216";
				f.btn_line_callcount.PerformClick();
				// The result here is a count, not a code, so it shows bare: two live calls give "=
				// 2".
				Assert.Equal("= 2", f.lb_line_callcount.Text);
			}
		}

		[Fact]
		public void LineCallDataLogsTheCallOrOnlyTheResult()
		{
			using (SampleForm f = Open("217"))
			{
				Call(f, "217", "600");
				Call(f, "217", "601");
				f.btn_clear_log.PerformClick();
				f.edt_linecalldata_line.Text = "217";
				// Order 1 is the second live call on 217, the one to 601. Order 2 is past the last
				// call and gives NODATA with nothing logged.
				f.edt_linecalldata_order.Text = "1";
				f.btn_line_calldata.PerformClick();
				Assert.Equal(OK, f.lb_line_calldata.Text);
				Assert.StartsWith("******** line calldata **********", f.Log.Text);
				Assert.Contains("caller_id\t\t: 217\r\ncaller_name\t: \r\ncalled_id\t\t: 601", f.Log.Text);
				f.btn_clear_log.PerformClick();
				f.edt_linecalldata_order.Text = "2";
				f.btn_line_calldata.PerformClick();
				Assert.Equal("= CTIR_NODATA (-12)", f.lb_line_calldata.Text);
				Assert.Equal("", f.Log.Text);
			}
		}

		[Fact]
		public void CallDataCountsTheConnectedSeconds()
		{
			using (SampleForm f = Open("218", "219"))
			{
				Call(f, "218", "219");
				// Index 1 is the called leg on 219, the only one that can be answered.
				f.pCallid.SelectedIndex = 1;
				f.btn_answer_call.PerformClick();
				Thread.Sleep(1100);
				f.btn_clear_log.PerformClick();
				f.btn_calldata.PerformClick();
				Assert.Equal(OK, f.lb_calldata.Text);
				Assert.StartsWith("******** getcalldata **********", f.Log.Text);
				// The sleep lets just over one second pass in CONNECT, and whole seconds print as
				// 00:00:01.
				Assert.Contains("duration\t\t: 00:00:01", f.Log.Text);
			}
		}

		[Fact]
		public void SendSms()
		{
			using (SampleForm f = Open())
			{
				f.edt_sms_address.Text = "600";
				f.edt_sms_text.Text = "hello";
				f.btn_send_sms.PerformClick();
				Assert.Equal(OK, f.lb_send_sms.Text);
			}
		}

		[Fact]
		public void ClearResultsAndLog()
		{
			using (SampleForm f = Open("220"))
			{
				Call(f, "220", "600");
				f.btn_clear_result.PerformClick();
				Assert.Equal("=", f.lb_open_session.Text);
				Assert.Equal("=", f.lb_make_call.Text);
				Assert.NotEqual("", f.Log.Text);
				f.btn_clear_log.PerformClick();
				Assert.Equal("", f.Log.Text);
			}
		}

		[Fact]
		public void WriteLogAppendsATimestampedLine()
		{
			// The file is deleted first so that it holds only these two writes.
			File.Delete("ctilink_xml.log");
			ctilink_xml.WriteLog("first");
			ctilink_xml.WriteLog("second");
			string[] lines = File.ReadAllText("ctilink_xml.log").Split(new string[] { "\r\n" }, StringSplitOptions.None);
			File.Delete("ctilink_xml.log");
			// Three parts with "second" last mean every entry begins with CRLF and none ends with
			// one. The split gives an empty part, then first, then second.
			Assert.Equal(3, lines.Length);
			// A leading space, a date with any separator, the time, then "-->" and the text.
			Assert.Matches(@"^ \d\d.\d\d.\d{4} \d\d:\d\d:\d\d --> second$", lines[2]);
		}

		/// <summary>
		/// A reply to open session that arrives split, behind a push, or in one piece with a push,
		/// is still read, and so is the push; with no handler attached the push is passed over.
		/// </summary>
		[Theory]
		[InlineData(true, "<ctifunctions><return><id>1</id>", "<result>0</result></return></ctifunctions>")]
		[InlineData(true, PUSH + REPLY)]
		[InlineData(true, PUSH, REPLY)]
		[InlineData(false, PUSH + REPLY)]
		public void RepliesAndPushesAreFramedAcrossReads(bool p_Handler, params string[] p_Writes)
		{
			// Port 0 lets the system choose a free port, and the link is then pointed at it.
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			Thread server = new Thread(() =>
			{
				using (TcpClient client = listener.AcceptTcpClient())
				{
					// Reads the open session request, then sends each write with 300 ms between
					// them so the client can get them in separate reads.
					client.GetStream().Read(new byte[4096], 0, 4096);
					foreach (string write in p_Writes)
					{
						byte[] data = Encoding.ASCII.GetBytes(write);
						client.GetStream().Write(data, 0, data.Length);
						Thread.Sleep(300);
					}
					// Keeps the connection open a little longer before it closes.
					Thread.Sleep(500);
				}
			});
			server.Start();
			ctilink_xml link = new ctilink_xml();
			link.PortNumber = ((IPEndPoint)listener.LocalEndpoint).Port;
			List<TCallData> pushed = new List<TCallData>();
			if (p_Handler)
				link.MessageCallData += new TMessageCallData(c => pushed.Add(c));
			Assert.Equal(ctilink_xml.CTIR_OK, link.openSession());
			// A push is counted only when a handler is attached and the push came before the
			// reply. The split reply sends no push at all.
			Assert.Equal(p_Handler && p_Writes[0].StartsWith(PUSH) ? 1 : 0, pushed.Count);
			link.closeSession();
			server.Join();
			listener.Stop();
		}

		private const string PUSH = "<ctimessage><message><msgtype>1</msgtype><calldata><line>201</line><callid>7</callid>" +
			"<type>3</type><status>1</status><duration>0</duration><callerid>201</callerid><callername/><calledid>600</calledid>" +
			"<calledname/><connectedid/><connectedname/></calldata></message></ctimessage>";
		private const string REPLY = "<ctifunctions><return><id>1</id><result>0</result></return></ctifunctions>";

		[Fact]
		public void SetDataReadsEachFieldOnItsOwn()
		{
			XmlDocument doc = new XmlDocument();
			// callid is not a number, connectedname is absent, and setData is then run twice on
			// the same object.
			doc.LoadXml("<calldata><line>201</line><callid>x</callid><type>4</type><status>5</status><duration>75</duration>" +
				"<callerid>201</callerid><callername>Ann</callername><calledid>202</calledid><calledname>Bob</calledname>" +
				"<connectedid>202</connectedid></calldata>");
			TCallData c = new TCallData();
			c.setData(doc.DocumentElement);
			c.setData(doc.DocumentElement);
			Assert.Equal(201, c.Line);
			// The unreadable callid gives -1 without stopping the fields after it.
			Assert.Equal(-1, c.Callid);
			Assert.Equal(ctilink_xml.CTI_CA_OUT_INTERNAL, c.CallType);
			Assert.Equal(ctilink_xml.CTI_CS_CONNECT, c.Status);
			// Duration 75 read twice gives 150 seconds, which is 00:02:30, so each setData adds to
			// the duration already held.
			Assert.Equal("00:02:30", c.Duration.ToString("HH:mm:ss"));
			Assert.Equal("Bob", c.CalledName);
			Assert.Equal("202", c.ConnectedId);
			// The missing element leaves an empty string.
			Assert.Equal("", c.ConnectedName);
		}
	}
}
