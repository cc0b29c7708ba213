namespace Emu4RemoteMonitor.UI
{
    partial class ControlMonitorForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlMonitorForm));
            this.pnlTop = new System.Windows.Forms.Panel();
            this.pctLock = new System.Windows.Forms.PictureBox();
            this.pnlInput = new System.Windows.Forms.Panel();
            this.pnlBnet = new System.Windows.Forms.Panel();
            this.lblBnetAddress = new System.Windows.Forms.Label();
            this.lblMain = new System.Windows.Forms.Label();
            this.nudBNAddress_Main = new System.Windows.Forms.NumericUpDown();
            this.lblSub = new System.Windows.Forms.Label();
            this.nudBNAddress_Sub = new System.Windows.Forms.NumericUpDown();
            this.pnlCCLink = new System.Windows.Forms.Panel();
            this.lblCCLinkStationNo = new System.Windows.Forms.Label();
            this.nudCCStationNo = new System.Windows.Forms.NumericUpDown();
            this.pnlTerminal = new System.Windows.Forms.Panel();
            this.lblTerminalID = new System.Windows.Forms.Label();
            this.nudTerminalID_Fm = new System.Windows.Forms.NumericUpDown();
            this.nudTerminalID_To = new System.Windows.Forms.NumericUpDown();
            this.lblRangeMark = new System.Windows.Forms.Label();
            this.lblNetworkType = new System.Windows.Forms.Label();
            this.cmbNetwork = new Emu4RemoteMonitor.Controls.FramedComboBox();
            this.pnlModbus = new System.Windows.Forms.Panel();
            this.nudMBPortNo = new System.Windows.Forms.NumericUpDown();
            this.txtMBIPAddress = new System.Windows.Forms.TextBox();
            this.lblMBPortNo = new System.Windows.Forms.Label();
            this.lblMBIPAddress = new System.Windows.Forms.Label();
            this.lblMBAddress = new System.Windows.Forms.Label();
            this.nudMBSlaveAddress = new System.Windows.Forms.NumericUpDown();
            this.lblControlUnit = new System.Windows.Forms.Label();
            this.lblProjectNameValue = new System.Windows.Forms.Label();
            this.lblIPAddressValue = new System.Windows.Forms.Label();
            this.lblProjectName = new System.Windows.Forms.Label();
            this.lblEcoServer = new System.Windows.Forms.Label();
            this.lblIPAddress = new System.Windows.Forms.Label();
            this.btnRun = new System.Windows.Forms.Button();
            this.lblControlModeValue = new System.Windows.Forms.Label();
            this.lblControlMode = new System.Windows.Forms.Label();
            this.btnMonitoring = new System.Windows.Forms.Button();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.grdOutput = new Emu4RemoteMonitor.Controls.OutputMonitorGrid();
            this.pnlMiddle = new System.Windows.Forms.Panel();
            this.btnStop = new System.Windows.Forms.Button();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.pnlProgress = new Emu4RemoteMonitor.Controls.ProgressPanel();
            this.lblMonitorResult = new System.Windows.Forms.Label();
            this.tipMonitorResult = new System.Windows.Forms.ToolTip(this.components);
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctLock)).BeginInit();
            this.pnlInput.SuspendLayout();
            this.pnlBnet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBNAddress_Main)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBNAddress_Sub)).BeginInit();
            this.pnlCCLink.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCCStationNo)).BeginInit();
            this.pnlTerminal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTerminalID_Fm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTerminalID_To)).BeginInit();
            this.pnlModbus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMBPortNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMBSlaveAddress)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.pnlMiddle.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.pctLock);
            this.pnlTop.Controls.Add(this.pnlInput);
            this.pnlTop.Controls.Add(this.lblControlUnit);
            this.pnlTop.Controls.Add(this.lblProjectNameValue);
            this.pnlTop.Controls.Add(this.lblIPAddressValue);
            this.pnlTop.Controls.Add(this.lblProjectName);
            this.pnlTop.Controls.Add(this.lblEcoServer);
            this.pnlTop.Controls.Add(this.lblIPAddress);
            resources.ApplyResources(this.pnlTop, "pnlTop");
            this.pnlTop.Name = "pnlTop";
            // 
            // pctLock
            // 
            this.pctLock.BackgroundImage = global::Emu4RemoteMonitor.Properties.Resources.Lock;
            resources.ApplyResources(this.pctLock, "pctLock");
            this.pctLock.Name = "pctLock";
            this.pctLock.TabStop = false;
            // 
            // pnlInput
            // 
            this.pnlInput.Controls.Add(this.pnlBnet);
            this.pnlInput.Controls.Add(this.pnlCCLink);
            this.pnlInput.Controls.Add(this.pnlTerminal);
            this.pnlInput.Controls.Add(this.lblNetworkType);
            this.pnlInput.Controls.Add(this.cmbNetwork);
            this.pnlInput.Controls.Add(this.pnlModbus);
            resources.ApplyResources(this.pnlInput, "pnlInput");
            this.pnlInput.Name = "pnlInput";
            // 
            // pnlBnet
            // 
            this.pnlBnet.Controls.Add(this.lblBnetAddress);
            this.pnlBnet.Controls.Add(this.lblMain);
            this.pnlBnet.Controls.Add(this.nudBNAddress_Main);
            this.pnlBnet.Controls.Add(this.lblSub);
            this.pnlBnet.Controls.Add(this.nudBNAddress_Sub);
            resources.ApplyResources(this.pnlBnet, "pnlBnet");
            this.pnlBnet.Name = "pnlBnet";
            // 
            // lblBnetAddress
            // 
            resources.ApplyResources(this.lblBnetAddress, "lblBnetAddress");
            this.lblBnetAddress.Name = "lblBnetAddress";
            // 
            // lblMain
            // 
            resources.ApplyResources(this.lblMain, "lblMain");
            this.lblMain.Name = "lblMain";
            // 
            // nudBNAddress_Main
            // 
            resources.ApplyResources(this.nudBNAddress_Main, "nudBNAddress_Main");
            this.nudBNAddress_Main.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudBNAddress_Main.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudBNAddress_Main.Name = "nudBNAddress_Main";
            this.nudBNAddress_Main.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudBNAddress_Main.ValueChanged += new System.EventHandler(this.nudBNAddress_Main_ValueChanged);
            // 
            // lblSub
            // 
            resources.ApplyResources(this.lblSub, "lblSub");
            this.lblSub.Name = "lblSub";
            // 
            // nudBNAddress_Sub
            // 
            resources.ApplyResources(this.nudBNAddress_Sub, "nudBNAddress_Sub");
            this.nudBNAddress_Sub.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudBNAddress_Sub.Name = "nudBNAddress_Sub";
            this.nudBNAddress_Sub.ValueChanged += new System.EventHandler(this.nudBNAddress_Sub_ValueChanged);
            // 
            // pnlCCLink
            // 
            this.pnlCCLink.Controls.Add(this.lblCCLinkStationNo);
            this.pnlCCLink.Controls.Add(this.nudCCStationNo);
            resources.ApplyResources(this.pnlCCLink, "pnlCCLink");
            this.pnlCCLink.Name = "pnlCCLink";
            // 
            // lblCCLinkStationNo
            // 
            resources.ApplyResources(this.lblCCLinkStationNo, "lblCCLinkStationNo");
            this.lblCCLinkStationNo.Name = "lblCCLinkStationNo";
            // 
            // nudCCStationNo
            // 
            resources.ApplyResources(this.nudCCStationNo, "nudCCStationNo");
            this.nudCCStationNo.Maximum = new decimal(new int[] {
            64,
            0,
            0,
            0});
            this.nudCCStationNo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudCCStationNo.Name = "nudCCStationNo";
            this.nudCCStationNo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudCCStationNo.ValueChanged += new System.EventHandler(this.nudCCStationNo_ValueChanged);
            // 
            // pnlTerminal
            // 
            this.pnlTerminal.Controls.Add(this.lblTerminalID);
            this.pnlTerminal.Controls.Add(this.nudTerminalID_Fm);
            this.pnlTerminal.Controls.Add(this.nudTerminalID_To);
            this.pnlTerminal.Controls.Add(this.lblRangeMark);
            resources.ApplyResources(this.pnlTerminal, "pnlTerminal");
            this.pnlTerminal.Name = "pnlTerminal";
            // 
            // lblTerminalID
            // 
            resources.ApplyResources(this.lblTerminalID, "lblTerminalID");
            this.lblTerminalID.Name = "lblTerminalID";
            // 
            // nudTerminalID_Fm
            // 
            resources.ApplyResources(this.nudTerminalID_Fm, "nudTerminalID_Fm");
            this.nudTerminalID_Fm.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.nudTerminalID_Fm.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudTerminalID_Fm.Name = "nudTerminalID_Fm";
            this.nudTerminalID_Fm.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudTerminalID_Fm.ValueChanged += new System.EventHandler(this.nudTerminalID_Fm_ValueChanged);
            // 
            // nudTerminalID_To
            // 
            resources.ApplyResources(this.nudTerminalID_To, "nudTerminalID_To");
            this.nudTerminalID_To.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.nudTerminalID_To.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudTerminalID_To.Name = "nudTerminalID_To";
            this.nudTerminalID_To.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudTerminalID_To.ValueChanged += new System.EventHandler(this.nudTerminalID_To_ValueChanged);
            // 
            // lblRangeMark
            // 
            resources.ApplyResources(this.lblRangeMark, "lblRangeMark");
            this.lblRangeMark.Name = "lblRangeMark";
            // 
            // lblNetworkType
            // 
            resources.ApplyResources(this.lblNetworkType, "lblNetworkType");
            this.lblNetworkType.Name = "lblNetworkType";
            // 
            // cmbNetwork
            // 
            this.cmbNetwork.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.cmbNetwork.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbNetwork, "cmbNetwork");
            this.cmbNetwork.FormattingEnabled = true;
            this.cmbNetwork.Name = "cmbNetwork";
            this.cmbNetwork.SelectedIndexChanged += new System.EventHandler(this.cmbNetwork_SelectedIndexChanged);
            // 
            // pnlModbus
            // 
            this.pnlModbus.Controls.Add(this.nudMBPortNo);
            this.pnlModbus.Controls.Add(this.txtMBIPAddress);
            this.pnlModbus.Controls.Add(this.lblMBPortNo);
            this.pnlModbus.Controls.Add(this.lblMBIPAddress);
            this.pnlModbus.Controls.Add(this.lblMBAddress);
            this.pnlModbus.Controls.Add(this.nudMBSlaveAddress);
            resources.ApplyResources(this.pnlModbus, "pnlModbus");
            this.pnlModbus.Name = "pnlModbus";
            // 
            // nudMBPortNo
            // 
            resources.ApplyResources(this.nudMBPortNo, "nudMBPortNo");
            this.nudMBPortNo.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudMBPortNo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudMBPortNo.Name = "nudMBPortNo";
            this.nudMBPortNo.Value = new decimal(new int[] {
            502,
            0,
            0,
            0});
            this.nudMBPortNo.ValueChanged += new System.EventHandler(this.nudMBPortNo_ValueChanged);
            // 
            // txtMBIPAddress
            // 
            resources.ApplyResources(this.txtMBIPAddress, "txtMBIPAddress");
            this.txtMBIPAddress.Name = "txtMBIPAddress";
            this.txtMBIPAddress.TextChanged += new System.EventHandler(this.txtMBIPAddress_TextChanged);
            // 
            // lblMBPortNo
            // 
            resources.ApplyResources(this.lblMBPortNo, "lblMBPortNo");
            this.lblMBPortNo.Name = "lblMBPortNo";
            // 
            // lblMBIPAddress
            // 
            resources.ApplyResources(this.lblMBIPAddress, "lblMBIPAddress");
            this.lblMBIPAddress.Name = "lblMBIPAddress";
            // 
            // lblMBAddress
            // 
            resources.ApplyResources(this.lblMBAddress, "lblMBAddress");
            this.lblMBAddress.Name = "lblMBAddress";
            // 
            // nudMBSlaveAddress
            // 
            resources.ApplyResources(this.nudMBSlaveAddress, "nudMBSlaveAddress");
            this.nudMBSlaveAddress.Maximum = new decimal(new int[] {
            247,
            0,
            0,
            0});
            this.nudMBSlaveAddress.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudMBSlaveAddress.Name = "nudMBSlaveAddress";
            this.nudMBSlaveAddress.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudMBSlaveAddress.ValueChanged += new System.EventHandler(this.nudMBSlaveAddress_ValueChanged);
            // 
            // lblControlUnit
            // 
            resources.ApplyResources(this.lblControlUnit, "lblControlUnit");
            this.lblControlUnit.Name = "lblControlUnit";
            // 
            // lblProjectNameValue
            // 
            this.lblProjectNameValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(35)))), ((int)(((byte)(80)))));
            resources.ApplyResources(this.lblProjectNameValue, "lblProjectNameValue");
            this.lblProjectNameValue.Name = "lblProjectNameValue";
            // 
            // lblIPAddressValue
            // 
            resources.ApplyResources(this.lblIPAddressValue, "lblIPAddressValue");
            this.lblIPAddressValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(35)))), ((int)(((byte)(80)))));
            this.lblIPAddressValue.Name = "lblIPAddressValue";
            // 
            // lblProjectName
            // 
            resources.ApplyResources(this.lblProjectName, "lblProjectName");
            this.lblProjectName.Name = "lblProjectName";
            // 
            // lblEcoServer
            // 
            resources.ApplyResources(this.lblEcoServer, "lblEcoServer");
            this.lblEcoServer.Name = "lblEcoServer";
            // 
            // lblIPAddress
            // 
            resources.ApplyResources(this.lblIPAddress, "lblIPAddress");
            this.lblIPAddress.Name = "lblIPAddress";
            // 
            // btnRun
            // 
            resources.ApplyResources(this.btnRun, "btnRun");
            this.btnRun.Name = "btnRun";
            this.btnRun.UseVisualStyleBackColor = true;
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            // 
            // lblControlModeValue
            // 
            resources.ApplyResources(this.lblControlModeValue, "lblControlModeValue");
            this.lblControlModeValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(35)))), ((int)(((byte)(80)))));
            this.lblControlModeValue.Name = "lblControlModeValue";
            // 
            // lblControlMode
            // 
            resources.ApplyResources(this.lblControlMode, "lblControlMode");
            this.lblControlMode.Name = "lblControlMode";
            // 
            // btnMonitoring
            // 
            resources.ApplyResources(this.btnMonitoring, "btnMonitoring");
            this.btnMonitoring.Name = "btnMonitoring";
            this.btnMonitoring.UseVisualStyleBackColor = true;
            this.btnMonitoring.Click += new System.EventHandler(this.btnMonitoring_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.grdOutput);
            resources.ApplyResources(this.pnlMain, "pnlMain");
            this.pnlMain.Name = "pnlMain";
            // 
            // grdOutput
            // 
            resources.ApplyResources(this.grdOutput, "grdOutput");
            this.grdOutput.Name = "grdOutput";
            this.grdOutput.ManualControlClicked += new Emu4RemoteMonitor.Controls.OutputMonitorGrid.ManualControlClickEventHandler(this.grdOutput_ManualControlClicked);
            // 
            // pnlMiddle
            // 
            this.pnlMiddle.BackColor = System.Drawing.Color.White;
            this.pnlMiddle.Controls.Add(this.btnMonitoring);
            this.pnlMiddle.Controls.Add(this.btnStop);
            this.pnlMiddle.Controls.Add(this.btnRun);
            this.pnlMiddle.Controls.Add(this.lblControlModeValue);
            this.pnlMiddle.Controls.Add(this.lblControlMode);
            resources.ApplyResources(this.pnlMiddle, "pnlMiddle");
            this.pnlMiddle.Name = "pnlMiddle";
            // 
            // btnStop
            // 
            resources.ApplyResources(this.btnStop, "btnStop");
            this.btnStop.Name = "btnStop";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pnlBottom.Controls.Add(this.pnlProgress);
            this.pnlBottom.Controls.Add(this.lblMonitorResult);
            resources.ApplyResources(this.pnlBottom, "pnlBottom");
            this.pnlBottom.Name = "pnlBottom";
            // 
            // pnlProgress
            // 
            this.pnlProgress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(122)))), ((int)(((byte)(204)))));
            resources.ApplyResources(this.pnlProgress, "pnlProgress");
            this.pnlProgress.Name = "pnlProgress";
            // 
            // lblMonitorResult
            // 
            resources.ApplyResources(this.lblMonitorResult, "lblMonitorResult");
            this.lblMonitorResult.Name = "lblMonitorResult";
            // 
            // ControlMonitorForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlMiddle);
            this.Controls.Add(this.pnlTop);
            this.Name = "ControlMonitorForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ControlMonitorForm_FormClosing);
            this.Load += new System.EventHandler(this.ControlMonitorForm_Load);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctLock)).EndInit();
            this.pnlInput.ResumeLayout(false);
            this.pnlInput.PerformLayout();
            this.pnlBnet.ResumeLayout(false);
            this.pnlBnet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBNAddress_Main)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBNAddress_Sub)).EndInit();
            this.pnlCCLink.ResumeLayout(false);
            this.pnlCCLink.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCCStationNo)).EndInit();
            this.pnlTerminal.ResumeLayout(false);
            this.pnlTerminal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTerminalID_Fm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTerminalID_To)).EndInit();
            this.pnlModbus.ResumeLayout(false);
            this.pnlModbus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMBPortNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMBSlaveAddress)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.pnlMiddle.ResumeLayout(false);
            this.pnlMiddle.PerformLayout();
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Button btnRun;
        private System.Windows.Forms.Label lblControlModeValue;
        private System.Windows.Forms.Label lblControlMode;
        private System.Windows.Forms.Button btnMonitoring;
        private System.Windows.Forms.Label lblRangeMark;
        private System.Windows.Forms.NumericUpDown nudTerminalID_To;
        private System.Windows.Forms.NumericUpDown nudTerminalID_Fm;
        private System.Windows.Forms.NumericUpDown nudBNAddress_Sub;
        private System.Windows.Forms.NumericUpDown nudBNAddress_Main;
        private System.Windows.Forms.Label lblSub;
        private System.Windows.Forms.Label lblMain;
        private System.Windows.Forms.Label lblTerminalID;
        private System.Windows.Forms.Label lblBnetAddress;
        private System.Windows.Forms.Label lblNetworkType;
        private System.Windows.Forms.Label lblIPAddress;
        private System.Windows.Forms.Panel pnlMain;
        private Emu4RemoteMonitor.Controls.OutputMonitorGrid grdOutput;
        private System.Windows.Forms.Panel pnlMiddle;
        private System.Windows.Forms.Label lblEcoServer;
        private System.Windows.Forms.Label lblProjectName;
        private System.Windows.Forms.Label lblControlUnit;
        private System.Windows.Forms.Label lblProjectNameValue;
        private System.Windows.Forms.Label lblIPAddressValue;
        private System.Windows.Forms.Panel pnlCCLink;
        private System.Windows.Forms.Label lblCCLinkStationNo;
        private System.Windows.Forms.NumericUpDown nudCCStationNo;
        private System.Windows.Forms.Panel pnlTerminal;
        private System.Windows.Forms.Panel pnlBnet;
        private Emu4RemoteMonitor.Controls.FramedComboBox cmbNetwork;
        private System.Windows.Forms.Panel pnlModbus;
        private System.Windows.Forms.Label lblMBAddress;
        private System.Windows.Forms.NumericUpDown nudMBSlaveAddress;
        private System.Windows.Forms.Button btnStop;
        private Emu4RemoteMonitor.Controls.ProgressPanel pnlProgress;
        private System.Windows.Forms.Panel pnlInput;
        private System.Windows.Forms.PictureBox pctLock;
        private System.Windows.Forms.Label lblMBPortNo;
        private System.Windows.Forms.Label lblMBIPAddress;
        private System.Windows.Forms.NumericUpDown nudMBPortNo;
        private System.Windows.Forms.TextBox txtMBIPAddress;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Label lblMonitorResult;
        private System.Windows.Forms.ToolTip tipMonitorResult;
    }
}
