using System;
using System.Collections.Generic;
using System.Threading;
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
		private static cti_linkClass Open(params string[] p_Lines)
		{
			Cti.StartServer();
			cti_link_stub.cti_link_standin.Register();
			cti_linkClass link = new cti_linkClass();
			Assert.Equal(0, link.session_open());
			foreach (string line in p_Lines)
				Assert.Equal(0, link.line_open(line, 0));
			return link;
		}

		private static int Message(cti_linkClass p_Link, int p_Tag)
		{
			int id, tag;
			Assert.Equal(0, p_Link.session_message(out id, out tag));
			Assert.Equal(p_Tag, tag);
			return id;
		}

		[Fact]
		public void FunctionsReturnTheServersResults()
		{
			cti_linkClass link = Open("230", "231");
			Assert.Equal(-4, link.line_open("999", 0));
			Assert.Equal(0, link.line_makecall("230", "231"));
			int a = Message(link, 2);
			Message(link, 1);
			int b = Message(link, 2);
			Assert.Equal(-10, link.call_hold(b));
			Assert.Equal(0, link.call_answer(b));
			Assert.Equal(0, link.call_hold(b));
			Assert.Equal(0, link.call_unhold(b));
			Assert.Equal(0, link.call_intrude(b));
			Assert.Equal(-10, link.line_transfercall("231"));
			Assert.Equal(-10, link.line_conferencecall("231"));
			Assert.Equal(0, link.call_blindtransfer(a, "600"));
			Assert.Equal(0, link.call_drop(b));
			Assert.Equal(-4, link.sendSMS("", "hello"));
			Assert.Equal(0, link.line_close("230"));
			Assert.Equal(-7, link.line_close("230"));
			Assert.Equal(0, link.session_close());
		}

		[Fact]
		public void SessionMessagesReportEachPushedCall()
		{
			cti_linkClass link = Open("232");
			int id, tag, calltype, status, duration;
			string line, caller, called;
			Assert.Equal(-12, link.session_message(out id, out tag));
			Assert.Equal(-12, link.session_calldata(out id, out calltype, out status, out duration, out line, out caller, out called));
			Assert.Equal(0, link.line_makecall("232", "600"));
			int a = Message(link, 2);
			Assert.Equal(a, Message(link, 1));
			Assert.Equal(-12, link.session_message(out id, out tag));
			Assert.Equal(0, link.session_calldata(out id, out calltype, out status, out duration, out line, out caller, out called));
			Assert.Equal(new object[] { a, 3, 5, "232", "232", "600" }, new object[] { id, calltype, status, line, caller, called });
			Assert.Equal(5, link.call_status(a));
			Assert.Equal(3, link.call_type(a));
			Assert.Equal("232", link.call_line(a));
			Assert.Equal("600", link.call_called_id(a));
			Assert.Equal("600", link.call_connected_id(a));
		}

		[Fact]
		public void CallDataAndLineCallDataGiveTheCallsValues()
		{
			cti_linkClass link = Open("233", "234");
			Assert.Equal(0, link.line_makecall("233", "234"));
			Message(link, 2);
			Message(link, 1);
			int b = Message(link, 2);
			Assert.Equal(0, link.call_answer(b));
			Thread.Sleep(1100);
			int id, calltype, status, duration;
			string line, caller, called;
			Assert.Equal(0, link.call_data(b, out calltype, out status, out duration, out line, out caller, out called));
			Assert.Equal(new object[] { 2, 5, 1, "234", "233", "234" }, new object[] { calltype, status, duration, line, caller, called });
			Assert.Equal(0, link.line_calldata("234", 0, out id, out calltype, out status, out duration, out caller, out called));
			Assert.Equal(b, id);
			Assert.Equal(-12, link.line_calldata("234", 1, out id, out calltype, out status, out duration, out caller, out called));
			Assert.Equal("233", link.call_connected_id(b));
		}

		[Fact]
		public void GettersAskTheServerForACallNotPushedToThisSession()
		{
			cti_linkClass link = Open("235");
			Assert.Equal(0, link.line_makecall("235", "600"));
			int a = Message(link, 2);
			cti_linkClass other = Open();
			Assert.Equal("235", other.call_caller_id(a));
			Assert.Equal(5, other.call_status(a));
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
			Assert.Equal(0, link.line_makecall("236", "600"));
			int a = Message(link, 2);
			Assert.Equal(new string[] { "session 2", "call " + a + " 1", "session 1", "call " + a + " 5" }, seen);
			events.remove_sessionmessage(session);
			seen.Clear();
			Assert.Equal(0, link.call_drop(a));
			Assert.Equal(new string[] { "call " + a + " 8" }, seen);
		}
	}
}
