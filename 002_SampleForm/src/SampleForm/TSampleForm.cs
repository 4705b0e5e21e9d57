/*
 * Drives the cti_link component from a form, one button per component call, and prints each call's
 * integer result code as text in the label beside it. Typed fields are read as strings, and
 * numeric ones go through to_int first. Call-specific buttons act on the call id picked in
 * pCallid, a list filled only by tmr_message_Tick from the session messages it polls. The
 * component is created in TSampleForm_Load before the timer starts, so every handler and tick
 * needs the form to have loaded. Both the polling path and the calldata buttons write their
 * details into the Log box.
 */
using System;
using System.Windows.Forms;
using ctilink;

namespace SampleForm
{
    /// <summary>
    /// The sample form of the cti_link component: each button calls the component and shows the
    /// result beside it; a timer takes the component's session messages into the call id list and
    /// the log.
    /// </summary>
    public class TSampleForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Declared as the cti_link type but created as cti_linkClass in TSampleForm_Load, so it
        /// stays null until the form has loaded.
        /// </summary>
        private cti_link cti_link1;

        public System.Windows.Forms.GroupBox frame_telephony;
        public System.Windows.Forms.GroupBox frame_sms;
        public System.Windows.Forms.Button btn_open_session;
        public System.Windows.Forms.Label lb_open_session;
        public System.Windows.Forms.Button btn_close_session;
        public System.Windows.Forms.Label lb_close_session;
        public System.Windows.Forms.Label Line2;
        public System.Windows.Forms.Button btn_open_line;
        public System.Windows.Forms.Label Label7;
        public System.Windows.Forms.TextBox edt_open_line;
        public System.Windows.Forms.Label Label9;
        public System.Windows.Forms.TextBox edt_open_line_mode;
        public System.Windows.Forms.Label lb_open_line;
        public System.Windows.Forms.Button btn_close_line;
        public System.Windows.Forms.Label Label8;
        public System.Windows.Forms.TextBox edt_close_line;
        public System.Windows.Forms.Label lb_close_line;
        public System.Windows.Forms.Label Line1;
        public System.Windows.Forms.Button btn_make_call;
        public System.Windows.Forms.Label Label10;
        public System.Windows.Forms.TextBox edt_makecall_line;
        public System.Windows.Forms.Label Label11;
        public System.Windows.Forms.TextBox edt_makecall_address;
        public System.Windows.Forms.Label lb_make_call;
        /// <summary>
        /// Holds boxed int call ids, added and removed only by tmr_message_Tick; DropDownList style
        /// keeps the user from typing an id that the component never reported.
        /// </summary>
        public System.Windows.Forms.ComboBox pCallid;
        public System.Windows.Forms.Label Label16;
        public System.Windows.Forms.Button btn_drop_call;
        public System.Windows.Forms.Label lb_dropcall_callid;
        public System.Windows.Forms.Label lb_drop_call;
        public System.Windows.Forms.Button btn_answer_call;
        public System.Windows.Forms.Label lb_answercall_callid;
        public System.Windows.Forms.Label lb_answer_call;
        public System.Windows.Forms.Button btn_hold_call;
        public System.Windows.Forms.Label lb_holdcall_callid;
        public System.Windows.Forms.Label lb_hold_call;
        public System.Windows.Forms.Button btn_unhold_call;
        public System.Windows.Forms.Label lb_unholdcall_callid;
        public System.Windows.Forms.Label lb_unhold_call;
        public System.Windows.Forms.Button btn_blind_transfer_call;
        public System.Windows.Forms.Label lb_blindtransfercall_callid;
        public System.Windows.Forms.Label lb_blind_transfer_call;
        public System.Windows.Forms.Button btn_intrude_call;
        public System.Windows.Forms.Label lb_intrudecall_callid;
        public System.Windows.Forms.Label lb_intrude_call;
        public System.Windows.Forms.Label Label12;
        public System.Windows.Forms.TextBox edt_blindtransfer_address;
        public System.Windows.Forms.Button btn_transfer_call;
        public System.Windows.Forms.Label Label13;
        public System.Windows.Forms.TextBox edt_transfercall_line;
        public System.Windows.Forms.Label lb_transfer_call;
        public System.Windows.Forms.Button btn_conference_call;
        public System.Windows.Forms.Label Label14;
        public System.Windows.Forms.TextBox edt_conferencecall_line;
        public System.Windows.Forms.Label lb_conference_call;
        public System.Windows.Forms.Button btn_session_calldata;
        public System.Windows.Forms.Label lb_session_calldata;
        public System.Windows.Forms.Button btn_line_calldata;
        public System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox edt_linecalldata_line;
        public System.Windows.Forms.Label label6;
        public System.Windows.Forms.TextBox edt_linecalldata_order;
        public System.Windows.Forms.Label lb_line_calldata;
        public System.Windows.Forms.Button btn_calldata;
        public System.Windows.Forms.Label lb_calldata_callid;
        public System.Windows.Forms.Label lb_calldata;
        /// <summary>
        /// Multiline with WordWrap off, so each appended record keeps its tab-aligned field lines
        /// intact.
        /// </summary>
        public System.Windows.Forms.TextBox Log;
        public System.Windows.Forms.Button btn_clear_result;
        public System.Windows.Forms.Button btn_clear_log;
        public System.Windows.Forms.Button btn_send_sms;
        public System.Windows.Forms.Label Label24;
        public System.Windows.Forms.TextBox edt_sms_address;
        public System.Windows.Forms.Label Label18;
        public System.Windows.Forms.TextBox edt_sms_text;
        public System.Windows.Forms.Label lb_send_sms;
        /// <summary>
        /// Created with the components container, so Dispose releases it; no Interval is set, so
        /// the WinForms default of 100 ms applies.
        /// </summary>
        public System.Windows.Forms.Timer tmr_message;

        public TSampleForm()
        {
            // Builds and lays out every control; the component itself is not created until Load.
            InitializeComponent();
        }

        /// <summary>
        /// Layout is suspended on both group boxes and the form while controls are added and
        /// placed, then resumed once at the end, which avoids a relayout after each change.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.frame_telephony = new System.Windows.Forms.GroupBox();
            this.frame_sms = new System.Windows.Forms.GroupBox();
            this.btn_open_session = new System.Windows.Forms.Button();
            this.lb_open_session = new System.Windows.Forms.Label();
            this.btn_close_session = new System.Windows.Forms.Button();
            this.lb_close_session = new System.Windows.Forms.Label();
            this.Line2 = new System.Windows.Forms.Label();
            this.btn_open_line = new System.Windows.Forms.Button();
            this.Label7 = new System.Windows.Forms.Label();
            this.edt_open_line = new System.Windows.Forms.TextBox();
            this.Label9 = new System.Windows.Forms.Label();
            this.edt_open_line_mode = new System.Windows.Forms.TextBox();
            this.lb_open_line = new System.Windows.Forms.Label();
            this.btn_close_line = new System.Windows.Forms.Button();
            this.Label8 = new System.Windows.Forms.Label();
            this.edt_close_line = new System.Windows.Forms.TextBox();
            this.lb_close_line = new System.Windows.Forms.Label();
            this.Line1 = new System.Windows.Forms.Label();
            this.btn_make_call = new System.Windows.Forms.Button();
            this.Label10 = new System.Windows.Forms.Label();
            this.edt_makecall_line = new System.Windows.Forms.TextBox();
            this.Label11 = new System.Windows.Forms.Label();
            this.edt_makecall_address = new System.Windows.Forms.TextBox();
            this.lb_make_call = new System.Windows.Forms.Label();
            this.pCallid = new System.Windows.Forms.ComboBox();
            this.Label16 = new System.Windows.Forms.Label();
            this.btn_drop_call = new System.Windows.Forms.Button();
            this.lb_dropcall_callid = new System.Windows.Forms.Label();
            this.lb_drop_call = new System.Windows.Forms.Label();
            this.btn_answer_call = new System.Windows.Forms.Button();
            this.lb_answercall_callid = new System.Windows.Forms.Label();
            this.lb_answer_call = new System.Windows.Forms.Label();
            this.btn_hold_call = new System.Windows.Forms.Button();
            this.lb_holdcall_callid = new System.Windows.Forms.Label();
            this.lb_hold_call = new System.Windows.Forms.Label();
            this.btn_unhold_call = new System.Windows.Forms.Button();
            this.lb_unholdcall_callid = new System.Windows.Forms.Label();
            this.lb_unhold_call = new System.Windows.Forms.Label();
            this.btn_blind_transfer_call = new System.Windows.Forms.Button();
            this.lb_blindtransfercall_callid = new System.Windows.Forms.Label();
            this.lb_blind_transfer_call = new System.Windows.Forms.Label();
            this.btn_intrude_call = new System.Windows.Forms.Button();
            this.lb_intrudecall_callid = new System.Windows.Forms.Label();
            this.lb_intrude_call = new System.Windows.Forms.Label();
            this.Label12 = new System.Windows.Forms.Label();
            this.edt_blindtransfer_address = new System.Windows.Forms.TextBox();
            this.btn_transfer_call = new System.Windows.Forms.Button();
            this.Label13 = new System.Windows.Forms.Label();
            this.edt_transfercall_line = new System.Windows.Forms.TextBox();
            this.lb_transfer_call = new System.Windows.Forms.Label();
            this.btn_conference_call = new System.Windows.Forms.Button();
            this.Label14 = new System.Windows.Forms.Label();
            this.edt_conferencecall_line = new System.Windows.Forms.TextBox();
            this.lb_conference_call = new System.Windows.Forms.Label();
            this.btn_session_calldata = new System.Windows.Forms.Button();
            this.lb_session_calldata = new System.Windows.Forms.Label();
            this.btn_line_calldata = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.edt_linecalldata_line = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.edt_linecalldata_order = new System.Windows.Forms.TextBox();
            this.lb_line_calldata = new System.Windows.Forms.Label();
            this.btn_calldata = new System.Windows.Forms.Button();
            this.lb_calldata_callid = new System.Windows.Forms.Label();
            this.lb_calldata = new System.Windows.Forms.Label();
            this.Log = new System.Windows.Forms.TextBox();
            this.btn_clear_result = new System.Windows.Forms.Button();
            this.btn_clear_log = new System.Windows.Forms.Button();
            this.btn_send_sms = new System.Windows.Forms.Button();
            this.Label24 = new System.Windows.Forms.Label();
            this.edt_sms_address = new System.Windows.Forms.TextBox();
            this.Label18 = new System.Windows.Forms.Label();
            this.edt_sms_text = new System.Windows.Forms.TextBox();
            this.lb_send_sms = new System.Windows.Forms.Label();
            this.tmr_message = new System.Windows.Forms.Timer(this.components);
            this.frame_telephony.SuspendLayout();
            this.frame_sms.SuspendLayout();
            this.SuspendLayout();
            // 
            // frame_telephony
            // 
            this.frame_telephony.Controls.Add(this.btn_open_session);
            this.frame_telephony.Controls.Add(this.lb_open_session);
            this.frame_telephony.Controls.Add(this.btn_close_session);
            this.frame_telephony.Controls.Add(this.lb_close_session);
            this.frame_telephony.Controls.Add(this.Line2);
            this.frame_telephony.Controls.Add(this.btn_open_line);
            this.frame_telephony.Controls.Add(this.Label7);
            this.frame_telephony.Controls.Add(this.edt_open_line);
            this.frame_telephony.Controls.Add(this.Label9);
            this.frame_telephony.Controls.Add(this.edt_open_line_mode);
            this.frame_telephony.Controls.Add(this.lb_open_line);
            this.frame_telephony.Controls.Add(this.btn_close_line);
            this.frame_telephony.Controls.Add(this.Label8);
            this.frame_telephony.Controls.Add(this.edt_close_line);
            this.frame_telephony.Controls.Add(this.lb_close_line);
            this.frame_telephony.Controls.Add(this.Line1);
            this.frame_telephony.Controls.Add(this.btn_make_call);
            this.frame_telephony.Controls.Add(this.Label10);
            this.frame_telephony.Controls.Add(this.edt_makecall_line);
            this.frame_telephony.Controls.Add(this.Label11);
            this.frame_telephony.Controls.Add(this.edt_makecall_address);
            this.frame_telephony.Controls.Add(this.lb_make_call);
            this.frame_telephony.Controls.Add(this.pCallid);
            this.frame_telephony.Controls.Add(this.Label16);
            this.frame_telephony.Controls.Add(this.btn_drop_call);
            this.frame_telephony.Controls.Add(this.lb_dropcall_callid);
            this.frame_telephony.Controls.Add(this.lb_drop_call);
            this.frame_telephony.Controls.Add(this.btn_answer_call);
            this.frame_telephony.Controls.Add(this.lb_answercall_callid);
            this.frame_telephony.Controls.Add(this.lb_answer_call);
            this.frame_telephony.Controls.Add(this.btn_hold_call);
            this.frame_telephony.Controls.Add(this.lb_holdcall_callid);
            this.frame_telephony.Controls.Add(this.lb_hold_call);
            this.frame_telephony.Controls.Add(this.btn_unhold_call);
            this.frame_telephony.Controls.Add(this.lb_unholdcall_callid);
            this.frame_telephony.Controls.Add(this.lb_unhold_call);
            this.frame_telephony.Controls.Add(this.btn_blind_transfer_call);
            this.frame_telephony.Controls.Add(this.lb_blindtransfercall_callid);
            this.frame_telephony.Controls.Add(this.lb_blind_transfer_call);
            this.frame_telephony.Controls.Add(this.btn_intrude_call);
            this.frame_telephony.Controls.Add(this.lb_intrudecall_callid);
            this.frame_telephony.Controls.Add(this.lb_intrude_call);
            this.frame_telephony.Controls.Add(this.Label12);
            this.frame_telephony.Controls.Add(this.edt_blindtransfer_address);
            this.frame_telephony.Controls.Add(this.btn_transfer_call);
            this.frame_telephony.Controls.Add(this.Label13);
            this.frame_telephony.Controls.Add(this.edt_transfercall_line);
            this.frame_telephony.Controls.Add(this.lb_transfer_call);
            this.frame_telephony.Controls.Add(this.btn_conference_call);
            this.frame_telephony.Controls.Add(this.Label14);
            this.frame_telephony.Controls.Add(this.edt_conferencecall_line);
            this.frame_telephony.Controls.Add(this.lb_conference_call);
            this.frame_telephony.Controls.Add(this.btn_session_calldata);
            this.frame_telephony.Controls.Add(this.lb_session_calldata);
            this.frame_telephony.Controls.Add(this.btn_line_calldata);
            this.frame_telephony.Controls.Add(this.label5);
            this.frame_telephony.Controls.Add(this.edt_linecalldata_line);
            this.frame_telephony.Controls.Add(this.label6);
            this.frame_telephony.Controls.Add(this.edt_linecalldata_order);
            this.frame_telephony.Controls.Add(this.lb_line_calldata);
            this.frame_telephony.Controls.Add(this.btn_calldata);
            this.frame_telephony.Controls.Add(this.lb_calldata_callid);
            this.frame_telephony.Controls.Add(this.lb_calldata);
            this.frame_telephony.Controls.Add(this.Log);
            this.frame_telephony.Controls.Add(this.btn_clear_result);
            this.frame_telephony.Controls.Add(this.btn_clear_log);
            this.frame_telephony.Location = new System.Drawing.Point(8, 8);
            this.frame_telephony.Name = "frame_telephony";
            this.frame_telephony.Size = new System.Drawing.Size(936, 616);
            this.frame_telephony.TabStop = false;
            this.frame_telephony.Text = "Telephony (cti_link)";
            // 
            // btn_open_session
            // 
            this.btn_open_session.Location = new System.Drawing.Point(16, 56);
            this.btn_open_session.Name = "btn_open_session";
            this.btn_open_session.Size = new System.Drawing.Size(121, 25);
            this.btn_open_session.Text = "open session";
            this.btn_open_session.Click += new System.EventHandler(this.btn_open_session_Click);
            // 
            // lb_open_session
            // 
            this.lb_open_session.Location = new System.Drawing.Point(416, 60);
            this.lb_open_session.Name = "lb_open_session";
            this.lb_open_session.Size = new System.Drawing.Size(216, 17);
            this.lb_open_session.Text = "=";
            // 
            // btn_close_session
            // 
            this.btn_close_session.Location = new System.Drawing.Point(16, 88);
            this.btn_close_session.Name = "btn_close_session";
            this.btn_close_session.Size = new System.Drawing.Size(121, 25);
            this.btn_close_session.Text = "close session";
            this.btn_close_session.Click += new System.EventHandler(this.btn_close_session_Click);
            // 
            // lb_close_session
            // 
            this.lb_close_session.Location = new System.Drawing.Point(416, 92);
            this.lb_close_session.Name = "lb_close_session";
            this.lb_close_session.Size = new System.Drawing.Size(216, 17);
            this.lb_close_session.Text = "=";
            // 
            // Line2
            // 
            this.Line2.BackColor = System.Drawing.SystemColors.WindowText;
            this.Line2.Location = new System.Drawing.Point(16, 120);
            this.Line2.Name = "Line2";
            this.Line2.Size = new System.Drawing.Size(610, 1);
            // 
            // btn_open_line
            // 
            this.btn_open_line.Location = new System.Drawing.Point(16, 128);
            this.btn_open_line.Name = "btn_open_line";
            this.btn_open_line.Size = new System.Drawing.Size(121, 25);
            this.btn_open_line.Text = "open line";
            this.btn_open_line.Click += new System.EventHandler(this.btn_open_line_Click);
            // 
            // Label7
            // 
            this.Label7.Location = new System.Drawing.Point(144, 132);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(24, 17);
            this.Label7.Text = "line";
            this.Label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edt_open_line
            // 
            this.edt_open_line.Location = new System.Drawing.Point(176, 130);
            this.edt_open_line.Name = "edt_open_line";
            this.edt_open_line.Size = new System.Drawing.Size(65, 20);
            // 
            // Label9
            // 
            this.Label9.Location = new System.Drawing.Point(256, 132);
            this.Label9.Name = "Label9";
            this.Label9.Size = new System.Drawing.Size(40, 17);
            this.Label9.Text = "mode";
            this.Label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edt_open_line_mode
            // 
            this.edt_open_line_mode.Location = new System.Drawing.Point(296, 130);
            this.edt_open_line_mode.Name = "edt_open_line_mode";
            this.edt_open_line_mode.Size = new System.Drawing.Size(33, 20);
            this.edt_open_line_mode.Text = "0";
            // 
            // lb_open_line
            // 
            this.lb_open_line.Location = new System.Drawing.Point(416, 132);
            this.lb_open_line.Name = "lb_open_line";
            this.lb_open_line.Size = new System.Drawing.Size(216, 17);
            this.lb_open_line.Text = "=";
            // 
            // btn_close_line
            // 
            this.btn_close_line.Location = new System.Drawing.Point(16, 160);
            this.btn_close_line.Name = "btn_close_line";
            this.btn_close_line.Size = new System.Drawing.Size(121, 25);
            this.btn_close_line.Text = "close line";
            this.btn_close_line.Click += new System.EventHandler(this.btn_close_line_Click);
            // 
            // Label8
            // 
            this.Label8.Location = new System.Drawing.Point(144, 164);
            this.Label8.Name = "Label8";
            this.Label8.Size = new System.Drawing.Size(24, 17);
            this.Label8.Text = "line";
            this.Label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edt_close_line
            // 
            this.edt_close_line.Location = new System.Drawing.Point(176, 162);
            this.edt_close_line.Name = "edt_close_line";
            this.edt_close_line.Size = new System.Drawing.Size(65, 20);
            // 
            // lb_close_line
            // 
            this.lb_close_line.Location = new System.Drawing.Point(416, 164);
            this.lb_close_line.Name = "lb_close_line";
            this.lb_close_line.Size = new System.Drawing.Size(216, 17);
            this.lb_close_line.Text = "=";
            // 
            // Line1
            // 
            this.Line1.BackColor = System.Drawing.SystemColors.WindowText;
            this.Line1.Location = new System.Drawing.Point(16, 192);
            this.Line1.Name = "Line1";
            this.Line1.Size = new System.Drawing.Size(610, 1);
            // 
            // btn_make_call
            // 
            this.btn_make_call.Location = new System.Drawing.Point(16, 200);
            this.btn_make_call.Name = "btn_make_call";
            this.btn_make_call.Size = new System.Drawing.Size(121, 25);
            this.btn_make_call.Text = "make call";
            this.btn_make_call.Click += new System.EventHandler(this.btn_make_call_Click);
            // 
            // Label10
            // 
            this.Label10.Location = new System.Drawing.Point(144, 204);
            this.Label10.Name = "Label10";
            this.Label10.Size = new System.Drawing.Size(24, 17);
            this.Label10.Text = "line";
            this.Label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edt_makecall_line
            // 
            this.edt_makecall_line.Location = new System.Drawing.Point(176, 202);
            this.edt_makecall_line.Name = "edt_makecall_line";
            this.edt_makecall_line.Size = new System.Drawing.Size(65, 20);
            // 
            // Label11
            // 
            this.Label11.Location = new System.Drawing.Point(256, 204);
            this.Label11.Name = "Label11";
            this.Label11.Size = new System.Drawing.Size(57, 17);
            this.Label11.Text = "dest. num.";
            this.Label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edt_makecall_address
            // 
            this.edt_makecall_address.Location = new System.Drawing.Point(320, 202);
            this.edt_makecall_address.Name = "edt_makecall_address";
            this.edt_makecall_address.Size = new System.Drawing.Size(89, 20);
            // 
            // lb_make_call
            // 
            this.lb_make_call.Location = new System.Drawing.Point(416, 204);
            this.lb_make_call.Name = "lb_make_call";
            this.lb_make_call.Size = new System.Drawing.Size(216, 17);
            this.lb_make_call.Text = "=";
            // 
            // pCallid
            // 
            this.pCallid.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pCallid.Location = new System.Drawing.Point(16, 232);
            this.pCallid.Name = "pCallid";
            this.pCallid.Size = new System.Drawing.Size(121, 21);
            // 
            // Label16
            // 
            this.Label16.Location = new System.Drawing.Point(144, 234);
            this.Label16.Name = "Label16";
            this.Label16.Size = new System.Drawing.Size(112, 17);
            this.Label16.Text = "<-- current CALL_ID list";
            this.Label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_drop_call
            // 
            this.btn_drop_call.Location = new System.Drawing.Point(16, 264);
            this.btn_drop_call.Name = "btn_drop_call";
            this.btn_drop_call.Size = new System.Drawing.Size(121, 25);
            this.btn_drop_call.Text = "drop call";
            this.btn_drop_call.Click += new System.EventHandler(this.btn_drop_call_Click);
            // 
            // lb_dropcall_callid
            // 
            this.lb_dropcall_callid.Location = new System.Drawing.Point(144, 268);
            this.lb_dropcall_callid.Name = "lb_dropcall_callid";
            this.lb_dropcall_callid.Size = new System.Drawing.Size(49, 17);
            this.lb_dropcall_callid.Text = "[callid]";
            // 
            // lb_drop_call
            // 
            this.lb_drop_call.Location = new System.Drawing.Point(416, 268);
            this.lb_drop_call.Name = "lb_drop_call";
            this.lb_drop_call.Size = new System.Drawing.Size(216, 17);
            this.lb_drop_call.Text = "=";
            // 
            // btn_answer_call
            // 
            this.btn_answer_call.Location = new System.Drawing.Point(16, 296);
            this.btn_answer_call.Name = "btn_answer_call";
            this.btn_answer_call.Size = new System.Drawing.Size(121, 25);
            this.btn_answer_call.Text = "answer call";
            this.btn_answer_call.Click += new System.EventHandler(this.btn_answer_call_Click);
            // 
            // lb_answercall_callid
            // 
            this.lb_answercall_callid.Location = new System.Drawing.Point(144, 300);
            this.lb_answercall_callid.Name = "lb_answercall_callid";
            this.lb_answercall_callid.Size = new System.Drawing.Size(49, 17);
            this.lb_answercall_callid.Text = "[callid]";
            // 
            // lb_answer_call
            // 
            this.lb_answer_call.Location = new System.Drawing.Point(416, 300);
            this.lb_answer_call.Name = "lb_answer_call";
            this.lb_answer_call.Size = new System.Drawing.Size(216, 17);
            this.lb_answer_call.Text = "=";
            // 
            // btn_hold_call
            // 
            this.btn_hold_call.Location = new System.Drawing.Point(16, 328);
            this.btn_hold_call.Name = "btn_hold_call";
            this.btn_hold_call.Size = new System.Drawing.Size(121, 25);
            this.btn_hold_call.Text = "hold call";
            this.btn_hold_call.Click += new System.EventHandler(this.btn_hold_call_Click);
            // 
            // lb_holdcall_callid
            // 
            this.lb_holdcall_callid.Location = new System.Drawing.Point(144, 332);
            this.lb_holdcall_callid.Name = "lb_holdcall_callid";
            this.lb_holdcall_callid.Size = new System.Drawing.Size(49, 17);
            this.lb_holdcall_callid.Text = "[callid]";
            // 
            // lb_hold_call
            // 
            this.lb_hold_call.Location = new System.Drawing.Point(416, 332);
            this.lb_hold_call.Name = "lb_hold_call";
            this.lb_hold_call.Size = new System.Drawing.Size(216, 17);
            this.lb_hold_call.Text = "=";
            // 
            // btn_unhold_call
            // 
            this.btn_unhold_call.Location = new System.Drawing.Point(16, 360);
            this.btn_unhold_call.Name = "btn_unhold_call";
            this.btn_unhold_call.Size = new System.Drawing.Size(121, 25);
            this.btn_unhold_call.Text = "unhold call";
            this.btn_unhold_call.Click += new System.EventHandler(this.btn_unhold_call_Click);
            // 
            // lb_unholdcall_callid
            // 
            this.lb_unholdcall_callid.Location = new System.Drawing.Point(144, 364);
            this.lb_unholdcall_callid.Name = "lb_unholdcall_callid";
            this.lb_unholdcall_callid.Size = new System.Drawing.Size(49, 17);
            this.lb_unholdcall_callid.Text = "[callid]";
            // 
            // lb_unhold_call
            // 
            this.lb_unhold_call.Location = new System.Drawing.Point(416, 364);
            this.lb_unhold_call.Name = "lb_unhold_call";
            this.lb_unhold_call.Size = new System.Drawing.Size(216, 17);
            this.lb_unhold_call.Text = "=";
            // 
            // btn_blind_transfer_call
            // 
            this.btn_blind_transfer_call.Location = new System.Drawing.Point(16, 392);
            this.btn_blind_transfer_call.Name = "btn_blind_transfer_call";
            this.btn_blind_transfer_call.Size = new System.Drawing.Size(121, 25);
            this.btn_blind_transfer_call.Text = "blind transfer call";
            this.btn_blind_transfer_call.Click += new System.EventHandler(this.btn_blind_transfer_call_Click);
            // 
            // lb_blindtransfercall_callid
            // 
            this.lb_blindtransfercall_callid.Location = new System.Drawing.Point(144, 396);
            this.lb_blindtransfercall_callid.Name = "lb_blindtransfercall_callid";
            this.lb_blindtransfercall_callid.Size = new System.Drawing.Size(49, 17);
            this.lb_blindtransfercall_callid.Text = "[callid]";
            // 
            // lb_blind_transfer_call
            // 
            this.lb_blind_transfer_call.Location = new System.Drawing.Point(416, 396);
            this.lb_blind_transfer_call.Name = "lb_blind_transfer_call";
            this.lb_blind_transfer_call.Size = new System.Drawing.Size(216, 17);
            this.lb_blind_transfer_call.Text = "=";
            // 
            // btn_intrude_call
            // 
            this.btn_intrude_call.Location = new System.Drawing.Point(16, 424);
            this.btn_intrude_call.Name = "btn_intrude_call";
            this.btn_intrude_call.Size = new System.Drawing.Size(121, 25);
            this.btn_intrude_call.Text = "intrude call";
            this.btn_intrude_call.Click += new System.EventHandler(this.btn_intrude_call_Click);
            // 
            // lb_intrudecall_callid
            // 
            this.lb_intrudecall_callid.Location = new System.Drawing.Point(144, 428);
            this.lb_intrudecall_callid.Name = "lb_intrudecall_callid";
            this.lb_intrudecall_callid.Size = new System.Drawing.Size(49, 17);
            this.lb_intrudecall_callid.Text = "[callid]";
            // 
            // lb_intrude_call
            // 
            this.lb_intrude_call.Location = new System.Drawing.Point(416, 428);
            this.lb_intrude_call.Name = "lb_intrude_call";
            this.lb_intrude_call.Size = new System.Drawing.Size(216, 17);
            this.lb_intrude_call.Text = "=";
            // 
            // Label12
            // 
            this.Label12.Location = new System.Drawing.Point(256, 396);
            this.Label12.Name = "Label12";
            this.Label12.Size = new System.Drawing.Size(57, 17);
            this.Label12.Text = "dest. num.";
            this.Label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edt_blindtransfer_address
            // 
            this.edt_blindtransfer_address.Location = new System.Drawing.Point(320, 394);
            this.edt_blindtransfer_address.Name = "edt_blindtransfer_address";
            this.edt_blindtransfer_address.Size = new System.Drawing.Size(89, 20);
            // 
            // btn_transfer_call
            // 
            this.btn_transfer_call.Location = new System.Drawing.Point(16, 456);
            this.btn_transfer_call.Name = "btn_transfer_call";
            this.btn_transfer_call.Size = new System.Drawing.Size(121, 25);
            this.btn_transfer_call.Text = "transfer call";
            this.btn_transfer_call.Click += new System.EventHandler(this.btn_transfer_call_Click);
            // 
            // Label13
            // 
            this.Label13.Location = new System.Drawing.Point(144, 460);
            this.Label13.Name = "Label13";
            this.Label13.Size = new System.Drawing.Size(24, 17);
            this.Label13.Text = "line";
            this.Label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edt_transfercall_line
            // 
            this.edt_transfercall_line.Location = new System.Drawing.Point(176, 458);
            this.edt_transfercall_line.Name = "edt_transfercall_line";
            this.edt_transfercall_line.Size = new System.Drawing.Size(65, 20);
            // 
            // lb_transfer_call
            // 
            this.lb_transfer_call.Location = new System.Drawing.Point(416, 460);
            this.lb_transfer_call.Name = "lb_transfer_call";
            this.lb_transfer_call.Size = new System.Drawing.Size(216, 17);
            this.lb_transfer_call.Text = "=";
            // 
            // btn_conference_call
            // 
            this.btn_conference_call.Location = new System.Drawing.Point(16, 488);
            this.btn_conference_call.Name = "btn_conference_call";
            this.btn_conference_call.Size = new System.Drawing.Size(121, 25);
            this.btn_conference_call.Text = "conference call";
            this.btn_conference_call.Click += new System.EventHandler(this.btn_conference_call_Click);
            // 
            // Label14
            // 
            this.Label14.Location = new System.Drawing.Point(144, 492);
            this.Label14.Name = "Label14";
            this.Label14.Size = new System.Drawing.Size(24, 17);
            this.Label14.Text = "line";
            this.Label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edt_conferencecall_line
            // 
            this.edt_conferencecall_line.Location = new System.Drawing.Point(176, 490);
            this.edt_conferencecall_line.Name = "edt_conferencecall_line";
            this.edt_conferencecall_line.Size = new System.Drawing.Size(65, 20);
            // 
            // lb_conference_call
            // 
            this.lb_conference_call.Location = new System.Drawing.Point(416, 492);
            this.lb_conference_call.Name = "lb_conference_call";
            this.lb_conference_call.Size = new System.Drawing.Size(216, 17);
            this.lb_conference_call.Text = "=";
            // 
            // btn_session_calldata
            // 
            this.btn_session_calldata.Location = new System.Drawing.Point(16, 520);
            this.btn_session_calldata.Name = "btn_session_calldata";
            this.btn_session_calldata.Size = new System.Drawing.Size(121, 25);
            this.btn_session_calldata.Text = "session calldata";
            this.btn_session_calldata.Click += new System.EventHandler(this.btn_session_calldata_Click);
            // 
            // lb_session_calldata
            // 
            this.lb_session_calldata.Location = new System.Drawing.Point(416, 524);
            this.lb_session_calldata.Name = "lb_session_calldata";
            this.lb_session_calldata.Size = new System.Drawing.Size(216, 17);
            this.lb_session_calldata.Text = "=";
            // 
            // btn_line_calldata
            // 
            this.btn_line_calldata.Location = new System.Drawing.Point(16, 552);
            this.btn_line_calldata.Name = "btn_line_calldata";
            this.btn_line_calldata.Size = new System.Drawing.Size(121, 25);
            this.btn_line_calldata.Text = "line calldata";
            this.btn_line_calldata.Click += new System.EventHandler(this.btn_line_calldata_Click);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(144, 556);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(24, 17);
            this.label5.Text = "line";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edt_linecalldata_line
            // 
            this.edt_linecalldata_line.Location = new System.Drawing.Point(176, 554);
            this.edt_linecalldata_line.Name = "edt_linecalldata_line";
            this.edt_linecalldata_line.Size = new System.Drawing.Size(64, 20);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(264, 556);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(32, 17);
            this.label6.Text = "order";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edt_linecalldata_order
            // 
            this.edt_linecalldata_order.Location = new System.Drawing.Point(304, 554);
            this.edt_linecalldata_order.Name = "edt_linecalldata_order";
            this.edt_linecalldata_order.Size = new System.Drawing.Size(32, 20);
            // 
            // lb_line_calldata
            // 
            this.lb_line_calldata.Location = new System.Drawing.Point(416, 556);
            this.lb_line_calldata.Name = "lb_line_calldata";
            this.lb_line_calldata.Size = new System.Drawing.Size(216, 17);
            this.lb_line_calldata.Text = "=";
            // 
            // btn_calldata
            // 
            this.btn_calldata.Location = new System.Drawing.Point(16, 584);
            this.btn_calldata.Name = "btn_calldata";
            this.btn_calldata.Size = new System.Drawing.Size(121, 25);
            this.btn_calldata.Text = "calldata";
            this.btn_calldata.Click += new System.EventHandler(this.btn_calldata_Click);
            // 
            // lb_calldata_callid
            // 
            this.lb_calldata_callid.Location = new System.Drawing.Point(144, 588);
            this.lb_calldata_callid.Name = "lb_calldata_callid";
            this.lb_calldata_callid.Size = new System.Drawing.Size(40, 17);
            this.lb_calldata_callid.Text = "[callid]";
            // 
            // lb_calldata
            // 
            this.lb_calldata.Location = new System.Drawing.Point(416, 588);
            this.lb_calldata.Name = "lb_calldata";
            this.lb_calldata.Size = new System.Drawing.Size(216, 17);
            this.lb_calldata.Text = "=";
            // 
            // Log
            // 
            this.Log.Location = new System.Drawing.Point(640, 16);
            this.Log.Multiline = true;
            this.Log.Name = "Log";
            this.Log.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.Log.Size = new System.Drawing.Size(288, 568);
            this.Log.WordWrap = false;
            // 
            // btn_clear_result
            // 
            this.btn_clear_result.Location = new System.Drawing.Point(640, 584);
            this.btn_clear_result.Name = "btn_clear_result";
            this.btn_clear_result.Size = new System.Drawing.Size(144, 25);
            this.btn_clear_result.Text = "clear results";
            this.btn_clear_result.Click += new System.EventHandler(this.btn_clear_result_Click);
            // 
            // btn_clear_log
            // 
            this.btn_clear_log.Location = new System.Drawing.Point(784, 584);
            this.btn_clear_log.Name = "btn_clear_log";
            this.btn_clear_log.Size = new System.Drawing.Size(144, 25);
            this.btn_clear_log.Text = "clear log";
            this.btn_clear_log.Click += new System.EventHandler(this.btn_clear_log_Click);
            // 
            // frame_sms
            // 
            this.frame_sms.Controls.Add(this.btn_send_sms);
            this.frame_sms.Controls.Add(this.Label24);
            this.frame_sms.Controls.Add(this.edt_sms_address);
            this.frame_sms.Controls.Add(this.Label18);
            this.frame_sms.Controls.Add(this.edt_sms_text);
            this.frame_sms.Controls.Add(this.lb_send_sms);
            this.frame_sms.Location = new System.Drawing.Point(8, 632);
            this.frame_sms.Name = "frame_sms";
            this.frame_sms.Size = new System.Drawing.Size(936, 57);
            this.frame_sms.TabStop = false;
            this.frame_sms.Text = "SMS (cti_link)";
            // 
            // btn_send_sms
            // 
            this.btn_send_sms.Location = new System.Drawing.Point(16, 20);
            this.btn_send_sms.Name = "btn_send_sms";
            this.btn_send_sms.Size = new System.Drawing.Size(121, 25);
            this.btn_send_sms.Text = "send SMS";
            this.btn_send_sms.Click += new System.EventHandler(this.btn_send_sms_Click);
            // 
            // Label24
            // 
            this.Label24.Location = new System.Drawing.Point(160, 24);
            this.Label24.Name = "Label24";
            this.Label24.Size = new System.Drawing.Size(32, 17);
            this.Label24.Text = "dest. num.";
            this.Label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edt_sms_address
            // 
            this.edt_sms_address.Location = new System.Drawing.Point(200, 23);
            this.edt_sms_address.Name = "edt_sms_address";
            this.edt_sms_address.Size = new System.Drawing.Size(81, 20);
            // 
            // Label18
            // 
            this.Label18.Location = new System.Drawing.Point(288, 24);
            this.Label18.Name = "Label18";
            this.Label18.Size = new System.Drawing.Size(32, 17);
            this.Label18.Text = "text";
            this.Label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edt_sms_text
            // 
            this.edt_sms_text.Location = new System.Drawing.Point(328, 23);
            this.edt_sms_text.Name = "edt_sms_text";
            this.edt_sms_text.Size = new System.Drawing.Size(392, 20);
            // 
            // lb_send_sms
            // 
            this.lb_send_sms.Location = new System.Drawing.Point(736, 24);
            this.lb_send_sms.Name = "lb_send_sms";
            this.lb_send_sms.Size = new System.Drawing.Size(192, 17);
            this.lb_send_sms.Text = "=";
            // 
            // tmr_message
            // 
            this.tmr_message.Tick += new System.EventHandler(this.tmr_message_Tick);
            // 
            // TSampleForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(952, 694);
            this.Controls.Add(this.frame_telephony);
            this.Controls.Add(this.frame_sms);
            this.Name = "TSampleForm";
            this.Text = "delphinet_ctilink_ocx_sample";
            this.Load += new System.EventHandler(this.TSampleForm_Load);
            this.frame_telephony.ResumeLayout(false);
            this.frame_sms.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            // components holds tmr_message, so disposing it stops further ticks.
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void TSampleForm_Load(object sender, System.EventArgs e)
        {
            // The component can't raise its events here, so its session messages are polled.
            cti_link1 = new cti_linkClass();
            // The timer is enabled only after cti_link1 exists; a tick before that would
            // dereference a null cti_link1.
            tmr_message.Enabled = true;
        }

        /// <summary>
        /// The call id selected in the list, 0 when there is none.
        /// </summary>
        private int selected_callid()
        {
            // Any failure in the lookup leaves the 0 default.
            int Result;
            Result = 0;
            // Count is checked first; with items present but nothing selected, SelectedItem is
            // null and Convert.ToInt32 of a null object gives 0.
            if (pCallid.Items.Count > 0)
            {
                try
                {
                    // SelectedItem is one of the boxed ints the timer added, so the conversion is
                    // a plain unboxing.
                    Result = System.Convert.ToInt32(pCallid.SelectedItem);
                }
                catch
                {
                }
            }
            return Result;
        }

        /// <summary>
        /// Parses a text box value, returning 0 for anything Convert.ToInt32 rejects: "12" gives
        /// 12, while "", "abc" or "99999999999" throw FormatException or OverflowException and fall
        /// back to 0.
        /// </summary>
        private static int to_int(string s)
        {
            int Result;
            Result = 0;
            try
            {
                Result = System.Convert.ToInt32(s);
            }
            catch
            {
            }
            return Result;
        }

        private static string result_string(int p_resultCode)
        {
            // Every button label goes through this one path, so the text for a given code is the
            // same everywhere.
            return Units.SampleForm.result_string(p_resultCode);
        }

        /// <summary>
        /// Takes every waiting session message: NEWCALL adds the call id to the list, ENDCALL
        /// removes it, and each one goes to the log with the call's data.
        /// </summary>
        private void tmr_message_Tick(object sender, System.EventArgs e)
        {
            int id, tag, i;
            // Drains the whole queue in one tick by calling session_message until it returns
            // nonzero, so a burst of messages is logged together rather than one per tick.
            while (cti_link1.session_message(out id, out tag) == 0)
            {
                // IndexOf compares with Equals, so a boxed int id matches an equal stored id by
                // value.
                i = pCallid.Items.IndexOf(id);
                // A repeated tag 2 for an id already listed is ignored, which keeps the list free
                // of duplicates.
                if ((tag == 2) && (i < 0))
                    pCallid.Items.Add(id);
                // A tag 3 for an id not in the list changes nothing.
                if ((tag == 3) && (i >= 0))
                    pCallid.Items.RemoveAt(i);
                // Removing the selected id leaves SelectedIndex at -1, so the first remaining id
                // is selected here; with an empty list the selection stays at -1 and
                // selected_callid gives 0.
                if ((pCallid.SelectedIndex < 0) && (pCallid.Items.Count > 0))
                    pCallid.SelectedIndex = 0;
                Log.AppendText("******** " + Units.SampleForm.messagetype_string(tag) + " **********\r\n");
                // Logs the call's fields after the list update, including for a tag 3 whose id was
                // just removed.
                ShowCallData(id);
            }
        }

        private void btn_open_session_Click(object sender, System.EventArgs e)
        {
            lb_open_session.Text = result_string(cti_link1.session_open());
        }

        private void btn_close_session_Click(object sender, System.EventArgs e)
        {
            lb_close_session.Text = result_string(cti_link1.session_close());
        }

        private void btn_open_line_Click(object sender, System.EventArgs e)
        {
            // An empty or non-numeric mode field sends mode 0, the same value the box starts with.
            lb_open_line.Text = result_string(cti_link1.line_open(edt_open_line.Text, to_int(edt_open_line_mode.Text)));
        }

        private void btn_close_line_Click(object sender, System.EventArgs e)
        {
            lb_close_line.Text = result_string(cti_link1.line_close(edt_close_line.Text));
        }

        private void btn_make_call_Click(object sender, System.EventArgs e)
        {
            lb_make_call.Text = result_string(cti_link1.line_makecall(edt_makecall_line.Text, edt_makecall_address.Text));
        }

        private void btn_drop_call_Click(object sender, System.EventArgs e)
        {
            // With no call listed, call_drop receives 0, and the component's result code shows
            // what came of it; the same holds for the other call buttons.
            lb_drop_call.Text = result_string(cti_link1.call_drop(selected_callid()));
        }

        private void btn_answer_call_Click(object sender, System.EventArgs e)
        {
            lb_answer_call.Text = result_string(cti_link1.call_answer(selected_callid()));
        }

        private void btn_hold_call_Click(object sender, System.EventArgs e)
        {
            lb_hold_call.Text = result_string(cti_link1.call_hold(selected_callid()));
        }

        private void btn_unhold_call_Click(object sender, System.EventArgs e)
        {
            lb_unhold_call.Text = result_string(cti_link1.call_unhold(selected_callid()));
        }

        private void btn_blind_transfer_call_Click(object sender, System.EventArgs e)
        {
            // Only the call id comes from the list; the destination is passed exactly as typed.
            lb_blind_transfer_call.Text = result_string(cti_link1.call_blindtransfer(selected_callid(), edt_blindtransfer_address.Text));
        }

        private void btn_intrude_call_Click(object sender, System.EventArgs e)
        {
            lb_intrude_call.Text = result_string(cti_link1.call_intrude(selected_callid()));
        }

        private void btn_transfer_call_Click(object sender, System.EventArgs e)
        {
            // Transfer and conference take a line name, not the selected call id.
            lb_transfer_call.Text = result_string(cti_link1.line_transfercall(edt_transfercall_line.Text));
        }

        private void btn_conference_call_Click(object sender, System.EventArgs e)
        {
            lb_conference_call.Text = result_string(cti_link1.line_conferencecall(edt_conferencecall_line.Text));
        }

        private void btn_session_calldata_Click(object sender, System.EventArgs e)
        {
            int id, calltype, status, duration, r;
            string line, caller, called;
            // All seven values come back as out parameters.
            r = cti_link1.session_calldata(out id, out calltype, out status, out duration, out line, out caller, out called);
            lb_session_calldata.Text = result_string(r);
            // The out values are logged only when the result is 0; for any other code only the
            // label changes.
            if (r == 0)
                ShowOutValues("session calldata", id, calltype, status, duration, line, caller, called);
        }

        private void btn_line_calldata_Click(object sender, System.EventArgs e)
        {
            int id, calltype, status, duration, r;
            string caller, called;
            // line_calldata returns no line, so the typed line name is what ShowOutValues logs. A
            // non-numeric order field is sent as 0.
            r = cti_link1.line_calldata(edt_linecalldata_line.Text, to_int(edt_linecalldata_order.Text), out id, out calltype, out status, out duration, out caller, out called);
            lb_line_calldata.Text = result_string(r);
            if (r == 0)
                ShowOutValues("line calldata", id, calltype, status, duration, edt_linecalldata_line.Text, caller, called);
        }

        private void btn_calldata_Click(object sender, System.EventArgs e)
        {
            int id, calltype, status, duration, r;
            string line, caller, called;
            // The id shown in the log is the one read from the list here, since call_data does not
            // return it.
            id = selected_callid();
            r = cti_link1.call_data(id, out calltype, out status, out duration, out line, out caller, out called);
            lb_calldata.Text = result_string(r);
            if (r == 0)
                ShowOutValues("calldata", id, calltype, status, duration, line, caller, called);
        }

        private void btn_send_sms_Click(object sender, System.EventArgs e)
        {
            lb_send_sms.Text = result_string(cti_link1.sendSMS(edt_sms_address.Text, edt_sms_text.Text));
        }

        private void btn_clear_result_Click(object sender, System.EventArgs e)
        {
            // Resets every result label to "=", the same text the designer gives them, so a
            // cleared label looks exactly as it did at startup.
            lb_send_sms.Text = "=";
            lb_open_line.Text = "=";
            lb_close_line.Text = "=";
            lb_make_call.Text = "=";
            lb_drop_call.Text = "=";
            lb_answer_call.Text = "=";
            lb_hold_call.Text = "=";
            lb_unhold_call.Text = "=";
            lb_blind_transfer_call.Text = "=";
            lb_intrude_call.Text = "=";
            lb_transfer_call.Text = "=";
            lb_conference_call.Text = "=";
            lb_open_session.Text = "=";
            lb_close_session.Text = "=";
            lb_calldata.Text = "=";
            lb_line_calldata.Text = "=";
            lb_session_calldata.Text = "=";
        }

        private void btn_clear_log_Click(object sender, System.EventArgs e)
        {
            // Clears only the log; the call id list is left as it is.
            Log.Text = "";
        }

        private static string duration_string(int p_seconds)
        {
            // Adds the seconds to the start of DateTime.MinValue and prints the time of day: 3725
            // gives 01:02:05. Days are not shown, so 90000 seconds also prints 01:00:00, and a
            // negative count would fall before MinValue and throw.
            return System.DateTime.MinValue.AddSeconds(p_seconds).ToString("HH:mm:ss");
        }

        /// <summary>
        /// Logs the out values of a calldata query under its name.
        /// </summary>
        private void ShowOutValues(string p_query, int id, int calltype, int status, int duration, string line, string caller, string called)
        {
            // The header carries the query name, while ShowCallData's header carries the current
            // time, which tells the two kinds of record apart in the log.
            Log.AppendText("******** " + p_query + " **********\r\n");
            Log.AppendText("callid\t\t: " + id + "\r\n");
            // Call type and status are turned into text by Units.SampleForm, as the result codes
            // are.
            Log.AppendText("calltype\t\t: " + Units.SampleForm.calltype_string(calltype) + "\r\n");
            Log.AppendText("status\t\t: " + Units.SampleForm.status_string(status) + "\r\n");
            Log.AppendText("line\t\t: " + line + "\r\n");
            Log.AppendText("duration\t\t: " + duration_string(duration) + "\r\n");
            Log.AppendText("caller\t\t: " + caller + "\r\n");
            Log.AppendText("called\t\t: " + called + "\r\n");
            Log.AppendText("********************************\r\n\r\n");
        }

        /// <summary>
        /// Logs a call's data, read from the component call by call.
        /// </summary>
        private void ShowCallData(int p_callid)
        {
            // The timestamp is the local time of logging, not a time reported by the component.
            Log.AppendText("******** " + System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " **********\r\n");
            Log.AppendText("callid\t\t: " + p_callid + "\r\n");
            // Each field is a separate component call with the same id, so the values are read one
            // after another rather than as one snapshot.
            Log.AppendText("calltype\t\t: " + Units.SampleForm.calltype_string(cti_link1.call_type(p_callid)) + "\r\n");
            Log.AppendText("status\t\t: " + Units.SampleForm.status_string(cti_link1.call_status(p_callid)) + "\r\n");
            Log.AppendText("line\t\t: " + cti_link1.call_line(p_callid) + "\r\n");
            Log.AppendText("duration\t\t: " + duration_string(cti_link1.call_duration(p_callid)) + "\r\n");
            Log.AppendText("caller_id\t\t: " + cti_link1.call_caller_id(p_callid) + "\r\n");
            // This gets one tab fewer than the shorter names, keeping the values in line for the
            // longer labels.
            Log.AppendText("caller_name\t: " + cti_link1.call_caller_name(p_callid) + "\r\n");
            Log.AppendText("called_id\t\t: " + cti_link1.call_called_id(p_callid) + "\r\n");
            Log.AppendText("called_name\t: " + cti_link1.call_called_name(p_callid) + "\r\n");
            Log.AppendText("connected_id\t: " + cti_link1.call_connected_id(p_callid) + "\r\n");
            Log.AppendText("connected_name\t: " + cti_link1.call_connected_name(p_callid) + "\r\n");
            Log.AppendText("********************************\r\n\r\n");
        }
    }
}
