/*
 * Lets the user pick a machine settings file, opens and configures the serial port that file
 * names, and collects the text that arrives into a StringBuilder until the line goes quiet. Each
 * constructor lists the machine files, sets control captions from resources and tries to open the
 * port for the selected machine. A five-second check timer drives the receive. blistening means
 * nothing has arrived yet, bReading is set by each data event and cleared by each tick, and a tick
 * that finds both false raises OnDataReceivedEnd. That handler strips NUL characters and may write
 * the text to a file and start an external program with it, then SetEndState closes the port and
 * the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.Timers;
using System.IO;
using SciCom;
using Infragistics.Win.Misc;

namespace ElneLin
{
	/// <summary>
	/// Dialog that receives a file from an NC machine over the serial port.
	/// </summary>
	public class frmReceive : System.Windows.Forms.Form
	{
		private Infragistics.Win.Misc.UltraButton cmdClose;
		private System.Windows.Forms.Label lblAVI;

		private Infragistics.Win.Misc.CommonControls.AnimationControl animationControl1;

		private System.Windows.Forms.GroupBox fraHandShake;

		private Infragistics.Win.UltraWinEditors.UltraPictureBox XONXOFF;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox RTSCTS;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox DTRDSR;
		private System.Windows.Forms.Label lblXONXOFF;
		private System.Windows.Forms.Label lblRTSCTS;
		private System.Windows.Forms.Label lblDRTDSR;

		private System.Windows.Forms.Label lblStatus;
		private System.Windows.Forms.Label lblLinesSent;
		private System.Windows.Forms.Label lblFile;
		private System.Windows.Forms.Label lblMachine;
		private System.Windows.Forms.GroupBox fraControlLines;

		private Infragistics.Win.UltraWinEditors.UltraPictureBox ERROR;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox DSR;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox CTS;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox CD;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label lblDataSetReady;
		private System.Windows.Forms.Label lblClearToSend;
		private System.Windows.Forms.Label lblCD;

		private Infragistics.Win.Misc.UltraButton cmdReceive;
		private System.Windows.Forms.GroupBox fraReceiveStatus;
		private System.Windows.Forms.Label lblBytesRecevied;
		/// <summary>
		/// Settings read from the selected machine file. InitPortController and cmdReceive_Click
		/// read port, framing and flow-control values from it, so it must be set before either of
		/// them runs.
		/// </summary>
		private CMachine thisParams;
		private ImageList imgStatus;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// True while waiting for the first data. The check timer only shows a waiting status while
		/// this is set, and the first data event clears it.
		/// </summary>
		private bool blistening;
		private System.Windows.Forms.Label labelStatusRQ;
		private System.Windows.Forms.Label labelBytesUsedRQ;
		private System.Windows.Forms.Label labelFileNameRQ;
		private System.Windows.Forms.Label lblTheMachineRQ;
		/// <summary>
		/// Set by each data event and cleared by each check-timer tick, so a tick that finds it
		/// false means a whole interval passed with no data.
		/// </summary>
		private bool bReading;
		/// <summary>
		/// Collects the received text. The first data event creates a new builder if none exists.
		/// </summary>
		private System.Text.StringBuilder sb;
		private Label labelLinesReceivedRQ;
		/// <summary>
		/// Ticks every 5000 ms on the form's thread, because its SynchronizingObject is the form.
		/// On each tick it decides whether the receive is still waiting, still reading or finished.
		/// </summary>
		internal System.Timers.Timer tmrCheckPort;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox RTS;
		private Label lblRTS;
		/// <summary>
		/// No interval is set in the designer, so it uses the System.Timers default of 100 ms. It
		/// refreshes the receive-queue byte count on the form's thread.
		/// </summary>
		internal System.Timers.Timer Timer1;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox DTR;
		private Label lblDTR;
		private Infragistics.Win.Misc.UltraButton cmdStop;
		/// <summary>
		/// Holds the received text once the transfer is finished, for callers of receivedFile.
		/// </summary>
		private System.Text.StringBuilder m_sb;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cboMachine;
		/// <summary>
		/// Set by Stop during a read so the next check-timer tick ends the session instead of
		/// waiting further. SetEndState clears it.
		/// </summary>
		private bool m_CancelSend;
		private SciCom.PortController portController1;
		private System.Windows.Forms.Button cmdSetup;
		private string fName;/// String containing the path and file name for the file that will
		///  contain the information from the NC machine.  This will be the string passed
		/// into the object's constructor
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.ImageList imgButtons;
		private System.Windows.Forms.Button cmdHelp;
		/// <summary>
		/// Machine file given by the caller. Only its file-name part is matched against the list,
		/// and when it is null the default machine is chosen instead.
		/// </summary>
		public string m_thisMachine;
		private System.Windows.Forms.RichTextBox txtEditor;
		/// <summary>
		/// Set by InitPortController when no usable port can be opened, so the caller can read it
		/// after construction.
		/// </summary>
		public bool shutDown;
       

		/// <summary>
		/// Opens the dialog for a given output file and machine. m_thisMachine is stored before
		/// LoadAllMachines so that this machine, not the default, gets selected. Any exception
		/// while loading the list, reading captions or opening the port shows its message and calls
		/// Application.Exit. blistening starts true so the check timer shows the waiting status
		/// until data arrives.
		/// </summary>
		public frmReceive( string file, string thisMachine)
		{

			InitializeComponent();
			OnDataReceivedEnd += new PortContollerEvent( frmReceive_OnDataReceivedEnd);

            m_thisMachine = thisMachine;

			try
			{
				LoadAllMachines();		
				LoadStringResources();
                UpdateMachineSelection();
				fName = file;  /// Save the containing file path and file name for
				// the file that will be sent form the NC machine. 
				blistening = true;
			}
			catch(Exception error)
			{
				MessageBox.Show(error.Message);
				Application.Exit();
			}
		}
        /// <summary>
        /// Same as the first constructor but leaves m_thisMachine null, so the default machine from
        /// CMachine is selected.
        /// </summary>
        public frmReceive(string file)
        {

            InitializeComponent();
            OnDataReceivedEnd += new PortContollerEvent(frmReceive_OnDataReceivedEnd);


            try
            {
                LoadAllMachines();
                LoadStringResources();
                UpdateMachineSelection();
                fName = file;  /// Save the containing file path and file name for
                // the file that will be sent form the NC machine. 
                blistening = true;
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message);
                Application.Exit();
            }
        }
		/// <summary>
		/// Leaves fName null, so a finished receive writes to the fixed path used in
		/// frmReceive_OnDataReceivedEnd. It selects the default machine.
		/// </summary>
		public frmReceive()
		{

			InitializeComponent();
			OnDataReceivedEnd += new PortContollerEvent( frmReceive_OnDataReceivedEnd);


			try
			{
				LoadAllMachines();
				LoadStringResources();
                UpdateMachineSelection();
				blistening = true;
			}
			catch(Exception error)
			{
				MessageBox.Show(error.Message);

				Application.Exit();
			}
		}



		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                if (components != null)
                {
                    components.Dispose();
                }
				// The timers are not in components.
				Timer1.Dispose();
				tmrCheckPort.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReceive));
            this.cmdReceive = new Infragistics.Win.Misc.UltraButton();
            this.cmdClose = new Infragistics.Win.Misc.UltraButton();
            this.fraReceiveStatus = new System.Windows.Forms.GroupBox();
            this.cmdSetup = new System.Windows.Forms.Button();
            this.imgStatus = new System.Windows.Forms.ImageList(this.components);
            this.cboMachine = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblAVI = new System.Windows.Forms.Label();
            this.animationControl1 = new Infragistics.Win.Misc.CommonControls.AnimationControl();
            this.fraHandShake = new System.Windows.Forms.GroupBox();
            this.XONXOFF = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.RTSCTS = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.DTRDSR = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.lblXONXOFF = new System.Windows.Forms.Label();
            this.lblRTSCTS = new System.Windows.Forms.Label();
            this.lblDRTDSR = new System.Windows.Forms.Label();
            this.labelStatusRQ = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.labelLinesReceivedRQ = new System.Windows.Forms.Label();
            this.labelBytesUsedRQ = new System.Windows.Forms.Label();
            this.labelFileNameRQ = new System.Windows.Forms.Label();
            this.lblTheMachineRQ = new System.Windows.Forms.Label();
            this.lblLinesSent = new System.Windows.Forms.Label();
            this.lblBytesRecevied = new System.Windows.Forms.Label();
            this.lblFile = new System.Windows.Forms.Label();
            this.lblMachine = new System.Windows.Forms.Label();
            this.fraControlLines = new System.Windows.Forms.GroupBox();
            this.DTR = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.lblDTR = new System.Windows.Forms.Label();
            this.RTS = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.lblRTS = new System.Windows.Forms.Label();
            this.ERROR = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.DSR = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.CTS = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.CD = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lblDataSetReady = new System.Windows.Forms.Label();
            this.lblClearToSend = new System.Windows.Forms.Label();
            this.lblCD = new System.Windows.Forms.Label();
            this.tmrCheckPort = new System.Timers.Timer();
            this.Timer1 = new System.Timers.Timer();
            this.cmdStop = new Infragistics.Win.Misc.UltraButton();
            this.portController1 = new SciCom.PortController();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.cmdHelp = new System.Windows.Forms.Button();
            this.imgButtons = new System.Windows.Forms.ImageList(this.components);
            this.txtEditor = new System.Windows.Forms.RichTextBox();
            this.fraReceiveStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboMachine)).BeginInit();
            this.fraHandShake.SuspendLayout();
            this.fraControlLines.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tmrCheckPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Timer1)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdReceive
            // 
            this.cmdReceive.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2003Button;
            resources.ApplyResources(this.cmdReceive, "cmdReceive");
            this.cmdReceive.Name = "cmdReceive";
            this.helpProvider1.SetShowHelp(this.cmdReceive, ((bool)(resources.GetObject("cmdReceive.ShowHelp"))));
            this.cmdReceive.Tag = "1131";
            this.cmdReceive.Click += new System.EventHandler(this.cmdReceive_Click);
            // 
            // cmdClose
            // 
            this.cmdClose.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2003Button;
            resources.ApplyResources(this.cmdClose, "cmdClose");
            this.cmdClose.Name = "cmdClose";
            this.helpProvider1.SetShowHelp(this.cmdClose, ((bool)(resources.GetObject("cmdClose.ShowHelp"))));
            this.cmdClose.Tag = "1129";
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // fraReceiveStatus
            // 
            this.fraReceiveStatus.Controls.Add(this.cmdSetup);
            this.fraReceiveStatus.Controls.Add(this.cboMachine);
            this.fraReceiveStatus.Controls.Add(this.lblAVI);
            this.fraReceiveStatus.Controls.Add(this.animationControl1);
            this.fraReceiveStatus.Controls.Add(this.fraHandShake);
            this.fraReceiveStatus.Controls.Add(this.labelStatusRQ);
            this.fraReceiveStatus.Controls.Add(this.lblStatus);
            this.fraReceiveStatus.Controls.Add(this.labelLinesReceivedRQ);
            this.fraReceiveStatus.Controls.Add(this.labelBytesUsedRQ);
            this.fraReceiveStatus.Controls.Add(this.labelFileNameRQ);
            this.fraReceiveStatus.Controls.Add(this.lblTheMachineRQ);
            this.fraReceiveStatus.Controls.Add(this.lblLinesSent);
            this.fraReceiveStatus.Controls.Add(this.lblBytesRecevied);
            this.fraReceiveStatus.Controls.Add(this.lblFile);
            this.fraReceiveStatus.Controls.Add(this.lblMachine);
            this.fraReceiveStatus.Controls.Add(this.fraControlLines);
            resources.ApplyResources(this.fraReceiveStatus, "fraReceiveStatus");
            this.fraReceiveStatus.Name = "fraReceiveStatus";
            this.helpProvider1.SetShowHelp(this.fraReceiveStatus, ((bool)(resources.GetObject("fraReceiveStatus.ShowHelp"))));
            this.fraReceiveStatus.TabStop = false;
            this.fraReceiveStatus.Tag = "1143";
            // 
            // cmdSetup
            // 
            resources.ApplyResources(this.cmdSetup, "cmdSetup");
            this.cmdSetup.ImageList = this.imgStatus;
            this.cmdSetup.Name = "cmdSetup";
            this.helpProvider1.SetShowHelp(this.cmdSetup, ((bool)(resources.GetObject("cmdSetup.ShowHelp"))));
            this.cmdSetup.Click += new System.EventHandler(this.cmdSetup_Click);
            // 
            // imgStatus
            // 
            this.imgStatus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgStatus.ImageStream")));
            this.imgStatus.TransparentColor = System.Drawing.Color.Silver;
            this.imgStatus.Images.SetKeyName(0, "");
            this.imgStatus.Images.SetKeyName(1, "");
            this.imgStatus.Images.SetKeyName(2, "");
            this.imgStatus.Images.SetKeyName(3, "");
            this.imgStatus.Images.SetKeyName(4, "");
            this.imgStatus.Images.SetKeyName(5, "");
            // 
            // cboMachine
            // 
            resources.ApplyResources(this.cboMachine, "cboMachine");
            this.cboMachine.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
            this.cboMachine.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cboMachine.Name = "cboMachine";
            this.helpProvider1.SetShowHelp(this.cboMachine, ((bool)(resources.GetObject("cboMachine.ShowHelp"))));
            this.cboMachine.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            // 
            // lblAVI
            // 
            resources.ApplyResources(this.lblAVI, "lblAVI");
            this.lblAVI.Name = "lblAVI";
            this.helpProvider1.SetShowHelp(this.lblAVI, ((bool)(resources.GetObject("lblAVI.ShowHelp"))));
            this.lblAVI.Tag = "1130";
            // 
            // animationControl1
            // 
            this.animationControl1.AnimationSource = Infragistics.Win.Misc.CommonControls.AnimationType.Indeterminate4;
            this.animationControl1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.animationControl1, "animationControl1");
            this.animationControl1.Name = "animationControl1";
            this.helpProvider1.SetShowHelp(this.animationControl1, ((bool)(resources.GetObject("animationControl1.ShowHelp"))));
            // 
            // fraHandShake
            // 
            this.fraHandShake.Controls.Add(this.XONXOFF);
            this.fraHandShake.Controls.Add(this.RTSCTS);
            this.fraHandShake.Controls.Add(this.DTRDSR);
            this.fraHandShake.Controls.Add(this.lblXONXOFF);
            this.fraHandShake.Controls.Add(this.lblRTSCTS);
            this.fraHandShake.Controls.Add(this.lblDRTDSR);
            resources.ApplyResources(this.fraHandShake, "fraHandShake");
            this.fraHandShake.Name = "fraHandShake";
            this.helpProvider1.SetShowHelp(this.fraHandShake, ((bool)(resources.GetObject("fraHandShake.ShowHelp"))));
            this.fraHandShake.TabStop = false;
            this.fraHandShake.Tag = "1113";
            // 
            // XONXOFF
            // 
            this.XONXOFF.BorderShadowColor = System.Drawing.Color.Empty;
            this.XONXOFF.ImageTransparentColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.XONXOFF, "XONXOFF");
            this.XONXOFF.Name = "XONXOFF";
            this.helpProvider1.SetShowHelp(this.XONXOFF, ((bool)(resources.GetObject("XONXOFF.ShowHelp"))));
            this.XONXOFF.Click += new System.EventHandler(this.XONXOFF_Click);
            // 
            // RTSCTS
            // 
            this.RTSCTS.BorderShadowColor = System.Drawing.Color.Empty;
            this.RTSCTS.ImageTransparentColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.RTSCTS, "RTSCTS");
            this.RTSCTS.Name = "RTSCTS";
            this.helpProvider1.SetShowHelp(this.RTSCTS, ((bool)(resources.GetObject("RTSCTS.ShowHelp"))));
            this.RTSCTS.Click += new System.EventHandler(this.RTSCTS_Click);
            // 
            // DTRDSR
            // 
            this.DTRDSR.BorderShadowColor = System.Drawing.Color.Empty;
            this.DTRDSR.ImageTransparentColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.DTRDSR, "DTRDSR");
            this.DTRDSR.Name = "DTRDSR";
            this.helpProvider1.SetShowHelp(this.DTRDSR, ((bool)(resources.GetObject("DTRDSR.ShowHelp"))));
            this.DTRDSR.Click += new System.EventHandler(this.DTRDSR_Click);
            // 
            // lblXONXOFF
            // 
            resources.ApplyResources(this.lblXONXOFF, "lblXONXOFF");
            this.lblXONXOFF.Name = "lblXONXOFF";
            this.helpProvider1.SetShowHelp(this.lblXONXOFF, ((bool)(resources.GetObject("lblXONXOFF.ShowHelp"))));
            this.lblXONXOFF.Tag = "1119";
            // 
            // lblRTSCTS
            // 
            resources.ApplyResources(this.lblRTSCTS, "lblRTSCTS");
            this.lblRTSCTS.Name = "lblRTSCTS";
            this.helpProvider1.SetShowHelp(this.lblRTSCTS, ((bool)(resources.GetObject("lblRTSCTS.ShowHelp"))));
            this.lblRTSCTS.Tag = "1063";
            // 
            // lblDRTDSR
            // 
            resources.ApplyResources(this.lblDRTDSR, "lblDRTDSR");
            this.lblDRTDSR.Name = "lblDRTDSR";
            this.helpProvider1.SetShowHelp(this.lblDRTDSR, ((bool)(resources.GetObject("lblDRTDSR.ShowHelp"))));
            this.lblDRTDSR.Tag = "1064";
            // 
            // labelStatusRQ
            // 
            this.labelStatusRQ.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labelStatusRQ, "labelStatusRQ");
            this.labelStatusRQ.Name = "labelStatusRQ";
            this.helpProvider1.SetShowHelp(this.labelStatusRQ, ((bool)(resources.GetObject("labelStatusRQ.ShowHelp"))));
            // 
            // lblStatus
            // 
            resources.ApplyResources(this.lblStatus, "lblStatus");
            this.lblStatus.Name = "lblStatus";
            this.helpProvider1.SetShowHelp(this.lblStatus, ((bool)(resources.GetObject("lblStatus.ShowHelp"))));
            this.lblStatus.Tag = "1124";
            // 
            // labelLinesReceivedRQ
            // 
            this.labelLinesReceivedRQ.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labelLinesReceivedRQ, "labelLinesReceivedRQ");
            this.labelLinesReceivedRQ.Name = "labelLinesReceivedRQ";
            this.helpProvider1.SetShowHelp(this.labelLinesReceivedRQ, ((bool)(resources.GetObject("labelLinesReceivedRQ.ShowHelp"))));
            // 
            // labelBytesUsedRQ
            // 
            this.labelBytesUsedRQ.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labelBytesUsedRQ, "labelBytesUsedRQ");
            this.labelBytesUsedRQ.Name = "labelBytesUsedRQ";
            this.helpProvider1.SetShowHelp(this.labelBytesUsedRQ, ((bool)(resources.GetObject("labelBytesUsedRQ.ShowHelp"))));
            // 
            // labelFileNameRQ
            // 
            this.labelFileNameRQ.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labelFileNameRQ, "labelFileNameRQ");
            this.labelFileNameRQ.Name = "labelFileNameRQ";
            this.helpProvider1.SetShowHelp(this.labelFileNameRQ, ((bool)(resources.GetObject("labelFileNameRQ.ShowHelp"))));
            // 
            // lblTheMachineRQ
            // 
            this.lblTheMachineRQ.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblTheMachineRQ, "lblTheMachineRQ");
            this.lblTheMachineRQ.Name = "lblTheMachineRQ";
            this.helpProvider1.SetShowHelp(this.lblTheMachineRQ, ((bool)(resources.GetObject("lblTheMachineRQ.ShowHelp"))));
            // 
            // lblLinesSent
            // 
            resources.ApplyResources(this.lblLinesSent, "lblLinesSent");
            this.lblLinesSent.Name = "lblLinesSent";
            this.helpProvider1.SetShowHelp(this.lblLinesSent, ((bool)(resources.GetObject("lblLinesSent.ShowHelp"))));
            this.lblLinesSent.Tag = "1144";
            // 
            // lblBytesRecevied
            // 
            resources.ApplyResources(this.lblBytesRecevied, "lblBytesRecevied");
            this.lblBytesRecevied.Name = "lblBytesRecevied";
            this.helpProvider1.SetShowHelp(this.lblBytesRecevied, ((bool)(resources.GetObject("lblBytesRecevied.ShowHelp"))));
            this.lblBytesRecevied.Tag = "1145";
            // 
            // lblFile
            // 
            resources.ApplyResources(this.lblFile, "lblFile");
            this.lblFile.Name = "lblFile";
            this.helpProvider1.SetShowHelp(this.lblFile, ((bool)(resources.GetObject("lblFile.ShowHelp"))));
            this.lblFile.Tag = "1121";
            // 
            // lblMachine
            // 
            resources.ApplyResources(this.lblMachine, "lblMachine");
            this.lblMachine.Name = "lblMachine";
            this.helpProvider1.SetShowHelp(this.lblMachine, ((bool)(resources.GetObject("lblMachine.ShowHelp"))));
            this.lblMachine.Tag = "1120";
            // 
            // fraControlLines
            // 
            this.fraControlLines.Controls.Add(this.DTR);
            this.fraControlLines.Controls.Add(this.lblDTR);
            this.fraControlLines.Controls.Add(this.RTS);
            this.fraControlLines.Controls.Add(this.lblRTS);
            this.fraControlLines.Controls.Add(this.ERROR);
            this.fraControlLines.Controls.Add(this.DSR);
            this.fraControlLines.Controls.Add(this.CTS);
            this.fraControlLines.Controls.Add(this.CD);
            this.fraControlLines.Controls.Add(this.label4);
            this.fraControlLines.Controls.Add(this.lblDataSetReady);
            this.fraControlLines.Controls.Add(this.lblClearToSend);
            this.fraControlLines.Controls.Add(this.lblCD);
            resources.ApplyResources(this.fraControlLines, "fraControlLines");
            this.fraControlLines.Name = "fraControlLines";
            this.helpProvider1.SetShowHelp(this.fraControlLines, ((bool)(resources.GetObject("fraControlLines.ShowHelp"))));
            this.fraControlLines.TabStop = false;
            this.fraControlLines.Tag = "1112";
            // 
            // DTR
            // 
            this.DTR.BorderShadowColor = System.Drawing.Color.Empty;
            this.DTR.ImageTransparentColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.DTR, "DTR");
            this.DTR.Name = "DTR";
            this.helpProvider1.SetShowHelp(this.DTR, ((bool)(resources.GetObject("DTR.ShowHelp"))));
            this.DTR.Click += new System.EventHandler(this.DTR_Click);
            // 
            // lblDTR
            // 
            resources.ApplyResources(this.lblDTR, "lblDTR");
            this.lblDTR.Name = "lblDTR";
            this.helpProvider1.SetShowHelp(this.lblDTR, ((bool)(resources.GetObject("lblDTR.ShowHelp"))));
            this.lblDTR.Tag = "1118";
            // 
            // RTS
            // 
            this.RTS.BorderShadowColor = System.Drawing.Color.Empty;
            this.RTS.ImageTransparentColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.RTS, "RTS");
            this.RTS.Name = "RTS";
            this.helpProvider1.SetShowHelp(this.RTS, ((bool)(resources.GetObject("RTS.ShowHelp"))));
            this.RTS.Click += new System.EventHandler(this.RTS_Click);
            // 
            // lblRTS
            // 
            resources.ApplyResources(this.lblRTS, "lblRTS");
            this.lblRTS.Name = "lblRTS";
            this.helpProvider1.SetShowHelp(this.lblRTS, ((bool)(resources.GetObject("lblRTS.ShowHelp"))));
            this.lblRTS.Tag = "1117";
            // 
            // ERROR
            // 
            this.ERROR.BorderShadowColor = System.Drawing.Color.Empty;
            this.ERROR.ImageTransparentColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.ERROR, "ERROR");
            this.ERROR.Name = "ERROR";
            this.helpProvider1.SetShowHelp(this.ERROR, ((bool)(resources.GetObject("ERROR.ShowHelp"))));
            // 
            // DSR
            // 
            this.DSR.BorderShadowColor = System.Drawing.Color.Empty;
            this.DSR.ImageTransparentColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.DSR, "DSR");
            this.DSR.Name = "DSR";
            this.helpProvider1.SetShowHelp(this.DSR, ((bool)(resources.GetObject("DSR.ShowHelp"))));
            this.DSR.Click += new System.EventHandler(this.DSR_Click);
            // 
            // CTS
            // 
            this.CTS.BorderShadowColor = System.Drawing.Color.Empty;
            this.CTS.ImageTransparentColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.CTS, "CTS");
            this.CTS.Name = "CTS";
            this.helpProvider1.SetShowHelp(this.CTS, ((bool)(resources.GetObject("CTS.ShowHelp"))));
            this.CTS.Click += new System.EventHandler(this.CTS_Click);
            // 
            // CD
            // 
            this.CD.BorderShadowColor = System.Drawing.Color.Empty;
            this.CD.ImageTransparentColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.CD, "CD");
            this.CD.Name = "CD";
            this.helpProvider1.SetShowHelp(this.CD, ((bool)(resources.GetObject("CD.ShowHelp"))));
            this.CD.Click += new System.EventHandler(this.CD_Click);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.helpProvider1.SetShowHelp(this.label4, ((bool)(resources.GetObject("label4.ShowHelp"))));
            this.label4.Tag = "1102";
            // 
            // lblDataSetReady
            // 
            resources.ApplyResources(this.lblDataSetReady, "lblDataSetReady");
            this.lblDataSetReady.Name = "lblDataSetReady";
            this.helpProvider1.SetShowHelp(this.lblDataSetReady, ((bool)(resources.GetObject("lblDataSetReady.ShowHelp"))));
            this.lblDataSetReady.Tag = "1116";
            // 
            // lblClearToSend
            // 
            resources.ApplyResources(this.lblClearToSend, "lblClearToSend");
            this.lblClearToSend.Name = "lblClearToSend";
            this.helpProvider1.SetShowHelp(this.lblClearToSend, ((bool)(resources.GetObject("lblClearToSend.ShowHelp"))));
            this.lblClearToSend.Tag = "1115";
            // 
            // lblCD
            // 
            resources.ApplyResources(this.lblCD, "lblCD");
            this.lblCD.Name = "lblCD";
            this.helpProvider1.SetShowHelp(this.lblCD, ((bool)(resources.GetObject("lblCD.ShowHelp"))));
            this.lblCD.Tag = "1114";
            // 
            // tmrCheckPort
            // 
            this.tmrCheckPort.Enabled = true;
            this.tmrCheckPort.Interval = 5000;
            this.tmrCheckPort.SynchronizingObject = this;
            this.tmrCheckPort.Elapsed += new System.Timers.ElapsedEventHandler(this.tmrCheckPort_Elapsed);
            // 
            // Timer1
            // 
            this.Timer1.Enabled = true;
            this.Timer1.SynchronizingObject = this;
            this.Timer1.Elapsed += new System.Timers.ElapsedEventHandler(this.Timer1_Elapsed);
            // 
            // cmdStop
            // 
            this.cmdStop.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2003Button;
            resources.ApplyResources(this.cmdStop, "cmdStop");
            this.cmdStop.Name = "cmdStop";
            this.helpProvider1.SetShowHelp(this.cmdStop, ((bool)(resources.GetObject("cmdStop.ShowHelp"))));
            this.cmdStop.Tag = "1126";
            this.cmdStop.Click += new System.EventHandler(this.cmdStop_Click);
            // 
            // portController1
            // 
            this.portController1.BaudRate = 9600;
            this.portController1.Break = false;
            this.portController1.DataBits = ((short)(8));
            this.portController1.Dtr = false;
            this.portController1.DtrDsr = false;
            this.portController1.EnableReadOnEventChar = false;
            this.portController1.EventChar = '\0';
            this.portController1.ForceBeginInvokeEventFiring = false;
            this.portController1.Parity = SciCom.PortController.ParityValue.None;
            this.portController1.ReceiveBufferSize = ((short)(8192));
            this.portController1.Rts = false;
            this.portController1.RtsCts = false;
            this.portController1.StopBits = SciCom.PortController.StopBitsValue.One;
            this.portController1.TraceOutput = false;
            this.portController1.TransmitBufferSize = ((short)(8192));
            this.portController1.XoffByte = ((byte)(19));
            this.portController1.XonByte = ((byte)(0));
            this.portController1.XonXoff = false;
            this.portController1.OnFileTransferComplete += new SciCom.PortController.FileTransferCompleteEventHandler(this.portController1_OnFileTransferComplete);
            this.portController1.OnDsrToggle += new SciCom.PortController.ControlLineEventHandler(this.portController1_OnDsrToggle);
            this.portController1.OnCdToggle += new SciCom.PortController.ControlLineEventHandler(this.portController1_OnCdToggle);
            this.portController1.OnDataReceived += new System.EventHandler(this.portController1_OnDataReceived_1);
            this.portController1.OnError += new System.EventHandler(this.portController1_OnError_1);
            this.portController1.OnEventCharReceived += new SciCom.PortController.EventCharReceivedEventHandler(this.portController1_OnEventCharReceived);
            this.portController1.OnFileTransferStatusUpdate += new SciCom.PortController.FileTransferStatusEventHandler(this.portController1_OnFileTransferStatusUpdate);
            this.portController1.OnTQEmpty += new System.EventHandler(this.portController1_OnTQEmpty);
            this.portController1.OnBreakSignal += new System.EventHandler(this.portController1_OnBreakSignal_1);
            this.portController1.OnCtsToggle += new SciCom.PortController.ControlLineEventHandler(this.portController1_OnCtsToggle);
            // 
            // cmdHelp
            // 
            resources.ApplyResources(this.cmdHelp, "cmdHelp");
            this.cmdHelp.BackColor = System.Drawing.SystemColors.Control;
            this.cmdHelp.ForeColor = System.Drawing.SystemColors.Control;
            this.cmdHelp.ImageList = this.imgButtons;
            this.cmdHelp.Name = "cmdHelp";
            this.helpProvider1.SetShowHelp(this.cmdHelp, ((bool)(resources.GetObject("cmdHelp.ShowHelp"))));
            this.cmdHelp.UseVisualStyleBackColor = false;
            this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
            // 
            // imgButtons
            // 
            this.imgButtons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgButtons.ImageStream")));
            this.imgButtons.TransparentColor = System.Drawing.Color.Silver;
            this.imgButtons.Images.SetKeyName(0, "");
            this.imgButtons.Images.SetKeyName(1, "");
            this.imgButtons.Images.SetKeyName(2, "");
            this.imgButtons.Images.SetKeyName(3, "");
            this.imgButtons.Images.SetKeyName(4, "");
            this.imgButtons.Images.SetKeyName(5, "");
            this.imgButtons.Images.SetKeyName(6, "");
            this.imgButtons.Images.SetKeyName(7, "");
            // 
            // txtEditor
            // 
            resources.ApplyResources(this.txtEditor, "txtEditor");
            this.txtEditor.Name = "txtEditor";
            this.helpProvider1.SetShowHelp(this.txtEditor, ((bool)(resources.GetObject("txtEditor.ShowHelp"))));
            // 
            // frmReceive
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.txtEditor);
            this.Controls.Add(this.cmdHelp);
            this.Controls.Add(this.cmdStop);
            this.Controls.Add(this.cmdReceive);
            this.Controls.Add(this.cmdClose);
            this.Controls.Add(this.fraReceiveStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmReceive";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmReceive_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmReceive_Closing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmReceive_KeyDown);
            this.fraReceiveStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cboMachine)).EndInit();
            this.fraHandShake.ResumeLayout(false);
            this.fraControlLines.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tmrCheckPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Timer1)).EndInit();
            this.ResumeLayout(false);
		}
		#endregion
		/// <summary>
		/// Raised by the check timer when a full interval passes with no data. Each constructor
		/// subscribes frmReceive_OnDataReceivedEnd, so a handler is present when the event is
		/// raised.
		/// </summary>
		public event PortContollerEvent OnDataReceivedEnd;

		/// <summary>
		/// Returns null until frmReceive_OnDataReceivedEnd has run with a builder, then returns the
		/// received text with NUL characters removed.
		/// </summary>
		public System.Text.StringBuilder receivedFile()
		{
			return m_sb;
		}
		/// <summary>
		/// Sets captions from the resource table. Every control with a Tag has that Tag parsed as
		/// an integer resource ID, walking the form, its group boxes and the group boxes inside
		/// those, three levels deep. A Tag that is not a number throws FormatException, which the
		/// constructor turns into a message and an exit. Only controls whose type name is exactly
		/// GroupBox are descended into.
		/// </summary>
		private void LoadStringResources()
		{
            // Iterate through the controls, the group boxes and the group boxes they contain
            foreach (Control tControl in this.Controls)
            {
                if (tControl.Tag != null)
                {
                    int resourceID = Convert.ToInt32(tControl.Tag.ToString());
                    tControl.Text = CReader.ReadResource(resourceID);
                }

                if (tControl.GetType().Name == "GroupBox")
                {
                    foreach (Control cControl in tControl.Controls)
                    {
                        if (cControl.Tag != null)
                        {
                            int resourceID = Convert.ToInt32(cControl.Tag.ToString());
                            cControl.Text = CReader.ReadResource(resourceID);
                        }
                        if (cControl.GetType().Name == "GroupBox")
                        {
                            foreach (Control gControl in cControl.Controls)
                            {
                                if (gControl.Tag != null)
                                {
                                    int resourceID = Convert.ToInt32(gControl.Tag.ToString());
                                    gControl.Text = CReader.ReadResource(resourceID);
                                }
                            }
                        }
                    }
                }
            }
            // The title uses the same resource ID as the fraReceiveStatus group's Tag.
            this.Text = CReader.ReadResource(1143);
		}
		/// <summary>
		/// Fills the combo with the names of the *.xml files in the machines folder. It then
		/// selects the matching item for the requested machine or the default machine, and falls
		/// back to the first item. When the folder is missing the list is left as it was. Selecting
		/// index 0 on an empty list throws, and the catch absorbs that, leaving nothing selected.
		/// </summary>
		private void LoadAllMachines()
		{	 // Load all files/*.XML into the combo box
			try
			{
				string thePath = getPathToMachines();
				if (System.IO.Directory.Exists(thePath))
				{
					System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(thePath);

					cboMachine.Items.Clear();
					foreach(System.IO.FileInfo fi in di.GetFiles("*.xml")) 
					{
						cboMachine.Items.Add(System.IO.Path.GetFileName(fi.Name));
					}
				}
				string outputText = null;
				// Set the file name to the default machine if m_thisMachine is null
				if ( m_thisMachine != null)
				{
					// Only the file name is kept, so a full path from the caller still matches a
					// list entry; for example, a path ending in Lathe1.xml matches Lathe1.xml.
					outputText = System.IO.Path.GetFileName(m_thisMachine);
				}
				else
				{
					outputText = new CMachine().GetDefaultMachine();
				}
				if (string.IsNullOrEmpty(outputText))
				{
					cboMachine.SelectedIndex=0;
				}
				else
				{   // See if there's a match
					int index = cboMachine.FindString(outputText);
					if ( index != -1)
					{
						cboMachine.SelectedIndex = index;
					}
					else
					{  // Just choose the first item in the list
						cboMachine.SelectedIndex =0;
					}
				}
			}
			catch
			{
				// With no machine files there is nothing to select.
				if (cboMachine.Items.Count > 0)
					cboMachine.SelectedIndex=0;
			}
		}
		
		private void frmReceive_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}

		private void frmReceive_Load(object sender, System.EventArgs e)
		{			
		}

		/// <summary>
		/// Reads the settings file named in the combo and opens the port for it. An empty combo
		/// returns without touching the port. A missing file only shows a message and leaves
		/// thisParams as it was. This runs from each constructor and again after the setup dialog
		/// closes.
		/// </summary>
		private void UpdateMachineSelection()
		{   //
            // Read the selected machine item or the default machine if nothing has been selected
            //   Initialize the port controller (or properly report that there's no available 
            //   ports
            //
			string machineFile = cboMachine.Text;
			if (machineFile.Length == 0)
			{
				return;
			}

            // The combo holds only a file name, so it is joined to the machines folder; for
            // example, Lathe1.xml becomes the machines folder path plus \Lathe1.xml.
            machineFile = System.IO.Path.Combine(getPathToMachines(), machineFile);
            if (System.IO.File.Exists(machineFile))
			{				
				CMachine Machine = new CMachine();
				thisParams = Machine.ReadMachineInfo(machineFile);
				InitPortController();
				return;
			}
			MessageBox.Show(this, CReader.ReadResource(1106) + " " + cboMachine.Text + " does not exist",  CReader.ReadResource(1106), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}

			 
		/// <summary>
		/// The single teardown path used by the Stop, Close, error and end-of-data handlers. It
		/// stops the check timer, clears all state flags and counters, and closes the port. Close
		/// sits in the finally block so the form closes even if any reset step throws.
		/// </summary>
		private void SetEndState()
		{   // Reset the controls, close the port and close the form
			try
			{   // Close the Port
				tmrCheckPort.Enabled = false;
				bReading = false;
				blistening = false;
				m_CancelSend = false;
				cmdReceive.Enabled = true;
				cmdClose.Enabled = true;
				cmdStop.Enabled = false;
				labelStatusRQ.Text = CReader.ReadResource((int)RES_ID.STOPPED);
				labelLinesReceivedRQ.Text = "0";
				labelBytesUsedRQ.Text = "0";
				animationControl1.Visible = false;
				animationControl1.AutoPlay  =  false;
				lblAVI.Visible = false;
				linecounter = 0;
				portController1.Close();
			}
			catch
			{
			}
			finally
			{
				Close();
			}
		}
		/// <summary>
		/// Prepares a new receive: it replaces sb with an empty builder, disables Receive and
		/// Close, enables Stop and restarts the check timer at 5000 ms. On failure it shows the
		/// error, tears down through SetEndState and returns false.
		/// </summary>
		private bool SetListeningState()
		{
			try
			{
				//
                // Never assume that the Erase and Reset methods do anything useful
                //  The StringBuilder appears to carry information over the the next call
                //  whether you plan on doing that or not.
				if(sb != null)
				{
					sb = null;
				}
				sb = new System.Text.StringBuilder();

				cmdReceive.Enabled = false;
				cmdClose.Enabled = false;
				cmdStop.Enabled = true;
				linecounter = 0;
				bReading = false;
				tmrCheckPort.Interval = 5000;
				tmrCheckPort.Enabled = true;
			}
			catch(Exception error)
			{
				MessageBox.Show(this, error.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
				SetEndState();
				return false;
			}
			return true;
		}
		/// <summary>
		/// Shows each control line and flow-control mode as image 0 of imgStatus when it is set and
		/// image 1 when it is clear.
		/// </summary>
		private void CurrentPortStatus()
		{
			CD.Image = portController1.Cd?imgStatus.Images[0]:imgStatus.Images[1];
			RTS.Image = portController1.Rts?imgStatus.Images[0]:imgStatus.Images[1];
			DTR.Image = portController1.Dtr?imgStatus.Images[0]:imgStatus.Images[1];			
			CTS.Image = portController1.Cts?imgStatus.Images[0]:imgStatus.Images[1];
			DSR.Image = portController1.Dsr?imgStatus.Images[0]:imgStatus.Images[1];
			DTRDSR.Image = portController1.DtrDsr?imgStatus.Images[0]:imgStatus.Images[1];
			RTSCTS.Image = portController1.RtsCts?imgStatus.Images[0]:imgStatus.Images[1];
			XONXOFF.Image = portController1.XonXoff?imgStatus.Images[0]:imgStatus.Images[1];
		}
		/// <summary>
		/// Opens the machine's port and applies its settings, returning false after a message when
		/// the port cannot be found or opened. Exceptions are told apart by their lower-cased
		/// message text, so these cases depend on the exact wording the port library uses. An
		/// already-open port is treated as success, which lets a second call after the setup dialog
		/// reconfigure the open port. Parse errors in the settings below this point are not caught
		/// here and reach the caller.
		/// </summary>
		private bool InitPortController()
		{
			bool available = false;
			try
			{
				try
				{
					// A null list means the ports could not be listed at all. This case is
					// reported and sets shutDown.
					System.Collections.Specialized.StringCollection s =  portController1.SystemPorts;
					if(s == null)
					{   /// When this starts to come up time for an error
						/// We can shut the whole blasted thing down
						/// and prepare for an exit
						string error = CReader.ReadResource((int)RES_ID.COMMPORTNOTFOUND);
						MessageBox.Show(this, error, CReader.ReadResource((int)RES_ID.MCCOMMERROR), MessageBoxButtons.OK, MessageBoxIcon.Error);
						
						shutDown = true;							
						return false;
					}

					foreach(string port in s)
					{
						// Names are compared trimmed and lower-cased, so " com1" matches "COM1".
						// The first match is opened.
						if (port.Trim().ToLower() == thisParams.Port.Trim().ToLower())
						{
							portController1.Open(thisParams.Port);
							available = true;
							break;
						}
					}
					if	( !available)
					{ 
						MessageBox.Show(this,CReader. ReadResource((int)RES_ID.COMMPORTNOTFOUND),  CReader.ReadResource((int)RES_ID.MCCOMMERROR), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return false;
					}

				}
				catch	(Exception error)
				{   
					string sError = error.Message.ToLower();
					Timer1.Enabled = false;  // Make sure that this timer isn't going to fire again until 
					// we specifically enable it again.
					//
					switch( sError)
					{
						case "port is already open.":
							break;
						case "unable to enumerate system ports.  you may still be able to open a port directly using the open() method.":
							// When listing fails, the port is opened directly by name. If that
							// Open throws, the outer catch handles it.
							portController1.Open(thisParams.Port);  // Evidently this doesn't affect enumeration of the ports						   
							break;
						case "could not open port.  this may be because the port does not exist or is already in use.":
							string openError = CReader.ReadResource((int)RES_ID.COMMPORTNOTHERE);
							MessageBox.Show(this, openError, CReader.ReadResource((int)RES_ID.MCCOMMERROR), MessageBoxButtons.OK, MessageBoxIcon.Hand);	
							shutDown = true;							
							return false;
						default:
							MessageBox.Show(this, error.Message, CReader.ReadResource((int)RES_ID.MCCOMMERROR), MessageBoxButtons.OK, MessageBoxIcon.Error);
							shutDown = true;
							return false;						
					}

				}
			}
			catch(Exception error)
			{
				// Reached only when code inside the inner catch throws, such as the direct Open
				// above. An already-open port still falls through to configuration.
				switch(error.Message.ToLower())
				{
					case "port is already open.":
						break;
					case "could not open port":
						string InitError = CReader.ReadResource((int)RES_ID.COMMPORTNOTHERE);
						MessageBox.Show(this, InitError, "frmSendStatus.InitPortController()", MessageBoxButtons.OK, MessageBoxIcon.Error);				
						return false;
					default:
						MessageBox.Show(this, error.Message, "InitPortController");
						return false;
				}	
			}
			// Both queues are emptied before the new settings apply, so no bytes from an earlier
			// session remain queued.
			portController1.ClearTQ();
			portController1.ClearRQ();
			
			/// Parameter 1 of 3.  Assign baud rate parameter
			portController1.BaudRate = Int32.Parse(thisParams.BaudRate);
						
			/// Parameter 2 of 3.  Assign data bits parameter
			portController1.DataBits = Int16.Parse(thisParams.DataBits);
			
			/// Parameter 3 of 3.  Assign flow control parameter 
			portController1.XonXoff = true;  // Always force this back on then turn it off or mid this
			         // switch statement

			switch(thisParams.FlowControl)
			{
				// Flow-control codes are 0 for none, 1 for XON/XOFF, 2 for hardware, and 3 for
				// hardware plus XON/XOFF. For codes 2 and 3, EnableRTSCTS chooses RTS/CTS and
				// otherwise DTR/DSR is used. Any other code leaves XonXoff on and RtsCts and
				// DtrDsr unchanged. Rts and Dtr are only ever switched on here, never off.
				case "0":
					portController1.RtsCts = false;
					portController1.DtrDsr = false;
					portController1.XonXoff = false;
					if (Boolean.Parse(thisParams.EnableRTS))
					{
						portController1.Rts  = true;
					}
					if (Boolean.Parse(thisParams.EnableDTR))
					{
						portController1.Dtr = true;
					}					
				break;
				case "1":
					portController1.RtsCts = false;
					portController1.DtrDsr = false;
					portController1.XonXoff = true;
					if (Boolean.Parse(thisParams.EnableRTS))
					{
						portController1.Rts  = true;
					}
					if (Boolean.Parse(thisParams.EnableDTR))
					{
						portController1.Dtr  = true;					
					}
				break;
				case "2":
					if (Boolean.Parse(thisParams.EnableRTSCTS))
					{
						portController1.RtsCts = true;
						portController1.DtrDsr = false;
					}
					else
					{
						portController1.RtsCts = false;
						portController1.DtrDsr = true;
					}
					portController1.XonXoff = false;
				break;
				case "3":			
					if( Boolean.Parse(thisParams.EnableRTSCTS))
					{						
						portController1.RtsCts = true;
						portController1.DtrDsr = false;
					}
					else
					{
						portController1.RtsCts =false;
						portController1.DtrDsr = true;
					}
					portController1.XonXoff = true;
				break;
			}

			// Parameter 4 of 3.  Assign # of StopBits parameter
			switch(thisParams.StopBits)
			{
				// An unrecognised stop-bit string keeps the previous value, which is One from the
				// designer on first use.
				case "1":
					portController1.StopBits = SciCom.PortController.StopBitsValue.One;
					break;
				case "1.5":
					portController1.StopBits = SciCom.PortController.StopBitsValue.OnePointFive;
					break;
				case "2":
					portController1.StopBits = SciCom.PortController.StopBitsValue.Two;
					break;
			}
			// Backslashes are removed and the rest is parsed as a decimal byte; for example, the
			// text \19 becomes 19 and then the byte 19. A non-numeric value throws.
			portController1.XoffByte = Byte.Parse((thisParams.XOffChar.Replace(@"\","")));
			portController1.XonByte = Byte.Parse((thisParams.XOnChar.Replace(@"\","")));
			// Parity names must match exactly, case included. Any other name keeps the previous
			// parity.
			switch(thisParams.Parity)
			{
				case "None":
				portController1.Parity = SciCom.PortController.ParityValue.None;
				break;
				case "Odd":
				portController1.Parity = SciCom.PortController.ParityValue.Odd;
				break;
				case "Even":
				portController1.Parity = SciCom.PortController.ParityValue.Even;
				break;
				case "Mark":
				portController1.Parity = SciCom.PortController.ParityValue.Mark;
				break;
				case "Space":
				portController1.Parity = SciCom.PortController.ParityValue.Space;
				break;
			}
			// Refreshes the lamps and the queue count so the dialog shows the new settings, and
			// resets the error lamp to image 5.
			CurrentPortStatus();
			labelBytesUsedRQ.Text = portController1.BytesUsedRQ.ToString();
			labelBytesUsedRQ.Refresh();
			ERROR.Image = imgStatus.Images[5];
			return true;
		}
		private void portController1_OnTQEmpty(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Handles each data event by appending whatever Read returns to sb, setting bReading and
		/// clearing blistening. Clearing blistening moves the check timer out of its waiting state.
		/// Stop is enabled and Receive disabled here because the port is already open and data can
		/// arrive without Receive being pressed. A read failure shows a message and tears the
		/// session down.
		/// </summary>
		private void portController1_OnDataReceived_1(object sender, System.EventArgs e)
		{
			try
			{
				if(sb == null)
				{
					sb = new System.Text.StringBuilder();
				}
				if (!cmdStop.Enabled)
					cmdStop.Enabled = true;
				if ( cmdReceive.Enabled)
				{
					cmdReceive.Enabled = false;
				}
				string mystring;
				mystring = portController1.Read();
				
				sb.Append(mystring);
				bReading = true;
				blistening = false;
				labelBytesUsedRQ.Text = portController1.BytesUsedRQ.ToString();
				labelBytesUsedRQ.Refresh();
				// If this data is supposed to be terminated by other than 
				// an EventChar, then it needs to be watched for here and
				// closed out.
			}
			catch(Exception error)
			{
				MessageBox.Show(this, CReader.ReadResource( 1134) + " " + error.Message );
				SetEndState();
			}
		}

		private void portController1_OnFileTransferStatusUpdate(object sender, SciCom.PortController.FileTransferStatusEventArgs e)
		{
		}

		private void portController1_OnFileTransferComplete(object sender, SciCom.PortController.FileTransferCompleteEventArgs e)
		{

		}
		/// <summary>
		/// Lines counted by event characters. SetEndState resets it to zero.
		/// </summary>
		private int linecounter=0;
		/// <summary>
		/// Counts one line for each event character the port reports and shows the total.
		/// </summary>
		private void portController1_OnEventCharReceived(object sender, SciCom.PortController.EventCharReceivedEventArgs e)
		{
			linecounter++;
			labelLinesReceivedRQ.Text = linecounter.ToString();
			labelLinesReceivedRQ.Refresh();
		}


		/// <summary>
		/// Shows the error lamp and status, then reads the break, framing and overrun flags and
		/// lists those that are set in one message. For example, framing plus overrun gives the
		/// THERE text, a space, the framing text, a comma, a space and the overrun text. The
		/// finally block calls SetEndState on every path, including the early return when no flag
		/// is set. So any error event ends the session and closes the form.
		/// </summary>
		private void portController1_OnError_1(object sender, System.EventArgs e)
		{
			ERROR.Image = imgStatus.Images[4];
			ERROR.Refresh();
			labelStatusRQ.Text = CReader.ReadResource((int)RES_ID.ERROR);
			labelStatusRQ.Refresh();
			Application.DoEvents();    // Causes flashing
			bool BreakState = false;
			bool FramingError = false;
			bool HardwareOverrunError = false;		
			bool bError = false;	
			string szError = "";
			bool concat = false;
			try
			{
				portController1.GetErrorStatus(out BreakState, out FramingError, out HardwareOverrunError);
				if	( !BreakState && !FramingError && !HardwareOverrunError)
				{   // No error to process just return
					return;
				}
				szError = CReader.ReadResource((int)RES_ID.THERE)	;
				if  (BreakState)
				{
					szError += " " + CReader.ReadResource( 1099);
					bError = true;
					concat = true;
				}
				if  (FramingError)
				{
					if ( bError)	
						szError += ",";
					szError += " " + CReader.ReadResource((int)RES_ID.FRAMERROR);
					bError = true;
					concat = true;
				}
				if  ( HardwareOverrunError)
				{
					if ( bError)
						szError += ",";
					szError += " " + CReader.ReadResource((int)RES_ID.OVFERROR);
					  concat = true;
				}
				// concat is true whenever this point is reached, since the all-clear case has
				// already returned.
				if (concat)
					MessageBox.Show( this, szError, CReader.ReadResource( 1135), MessageBoxButtons.OK, MessageBoxIcon.Error);		
			}
			catch ( Exception error)
			{
				MessageBox.Show( this, error.Message, CReader.ReadResource( 1135), MessageBoxButtons.OK, MessageBoxIcon.Error);	
				return;
			}
			finally
			{
				SetEndState();
									
			}

		}
		

		private void portController1_OnDsrToggle(object sender, SciCom.PortController.ControlLineEventArgs e)
		{
		}

		private void portController1_OnCtsToggle(object sender, SciCom.PortController.ControlLineEventArgs e)
		{

		}

		private void portController1_OnCdToggle(object sender, SciCom.PortController.ControlLineEventArgs e)
		{

		}
		
		private void portController1_OnBreakSignal_1(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Refreshes the receive-queue byte count. If reading the count throws, the timer turns
		/// itself off.
		/// </summary>
		private void Timer1_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			try
			{
				labelBytesUsedRQ.Text = portController1.BytesUsedRQ.ToString();
				labelBytesUsedRQ.Invalidate();
				labelBytesUsedRQ.Refresh();
			}
			catch
			{
				Timer1.Enabled = false;
			}
		}

		/// <summary>
		/// Decides the receive state once per interval. While blistening is set it only shows the
		/// waiting text. If data came in since the last tick, it clears bReading and shows the busy
		/// text and animation, or ends the session if Stop set m_CancelSend. If neither flag is
		/// set, a full interval passed with no data and the end event is raised. Example: with data
		/// at 1 s and 3 s, the 5 s tick clears bReading, and the 10 s tick finds it still clear and
		/// finishes.
		/// </summary>
		private void tmrCheckPort_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			try
			{
				if(blistening)
				{
					labelStatusRQ.Text = CReader.ReadResource((int)RES_ID.WAITING);
					labelStatusRQ.Invalidate();
					labelStatusRQ.Refresh();
					return;
				}
				if(bReading)
				{
					if(m_CancelSend)
					{
						SetEndState();
						return;
					}
					bReading = false;
					labelStatusRQ.Text = CReader.ReadResource( 1137);
					labelStatusRQ.Refresh();
					animationControl1.Visible = true;
					animationControl1.AutoPlay = true;
					animationControl1.Invalidate();
					lblAVI.Visible = true;
					lblAVI.Invalidate();
					Application.DoEvents();
					return;
				}///if(bReading)
                labelStatusRQ.Text = CReader.ReadResource( 1138);
				labelStatusRQ.Refresh();
				// The event arguments carry an empty string, and the handler does not read them.
				CPortEvents PortEvents = new CPortEvents("");
				OnDataReceivedEnd(sender,PortEvents);    /// Calls the function below
			}
			catch (Exception error)
			{
				MessageBox.Show(this, error.Message, "frmReceive.tmrCheckPort_Tick", MessageBoxButtons.OK, MessageBoxIcon.Error);
				SetEndState();
				
			}			
		}

		/// <summary>
		/// Puts the check timer back into its waiting state and, for XON/XOFF settings, prompts the
		/// machine with the XON byte. The port is opened earlier, by UpdateMachineSelection, not
		/// here.
		/// </summary>
		private void cmdReceive_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (cboMachine.Text.Length == 0)
				{
					MessageBox.Show(this, CReader.ReadResource((int)RES_ID.CHOOSEAMACHINE), CReader.ReadResource( 1139), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
				blistening = true;
				// The XON character is written when receiveSendWaitForXOn is set and the flow
				// control uses XON/XOFF (1, or 3 with hardware). Any exception here, including
				// parse errors in the settings, is ignored.
				if(Boolean.Parse(thisParams.receiveSendWaitForXOn) && (Int32.Parse(thisParams.FlowControl) == 1|| Int32.Parse(thisParams.FlowControl) == 3))
					portController1.Write(((char)portController1.XonByte).ToString(), 1,-1);			
			}
			catch
			{
			}
		}

		private void cmdClose_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Confirmation is asked only while bReading is set, that is, when data arrived
				// since the last tick.
				if(bReading)
				{
					string ReceiveProgress = CReader.ReadResource( 1140);
					if(MessageBox.Show(this, ReceiveProgress, CReader.ReadResource( 1139),MessageBoxButtons.YesNo,
						MessageBoxIcon.Question) == DialogResult.No)
						return;
				}
			}
			catch
			{
			}
			// Reached unless the user chose to go on receiving.
			SetEndState();
		}
		

		/// <summary>
		/// Asks for confirmation only while bReading is set. On Yes it sets m_CancelSend and
		/// asserts a break on the line, and then SetEndState closes the port and the form. When no
		/// read is in progress it tears down without asking.
		/// </summary>
		private void cmdStop_Click(object sender, System.EventArgs e)
		{
			string strCancelReceive = CReader.ReadResource( 1140 );
			try
			{
				if(bReading)
				{
					if(MessageBox.Show(this,strCancelReceive,CReader.ReadResource(1139), MessageBoxButtons.YesNo,
						MessageBoxIcon.Question) == DialogResult.No)
						return;
					m_CancelSend = true;
					portController1.Break  = true;
				}
			}
			catch
			{
			}
			SetEndState();
		}
		
		/// <summary>
		/// Finishes a receive. It stops the check timer first so the timer cannot raise this event
		/// again, then handles the text in sb. Non-empty text has NUL characters removed. It is
		/// written to a file and opened with the starter program only when that program exists
		/// under the folder from GetMCAMX; otherwise nothing is written, though the text is still
		/// kept in m_sb. The finally block calls SetEndState, which closes the form.
		/// </summary>
		private void frmReceive_OnDataReceivedEnd(object sender, CPortEvents e)
		{
			bool bOutput =false;
			
			///  A crude chunk of code that was added because the #ifdef implementations
			/// didn't map over perfectly.  Instead of re-writing the thing from the ground up
			/// It was easier to just map one logical variable over to the existing implementations #defined variables
			/// and carry on.
           
			try
			{
				tmrCheckPort.Enabled =  false;
				if(sb != null)
				{
					// Trim the received NUL Character from the received file
					if(sb.Length > 0)
					{

						bOutput = true;  // Variable name that's used in the original code
						// rather than rename it everywhere I'm 
						// just mapping in the value.
						sb.Replace("\0","");
						MessageBox.Show(this, CReader.ReadResource(1141),CReader.ReadResource( 1139), MessageBoxButtons.OK, MessageBoxIcon.Information);
						if(fName != null)
						{
							CMachineConfig Machine = new CMachineConfig();
							string mcPath = Machine.GetMCAMX();
							string CALTATRAStart = System.IO.Path.Combine( mcPath,@"common\Editors\mastercam\CALTATRAStart.exe");
							
							if(System.IO.File.Exists(CALTATRAStart))
							{
								using ( System.IO.StreamWriter sw = new System.IO.StreamWriter( fName))
								{
									sw.Write( sb.ToString());
									sw.Close();
								}
								// The path is wrapped in quotes so a name with spaces reaches the
								// program as one argument.
								Process.Start(CALTATRAStart, "\"" + fName + "\"");// Open the file you located and wrote with information from the controller machine
							}
						}
						else
						{
							CMachineConfig Machine = new CMachineConfig();
							string mcPath = Machine.GetMCAMX();
							string CALTATRAStart = System.IO.Path.Combine(mcPath, @"common\Editors\mastercam\CALTATRAStart.exe");
							if(System.IO.File.Exists(CALTATRAStart))
							{
								// Without a path from the caller, the text goes to this fixed
								// file, and StreamWriter replaces any earlier contents.
								fName = @"C:\CNC.NC";
								using ( System.IO.StreamWriter sw = new System.IO.StreamWriter( fName))
								{
									sw.Write( sb.ToString());
									sw.Close();
								}
								Process.Start(CALTATRAStart, "\"" + fName + "\"");// Open the file you located and wrote with information from the controller machine
							}

						}
						// Marks the dialog as successful for a caller that showed it with
						// ShowDialog.
						DialogResult =  DialogResult.OK;


					}
					else
					{
						MessageBox.Show(this,CReader.ReadResource( 1142), CReader.ReadResource( 1139), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
					 // sb is handed over even when it is empty, so in that case receivedFile
					 // returns an empty builder rather than null.
					 m_sb = sb;
				}
			}
			catch (Exception error)
			{   ///We're in multiple threads and shiz is going down real fast.  Most 
				////of this error should state clearly what the problem is and
				////what should be done to it.
				MessageBox.Show(this, error.Message, "Form1_OnDataReceivedEnd", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			finally
			{   ///Yet another time this is called to tear down
				////the port, close the number of open handlers, 
				//// how about the reference counts on the thing
				SetEndState();
			}
		}

		/// <summary>
		/// The lamp clicks are wired in the designer but do nothing here. The lamps only display
		/// state.
		/// </summary>
		private void XONXOFF_Click(object sender, System.EventArgs e)
		{
			
		}

		private void RTSCTS_Click(object sender, System.EventArgs e)
		{
			
		}

		private void DTRDSR_Click(object sender, System.EventArgs e)
		{
			
		}

		private void CD_Click(object sender, System.EventArgs e)
		{
			
		}

		private void CTS_Click(object sender, System.EventArgs e)
		{
        /// Do nothing
		}

		private void DSR_Click(object sender, System.EventArgs e)
		{
        /// Do nothing
		}

		private void RTS_Click(object sender, System.EventArgs e)
		{
		}

		private void DTR_Click(object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Shows the configuration dialog for the selected machine, then re-reads the settings file
		/// and reapplies it to the port. This lets edits take effect without reopening this form.
		/// </summary>
		private void cmdSetup_Click(object sender, System.EventArgs e)
		{
			frmMachineConfiguration frmMachnConfig = new frmMachineConfiguration(cboMachine.Text);
			frmMachnConfig.ShowDialog(this);
			frmMachnConfig.Dispose();
            UpdateMachineSelection();
		}

		/// <summary>
		/// KeyPreview is on, so F1 reaches the form whichever control has focus. It opens the
		/// receive topic only if the help file exists.
		/// </summary>
		private void frmReceive_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F1 )
			{
				CMachineConfig Machine = new CMachineConfig();
				string mcPath = Machine.GetMCAMX();
				mcPath = System.IO.Path.Combine( mcPath, @"HELP");
				string chm = System.IO.Path.Combine(mcPath, "MCCommunications.chm");
				if ( System.IO.File.Exists(chm))
				{
					string Action = @"Receive_Status_dialog_box/Receive_Status_dialog_box.htm";
					Help.ShowHelp(this, chm, HelpNavigator.Topic, Action); 
				}
			}


		}

		/// <summary>
		/// Opens the same help topic as F1 from the same folder. Nothing happens if the help file
		/// is missing.
		/// </summary>
		private void cmdHelp_Click(object sender, System.EventArgs e)
		{
			CMachineConfig Machine = new CMachineConfig();
			string mcPath = Machine.GetMCAMX();
			mcPath = System.IO.Path.Combine( mcPath, @"HELP");
			string chm = mcPath + @"\MCCommunications.chm";
			if ( System.IO.File.Exists(chm))
			{
				string Action = @"Receive_Status_dialog_box/Receive_Status_dialog_box.htm";
				Help.ShowHelp(this, chm, HelpNavigator.Topic, Action); 
			}
		}

        /// <summary>
        /// Builds the machines folder from the ALLUSERSPROFILE environment variable plus a fixed
        /// relative folder. If the variable is unset, DirectoryInfo receives null and throws, and
        /// that exception reaches the caller's catch.
        /// </summary>
        private string getPathToMachines()
        {
            // Private common.  THe only reason that there's a function call here
            // is because this infomration was is at least 10x and this particular
            // method is more than likely to get refactored.
            System.IO.DirectoryInfo ai = new DirectoryInfo(Environment.GetEnvironmentVariable("ALLUSERSPROFILE"));
            return System.IO.Path.Combine(ai.FullName, @"Documents\shared Mcamx6\common\editors\mastercam\Machines");
        }

		/// <summary>
		/// Signature of OnDataReceivedEnd. The CPortEvents argument comes from the check timer.
		/// </summary>
		public delegate void PortContollerEvent(object sender, CPortEvents e);
	}
}
