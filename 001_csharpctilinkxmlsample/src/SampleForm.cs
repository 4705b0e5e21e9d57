/*
 * Implements a Windows Forms test panel that drives one ctilink_xml telephony object from buttons
 * and text boxes. Each click handler passes the related inputs to a single ctilink_xml method and
 * writes the returned integer code, formatted by result_string, into the matching result label.
 * The ctilink_xml instance is created in the Load handler, not the constructor, so the handlers
 * depend on Load having run first. Call events arrive through MessageCallData, which adds and
 * removes call ids in the pCallid drop-down and logs each event with ShowCallData. Handlers that
 * act on an existing call take their id from the selected drop-down item and use 0 when none can
 * be read.
 */
namespace csharp_ctilink_xml_sample
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// form view class
    /// </summary>
    public class SampleForm : System.Windows.Forms.Form
    {
        #region not event handle

        /// <summary>
        /// Dispose releases this container only when it has been set, and InitializeComponent here
        /// does not assign it.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Only builds the controls; the telephony link does not exist until SampleForm_Load runs.
        /// </summary>
        public SampleForm()
        {
            // 初期化
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // disposing is true only on an explicit Dispose call, the one case where managed
            // objects such as the container may still be touched; on the finalizer path only the
            // base class cleanup runs.
            if (disposing)
            {
                if(components != null)
                    components.Dispose();
            }
            // Runs in both cases so the form's window handle and child controls are released.
            base.Dispose(disposing);
        }

        private void SampleForm_Load(object sender, System.EventArgs e)
        {
            // Load fires before the form is first shown, so the button handlers find this field
            // set by the time a user can click.
            ctilink_xml1 = new ctilink_xml();
            // Without this subscription the call-id list never fills, and every call-id handler
            // would send 0.
            ctilink_xml1.MessageCallData += new TMessageCallData(ctilink_xml1_MessageCallData);
        }

        /// <summary>
        /// Designer-created controls. The lb_ labels show result strings, start as "=" and return
        /// to "=" when the clear-results button is clicked.
        /// </summary>
        public System.Windows.Forms.GroupBox frame_sms;
        public System.Windows.Forms.Button btn_send_sms;
        public System.Windows.Forms.TextBox edt_sms_text;
        public System.Windows.Forms.TextBox edt_sms_address;
        public System.Windows.Forms.Label Label24;
        public System.Windows.Forms.Label Label18;
        public System.Windows.Forms.Label lb_send_sms;
        public System.Windows.Forms.GroupBox frame_telephony;
        public System.Windows.Forms.Button btn_clear_log;
        public System.Windows.Forms.Button btn_clear_result;
        /// <summary>
        /// Multiline, no-wrap event log. ShowCallData and the calldata handlers append to it, and
        /// only btn_clear_log_Click empties it.
        /// </summary>
        public System.Windows.Forms.TextBox Log;
        public System.Windows.Forms.TextBox edt_blindtransfer_address;
        /// <summary>
        /// Drop-down list of the call ids that MessageCallData has seen start and not yet seen end;
        /// the call-id handlers read SelectedItem.
        /// </summary>
        public System.Windows.Forms.ComboBox pCallid;
        public System.Windows.Forms.Button btn_open_line;
        public System.Windows.Forms.TextBox edt_open_line;
        public System.Windows.Forms.TextBox edt_makecall_line;
        public System.Windows.Forms.Button btn_close_line;
        public System.Windows.Forms.TextBox edt_close_line;
        public System.Windows.Forms.TextBox edt_makecall_address;
        public System.Windows.Forms.Button btn_answer_call;
        public System.Windows.Forms.Button btn_line_callcount;
        public System.Windows.Forms.Button btn_hold_call;
        public System.Windows.Forms.Button btn_unhold_call;
        public System.Windows.Forms.Button btn_blind_transfer_call;
        public System.Windows.Forms.Button btn_transfer_call;
        public System.Windows.Forms.Button btn_make_call;
        public System.Windows.Forms.Button btn_conference_call;
        public System.Windows.Forms.Button btn_drop_call;
        public System.Windows.Forms.Button btn_intrude_call;
        public System.Windows.Forms.TextBox edt_transfercall_line;
        public System.Windows.Forms.TextBox edt_conferencecall_line;
        public System.Windows.Forms.TextBox edt_linecallcount_line;
        public System.Windows.Forms.Button btn_close_session;
        public System.Windows.Forms.TextBox edt_session_host;
        public System.Windows.Forms.TextBox edt_session_port;
        public System.Windows.Forms.TextBox edt_session_username;
        public System.Windows.Forms.TextBox edt_session_password;
        public System.Windows.Forms.Button btn_open_session;
        public System.Windows.Forms.Label Label16;
        public System.Windows.Forms.Label Label15;
        public System.Windows.Forms.Label Label14;
        public System.Windows.Forms.Label Label13;
        public System.Windows.Forms.Label Label12;
        public System.Windows.Forms.Label Label11;
        public System.Windows.Forms.Label Label10;
        public System.Windows.Forms.Label Label8;
        public System.Windows.Forms.Label Label7;
        public System.Windows.Forms.Label lb_line_callcount;
        public System.Windows.Forms.Label Label4;
        public System.Windows.Forms.Label Label3;
        public System.Windows.Forms.Label Label2;
        public System.Windows.Forms.Label Label1;
        public System.Windows.Forms.Label lb_intrudecall_callid;
        public System.Windows.Forms.Label lb_blindtransfercall_callid;
        public System.Windows.Forms.Label lb_unholdcall_callid;
        public System.Windows.Forms.Label lb_holdcall_callid;
        public System.Windows.Forms.Label lb_answercall_callid;
        public System.Windows.Forms.Label lb_dropcall_callid;
        public System.Windows.Forms.Label Line1;
        public System.Windows.Forms.Label lb_open_line;
        public System.Windows.Forms.Label lb_close_line;
        public System.Windows.Forms.Label Line2;
        public System.Windows.Forms.Label lb_make_call;
        public System.Windows.Forms.Label lb_drop_call;
        public System.Windows.Forms.Label lb_answer_call;
        public System.Windows.Forms.Label lb_hold_call;
        public System.Windows.Forms.Label lb_unhold_call;
        public System.Windows.Forms.Label lb_blind_transfer_call;
        public System.Windows.Forms.Label lb_intrude_call;
        public System.Windows.Forms.Label lb_transfer_call;
        public System.Windows.Forms.Label lb_conference_call;
        public System.Windows.Forms.Label lb_open_session;
        public System.Windows.Forms.Label lb_close_session;
        public System.Windows.Forms.Label lb_calldata_callid;
        public System.Windows.Forms.TextBox edt_linecalldata_order;
        public System.Windows.Forms.TextBox edt_linecalldata_line;
        public System.Windows.Forms.Button btn_line_calldata;
        public System.Windows.Forms.Button btn_calldata;
        public System.Windows.Forms.Label lb_calldata;
        public System.Windows.Forms.Label lb_line_calldata;
        public System.Windows.Forms.Label label5;
        public System.Windows.Forms.Label label6;
        /// <summary>
        /// The single telephony link shared by every handler; open session writes its host, port,
        /// user and password before connecting.
        /// </summary>
        private ctilink_xml ctilink_xml1;
        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        private void InitializeComponent()
        {
            this.frame_sms = new System.Windows.Forms.GroupBox();
            this.btn_send_sms = new System.Windows.Forms.Button();
            this.edt_sms_text = new System.Windows.Forms.TextBox();
            this.edt_sms_address = new System.Windows.Forms.TextBox();
            this.Label24 = new System.Windows.Forms.Label();
            this.Label18 = new System.Windows.Forms.Label();
            this.lb_send_sms = new System.Windows.Forms.Label();
            this.frame_telephony = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lb_calldata_callid = new System.Windows.Forms.Label();
            this.edt_linecalldata_order = new System.Windows.Forms.TextBox();
            this.edt_linecalldata_line = new System.Windows.Forms.TextBox();
            this.btn_line_calldata = new System.Windows.Forms.Button();
            this.btn_calldata = new System.Windows.Forms.Button();
            this.lb_calldata = new System.Windows.Forms.Label();
            this.lb_line_calldata = new System.Windows.Forms.Label();
            this.btn_clear_log = new System.Windows.Forms.Button();
            this.btn_clear_result = new System.Windows.Forms.Button();
            this.Log = new System.Windows.Forms.TextBox();
            this.edt_blindtransfer_address = new System.Windows.Forms.TextBox();
            this.pCallid = new System.Windows.Forms.ComboBox();
            this.btn_open_line = new System.Windows.Forms.Button();
            this.edt_open_line = new System.Windows.Forms.TextBox();
            this.edt_makecall_line = new System.Windows.Forms.TextBox();
            this.btn_close_line = new System.Windows.Forms.Button();
            this.edt_close_line = new System.Windows.Forms.TextBox();
            this.edt_makecall_address = new System.Windows.Forms.TextBox();
            this.btn_answer_call = new System.Windows.Forms.Button();
            this.btn_line_callcount = new System.Windows.Forms.Button();
            this.btn_hold_call = new System.Windows.Forms.Button();
            this.btn_unhold_call = new System.Windows.Forms.Button();
            this.btn_blind_transfer_call = new System.Windows.Forms.Button();
            this.btn_transfer_call = new System.Windows.Forms.Button();
            this.btn_make_call = new System.Windows.Forms.Button();
            this.btn_conference_call = new System.Windows.Forms.Button();
            this.btn_drop_call = new System.Windows.Forms.Button();
            this.btn_intrude_call = new System.Windows.Forms.Button();
            this.edt_transfercall_line = new System.Windows.Forms.TextBox();
            this.edt_conferencecall_line = new System.Windows.Forms.TextBox();
            this.edt_linecallcount_line = new System.Windows.Forms.TextBox();
            this.btn_close_session = new System.Windows.Forms.Button();
            this.edt_session_host = new System.Windows.Forms.TextBox();
            this.edt_session_port = new System.Windows.Forms.TextBox();
            this.edt_session_username = new System.Windows.Forms.TextBox();
            this.edt_session_password = new System.Windows.Forms.TextBox();
            this.btn_open_session = new System.Windows.Forms.Button();
            this.Label16 = new System.Windows.Forms.Label();
            this.Label15 = new System.Windows.Forms.Label();
            this.Label14 = new System.Windows.Forms.Label();
            this.Label13 = new System.Windows.Forms.Label();
            this.Label12 = new System.Windows.Forms.Label();
            this.Label11 = new System.Windows.Forms.Label();
            this.Label10 = new System.Windows.Forms.Label();
            this.Label8 = new System.Windows.Forms.Label();
            this.Label7 = new System.Windows.Forms.Label();
            this.lb_line_callcount = new System.Windows.Forms.Label();
            this.Label4 = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this.lb_intrudecall_callid = new System.Windows.Forms.Label();
            this.lb_blindtransfercall_callid = new System.Windows.Forms.Label();
            this.lb_unholdcall_callid = new System.Windows.Forms.Label();
            this.lb_holdcall_callid = new System.Windows.Forms.Label();
            this.lb_answercall_callid = new System.Windows.Forms.Label();
            this.lb_dropcall_callid = new System.Windows.Forms.Label();
            this.Line1 = new System.Windows.Forms.Label();
            this.lb_open_line = new System.Windows.Forms.Label();
            this.lb_close_line = new System.Windows.Forms.Label();
            this.Line2 = new System.Windows.Forms.Label();
            this.lb_make_call = new System.Windows.Forms.Label();
            this.lb_drop_call = new System.Windows.Forms.Label();
            this.lb_answer_call = new System.Windows.Forms.Label();
            this.lb_hold_call = new System.Windows.Forms.Label();
            this.lb_unhold_call = new System.Windows.Forms.Label();
            this.lb_blind_transfer_call = new System.Windows.Forms.Label();
            this.lb_intrude_call = new System.Windows.Forms.Label();
            this.lb_transfer_call = new System.Windows.Forms.Label();
            this.lb_conference_call = new System.Windows.Forms.Label();
            this.lb_open_session = new System.Windows.Forms.Label();
            this.lb_close_session = new System.Windows.Forms.Label();
            this.frame_sms.SuspendLayout();
            this.frame_telephony.SuspendLayout();
            this.SuspendLayout();
            // 
            // frame_sms
            // 
            this.frame_sms.BackColor = System.Drawing.SystemColors.Control;
            this.frame_sms.Controls.Add(this.btn_send_sms);
            this.frame_sms.Controls.Add(this.edt_sms_text);
            this.frame_sms.Controls.Add(this.edt_sms_address);
            this.frame_sms.Controls.Add(this.Label24);
            this.frame_sms.Controls.Add(this.Label18);
            this.frame_sms.Controls.Add(this.lb_send_sms);
            this.frame_sms.ForeColor = System.Drawing.SystemColors.ControlText;
            this.frame_sms.Location = new System.Drawing.Point(8, 632);
            this.frame_sms.Name = "frame_sms";
            this.frame_sms.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.frame_sms.Size = new System.Drawing.Size(936, 57);
            this.frame_sms.TabIndex = 54;
            this.frame_sms.TabStop = false;
            this.frame_sms.Text = "SMS (cti_link)";
            // 
            // btn_send_sms
            // 
            this.btn_send_sms.BackColor = System.Drawing.SystemColors.Control;
            this.btn_send_sms.Cursor = System.Windows.Forms.Cursors.Default;
            this.btn_send_sms.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_send_sms.Location = new System.Drawing.Point(16, 20);
            this.btn_send_sms.Name = "btn_send_sms";
            this.btn_send_sms.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btn_send_sms.Size = new System.Drawing.Size(121, 25);
            this.btn_send_sms.TabIndex = 34;
            this.btn_send_sms.Text = "send SMS";
            this.btn_send_sms.Click += new System.EventHandler(this.btn_send_sms_Click);
            // 
            // edt_sms_text
            // 
            this.edt_sms_text.AcceptsReturn = true;
            this.edt_sms_text.AutoSize = false;
            this.edt_sms_text.BackColor = System.Drawing.SystemColors.Window;
            this.edt_sms_text.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.edt_sms_text.ForeColor = System.Drawing.SystemColors.WindowText;
            this.edt_sms_text.Location = new System.Drawing.Point(328, 23);
            this.edt_sms_text.MaxLength = 0;
            this.edt_sms_text.Name = "edt_sms_text";
            this.edt_sms_text.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.edt_sms_text.Size = new System.Drawing.Size(392, 20);
            this.edt_sms_text.TabIndex = 36;
            this.edt_sms_text.Text = "";
            // 
            // edt_sms_address
            // 
            this.edt_sms_address.AcceptsReturn = true;
            this.edt_sms_address.AutoSize = false;
            this.edt_sms_address.BackColor = System.Drawing.SystemColors.Window;
            this.edt_sms_address.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.edt_sms_address.ForeColor = System.Drawing.SystemColors.WindowText;
            this.edt_sms_address.Location = new System.Drawing.Point(200, 23);
            this.edt_sms_address.MaxLength = 0;
            this.edt_sms_address.Name = "edt_sms_address";
            this.edt_sms_address.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.edt_sms_address.Size = new System.Drawing.Size(81, 20);
            this.edt_sms_address.TabIndex = 35;
            this.edt_sms_address.Text = "";
            // 
            // Label24
            // 
            this.Label24.BackColor = System.Drawing.SystemColors.Control;
            this.Label24.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label24.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label24.Location = new System.Drawing.Point(160, 24);
            this.Label24.Name = "Label24";
            this.Label24.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label24.Size = new System.Drawing.Size(32, 17);
            this.Label24.TabIndex = 96;
            this.Label24.Text = "dest. num.";
            this.Label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label18
            // 
            this.Label18.BackColor = System.Drawing.SystemColors.Control;
            this.Label18.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label18.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label18.Location = new System.Drawing.Point(288, 24);
            this.Label18.Name = "Label18";
            this.Label18.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label18.Size = new System.Drawing.Size(32, 17);
            this.Label18.TabIndex = 89;
            this.Label18.Text = "text";
            this.Label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_send_sms
            // 
            this.lb_send_sms.BackColor = System.Drawing.SystemColors.Control;
            this.lb_send_sms.Cursor = System.Windows.Forms.Cursors.Default;
            this.lb_send_sms.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lb_send_sms.Location = new System.Drawing.Point(736, 24);
            this.lb_send_sms.Name = "lb_send_sms";
            this.lb_send_sms.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lb_send_sms.Size = new System.Drawing.Size(192, 17);
            this.lb_send_sms.TabIndex = 75;
            this.lb_send_sms.Text = "=";
            // 
            // frame_telephony
            // 
            this.frame_telephony.BackColor = System.Drawing.SystemColors.Control;
            this.frame_telephony.Controls.Add(this.label6);
            this.frame_telephony.Controls.Add(this.label5);
            this.frame_telephony.Controls.Add(this.lb_calldata_callid);
            this.frame_telephony.Controls.Add(this.edt_linecalldata_order);
            this.frame_telephony.Controls.Add(this.edt_linecalldata_line);
            this.frame_telephony.Controls.Add(this.btn_line_calldata);
            this.frame_telephony.Controls.Add(this.btn_calldata);
            this.frame_telephony.Controls.Add(this.lb_calldata);
            this.frame_telephony.Controls.Add(this.lb_line_calldata);
            this.frame_telephony.Controls.Add(this.btn_clear_log);
            this.frame_telephony.Controls.Add(this.btn_clear_result);
            this.frame_telephony.Controls.Add(this.Log);
            this.frame_telephony.Controls.Add(this.edt_blindtransfer_address);
            this.frame_telephony.Controls.Add(this.pCallid);
            this.frame_telephony.Controls.Add(this.btn_open_line);
            this.frame_telephony.Controls.Add(this.edt_open_line);
            this.frame_telephony.Controls.Add(this.edt_makecall_line);
            this.frame_telephony.Controls.Add(this.btn_close_line);
            this.frame_telephony.Controls.Add(this.edt_close_line);
            this.frame_telephony.Controls.Add(this.edt_makecall_address);
            this.frame_telephony.Controls.Add(this.btn_answer_call);
            this.frame_telephony.Controls.Add(this.btn_line_callcount);
            this.frame_telephony.Controls.Add(this.btn_hold_call);
            this.frame_telephony.Controls.Add(this.btn_unhold_call);
            this.frame_telephony.Controls.Add(this.btn_blind_transfer_call);
            this.frame_telephony.Controls.Add(this.btn_transfer_call);
            this.frame_telephony.Controls.Add(this.btn_make_call);
            this.frame_telephony.Controls.Add(this.btn_conference_call);
            this.frame_telephony.Controls.Add(this.btn_drop_call);
            this.frame_telephony.Controls.Add(this.btn_intrude_call);
            this.frame_telephony.Controls.Add(this.edt_transfercall_line);
            this.frame_telephony.Controls.Add(this.edt_conferencecall_line);
            this.frame_telephony.Controls.Add(this.edt_linecallcount_line);
            this.frame_telephony.Controls.Add(this.btn_close_session);
            this.frame_telephony.Controls.Add(this.edt_session_host);
            this.frame_telephony.Controls.Add(this.edt_session_port);
            this.frame_telephony.Controls.Add(this.edt_session_username);
            this.frame_telephony.Controls.Add(this.edt_session_password);
            this.frame_telephony.Controls.Add(this.btn_open_session);
            this.frame_telephony.Controls.Add(this.Label16);
            this.frame_telephony.Controls.Add(this.Label15);
            this.frame_telephony.Controls.Add(this.Label14);
            this.frame_telephony.Controls.Add(this.Label13);
            this.frame_telephony.Controls.Add(this.Label12);
            this.frame_telephony.Controls.Add(this.Label11);
            this.frame_telephony.Controls.Add(this.Label10);
            this.frame_telephony.Controls.Add(this.Label8);
            this.frame_telephony.Controls.Add(this.Label7);
            this.frame_telephony.Controls.Add(this.lb_line_callcount);
            this.frame_telephony.Controls.Add(this.Label4);
            this.frame_telephony.Controls.Add(this.Label3);
            this.frame_telephony.Controls.Add(this.Label2);
            this.frame_telephony.Controls.Add(this.Label1);
            this.frame_telephony.Controls.Add(this.lb_intrudecall_callid);
            this.frame_telephony.Controls.Add(this.lb_blindtransfercall_callid);
            this.frame_telephony.Controls.Add(this.lb_unholdcall_callid);
            this.frame_telephony.Controls.Add(this.lb_holdcall_callid);
            this.frame_telephony.Controls.Add(this.lb_answercall_callid);
            this.frame_telephony.Controls.Add(this.lb_dropcall_callid);
            this.frame_telephony.Controls.Add(this.Line1);
            this.frame_telephony.Controls.Add(this.lb_open_line);
            this.frame_telephony.Controls.Add(this.lb_close_line);
            this.frame_telephony.Controls.Add(this.Line2);
            this.frame_telephony.Controls.Add(this.lb_make_call);
            this.frame_telephony.Controls.Add(this.lb_drop_call);
            this.frame_telephony.Controls.Add(this.lb_answer_call);
            this.frame_telephony.Controls.Add(this.lb_hold_call);
            this.frame_telephony.Controls.Add(this.lb_unhold_call);
            this.frame_telephony.Controls.Add(this.lb_blind_transfer_call);
            this.frame_telephony.Controls.Add(this.lb_intrude_call);
            this.frame_telephony.Controls.Add(this.lb_transfer_call);
            this.frame_telephony.Controls.Add(this.lb_conference_call);
            this.frame_telephony.Controls.Add(this.lb_open_session);
            this.frame_telephony.Controls.Add(this.lb_close_session);
            this.frame_telephony.ForeColor = System.Drawing.SystemColors.ControlText;
            this.frame_telephony.Location = new System.Drawing.Point(8, 8);
            this.frame_telephony.Name = "frame_telephony";
            this.frame_telephony.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.frame_telephony.Size = new System.Drawing.Size(936, 616);
            this.frame_telephony.TabIndex = 53;
            this.frame_telephony.TabStop = false;
            this.frame_telephony.Text = "Telephony (cti_link)";
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.SystemColors.Control;
            this.label6.Cursor = System.Windows.Forms.Cursors.Default;
            this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label6.Location = new System.Drawing.Point(264, 556);
            this.label6.Name = "label6";
            this.label6.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label6.Size = new System.Drawing.Size(32, 17);
            this.label6.TabIndex = 198;
            this.label6.Text = "order";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.SystemColors.Control;
            this.label5.Cursor = System.Windows.Forms.Cursors.Default;
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Location = new System.Drawing.Point(144, 556);
            this.label5.Name = "label5";
            this.label5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label5.Size = new System.Drawing.Size(24, 17);
            this.label5.TabIndex = 197;
            this.label5.Text = "line";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_calldata_callid
            // 
            this.lb_calldata_callid.BackColor = System.Drawing.SystemColors.Control;
            this.lb_calldata_callid.Cursor = System.Windows.Forms.Cursors.Default;
            this.lb_calldata_callid.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lb_calldata_callid.Location = new System.Drawing.Point(144, 588);
            this.lb_calldata_callid.Name = "lb_calldata_callid";
            this.lb_calldata_callid.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lb_calldata_callid.Size = new System.Drawing.Size(40, 17);
            this.lb_calldata_callid.TabIndex = 196;
            this.lb_calldata_callid.Text = "[callid]";
            // 
            // edt_linecalldata_order
            // 
            this.edt_linecalldata_order.AcceptsReturn = true;
            this.edt_linecalldata_order.AutoSize = false;
            this.edt_linecalldata_order.BackColor = System.Drawing.SystemColors.Window;
            this.edt_linecalldata_order.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.edt_linecalldata_order.ForeColor = System.Drawing.SystemColors.WindowText;
            this.edt_linecalldata_order.Location = new System.Drawing.Point(304, 554);
            this.edt_linecalldata_order.MaxLength = 0;
            this.edt_linecalldata_order.Name = "edt_linecalldata_order";
            this.edt_linecalldata_order.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.edt_linecalldata_order.Size = new System.Drawing.Size(32, 20);
            this.edt_linecalldata_order.TabIndex = 195;
            this.edt_linecalldata_order.Text = "";
            // 
            // edt_linecalldata_line
            // 
            this.edt_linecalldata_line.AcceptsReturn = true;
            this.edt_linecalldata_line.AutoSize = false;
            this.edt_linecalldata_line.BackColor = System.Drawing.SystemColors.Window;
            this.edt_linecalldata_line.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.edt_linecalldata_line.ForeColor = System.Drawing.SystemColors.WindowText;
            this.edt_linecalldata_line.Location = new System.Drawing.Point(176, 554);
            this.edt_linecalldata_line.MaxLength = 0;
            this.edt_linecalldata_line.Name = "edt_linecalldata_line";
            this.edt_linecalldata_line.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.edt_linecalldata_line.Size = new System.Drawing.Size(64, 20);
            this.edt_linecalldata_line.TabIndex = 194;
            this.edt_linecalldata_line.Text = "";
            // 
            // btn_line_calldata
            // 
            this.btn_line_calldata.BackColor = System.Drawing.SystemColors.Control;
            this.btn_line_calldata.Cursor = System.Windows.Forms.Cursors.Default;
            this.btn_line_calldata.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_line_calldata.Location = new System.Drawing.Point(16, 552);
            this.btn_line_calldata.Name = "btn_line_calldata";
            this.btn_line_calldata.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btn_line_calldata.Size = new System.Drawing.Size(121, 25);
            this.btn_line_calldata.TabIndex = 191;
            this.btn_line_calldata.Text = "line calldata";
            this.btn_line_calldata.Click += new System.EventHandler(this.btn_line_calldata_Click);
            // 
            // btn_calldata
            // 
            this.btn_calldata.BackColor = System.Drawing.SystemColors.Control;
            this.btn_calldata.Cursor = System.Windows.Forms.Cursors.Default;
            this.btn_calldata.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_calldata.Location = new System.Drawing.Point(16, 584);
            this.btn_calldata.Name = "btn_calldata";
            this.btn_calldata.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btn_calldata.Size = new System.Drawing.Size(121, 25);
            this.btn_calldata.TabIndex = 190;
            this.btn_calldata.Text = "calldata";
            this.btn_calldata.Click += new System.EventHandler(this.btn_calldata_Click);
            // 
            // lb_calldata
            // 
            this.lb_calldata.BackColor = System.Drawing.SystemColors.Control;
            this.lb_calldata.Cursor = System.Windows.Forms.Cursors.Default;
            this.lb_calldata.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lb_calldata.Location = new System.Drawing.Point(416, 588);
            this.lb_calldata.Name = "lb_calldata";
            this.lb_calldata.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lb_calldata.Size = new System.Drawing.Size(216, 17);
            this.lb_calldata.TabIndex = 193;
            this.lb_calldata.Text = "=";
            // 
            // lb_line_calldata
            // 
            this.lb_line_calldata.BackColor = System.Drawing.SystemColors.Control;
            this.lb_line_calldata.Cursor = System.Windows.Forms.Cursors.Default;
            this.lb_line_calldata.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lb_line_calldata.Location = new System.Drawing.Point(416, 556);
            this.lb_line_calldata.Name = "lb_line_calldata";
            this.lb_line_calldata.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lb_line_calldata.Size = new System.Drawing.Size(216, 17);
            this.lb_line_calldata.TabIndex = 192;
            this.lb_line_calldata.Text = "=";
            // 
            // btn_clear_log
            // 
            this.btn_clear_log.BackColor = System.Drawing.SystemColors.Control;
            this.btn_clear_log.Cursor = System.Windows.Forms.Cursors.Default;
            this.btn_clear_log.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_clear_log.Location = new System.Drawing.Point(784, 584);
            this.btn_clear_log.Name = "btn_clear_log";
            this.btn_clear_log.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btn_clear_log.Size = new System.Drawing.Size(144, 25);
            this.btn_clear_log.TabIndex = 33;
            this.btn_clear_log.Text = "clear log";
            this.btn_clear_log.Click += new System.EventHandler(this.btn_clear_log_Click);
            // 
            // btn_clear_result
            // 
            this.btn_clear_result.BackColor = System.Drawing.SystemColors.Control;
            this.btn_clear_result.Cursor = System.Windows.Forms.Cursors.Default;
            this.btn_clear_result.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_clear_result.Location = new System.Drawing.Point(640, 584);
            this.btn_clear_result.Name = "btn_clear_result";
            this.btn_clear_result.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btn_clear_result.Size = new System.Drawing.Size(144, 25);
            this.btn_clear_result.TabIndex = 32;
            this.btn_clear_result.Text = "clear results";
            this.btn_clear_result.Click += new System.EventHandler(this.btn_clear_result_Click);
            // 
            // Log
            // 
            this.Log.AcceptsReturn = true;
            this.Log.AutoSize = false;
            this.Log.BackColor = System.Drawing.SystemColors.Window;
            this.Log.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.Log.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Log.Location = new System.Drawing.Point(640, 16);
            this.Log.MaxLength = 0;
            this.Log.Multiline = true;
            this.Log.Name = "Log";
            this.Log.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Log.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.Log.Size = new System.Drawing.Size(288, 568);
            this.Log.TabIndex = 45;
            this.Log.Text = "";
            this.Log.WordWrap = false;
            // 
            // edt_blindtransfer_address
            // 
            this.edt_blindtransfer_address.AcceptsReturn = true;
            this.edt_blindtransfer_address.AutoSize = false;
            this.edt_blindtransfer_address.BackColor = System.Drawing.SystemColors.Window;
            this.edt_blindtransfer_address.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.edt_blindtransfer_address.ForeColor = System.Drawing.SystemColors.WindowText;
            this.edt_blindtransfer_address.Location = new System.Drawing.Point(320, 394);
            this.edt_blindtransfer_address.MaxLength = 0;
            this.edt_blindtransfer_address.Name = "edt_blindtransfer_address";
            this.edt_blindtransfer_address.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.edt_blindtransfer_address.Size = new System.Drawing.Size(89, 20);
            this.edt_blindtransfer_address.TabIndex = 23;
            this.edt_blindtransfer_address.Text = "";
            // 
            // pCallid
            // 
            this.pCallid.BackColor = System.Drawing.SystemColors.Window;
            this.pCallid.Cursor = System.Windows.Forms.Cursors.Default;
            this.pCallid.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pCallid.ForeColor = System.Drawing.SystemColors.WindowText;
            this.pCallid.Location = new System.Drawing.Point(16, 232);
            this.pCallid.Name = "pCallid";
            this.pCallid.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.pCallid.Size = new System.Drawing.Size(121, 21);
            this.pCallid.TabIndex = 17;
            // 
            // btn_open_line
            // 
            this.btn_open_line.BackColor = System.Drawing.SystemColors.Control;
            this.btn_open_line.Cursor = System.Windows.Forms.Cursors.Default;
            this.btn_open_line.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_open_line.Location = new System.Drawing.Point(16, 128);
            this.btn_open_line.Name = "btn_open_line";
            this.btn_open_line.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btn_open_line.Size = new System.Drawing.Size(121, 25);
            this.btn_open_line.TabIndex = 10;
            this.btn_open_line.Text = "open line";
            this.btn_open_line.Click += new System.EventHandler(this.btn_open_line_Click);
            // 
            // edt_open_line
            // 
            this.edt_open_line.AcceptsReturn = true;
            this.edt_open_line.AutoSize = false;
            this.edt_open_line.BackColor = System.Drawing.SystemColors.Window;
            this.edt_open_line.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.edt_open_line.ForeColor = System.Drawing.SystemColors.WindowText;
            this.edt_open_line.Location = new System.Drawing.Point(176, 130);
            this.edt_open_line.MaxLength = 0;
            this.edt_open_line.Name = "edt_open_line";
            this.edt_open_line.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.edt_open_line.Size = new System.Drawing.Size(65, 20);
            this.edt_open_line.TabIndex = 11;
            this.edt_open_line.Text = "";
            // 
            // edt_makecall_line
            // 
            this.edt_makecall_line.AcceptsReturn = true;
            this.edt_makecall_line.AutoSize = false;
            this.edt_makecall_line.BackColor = System.Drawing.SystemColors.Window;
            this.edt_makecall_line.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.edt_makecall_line.ForeColor = System.Drawing.SystemColors.WindowText;
            this.edt_makecall_line.Location = new System.Drawing.Point(176, 202);
            this.edt_makecall_line.MaxLength = 0;
            this.edt_makecall_line.Name = "edt_makecall_line";
            this.edt_makecall_line.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.edt_makecall_line.Size = new System.Drawing.Size(65, 20);
            this.edt_makecall_line.TabIndex = 15;
            this.edt_makecall_line.Text = "";
            // 
            // btn_close_line
            // 
            this.btn_close_line.BackColor = System.Drawing.SystemColors.Control;
            this.btn_close_line.Cursor = System.Windows.Forms.Cursors.Default;
            this.btn_close_line.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_close_line.Location = new System.Drawing.Point(16, 160);
            this.btn_close_line.Name = "btn_close_line";
            this.btn_close_line.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btn_close_line.Size = new System.Drawing.Size(121, 25);
            this.btn_close_line.TabIndex = 12;
            this.btn_close_line.Text = "close line";
            this.btn_close_line.Click += new System.EventHandler(this.btn_close_line_Click);
            // 
            // edt_close_line
            // 
            this.edt_close_line.AcceptsReturn = true;
            this.edt_close_line.AutoSize = false;
            this.edt_close_line.BackColor = System.Drawing.SystemColors.Window;
            this.edt_close_line.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.edt_close_line.ForeColor = System.Drawing.SystemColors.WindowText;
            this.edt_close_line.Location = new System.Drawing.Point(176, 162);
            this.edt_close_line.MaxLength = 0;
            this.edt_close_line.Name = "edt_close_line";
            this.edt_close_line.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.edt_close_line.Size = new System.Drawing.Size(65, 20);
            this.edt_close_line.TabIndex = 13;
            this.edt_close_line.Text = "";
            // 
            // edt_makecall_address
            // 
            this.edt_makecall_address.AcceptsReturn = true;
            this.edt_makecall_address.AutoSize = false;
            this.edt_makecall_address.BackColor = System.Drawing.SystemColors.Window;
            this.edt_makecall_address.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.edt_makecall_address.ForeColor = System.Drawing.SystemColors.WindowText;
            this.edt_makecall_address.Location = new System.Drawing.Point(320, 202);
            this.edt_makecall_address.MaxLength = 0;
            this.edt_makecall_address.Name = "edt_makecall_address";
            this.edt_makecall_address.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.edt_makecall_address.Size = new System.Drawing.Size(89, 20);
            this.edt_makecall_address.TabIndex = 16;
            this.edt_makecall_address.Text = "";
            // 
            // btn_answer_call
            // 
            this.btn_answer_call.BackColor = System.Drawing.SystemColors.Control;
            this.btn_answer_call.Cursor = System.Windows.Forms.Cursors.Default;
            this.btn_answer_call.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_answer_call.Location = new System.Drawing.Point(16, 296);
            this.btn_answer_call.Name = "btn_answer_call";
            this.btn_answer_call.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btn_answer_call.Size = new System.Drawing.Size(121, 25);
            this.btn_answer_call.TabIndex = 19;
            this.btn_answer_call.Text = "answer call";
            this.btn_answer_call.Click += new System.EventHandler(this.btn_answer_call_Click);
            // 
            // btn_line_callcount
            // 
            this.btn_line_callcount.BackColor = System.Drawing.SystemColors.Control;
            this.btn_line_callcount.Cursor = System.Windows.Forms.Cursors.Default;
            this.btn_line_callcount.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_line_callcount.Location = new System.Drawing.Point(16, 520);
            this.btn_line_callcount.Name = "btn_line_callcount";
            this.btn_line_callcount.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btn_line_callcount.Size = new System.Drawing.Size(121, 25);
            this.btn_line_callcount.TabIndex = 29;
            this.btn_line_callcount.Text = "line callcount";
            this.btn_line_callcount.Click += new System.EventHandler(this.btn_line_callcount_Click);
            // 
            // btn_hold_call
            // 
            this.btn_hold_call.BackColor = System.Drawing.SystemColors.Control;
            this.btn_hold_call.Cursor = System.Windows.Forms.Cursors.Default;
            this.btn_hold_call.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_hold_call.Location = new System.Drawing.Point(16, 328);
            this.btn_hold_call.Name = "btn_hold_call";
            this.btn_hold_call.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btn_hold_call.Size = new System.Drawing.Size(121, 25);
            this.btn_hold_call.TabIndex = 20;
            this.btn_hold_call.Text = "hold call";
            this.btn_hold_call.Click += new System.EventHandler(this.btn_hold_call_Click);
            // 
            // btn_unhold_call
            // 
            this.btn_unhold_call.BackColor = System.Drawing.SystemColors.Control;
            this.btn_unhold_call.Cursor = System.Windows.Forms.Cursors.Default;
            this.btn_unhold_call.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_unhold_call.Location = new System.Drawing.Point(16, 360);
            this.btn_unhold_call.Name = "btn_unhold_call";
            this.btn_unhold_call.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btn_unhold_call.Size = new System.Drawing.Size(121, 25);
            this.btn_unhold_call.TabIndex = 21;
            this.btn_unhold_call.Text = "unhold call";
            this.btn_unhold_call.Click += new System.EventHandler(this.btn_unhold_call_Click);
            // 
            // btn_blind_transfer_call
            // 
            this.btn_blind_transfer_call.BackColor = System.Drawing.SystemColors.Control;
            this.btn_blind_transfer_call.Cursor = System.Windows.Forms.Cursors.Default;
            this.btn_blind_transfer_call.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_blind_transfer_call.Location = new System.Drawing.Point(16, 392);
            this.btn_blind_transfer_call.Name = "btn_blind_transfer_call";
            this.btn_blind_transfer_call.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btn_blind_transfer_call.Size = new System.Drawing.Size(121, 25);
            this.btn_blind_transfer_call.TabIndex = 22;
            this.btn_blind_transfer_call.Text = "blind transfer call";
            this.btn_blind_transfer_call.Click += new System.EventHandler(this.btn_blind_transfer_call_Click);
            // 
            // btn_transfer_call
            // 
            this.btn_transfer_call.BackColor = System.Drawing.SystemColors.Control;
            this.btn_transfer_call.Cursor = System.Windows.Forms.Cursors.Default;
            this.btn_transfer_call.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_transfer_call.Location = new System.Drawing.Point(16, 456);
            this.btn_transfer_call.Name = "btn_transfer_call";
            this.btn_transfer_call.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btn_transfer_call.Size = new System.Drawing.Size(121, 25);
            this.btn_transfer_call.TabIndex = 25;
            this.btn_transfer_call.Text = "transfer call";
            this.btn_transfer_call.Click += new System.EventHandler(this.btn_transfer_call_Click);
            // 
            // btn_make_call
            // 
            this.btn_make_call.BackColor = System.Drawing.SystemColors.Control;
            this.btn_make_call.Cursor = System.Windows.Forms.Cursors.Default;
            this.btn_make_call.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_make_call.Location = new System.Drawing.Point(16, 200);
            this.btn_make_call.Name = "btn_make_call";
            this.btn_make_call.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btn_make_call.Size = new System.Drawing.Size(121, 25);
            this.btn_make_call.TabIndex = 14;
            this.btn_make_call.Text = "make call";
            this.btn_make_call.Click += new System.EventHandler(this.makeCall_button_Click);
            // 
            // btn_conference_call
            // 
            this.btn_conference_call.BackColor = System.Drawing.SystemColors.Control;
            this.btn_conference_call.Cursor = System.Windows.Forms.Cursors.Default;
            this.btn_conference_call.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_conference_call.Location = new System.Drawing.Point(16, 488);
            this.btn_conference_call.Name = "btn_conference_call";
            this.btn_conference_call.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btn_conference_call.Size = new System.Drawing.Size(121, 25);
            this.btn_conference_call.TabIndex = 27;
            this.btn_conference_call.Text = "conference call";
            this.btn_conference_call.Click += new System.EventHandler(this.btn_conference_call_Click);
            // 
            // btn_drop_call
            // 
            this.btn_drop_call.BackColor = System.Drawing.SystemColors.Control;
            this.btn_drop_call.Cursor = System.Windows.Forms.Cursors.Default;
            this.btn_drop_call.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_drop_call.Location = new System.Drawing.Point(16, 264);
            this.btn_drop_call.Name = "btn_drop_call";
            this.btn_drop_call.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btn_drop_call.Size = new System.Drawing.Size(121, 25);
            this.btn_drop_call.TabIndex = 18;
            this.btn_drop_call.Text = "drop call";
            this.btn_drop_call.Click += new System.EventHandler(this.btn_drop_call_Click);
            // 
            // btn_intrude_call
            // 
            this.btn_intrude_call.BackColor = System.Drawing.SystemColors.Control;
            this.btn_intrude_call.Cursor = System.Windows.Forms.Cursors.Default;
            this.btn_intrude_call.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_intrude_call.Location = new System.Drawing.Point(16, 424);
            this.btn_intrude_call.Name = "btn_intrude_call";
            this.btn_intrude_call.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btn_intrude_call.Size = new System.Drawing.Size(121, 25);
            this.btn_intrude_call.TabIndex = 24;
            this.btn_intrude_call.Text = "intrude call";
            this.btn_intrude_call.Click += new System.EventHandler(this.btn_intrude_call_Click);
            // 
            // edt_transfercall_line
            // 
            this.edt_transfercall_line.AcceptsReturn = true;
            this.edt_transfercall_line.AutoSize = false;
            this.edt_transfercall_line.BackColor = System.Drawing.SystemColors.Window;
            this.edt_transfercall_line.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.edt_transfercall_line.ForeColor = System.Drawing.SystemColors.WindowText;
            this.edt_transfercall_line.Location = new System.Drawing.Point(176, 458);
            this.edt_transfercall_line.MaxLength = 0;
            this.edt_transfercall_line.Name = "edt_transfercall_line";
            this.edt_transfercall_line.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.edt_transfercall_line.Size = new System.Drawing.Size(65, 20);
            this.edt_transfercall_line.TabIndex = 26;
            this.edt_transfercall_line.Text = "";
            // 
            // edt_conferencecall_line
            // 
            this.edt_conferencecall_line.AcceptsReturn = true;
            this.edt_conferencecall_line.AutoSize = false;
            this.edt_conferencecall_line.BackColor = System.Drawing.SystemColors.Window;
            this.edt_conferencecall_line.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.edt_conferencecall_line.ForeColor = System.Drawing.SystemColors.WindowText;
            this.edt_conferencecall_line.Location = new System.Drawing.Point(176, 490);
            this.edt_conferencecall_line.MaxLength = 0;
            this.edt_conferencecall_line.Name = "edt_conferencecall_line";
            this.edt_conferencecall_line.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.edt_conferencecall_line.Size = new System.Drawing.Size(65, 20);
            this.edt_conferencecall_line.TabIndex = 28;
            this.edt_conferencecall_line.Text = "";
            // 
            // edt_linecallcount_line
            // 
            this.edt_linecallcount_line.AcceptsReturn = true;
            this.edt_linecallcount_line.AutoSize = false;
            this.edt_linecallcount_line.BackColor = System.Drawing.SystemColors.Window;
            this.edt_linecallcount_line.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.edt_linecallcount_line.ForeColor = System.Drawing.SystemColors.WindowText;
            this.edt_linecallcount_line.Location = new System.Drawing.Point(176, 522);
            this.edt_linecallcount_line.MaxLength = 0;
            this.edt_linecallcount_line.Name = "edt_linecallcount_line";
            this.edt_linecallcount_line.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.edt_linecallcount_line.Size = new System.Drawing.Size(65, 20);
            this.edt_linecallcount_line.TabIndex = 30;
            this.edt_linecallcount_line.Text = "";
            // 
            // btn_close_session
            // 
            this.btn_close_session.BackColor = System.Drawing.SystemColors.Control;
            this.btn_close_session.Cursor = System.Windows.Forms.Cursors.Default;
            this.btn_close_session.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_close_session.Location = new System.Drawing.Point(16, 88);
            this.btn_close_session.Name = "btn_close_session";
            this.btn_close_session.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btn_close_session.Size = new System.Drawing.Size(121, 25);
            this.btn_close_session.TabIndex = 9;
            this.btn_close_session.Text = "close session";
            this.btn_close_session.Click += new System.EventHandler(this.btn_close_session_Click);
            // 
            // edt_session_host
            // 
            this.edt_session_host.AcceptsReturn = true;
            this.edt_session_host.AutoSize = false;
            this.edt_session_host.BackColor = System.Drawing.SystemColors.Window;
            this.edt_session_host.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.edt_session_host.ForeColor = System.Drawing.SystemColors.WindowText;
            this.edt_session_host.Location = new System.Drawing.Point(80, 24);
            this.edt_session_host.MaxLength = 0;
            this.edt_session_host.Name = "edt_session_host";
            this.edt_session_host.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.edt_session_host.Size = new System.Drawing.Size(81, 20);
            this.edt_session_host.TabIndex = 1;
            this.edt_session_host.Text = "localhost";
            // 
            // edt_session_port
            // 
            this.edt_session_port.AcceptsReturn = true;
            this.edt_session_port.AutoSize = false;
            this.edt_session_port.BackColor = System.Drawing.SystemColors.Window;
            this.edt_session_port.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.edt_session_port.ForeColor = System.Drawing.SystemColors.WindowText;
            this.edt_session_port.Location = new System.Drawing.Point(224, 24);
            this.edt_session_port.MaxLength = 0;
            this.edt_session_port.Name = "edt_session_port";
            this.edt_session_port.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.edt_session_port.Size = new System.Drawing.Size(49, 20);
            this.edt_session_port.TabIndex = 2;
            this.edt_session_port.Text = "10002";
            // 
            // edt_session_username
            // 
            this.edt_session_username.AcceptsReturn = true;
            this.edt_session_username.AutoSize = false;
            this.edt_session_username.BackColor = System.Drawing.SystemColors.Window;
            this.edt_session_username.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.edt_session_username.ForeColor = System.Drawing.SystemColors.WindowText;
            this.edt_session_username.Location = new System.Drawing.Point(336, 24);
            this.edt_session_username.MaxLength = 0;
            this.edt_session_username.Name = "edt_session_username";
            this.edt_session_username.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.edt_session_username.Size = new System.Drawing.Size(81, 20);
            this.edt_session_username.TabIndex = 3;
            this.edt_session_username.Text = "user";
            // 
            // edt_session_password
            // 
            this.edt_session_password.AcceptsReturn = true;
            this.edt_session_password.AutoSize = false;
            this.edt_session_password.BackColor = System.Drawing.SystemColors.Window;
            this.edt_session_password.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.edt_session_password.ForeColor = System.Drawing.SystemColors.WindowText;
            this.edt_session_password.Location = new System.Drawing.Point(496, 24);
            this.edt_session_password.MaxLength = 0;
            this.edt_session_password.Name = "edt_session_password";
            this.edt_session_password.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.edt_session_password.Size = new System.Drawing.Size(81, 20);
            this.edt_session_password.TabIndex = 4;
            this.edt_session_password.Text = "password";
            // 
            // btn_open_session
            // 
            this.btn_open_session.BackColor = System.Drawing.SystemColors.Control;
            this.btn_open_session.Cursor = System.Windows.Forms.Cursors.Default;
            this.btn_open_session.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_open_session.Location = new System.Drawing.Point(16, 56);
            this.btn_open_session.Name = "btn_open_session";
            this.btn_open_session.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btn_open_session.Size = new System.Drawing.Size(121, 25);
            this.btn_open_session.TabIndex = 8;
            this.btn_open_session.Text = "open session";
            this.btn_open_session.Click += new System.EventHandler(this.btn_open_session_Click);
            // 
            // Label16
            // 
            this.Label16.BackColor = System.Drawing.SystemColors.Control;
            this.Label16.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label16.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label16.Location = new System.Drawing.Point(144, 234);
            this.Label16.Name = "Label16";
            this.Label16.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label16.Size = new System.Drawing.Size(112, 17);
            this.Label16.TabIndex = 88;
            this.Label16.Text = "<-- current CALL_ID list";
            this.Label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label15
            // 
            this.Label15.BackColor = System.Drawing.SystemColors.Control;
            this.Label15.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label15.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label15.Location = new System.Drawing.Point(144, 524);
            this.Label15.Name = "Label15";
            this.Label15.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label15.Size = new System.Drawing.Size(24, 17);
            this.Label15.TabIndex = 87;
            this.Label15.Text = "line";
            this.Label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label14
            // 
            this.Label14.BackColor = System.Drawing.SystemColors.Control;
            this.Label14.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label14.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label14.Location = new System.Drawing.Point(144, 492);
            this.Label14.Name = "Label14";
            this.Label14.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label14.Size = new System.Drawing.Size(24, 17);
            this.Label14.TabIndex = 86;
            this.Label14.Text = "line";
            this.Label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label13
            // 
            this.Label13.BackColor = System.Drawing.SystemColors.Control;
            this.Label13.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label13.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label13.Location = new System.Drawing.Point(144, 460);
            this.Label13.Name = "Label13";
            this.Label13.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label13.Size = new System.Drawing.Size(24, 17);
            this.Label13.TabIndex = 85;
            this.Label13.Text = "line";
            this.Label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label12
            // 
            this.Label12.BackColor = System.Drawing.SystemColors.Control;
            this.Label12.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label12.Location = new System.Drawing.Point(256, 396);
            this.Label12.Name = "Label12";
            this.Label12.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label12.Size = new System.Drawing.Size(57, 17);
            this.Label12.TabIndex = 84;
            this.Label12.Text = "dest. num.";
            this.Label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label11
            // 
            this.Label11.BackColor = System.Drawing.SystemColors.Control;
            this.Label11.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label11.Location = new System.Drawing.Point(256, 204);
            this.Label11.Name = "Label11";
            this.Label11.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label11.Size = new System.Drawing.Size(57, 17);
            this.Label11.TabIndex = 83;
            this.Label11.Text = "dest. num.";
            this.Label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label10
            // 
            this.Label10.BackColor = System.Drawing.SystemColors.Control;
            this.Label10.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label10.Location = new System.Drawing.Point(144, 204);
            this.Label10.Name = "Label10";
            this.Label10.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label10.Size = new System.Drawing.Size(24, 17);
            this.Label10.TabIndex = 82;
            this.Label10.Text = "line";
            this.Label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label8
            // 
            this.Label8.BackColor = System.Drawing.SystemColors.Control;
            this.Label8.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label8.Location = new System.Drawing.Point(144, 164);
            this.Label8.Name = "Label8";
            this.Label8.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label8.Size = new System.Drawing.Size(24, 17);
            this.Label8.TabIndex = 80;
            this.Label8.Text = "line";
            this.Label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label7
            // 
            this.Label7.BackColor = System.Drawing.SystemColors.Control;
            this.Label7.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label7.Location = new System.Drawing.Point(144, 132);
            this.Label7.Name = "Label7";
            this.Label7.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label7.Size = new System.Drawing.Size(24, 17);
            this.Label7.TabIndex = 79;
            this.Label7.Text = "line";
            this.Label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_line_callcount
            // 
            this.lb_line_callcount.BackColor = System.Drawing.SystemColors.Control;
            this.lb_line_callcount.Cursor = System.Windows.Forms.Cursors.Default;
            this.lb_line_callcount.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lb_line_callcount.Location = new System.Drawing.Point(416, 524);
            this.lb_line_callcount.Name = "lb_line_callcount";
            this.lb_line_callcount.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lb_line_callcount.Size = new System.Drawing.Size(216, 17);
            this.lb_line_callcount.TabIndex = 74;
            this.lb_line_callcount.Text = "=";
            // 
            // Label4
            // 
            this.Label4.BackColor = System.Drawing.SystemColors.Control;
            this.Label4.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label4.Location = new System.Drawing.Point(424, 26);
            this.Label4.Name = "Label4";
            this.Label4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label4.Size = new System.Drawing.Size(64, 17);
            this.Label4.TabIndex = 70;
            this.Label4.Text = "password";
            this.Label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label3
            // 
            this.Label3.BackColor = System.Drawing.SystemColors.Control;
            this.Label3.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label3.Location = new System.Drawing.Point(280, 26);
            this.Label3.Name = "Label3";
            this.Label3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label3.Size = new System.Drawing.Size(49, 17);
            this.Label3.TabIndex = 69;
            this.Label3.Text = "user";
            this.Label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label2
            // 
            this.Label2.BackColor = System.Drawing.SystemColors.Control;
            this.Label2.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label2.Location = new System.Drawing.Point(168, 26);
            this.Label2.Name = "Label2";
            this.Label2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label2.Size = new System.Drawing.Size(49, 17);
            this.Label2.TabIndex = 68;
            this.Label2.Text = "port";
            this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label1
            // 
            this.Label1.BackColor = System.Drawing.SystemColors.Control;
            this.Label1.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label1.Location = new System.Drawing.Point(24, 24);
            this.Label1.Name = "Label1";
            this.Label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label1.Size = new System.Drawing.Size(49, 17);
            this.Label1.TabIndex = 67;
            this.Label1.Text = "host";
            this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_intrudecall_callid
            // 
            this.lb_intrudecall_callid.BackColor = System.Drawing.SystemColors.Control;
            this.lb_intrudecall_callid.Cursor = System.Windows.Forms.Cursors.Default;
            this.lb_intrudecall_callid.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lb_intrudecall_callid.Location = new System.Drawing.Point(144, 428);
            this.lb_intrudecall_callid.Name = "lb_intrudecall_callid";
            this.lb_intrudecall_callid.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lb_intrudecall_callid.Size = new System.Drawing.Size(49, 17);
            this.lb_intrudecall_callid.TabIndex = 66;
            this.lb_intrudecall_callid.Text = "[callid]";
            // 
            // lb_blindtransfercall_callid
            // 
            this.lb_blindtransfercall_callid.BackColor = System.Drawing.SystemColors.Control;
            this.lb_blindtransfercall_callid.Cursor = System.Windows.Forms.Cursors.Default;
            this.lb_blindtransfercall_callid.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lb_blindtransfercall_callid.Location = new System.Drawing.Point(144, 396);
            this.lb_blindtransfercall_callid.Name = "lb_blindtransfercall_callid";
            this.lb_blindtransfercall_callid.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lb_blindtransfercall_callid.Size = new System.Drawing.Size(49, 17);
            this.lb_blindtransfercall_callid.TabIndex = 65;
            this.lb_blindtransfercall_callid.Text = "[callid]";
            // 
            // lb_unholdcall_callid
            // 
            this.lb_unholdcall_callid.BackColor = System.Drawing.SystemColors.Control;
            this.lb_unholdcall_callid.Cursor = System.Windows.Forms.Cursors.Default;
            this.lb_unholdcall_callid.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lb_unholdcall_callid.Location = new System.Drawing.Point(144, 364);
            this.lb_unholdcall_callid.Name = "lb_unholdcall_callid";
            this.lb_unholdcall_callid.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lb_unholdcall_callid.Size = new System.Drawing.Size(49, 17);
            this.lb_unholdcall_callid.TabIndex = 64;
            this.lb_unholdcall_callid.Text = "[callid]";
            // 
            // lb_holdcall_callid
            // 
            this.lb_holdcall_callid.BackColor = System.Drawing.SystemColors.Control;
            this.lb_holdcall_callid.Cursor = System.Windows.Forms.Cursors.Default;
            this.lb_holdcall_callid.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lb_holdcall_callid.Location = new System.Drawing.Point(144, 332);
            this.lb_holdcall_callid.Name = "lb_holdcall_callid";
            this.lb_holdcall_callid.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lb_holdcall_callid.Size = new System.Drawing.Size(49, 17);
            this.lb_holdcall_callid.TabIndex = 63;
            this.lb_holdcall_callid.Text = "[callid]";
            // 
            // lb_answercall_callid
            // 
            this.lb_answercall_callid.BackColor = System.Drawing.SystemColors.Control;
            this.lb_answercall_callid.Cursor = System.Windows.Forms.Cursors.Default;
            this.lb_answercall_callid.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lb_answercall_callid.Location = new System.Drawing.Point(144, 300);
            this.lb_answercall_callid.Name = "lb_answercall_callid";
            this.lb_answercall_callid.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lb_answercall_callid.Size = new System.Drawing.Size(49, 17);
            this.lb_answercall_callid.TabIndex = 62;
            this.lb_answercall_callid.Text = "[callid]";
            // 
            // lb_dropcall_callid
            // 
            this.lb_dropcall_callid.BackColor = System.Drawing.SystemColors.Control;
            this.lb_dropcall_callid.Cursor = System.Windows.Forms.Cursors.Default;
            this.lb_dropcall_callid.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lb_dropcall_callid.Location = new System.Drawing.Point(144, 268);
            this.lb_dropcall_callid.Name = "lb_dropcall_callid";
            this.lb_dropcall_callid.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lb_dropcall_callid.Size = new System.Drawing.Size(49, 17);
            this.lb_dropcall_callid.TabIndex = 61;
            this.lb_dropcall_callid.Text = "[callid]";
            // 
            // Line1
            // 
            this.Line1.BackColor = System.Drawing.SystemColors.WindowText;
            this.Line1.Location = new System.Drawing.Point(16, 192);
            this.Line1.Name = "Line1";
            this.Line1.Size = new System.Drawing.Size(610, 1);
            this.Line1.TabIndex = 97;
            // 
            // lb_open_line
            // 
            this.lb_open_line.BackColor = System.Drawing.SystemColors.Control;
            this.lb_open_line.Cursor = System.Windows.Forms.Cursors.Default;
            this.lb_open_line.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lb_open_line.Location = new System.Drawing.Point(416, 132);
            this.lb_open_line.Name = "lb_open_line";
            this.lb_open_line.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lb_open_line.Size = new System.Drawing.Size(216, 17);
            this.lb_open_line.TabIndex = 60;
            this.lb_open_line.Text = "=";
            // 
            // lb_close_line
            // 
            this.lb_close_line.BackColor = System.Drawing.SystemColors.Control;
            this.lb_close_line.Cursor = System.Windows.Forms.Cursors.Default;
            this.lb_close_line.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lb_close_line.Location = new System.Drawing.Point(416, 164);
            this.lb_close_line.Name = "lb_close_line";
            this.lb_close_line.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lb_close_line.Size = new System.Drawing.Size(216, 17);
            this.lb_close_line.TabIndex = 59;
            this.lb_close_line.Text = "=";
            // 
            // Line2
            // 
            this.Line2.BackColor = System.Drawing.SystemColors.WindowText;
            this.Line2.Location = new System.Drawing.Point(16, 120);
            this.Line2.Name = "Line2";
            this.Line2.Size = new System.Drawing.Size(610, 1);
            this.Line2.TabIndex = 98;
            // 
            // lb_make_call
            // 
            this.lb_make_call.BackColor = System.Drawing.SystemColors.Control;
            this.lb_make_call.Cursor = System.Windows.Forms.Cursors.Default;
            this.lb_make_call.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lb_make_call.Location = new System.Drawing.Point(416, 204);
            this.lb_make_call.Name = "lb_make_call";
            this.lb_make_call.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lb_make_call.Size = new System.Drawing.Size(216, 17);
            this.lb_make_call.TabIndex = 58;
            this.lb_make_call.Text = "=";
            // 
            // lb_drop_call
            // 
            this.lb_drop_call.BackColor = System.Drawing.SystemColors.Control;
            this.lb_drop_call.Cursor = System.Windows.Forms.Cursors.Default;
            this.lb_drop_call.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lb_drop_call.Location = new System.Drawing.Point(416, 268);
            this.lb_drop_call.Name = "lb_drop_call";
            this.lb_drop_call.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lb_drop_call.Size = new System.Drawing.Size(216, 17);
            this.lb_drop_call.TabIndex = 57;
            this.lb_drop_call.Text = "=";
            // 
            // lb_answer_call
            // 
            this.lb_answer_call.BackColor = System.Drawing.SystemColors.Control;
            this.lb_answer_call.Cursor = System.Windows.Forms.Cursors.Default;
            this.lb_answer_call.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lb_answer_call.Location = new System.Drawing.Point(416, 300);
            this.lb_answer_call.Name = "lb_answer_call";
            this.lb_answer_call.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lb_answer_call.Size = new System.Drawing.Size(216, 17);
            this.lb_answer_call.TabIndex = 56;
            this.lb_answer_call.Text = "=";
            // 
            // lb_hold_call
            // 
            this.lb_hold_call.BackColor = System.Drawing.SystemColors.Control;
            this.lb_hold_call.Cursor = System.Windows.Forms.Cursors.Default;
            this.lb_hold_call.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lb_hold_call.Location = new System.Drawing.Point(416, 332);
            this.lb_hold_call.Name = "lb_hold_call";
            this.lb_hold_call.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lb_hold_call.Size = new System.Drawing.Size(216, 17);
            this.lb_hold_call.TabIndex = 55;
            this.lb_hold_call.Text = "=";
            // 
            // lb_unhold_call
            // 
            this.lb_unhold_call.BackColor = System.Drawing.SystemColors.Control;
            this.lb_unhold_call.Cursor = System.Windows.Forms.Cursors.Default;
            this.lb_unhold_call.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lb_unhold_call.Location = new System.Drawing.Point(416, 364);
            this.lb_unhold_call.Name = "lb_unhold_call";
            this.lb_unhold_call.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lb_unhold_call.Size = new System.Drawing.Size(216, 17);
            this.lb_unhold_call.TabIndex = 54;
            this.lb_unhold_call.Text = "=";
            // 
            // lb_blind_transfer_call
            // 
            this.lb_blind_transfer_call.BackColor = System.Drawing.SystemColors.Control;
            this.lb_blind_transfer_call.Cursor = System.Windows.Forms.Cursors.Default;
            this.lb_blind_transfer_call.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lb_blind_transfer_call.Location = new System.Drawing.Point(416, 396);
            this.lb_blind_transfer_call.Name = "lb_blind_transfer_call";
            this.lb_blind_transfer_call.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lb_blind_transfer_call.Size = new System.Drawing.Size(216, 17);
            this.lb_blind_transfer_call.TabIndex = 53;
            this.lb_blind_transfer_call.Text = "=";
            // 
            // lb_intrude_call
            // 
            this.lb_intrude_call.BackColor = System.Drawing.SystemColors.Control;
            this.lb_intrude_call.Cursor = System.Windows.Forms.Cursors.Default;
            this.lb_intrude_call.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lb_intrude_call.Location = new System.Drawing.Point(416, 428);
            this.lb_intrude_call.Name = "lb_intrude_call";
            this.lb_intrude_call.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lb_intrude_call.Size = new System.Drawing.Size(216, 17);
            this.lb_intrude_call.TabIndex = 52;
            this.lb_intrude_call.Text = "=";
            // 
            // lb_transfer_call
            // 
            this.lb_transfer_call.BackColor = System.Drawing.SystemColors.Control;
            this.lb_transfer_call.Cursor = System.Windows.Forms.Cursors.Default;
            this.lb_transfer_call.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lb_transfer_call.Location = new System.Drawing.Point(416, 460);
            this.lb_transfer_call.Name = "lb_transfer_call";
            this.lb_transfer_call.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lb_transfer_call.Size = new System.Drawing.Size(216, 17);
            this.lb_transfer_call.TabIndex = 51;
            this.lb_transfer_call.Text = "=";
            // 
            // lb_conference_call
            // 
            this.lb_conference_call.BackColor = System.Drawing.SystemColors.Control;
            this.lb_conference_call.Cursor = System.Windows.Forms.Cursors.Default;
            this.lb_conference_call.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lb_conference_call.Location = new System.Drawing.Point(416, 492);
            this.lb_conference_call.Name = "lb_conference_call";
            this.lb_conference_call.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lb_conference_call.Size = new System.Drawing.Size(216, 17);
            this.lb_conference_call.TabIndex = 50;
            this.lb_conference_call.Text = "=";
            // 
            // lb_open_session
            // 
            this.lb_open_session.BackColor = System.Drawing.SystemColors.Control;
            this.lb_open_session.Cursor = System.Windows.Forms.Cursors.Default;
            this.lb_open_session.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lb_open_session.Location = new System.Drawing.Point(416, 60);
            this.lb_open_session.Name = "lb_open_session";
            this.lb_open_session.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lb_open_session.Size = new System.Drawing.Size(216, 17);
            this.lb_open_session.TabIndex = 49;
            this.lb_open_session.Text = "=";
            // 
            // lb_close_session
            // 
            this.lb_close_session.BackColor = System.Drawing.SystemColors.Control;
            this.lb_close_session.Cursor = System.Windows.Forms.Cursors.Default;
            this.lb_close_session.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lb_close_session.Location = new System.Drawing.Point(416, 92);
            this.lb_close_session.Name = "lb_close_session";
            this.lb_close_session.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lb_close_session.Size = new System.Drawing.Size(216, 17);
            this.lb_close_session.TabIndex = 48;
            this.lb_close_session.Text = "=";
            // 
            // SampleForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(952, 694);
            this.Controls.Add(this.frame_sms);
            this.Controls.Add(this.frame_telephony);
            this.Name = "SampleForm";
            this.Text = "csharp_ctilink_xml_sample";
            this.Load += new System.EventHandler(this.SampleForm_Load);
            this.frame_sms.ResumeLayout(false);
            this.frame_telephony.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region event handle

        /// <summary>
        /// メイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Runs the message loop on this form and returns when it closes; STAThread is required
            // for Windows Forms.
            Application.Run(new SampleForm());
        }

        /// <summary>
        /// call event data message method.
        /// </summary>
        /// <param name="p_calldata">TCallData</param>
        private void ctilink_xml1_MessageCallData(TCallData p_calldata)
        {
            // callid操作
            int i = pCallid.Items.IndexOf(p_calldata.Callid);
            // Only NEWCALL and ENDCALL change the list; every other status is just logged below.
            switch (p_calldata.Status)
            {
                case TCallStatus.CTI_CS_NEWCALL     :
                    // Skips ids already listed, so a repeated NEWCALL event for one call does not
                    // add a duplicate entry.
                    if(i < 0)
                        pCallid.Items.Add(p_calldata.Callid);
                    break;
                // The index i is found before the switch, so an ENDCALL for an id that was never
                // listed (i is -1) changes nothing.
                case TCallStatus.CTI_CS_ENDCALL:
                    if(i >= 0)
                        pCallid.Items.RemoveAt(i);
                    break;
            }
            // Adding the first item or removing the selected one leaves nothing selected; this
            // selects the first entry so the call-id buttons have a target. Example: list [5],
            // call 5 ends, list empty; call 7 arrives, index 0 (7) becomes selected.
            if((pCallid.SelectedIndex < 0) && (pCallid.Items.Count > 0))
                pCallid.SelectedIndex = 0;
            // Runs only when the list is already empty; the Clear call changes no items.
            if(pCallid.Items.Count < 1)
                pCallid.Items.Clear();
            // 受信情報表示
            ShowCallData(p_calldata);
        }

        /// <summary>
        /// telephony link open session.
        /// </summary>
        private void btn_open_session_Click(object sender, System.EventArgs e)
        {
            // All four session settings go onto ctilink_xml1 before openSession, which reads them
            // from there.
            ctilink_xml1.HostName = edt_session_host.Text;
            // A port that does not parse as Int32, such as "" or "abc", or one that is out of
            // range, throws here and is replaced by 0.
            try
            {
                ctilink_xml1.PortNumber
                    = System.Convert.ToInt32(edt_session_port.Text);
            }
            catch
            {
                ctilink_xml1.PortNumber = 0;
            }
            ctilink_xml1.UserName = edt_session_username.Text;
            ctilink_xml1.Password = edt_session_password.Text;
            // The int returned by openSession is shown through result_string, for example "=
            // CTIR_OK (n)" for a code that has a name.
            lb_open_session.Text = result_string(ctilink_xml1.openSession());
        }
        /// <summary>
        /// telephony link close session.
        /// </summary>
        private void btn_close_session_Click(object sender, System.EventArgs e)
        {
            // closeSession's outcome is not read, so the label below always shows CTIR_OK.
            ctilink_xml1.closeSession();
            lb_close_session.Text = result_string((int)TResultCode.CTIR_OK);
        }

        /// <summary>
        /// telephony link open line.
        /// </summary>
        private void btn_open_line_Click(object sender, System.EventArgs e)
        {
            // The line name is passed exactly as typed, including an empty string.
            lb_open_line.Text = result_string(ctilink_xml1.openLine(edt_open_line.Text));
        }
        /// <summary>
        /// telephony link close line.
        /// </summary>
        private void btn_close_line_Click(object sender, System.EventArgs e)
        {
            lb_close_line.Text = result_string(ctilink_xml1.closeLine(edt_close_line.Text));
        }

        /// <summary>
        /// telephony link make call
        /// </summary>
        private void makeCall_button_Click(object sender, System.EventArgs e)
        {
            // Sends the line and the destination number as typed; the drop-down is not involved,
            // and any new call id arrives later through MessageCallData.
            lb_make_call.Text = result_string(ctilink_xml1.makeCall(edt_makecall_line.Text, edt_makecall_address.Text));
        }
        /// <summary>
        /// telephony link drop call
        /// </summary>
        private void btn_drop_call_Click(object sender, System.EventArgs e)
        {
            // Falls back to call id 0. With items present, Convert.ToInt32 returns 0 for a null
            // SelectedItem, and a non-numeric item throws, is ignored and leaves i at 0.
            int i = 0;
            if(pCallid.Items.Count > 0)
            {
                try
                {
                    i = System.Convert.ToInt32(pCallid.SelectedItem);
                }
                catch
                {
                }
            }
            // Ending the call does not remove it from the drop-down here; removal happens only
            // when an ENDCALL event arrives.
            lb_drop_call.Text = result_string(ctilink_xml1.dropCall(i));
        }
        /// <summary>
        /// telephony link answer call
        /// </summary>
        private void btn_answer_call_Click(object sender, System.EventArgs e)
        {
            // Same id lookup as the drop-call handler: the selected item, or 0 when the list is
            // empty or the item does not convert.
            int i = 0;
            if(pCallid.Items.Count > 0)
            {
                try
                {
                    i = System.Convert.ToInt32(pCallid.SelectedItem);
                }
                catch
                {
                }
            }
            lb_answer_call.Text = result_string(ctilink_xml1.answerCall(i));
        }
        /// <summary>
        /// telephony link hold call
        /// </summary>
        private void btn_hold_call_Click(object sender, System.EventArgs e)
        {
            // Same id lookup as the drop-call handler, with 0 as the fallback.
            int i = 0;
            if(pCallid.Items.Count > 0)
            {
                try
                {
                    i = System.Convert.ToInt32(pCallid.SelectedItem);
                }
                catch
                {
                }
            }
            lb_hold_call.Text = result_string(ctilink_xml1.holdCall(i));
        }
        /// <summary>
        /// telephony link unhold call
        /// </summary>
        private void btn_unhold_call_Click(object sender, System.EventArgs e)
        {
            // Same id lookup as the drop-call handler, with 0 as the fallback.
            int i = 0;
            if(pCallid.Items.Count > 0)
            {
                try
                {
                    i = System.Convert.ToInt32(pCallid.SelectedItem);
                }
                catch
                {
                }
            }
            lb_unhold_call.Text = result_string(ctilink_xml1.unholdCall(i));
        }
        /// <summary>
        /// telephony link blind transfer call
        /// </summary>
        private void btn_blind_transfer_call_Click(object sender, System.EventArgs e)
        {
            // Same id lookup as the drop-call handler; the destination number comes from its own
            // text box.
            int i = 0;
            if(pCallid.Items.Count > 0)
            {
                try
                {
                    i = System.Convert.ToInt32(pCallid.SelectedItem);
                }
                catch
                {
                }
            }
            lb_blind_transfer_call.Text = result_string(ctilink_xml1.blindTransferCall(i, edt_blindtransfer_address.Text));
        }
        /// <summary>
        /// telephony link intrude call
        /// </summary>
        private void btn_intrude_call_Click(object sender, System.EventArgs e)
        {
            // Same id lookup as the drop-call handler, with 0 as the fallback.
            int i = 0;
            if(pCallid.Items.Count > 0)
            {
                try
                {
                    i = System.Convert.ToInt32(pCallid.SelectedItem);
                }
                catch
                {
                }
            }
            lb_intrude_call.Text = result_string(ctilink_xml1.intrudeCall(i));
        }
        /// <summary>
        /// telephony link transfer call
        /// </summary>
        private void btn_transfer_call_Click(object sender, System.EventArgs e)
        {
            // Transfer and conference take only a line name from a text box, not a call id.
            lb_transfer_call.Text = result_string(ctilink_xml1.transferCall(edt_transfercall_line.Text));
        }
        /// <summary>
        /// telephony link conference call
        /// </summary>
        private void btn_conference_call_Click(object sender, System.EventArgs e)
        {
            lb_conference_call.Text = result_string(ctilink_xml1.conferenceCall(edt_conferencecall_line.Text));
        }
        /// <summary>
        /// telephony link line callcount
        /// </summary>
        private void btn_line_callcount_Click(object sender, System.EventArgs e)
        {
            // Because result_string prints any positive value as a bare number, a return of 3
            // shows as "= 3" rather than a code name.
            lb_line_callcount.Text = result_string(ctilink_xml1.lineCallCount(edt_linecallcount_line.Text));
        }
        /// <summary>
        /// telephony link line calldata
        /// </summary>
        private void btn_line_calldata_Click(object sender, System.EventArgs e)
        {
            // The order field falls back to 0 when its text does not parse, including an empty
            // box.
            int i = 0;
            // Starts as null; lineCallData fills it through ref, and the log entry below is
            // written only if it is non-null.
            TCallData c = null;
            try
            {
                i = System.Convert.ToInt32(edt_linecalldata_order.Text);
            }
            catch
            {
            }
            // The result code is shown even when no call data comes back, so a failure code
            // appears with no log entry.
            lb_line_calldata.Text = result_string(ctilink_xml1.lineCallData(edt_linecalldata_line.Text, i, ref c));
            if(c != null)
            {
                // Header line that marks the following ShowCallData block as a line-calldata
                // lookup rather than an event.
                Log.AppendText("******** line calldata **********\r\n");
                ShowCallData(c);
            }
        }
        /// <summary>
        /// telephony link calldata
        /// </summary>
        private void btn_calldata_Click(object sender, System.EventArgs e)
        {
            // Same id lookup as the drop-call handler, with 0 as the fallback.
            int i = 0;
            TCallData c = null;
            if(pCallid.Items.Count > 0)
            {
                try
                {
                    i = System.Convert.ToInt32(pCallid.SelectedItem);
                }
                catch
                {
                }
            }
            // getCallData fills c through ref; the label shows the code whether or not data came
            // back.
            lb_calldata.Text = result_string(ctilink_xml1.getCallData(i, ref c));
            if(c != null)
            {
                Log.AppendText("******** getcalldata **********\r\n");
                ShowCallData(c);
            }
        }

        /// <summary>
        /// cti_link telephony send sms
        /// </summary>
        private void btn_send_sms_Click(object sender, System.EventArgs e)
        {
            // Sends the destination number and message text exactly as typed.
            lb_send_sms.Text = result_string(ctilink_xml1.sendSMS(edt_sms_address.Text, edt_sms_text.Text));
        }

        /// <summary>
        /// result clear button
        /// </summary>
        private void btn_clear_result_Click(object sender, System.EventArgs e)
        {
            // Resets every result label to its starting "=" text; the Log box and the call-id list
            // are untouched.
            lb_send_sms.Text = "=";
            lb_line_callcount.Text = "=";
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
        }

        /// <summary>
        /// log clear button
        /// </summary>
        private void btn_clear_log_Click(object sender, System.EventArgs e)
        {
            // Empties only the log; results and the call-id list stay.
            Log.Text = "";
        }
        #endregion

        #region operator

        /// <summary>
        /// 結果コードを文字列に変換する
        /// </summary>
        private string result_string(int p_resultCode)
        {
            // Starts empty, so a code that matches no case keeps the empty name.
            string s = "";
            // Positive values skip the name lookup and show as "= " plus the number, for example 2
            // gives "= 2".
            if(p_resultCode > 0)
                return "= " + p_resultCode;
            // Zero and negative codes are matched against the TResultCode values cast to int.
            switch (p_resultCode)
            {
                case (int)TResultCode.CTIR_OK               :
                    s = "CTIR_OK";
                    break;
                case (int)TResultCode.CTIR_INTERNALERROR    :
                    s = "CTIR_INTERNALERROR";
                    break;
                case (int)TResultCode.CTIR_UNINITIALIZE     :
                    s = "CTIR_UNINITIALIZE";
                    break;
                case (int)TResultCode.CTIR_UNAVAIL          :
                    s = "CTIR_UNAVAIL";
                    break;
                case (int)TResultCode.CTIR_INVALIDADDRESS   :
                    s = "CTIR_INVALIDADDRESS";
                    break;
                case (int)TResultCode.CTIR_SESSIONERROR     :
                    s = "CTIR_SESSIONERROR";
                    break;
                case (int)TResultCode.CTIR_OPENLINEERROR    :
                    s = "CTIR_OPENLINEERROR";
                    break;
                case (int)TResultCode.CTIR_LINEUNAVAIL      :
                    s = "CTIR_LINEUNAVAIL";
                    break;
                case (int)TResultCode.CTIR_OPERATIONFAILED  :
                    s = "CTIR_OPERATIONFAILED";
                    break;
                case (int)TResultCode.CTIR_INVALIDCALLID    :
                    s = "CTIR_INVALIDCALLID";
                    break;
                case (int)TResultCode.CTIR_INVALIDACTION    :
                    s = "CTIR_INVALIDACTION";
                    break;
                case (int)TResultCode.CTIR_LINEOCUPPIED     :
                    s = "CTIR_LINEOCUPPIED";
                    break;
                case (int)TResultCode.CTIR_NODATA           :
                    s = "CTIR_NODATA";
                    break;
                case (int)TResultCode.CTIR_NORESPONSE       :
                    s = "CTIR_NORESPONSE";
                    break;
                case (int)TResultCode.CTIR_INVALIDHOST      :
                    s = "CTIR_INVALIDHOST";
                    break;
                case (int)TResultCode.CTIR_NOHOST           :
                    s = "CTIR_NOHOST";
                    break;
                case (int)TResultCode.CTIR_INVALIDUSER      :
                    s = "CTIR_INVALIDUSER";
                    break;
                case (int)TResultCode.CTIR_EXISTSUSER       :
                    s = "CTIR_EXISTSUSER";
                    break;
                case (int)TResultCode.CTIR_INVALIDORIGIN    :
                    s = "CTIR_INVALIDORIGIN";
                    break;
                case (int)TResultCode.CTIR_NOUSERLINE       :
                    s = "CTIR_NOUSERLINE";
                    break;

                case (int)TResultCode.CTIR_NOLICENSED         :
                    s = "CTIR_NOLICENSED";
                    break;
                case (int)TResultCode.CTIR_SESSIONLIMIT       :
                    s = "CTIR_SESSIONLIMIT";
                    break;
                case (int)TResultCode.CTIR_LINESLIMIT         :
                    s = "CTIR_LINESLIMIT";
                    break;
                default                 :
                    s = "";
                    break;
            }
            // Joins the name and the number. A named code gives "= CTIR_OK (n)"; an unnamed code
            // such as -99 gives "=  (-99)", with two spaces.
            return "= " + s + " (" + p_resultCode + ")";
        }

        /// <summary>
        /// ステータスコードを文字列に変換する
        /// </summary>
        private string status_string(int p_statusCode)
        {
            // Defaults to empty, so an unknown status still shows its number.
            string s = "";
            // The cases use TCallStatus members directly as int constants, with no cast as in
            // result_string.
            switch (p_statusCode)
            {
                case TCallStatus.CTI_CS_NEWCALL     : 
                    s = "CTI_CS_NEWCALL";
                    break;
                case TCallStatus.CTI_CS_DIALTONE    : 
                    s = "CTI_CS_DIALTONE";
                    break;
                case TCallStatus.CTI_CS_PROGRESS    : 
                    s = "CTI_CS_PROGRESS";
                    break;
                case TCallStatus.CTI_CS_BUSY        : 
                    s = "CTI_CS_BUSY";
                    break;
                case TCallStatus.CTI_CS_CONNECT     : 
                    s = "CTI_CS_CONNECT";
                    break;
                case TCallStatus.CTI_CS_HOLD        : 
                    s = "CTI_CS_HOLD";
                    break;
                case TCallStatus.CTI_CS_CONFERENCE  : 
                    s = "CTI_CS_CONFERENCE";
                    break;
                case TCallStatus.CTI_CS_ENDCALL     : 
                    s = "CTI_CS_ENDCALL";
                    break;
                case TCallStatus.CTI_CS_OFFERING     : 
                    s = "CTI_CS_OFFERING";
                    break;
                default                 :
                    s = "";
                    break;
            }
            // Always ends in the number in brackets, so an unknown status such as 42 gives "
            // (42)".
            return s + " (" + p_statusCode + ")";
        }

        /// <summary>
        /// 通話状態を文字列に変換する
        /// </summary>
        private string calltype_string(int p_calltypeCode)
        {
            // Defaults to empty, so an unknown call type still shows its number.
            string s = "";
            switch (p_calltypeCode)
            {
                case TCallType.CTI_CA_UNKNOWN    : 
                    s = "CTI_CA_UNKNOWN";
                    break;
                case TCallType.CTI_CA_IN_EXTERNAL: 
                    s = "CTI_CA_IN_EXTERNAL";
                    break;
                case TCallType.CTI_CA_IN_INTERNAL: 
                    s = "CTI_CA_IN_INTERNAL";
                    break;
                case TCallType.CTI_CA_OUT_EXTERNAL:
                    s = "CTI_CA_OUT_EXTERNAL";
                    break;
                case TCallType.CTI_CA_OUT_INTERNAL:
                    s = "CTI_CA_OUT_INTERNAL";
                    break;
                case TCallType.CTI_CA_CONFERENCE : 
                    s = "CTI_CA_CONFERENCE";
                    break;
                default                 :
                    s = "";
                    break;
            }
            // Same format as status_string: name, space, number in brackets, or just " (n)" when
            // there is no match.
            return s + " (" + p_calltypeCode + ")";
        }

        /// <summary>
        /// call event data message method.
        /// </summary>
        /// <param name="p_calldata">TCallData</param>
        private void ShowCallData(TCallData p_calldata)
        {
            // Each block opens with the local time in day/month/year order, followed by one
            // tab-aligned line per field of the call data.
            Log.AppendText("******** " + System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " **********\r\n");
            // The call id is printed as is; the type and status are turned into names by
            // calltype_string and status_string.
            Log.AppendText("callid\t\t: " + p_calldata.Callid     + "\r\n");
            // 呼種入力
            Log.AppendText("calltype\t\t: " + calltype_string(p_calldata.CallType) + "\r\n");
            // 状態入力
            Log.AppendText("status\t\t: " + status_string(p_calldata.Status)   + "\r\n");
            // 回線
            Log.AppendText("line\t\t: " + p_calldata.Line + "\r\n");
            // 継続時間
            Log.AppendText("duration\t\t: " + p_calldata.Duration.ToString("HH:mm:ss") + "\r\n");
            // 相手番号
            Log.AppendText("caller_id\t\t: " + p_calldata.CallerId + "\r\n");
            // 相手名
            Log.AppendText("caller_name\t: " + p_calldata.CallerName + "\r\n");
            // 自分番号
            Log.AppendText("called_id\t\t: " + p_calldata.CalledId + "\r\n");
            // 自分名
            Log.AppendText("called_name\t: " + p_calldata.CalledName + "\r\n");
            // つなぎ先番号
            Log.AppendText("connected_id\t: " + p_calldata.ConnectedId + "\r\n");
            // つなぎ先名
            Log.AppendText("connected_name\t: " + p_calldata.ConnectedName + "\r\n");

            // The closing rule and blank line keep entries apart, because events and lookups
            // append to the same log.
            Log.AppendText("********************************\r\n\r\n");
        }
        #endregion
    }
}
