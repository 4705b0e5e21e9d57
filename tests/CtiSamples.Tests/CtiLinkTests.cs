/*
 * Drives cti_linkClass through its methods and checks the result codes, the pushed messages read
 * back through session_message and session_calldata, the per-call getters, and the event provider
 * found by reflection. Open must come first in every test. It starts the server, registers
 * cti_link_standin, opens a session and opens each named line, asserting CTIR_OK at each step.
 * Each test uses line numbers of its own, from 230 to 236, so the lines one test owns are never
 * refused to another with LINEOCUPPIED.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using csharp_ctilink_xml_sample;
using ctilink;
using Xunit;

namespace CtiSamples.Tests
{
	/// <summary>
	/// 003's coclass, with the cti_link stand-in registered as its launcher registers it, against
	/// the CTI server stand-in.
	/// </summary>
	public class CtiLinkTests
	{
		/// <summary>
		/// Lines are opened in mode 0. A number the exchange has no line for answers INVALIDADDRESS
		/// instead of OK, so p_Lines may only name configured lines.
		/// </summary>
		private static cti_linkClass Open(params string[] p_Lines)
		{
			Cti.StartServer();
			cti_link_stub.cti_link_standin.Register();
			cti_linkClass link = new cti_linkClass();
			Assert.Equal(ctilink_xml.CTIR_OK, link.session_open());
			foreach (string line in p_Lines)
				Assert.Equal(ctilink_xml.CTIR_OK, link.line_open(line, 0));
			return link;
		}

		/// <summary>
		/// Takes the next queued message, asserts its tag and returns its id. The id is the callid,
		/// as the EventProvider test shows. Tag 2 is the message type that comes with a leg's
		/// NEWCALL push, and tag 1 comes with a later status change.
		/// </summary>
		private static int Message(cti_linkClass p_Link, int p_Tag)
		{
			int id, tag;
			Assert.Equal(ctilink_xml.CTIR_OK, p_Link.session_message(out id, out tag));
			Assert.Equal(p_Tag, tag);
			return id;
		}

		[Fact]
		public void FunctionsReturnTheServersResults()
		{
			cti_linkClass link = Open("230", "231");
			Assert.Equal(ctilink_xml.CTIR_INVALIDADDRESS, link.line_open("999", 0));
			Assert.Equal(ctilink_xml.CTIR_OK, link.line_makecall("230", "231"));
			// A call between two open lines is pushed four times: a's NEWCALL, a's PROGRESS, b's
			// NEWCALL and b's OFFERING. The fourth push is still queued when the test goes on.
			int a = Message(link, 2);
			Message(link, 1);
			int b = Message(link, 2);
			// b is in OFFERING and hold needs CONNECT, so hold fails. Answering b moves both b and
			// a to CONNECT, and after that hold and unhold succeed.
			Assert.Equal(ctilink_xml.CTIR_INVALIDACTION, link.call_hold(b));
			Assert.Equal(ctilink_xml.CTIR_OK, link.call_answer(b));
			Assert.Equal(ctilink_xml.CTIR_OK, link.call_hold(b));
			Assert.Equal(ctilink_xml.CTIR_OK, link.call_unhold(b));
			Assert.Equal(ctilink_xml.CTIR_OK, link.call_intrude(b));
			Assert.Equal(ctilink_xml.CTIR_INVALIDACTION, link.line_transfercall("231"));
			Assert.Equal(ctilink_xml.CTIR_INVALIDACTION, link.line_conferencecall("231"));
			// 600 is not a line, so the blind transfer only ends a and creates no new leg.
			Assert.Equal(ctilink_xml.CTIR_OK, link.call_blindtransfer(a, "600"));
			// b is still live, so the drop ends it. Its peer a has already ended and is left as it
			// is.
			Assert.Equal(ctilink_xml.CTIR_OK, link.call_drop(b));
			Assert.Equal(ctilink_xml.CTIR_INVALIDADDRESS, link.sendSMS("", "hello"));
			Assert.Equal(ctilink_xml.CTIR_OK, link.line_close("230"));
			// After the first close the line has no owner, so closing it again answers
			// LINEUNAVAIL.
			Assert.Equal(ctilink_xml.CTIR_LINEUNAVAIL, link.line_close("230"));
			Assert.Equal(ctilink_xml.CTIR_OK, link.session_close());
		}

		[Fact]
		public void SessionMessagesReportEachPushedCall()
		{
			cti_linkClass link = Open("232");
			int id, tag, calltype, status, duration;
			string line, caller, called;
			// Before any push, both the message queue and the last call data are empty.
			Assert.Equal(ctilink_xml.CTIR_NODATA, link.session_message(out id, out tag));
			Assert.Equal(ctilink_xml.CTIR_NODATA, link.session_calldata(out id, out calltype, out status, out duration, out line, out caller, out called));
			Assert.Equal(ctilink_xml.CTIR_OK, link.line_makecall("232", "600"));
			// A call to an outside number is a single leg. It is pushed as NEWCALL with tag 2 and
			// then straight as CONNECT with tag 1, and both pushes carry the same callid.
			int a = Message(link, 2);
			Assert.Equal(a, Message(link, 1));
			// Both messages have been read, but session_calldata still gives the call from the
			// last push.
			Assert.Equal(ctilink_xml.CTIR_NODATA, link.session_message(out id, out tag));
			Assert.Equal(ctilink_xml.CTIR_OK, link.session_calldata(out id, out calltype, out status, out duration, out line, out caller, out called));
			Assert.Equal(new object[] { a, ctilink_xml.CTI_CA_OUT_EXTERNAL, ctilink_xml.CTI_CS_CONNECT, "232", "232", "600" }, new object[] { id, calltype, status, line, caller, called });
			Assert.Equal(ctilink_xml.CTI_CS_CONNECT, link.call_status(a));
			Assert.Equal(ctilink_xml.CTI_CA_OUT_EXTERNAL, link.call_type(a));
			Assert.Equal("232", link.call_line(a));
			Assert.Equal("600", link.call_called_id(a));
			// For an outside call the connected id is the dialled number.
			Assert.Equal("600", link.call_connected_id(a));
		}

		[Fact]
		public void CallDataAndLineCallDataGiveTheCallsValues()
		{
			cti_linkClass link = Open("233", "234");
			Assert.Equal(ctilink_xml.CTIR_OK, link.line_makecall("233", "234"));
			Message(link, 2);
			Message(link, 1);
			int b = Message(link, 2);
			Assert.Equal(ctilink_xml.CTIR_OK, link.call_answer(b));
			// Duration counts whole seconds from CONNECT, so sleeping just over one second after
			// answer makes it read 1.
			Thread.Sleep(1100);
			int id, calltype, status, duration;
			string line, caller, called;
			Assert.Equal(ctilink_xml.CTIR_OK, link.call_data(b, out calltype, out status, out duration, out line, out caller, out called));
			Assert.Equal(new object[] { ctilink_xml.CTI_CA_IN_INTERNAL, ctilink_xml.CTI_CS_CONNECT, 1, "234", "233", "234" }, new object[] { calltype, status, duration, line, caller, called });
			Assert.Equal(ctilink_xml.CTIR_OK, link.line_calldata("234", 0, out id, out calltype, out status, out duration, out caller, out called));
			Assert.Equal(b, id);
			Assert.Equal(ctilink_xml.CTIR_NODATA, link.line_calldata("234", 1, out id, out calltype, out status, out duration, out caller, out called));
			Assert.Equal("233", link.call_connected_id(b));
		}

		[Fact]
		public void GettersAskTheServerForACallNotPushedToThisSession()
		{
			cti_linkClass link = Open("235");
			Assert.Equal(ctilink_xml.CTIR_OK, link.line_makecall("235", "600"));
			int a = Message(link, 2);
			// other has no lines, so it received none of a's pushes. Its getters still return a's
			// values, while an unknown callid gives an empty string.
			cti_linkClass other = Open();
			Assert.Equal("235", other.call_caller_id(a));
			Assert.Equal(ctilink_xml.CTI_CS_CONNECT, other.call_status(a));
			Assert.Equal("", other.call_caller_id(9999));
		}

		[Fact]
		public void EventProviderRunsEachAdvisedHandlerUntilItIsRemoved()
		{
			cti_linkClass link = Open("236");
			Type provider = typeof(cti_linkClass).Assembly.GetType("ctilink.Icti_linkEvents_EventProvider");
			Icti_linkEvents_Event events = (Icti_linkEvents_Event)Activator.CreateInstance(provider, new object[] { link });
			List<string> seen = new List<string>();
			Icti_linkEvents_sessionmessageEventHandler session = (id, tag) => seen.Add("session " + tag);
			Icti_linkEvents_callmessageEventHandler call = (callid, status) => seen.Add("call " + callid + " " + status);
			events.add_sessionmessage(session);
			events.add_callmessage(call);
			Assert.Equal(ctilink_xml.CTIR_OK, link.line_makecall("236", "600"));
			int a = Message(link, 2);
			// By the time the first message is read, both pushes of the outside call have run the
			// handlers in arrival order. Each session message is followed by a call message
			// carrying the callid and the new status, 1 and then 5.
			Assert.Equal(new string[] { "session 2", "call " + a + " 1", "session 1", "call " + a + " 5" }, seen);
			events.remove_sessionmessage(session);
			seen.Clear();
			Assert.Equal(ctilink_xml.CTIR_OK, link.call_drop(a));
			// With the session handler removed, the drop runs only the call handler, with status
			// 8.
			Assert.Equal(new string[] { "call " + a + " 8" }, seen);
		}
	}
}
