namespace Emu4RemoteMonitor.UI
{
    partial class ControlDYForm
    {
        /// <summary>
        /// 必要なデザイナー変数
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップする
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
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
        /// デザイナー サポートに必要なメソッド
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlDYForm));
            this.lblTerminalIDLabel = new System.Windows.Forms.Label();
            this.lblOutputPointLabel = new System.Windows.Forms.Label();
            this.lblOutputValueLabel = new System.Windows.Forms.Label();
            this.cmbOutputValue = new Emu4RemoteMonitor.Controls.FramedComboBox();
            this.btnExecute = new System.Windows.Forms.Button();
            this.lblTerminalID = new System.Windows.Forms.Label();
            this.lblOutputPoint = new System.Windows.Forms.Label();
            this.pnlProgress = new Emu4RemoteMonitor.Controls.ProgressPanel();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTerminalIDLabel
            // 
            resources.ApplyResources(this.lblTerminalIDLabel, "lblTerminalIDLabel");
            this.lblTerminalIDLabel.Name = "lblTerminalIDLabel";
            // 
            // lblOutputPointLabel
            // 
            resources.ApplyResources(this.lblOutputPointLabel, "lblOutputPointLabel");
            this.lblOutputPointLabel.Name = "lblOutputPointLabel";
            // 
            // lblOutputValueLabel
            // 
            resources.ApplyResources(this.lblOutputValueLabel, "lblOutputValueLabel");
            this.lblOutputValueLabel.Name = "lblOutputValueLabel";
            // 
            // cmbOutputValue
            // 
            resources.ApplyResources(this.cmbOutputValue, "cmbOutputValue");
            this.cmbOutputValue.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.cmbOutputValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOutputValue.FormattingEnabled = true;
            this.cmbOutputValue.Name = "cmbOutputValue";
            // 
            // btnExecute
            // 
            resources.ApplyResources(this.btnExecute, "btnExecute");
            this.btnExecute.Name = "btnExecute";
            this.btnExecute.UseVisualStyleBackColor = true;
            this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
            // 
            // lblTerminalID
            // 
            resources.ApplyResources(this.lblTerminalID, "lblTerminalID");
            this.lblTerminalID.ForeColor = System.Drawing.Color.FromArgb(15, 35, 80);
            this.lblTerminalID.Name = "lblTerminalID";
            // 
            // lblOutputPoint
            // 
            resources.ApplyResources(this.lblOutputPoint, "lblOutputPoint");
            this.lblOutputPoint.ForeColor = System.Drawing.Color.FromArgb(15, 35, 80);
            this.lblOutputPoint.Name = "lblOutputPoint";
            // 
            // pnlProgress
            // 
            resources.ApplyResources(this.pnlProgress, "pnlProgress");
            this.pnlProgress.BackColor = System.Drawing.Color.FromArgb(0, 122, 204);
            this.pnlProgress.Name = "pnlProgress";
            // 
            // pnlMain
            // 
            resources.ApplyResources(this.pnlMain, "pnlMain");
            this.pnlMain.Controls.Add(this.lblTerminalIDLabel);
            this.pnlMain.Controls.Add(this.lblOutputPointLabel);
            this.pnlMain.Controls.Add(this.lblOutputPoint);
            this.pnlMain.Controls.Add(this.lblOutputValueLabel);
            this.pnlMain.Controls.Add(this.lblTerminalID);
            this.pnlMain.Controls.Add(this.cmbOutputValue);
            this.pnlMain.Controls.Add(this.btnExecute);
            this.pnlMain.Name = "pnlMain";
            // 
            // ControlDYForm
            // 
            this.AcceptButton = this.btnExecute;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlProgress);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ControlDYForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.ControlDYForm_Load);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblTerminalIDLabel;
        private System.Windows.Forms.Label lblOutputPointLabel;
        private System.Windows.Forms.Label lblOutputValueLabel;
        private Emu4RemoteMonitor.Controls.FramedComboBox cmbOutputValue;
        private System.Windows.Forms.Button btnExecute;
        private System.Windows.Forms.Label lblTerminalID;
        private System.Windows.Forms.Label lblOutputPoint;
        private Emu4RemoteMonitor.Controls.ProgressPanel pnlProgress;
        private System.Windows.Forms.Panel pnlMain;
    }
}
