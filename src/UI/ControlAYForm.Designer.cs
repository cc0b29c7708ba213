namespace Emu4RemoteMonitor.UI
{
    partial class ControlAYForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlAYForm));
            this.lblOutputPoint = new System.Windows.Forms.Label();
            this.lblTerminalID = new System.Windows.Forms.Label();
            this.btnExecute = new System.Windows.Forms.Button();
            this.lblOutputValueLabel = new System.Windows.Forms.Label();
            this.lblOutputPointLabel = new System.Windows.Forms.Label();
            this.lblTerminalIDLabel = new System.Windows.Forms.Label();
            this.txtOutputValue = new System.Windows.Forms.TextBox();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.lblOutputRange = new System.Windows.Forms.Label();
            this.pnlProgress = new Emu4RemoteMonitor.Controls.ProgressPanel();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblOutputPoint
            // 
            resources.ApplyResources(this.lblOutputPoint, "lblOutputPoint");
            this.lblOutputPoint.ForeColor = System.Drawing.Color.FromArgb(15, 35, 80);
            this.lblOutputPoint.Name = "lblOutputPoint";
            // 
            // lblTerminalID
            // 
            resources.ApplyResources(this.lblTerminalID, "lblTerminalID");
            this.lblTerminalID.ForeColor = System.Drawing.Color.FromArgb(15, 35, 80);
            this.lblTerminalID.Name = "lblTerminalID";
            // 
            // btnExecute
            // 
            resources.ApplyResources(this.btnExecute, "btnExecute");
            this.btnExecute.Name = "btnExecute";
            this.btnExecute.UseVisualStyleBackColor = true;
            this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
            // 
            // lblOutputValueLabel
            // 
            resources.ApplyResources(this.lblOutputValueLabel, "lblOutputValueLabel");
            this.lblOutputValueLabel.Name = "lblOutputValueLabel";
            // 
            // lblOutputPointLabel
            // 
            resources.ApplyResources(this.lblOutputPointLabel, "lblOutputPointLabel");
            this.lblOutputPointLabel.Name = "lblOutputPointLabel";
            // 
            // lblTerminalIDLabel
            // 
            resources.ApplyResources(this.lblTerminalIDLabel, "lblTerminalIDLabel");
            this.lblTerminalIDLabel.Name = "lblTerminalIDLabel";
            // 
            // txtOutputValue
            // 
            resources.ApplyResources(this.txtOutputValue, "txtOutputValue");
            this.txtOutputValue.Name = "txtOutputValue";
            // 
            // pnlMain
            // 
            resources.ApplyResources(this.pnlMain, "pnlMain");
            this.pnlMain.Controls.Add(this.lblOutputRange);
            this.pnlMain.Controls.Add(this.lblTerminalIDLabel);
            this.pnlMain.Controls.Add(this.lblOutputPointLabel);
            this.pnlMain.Controls.Add(this.txtOutputValue);
            this.pnlMain.Controls.Add(this.lblOutputValueLabel);
            this.pnlMain.Controls.Add(this.lblOutputPoint);
            this.pnlMain.Controls.Add(this.btnExecute);
            this.pnlMain.Controls.Add(this.lblTerminalID);
            this.pnlMain.Name = "pnlMain";
            // 
            // lblOutputRange
            // 
            resources.ApplyResources(this.lblOutputRange, "lblOutputRange");
            this.lblOutputRange.ForeColor = System.Drawing.Color.FromArgb(15, 35, 80);
            this.lblOutputRange.Name = "lblOutputRange";
            // 
            // pnlProgress
            // 
            resources.ApplyResources(this.pnlProgress, "pnlProgress");
            this.pnlProgress.BackColor = System.Drawing.Color.FromArgb(0, 122, 204);
            this.pnlProgress.Name = "pnlProgress";
            // 
            // ControlAYForm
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
            this.Name = "ControlAYForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.ControlAYForm_Load);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblOutputPoint;
        private System.Windows.Forms.Label lblTerminalID;
        private System.Windows.Forms.Button btnExecute;
        private System.Windows.Forms.Label lblOutputValueLabel;
        private System.Windows.Forms.Label lblOutputPointLabel;
        private System.Windows.Forms.Label lblTerminalIDLabel;
        private System.Windows.Forms.TextBox txtOutputValue;
        private Emu4RemoteMonitor.Controls.ProgressPanel pnlProgress;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Label lblOutputRange;
    }
}
