/*
 * Runs TSampleForm the way a user would: each test fills edit boxes, clicks buttons with
 * PerformClick and checks the result labels, the pCallid list and Log. Open must run first. It
 * starts the server, registers cti_link_standin, shows the form, and opens the session and each
 * given line, asserting success each time. Call records can reach the form after the click
 * returns. So the tests hand Cti.Pump the state they expect and then assert that same state again,
 * and a wait that ends early still fails. The last test calls the unit's private string helpers by
 * reflection.
 */
using System;
using System.Reflection;
using System.Threading;
using Xunit;

namespace CtiSamples.Tests
{
	using SampleForm;

	/// <summary>
	/// 002's jobs, through the form's own handlers, with the cti_link stand-in registered as its
	/// launcher registers it, against the CTI server stand-in. Each test uses lines of its own.
	/// </summary>
	public class OcxSampleTests
	{
		/// <summary>
		/// Result labels show "= NAME (code)", and this is the text for success.
		/// </summary>
		private const string OK = "= CTIR_OK (0)";

		private static TSampleForm Open(params string[] p_Lines)
		{
			Cti.StartServer();
			cti_link_stub.cti_link_standin.Register();
			TSampleForm f = new TSampleForm();
			f.Show();
			f.btn_open_session.PerformClick();
			Assert.Equal(OK, f.lb_open_session.Text);
			foreach (string line in p_Lines)
			{
				f.edt_open_line.Text = line;
				f.btn_open_line.PerformClick();
				Assert.Equal(OK, f.lb_open_line.Text);
			}
			return f;
		}

		/// <summary>
		/// Makes the call and waits for the polled messages to bring the list to p_Calls ids.
		/// </summary>
		private static void Call(TSampleForm f, string p_Line, string p_Address, int p_Calls)
		{
			f.edt_makecall_line.Text = p_Line;
			f.edt_makecall_address.Text = p_Address;
			f.btn_make_call.PerformClick();
			Assert.Equal(OK, f.lb_make_call.Text);
			// p_Calls counts every listed leg. A call between two open lines adds two ids, and a
			// call to an outside number adds one.
			Cti.Pump(() => f.pCallid.Items.Count == p_Calls);
			Assert.Equal(p_Calls, f.pCallid.Items.Count);
		}

		[Fact]
		public void CloseSessionFreesItsLines()
		{
			using (TSampleForm f = Open("240"))
			using (TSampleForm g = Open())
			{
				f.btn_close_session.PerformClick();
				Assert.Equal(OK, f.lb_close_session.Text);
				// The sleep gives the close time to free 240 before g asks for it with mode text
				// 1.
				Thread.Sleep(500);
				g.edt_open_line.Text = "240";
				g.edt_open_line_mode.Text = "1";
				g.btn_open_line.PerformClick();
				Assert.Equal(OK, g.lb_open_line.Text);
			}
		}

		[Fact]
		public void CloseLine()
		{
			using (TSampleForm f = Open("241"))
			{
				f.edt_close_line.Text = "241";
				f.btn_close_line.PerformClick();
				Assert.Equal(OK, f.lb_close_line.Text);
				// The second click closes a line the session no longer owns, which gives
				// LINEUNAVAIL.
				f.btn_close_line.PerformClick();
				Assert.Equal("= CTIR_LINEUNAVAIL (-7)", f.lb_close_line.Text);
			}
		}

		[Fact]
		public void MakeCallListsThePolledCallsAndLogsThem()
		{
			using (TSampleForm f = Open("242", "257"))
			{
				Call(f, "242", "257", 2);
				// The NEWCALL record is logged under message type 2 along with its called id.
				Assert.Contains("******** CTI_MT_NEWCALL (2) **********", f.Log.Text);
				Assert.Contains("called_id\t\t: 257", f.Log.Text);
				// The outside call adds one more leg, bringing the count to three.
				Call(f, "242", "600", 3);
			}
		}

		[Fact]
		public void DropCallRemovesItOnEndCall()
		{
			using (TSampleForm f = Open("243"))
			{
				Call(f, "243", "600", 1);
				f.btn_drop_call.PerformClick();
				Assert.Equal(OK, f.lb_drop_call.Text);
				// The id leaves the list only when the ENDCALL record, message type 3, arrives,
				// which is why the test waits.
				Cti.Pump(() => f.pCallid.Items.Count == 0);
				Assert.Contains("******** CTI_MT_ENDCALL (3) **********", f.Log.Text);
				Assert.Empty(f.pCallid.Items);
			}
		}

		[Fact]
		public void AnswerCallTakesTheSelectedCallOrNone()
		{
			using (TSampleForm f = Open("244", "245"))
			{
				f.btn_answer_call.PerformClick();
				// With no call listed, nothing is selected and the answer fails with
				// INVALIDCALLID.
				Assert.Equal("= CTIR_INVALIDCALLID (-9)", f.lb_answer_call.Text);
				Call(f, "244", "245", 2);
				// Index 1 is the called leg on 245, the one in OFFERING. Answer succeeds only from
				// that state.
				f.pCallid.SelectedIndex = 1;
				f.btn_answer_call.PerformClick();
				Assert.Equal(OK, f.lb_answer_call.Text);
			}
		}

		[Fact]
		public void HoldCall()
		{
			using (TSampleForm f = Open("246"))
			{
				Call(f, "246", "600", 1);
				// An outside call is in CONNECT at once, so it can be held without being answered.
				f.btn_hold_call.PerformClick();
				Assert.Equal(OK, f.lb_hold_call.Text);
			}
		}

		[Fact]
		public void UnholdCall()
		{
			using (TSampleForm f = Open("247"))
			{
				Call(f, "247", "600", 1);
				f.btn_unhold_call.PerformClick();
				// Unhold works only from HOLD, so it fails before hold and succeeds after it.
				Assert.Equal("= CTIR_INVALIDACTION (-10)", f.lb_unhold_call.Text);
				f.btn_hold_call.PerformClick();
				f.btn_unhold_call.PerformClick();
				Assert.Equal(OK, f.lb_unhold_call.Text);
			}
		}

		[Fact]
		public void BlindTransferCall()
		{
			using (TSampleForm f = Open("248", "249"))
			{
				Call(f, "248", "600", 1);
				f.edt_blindtransfer_address.Text = "249";
				f.btn_blind_transfer_call.PerformClick();
				Assert.Equal(OK, f.lb_blind_transfer_call.Text);
				Cti.Pump(() => f.Log.Text.Contains("line\t\t: 249"));
				Assert.Contains("line\t\t: 249", f.Log.Text);
			}
		}

		[Fact]
		public void IntrudeCall()
		{
			using (TSampleForm f = Open("250"))
			{
				Call(f, "250", "600", 1);
				f.btn_intrude_call.PerformClick();
				Assert.Equal(OK, f.lb_intrude_call.Text);
			}
		}

		[Fact]
		public void TransferCall()
		{
			using (TSampleForm f = Open("251"))
			{
				Call(f, "251", "600", 1);
				f.edt_transfercall_line.Text = "251";
				f.btn_transfer_call.PerformClick();
				// Transfer needs two live calls on the line. It fails with one and succeeds once a
				// second outside call is up.
				Assert.Equal("= CTIR_INVALIDACTION (-10)", f.lb_transfer_call.Text);
				Call(f, "251", "601", 2);
				f.btn_transfer_call.PerformClick();
				Assert.Equal(OK, f.lb_transfer_call.Text);
			}
		}

		[Fact]
		public void ConferenceCall()
		{
			using (TSampleForm f = Open("252"))
			{
				Call(f, "252", "600", 1);
				Call(f, "252", "601", 2);
				f.edt_conferencecall_line.Text = "252";
				f.btn_conference_call.PerformClick();
				Assert.Equal(OK, f.lb_conference_call.Text);
			}
		}

		[Fact]
		public void LineCallDataLogsItsOutValues()
		{
			using (TSampleForm f = Open("253"))
			{
				Call(f, "253", "600", 1);
				f.btn_clear_log.PerformClick();
				f.edt_linecalldata_line.Text = "253";
				f.edt_linecalldata_order.Text = "0";
				f.btn_line_calldata.PerformClick();
				Assert.Equal(OK, f.lb_line_calldata.Text);
				Assert.StartsWith("******** line calldata **********", f.Log.Text);
				// Order 0 is the line's only live call, an outside one already in CONNECT. Order 1
				// has no call and gives NODATA.
				Assert.Contains("calltype\t\t: CTI_CA_OUT_EXTERNAL (3)\r\nstatus\t\t: CTI_CS_CONNECT (5)", f.Log.Text);
				f.edt_linecalldata_order.Text = "1";
				f.btn_line_calldata.PerformClick();
				Assert.Equal("= CTIR_NODATA (-12)", f.lb_line_calldata.Text);
			}
		}

		[Fact]
		public void CallDataLogsTheSelectedCall()
		{
			using (TSampleForm f = Open("254"))
			{
				Call(f, "254", "600", 1);
				f.btn_clear_log.PerformClick();
				f.btn_calldata.PerformClick();
				Assert.Equal(OK, f.lb_calldata.Text);
				Assert.StartsWith("******** calldata **********", f.Log.Text);
				Assert.Contains("called\t\t: 600", f.Log.Text);
			}
		}

		[Fact]
		public void SessionCallDataLogsTheLastMessagesCall()
		{
			using (TSampleForm f = Open("255"))
			{
				f.btn_session_calldata.PerformClick();
				Assert.Equal("= CTIR_NODATA (-12)", f.lb_session_calldata.Text);
				Call(f, "255", "600", 1);
				f.btn_session_calldata.PerformClick();
				Assert.Equal(OK, f.lb_session_calldata.Text);
				// The log entry begins with the id of the call in the list, the one whose push
				// came last.
				Assert.Contains("******** session calldata **********\r\ncallid\t\t: " + f.pCallid.Items[0], f.Log.Text);
			}
		}

		[Fact]
		public void SendSms()
		{
			using (TSampleForm f = Open())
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
			using (TSampleForm f = Open("256"))
			{
				Call(f, "256", "600", 1);
				f.btn_clear_result.PerformClick();
				// Clear result resets every label to a bare "=" and leaves the log alone. Only
				// clear log empties it.
				Assert.Equal("=", f.lb_open_session.Text);
				Assert.Equal("=", f.lb_make_call.Text);
				Assert.NotEqual("", f.Log.Text);
				f.btn_clear_log.PerformClick();
				Assert.Equal("", f.Log.Text);
			}
		}

		/// <summary>
		/// Looks up SampleForm.Units.SampleForm in the form's assembly and invokes the named
		/// private static helper with one int, returning the text it gives.
		/// </summary>
		private static string Unit(string p_Helper, int p_Code)
		{
			Type unit = typeof(TSampleForm).Assembly.GetType("SampleForm.Units.SampleForm");
			return (string)unit.GetMethod(p_Helper, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { p_Code });
		}

		/// <summary>
		/// A known code prints as NAME (code). An unknown code prints with an empty name before it,
		/// as "=  (-50)" or " (6)". The exception is result_string, which prints a non-negative
		/// result bare, as "= 7".
		/// </summary>
		[Theory]
		[InlineData("result_string", 7, "= 7")]
		[InlineData("result_string", -3, "= CTIR_UNAVAIL (-3)")]
		[InlineData("result_string", -50, "=  (-50)")]
		[InlineData("status_string", 9, "CTI_CS_OFFERING (9)")]
		[InlineData("status_string", 0, " (0)")]
		[InlineData("calltype_string", 0, "CTI_CA_UNKNOWN (0)")]
		[InlineData("calltype_string", 6, " (6)")]
		[InlineData("messagetype_string", 3, "CTI_MT_ENDCALL (3)")]
		[InlineData("messagetype_string", 4, " (4)")]
		public void UnitHelpersNameKnownCodesOnly(string p_Helper, int p_Code, string p_Text)
		{
			Assert.Equal(p_Text, Unit(p_Helper, p_Code));
		}
	}
}
