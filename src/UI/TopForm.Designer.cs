namespace Emu4RemoteMonitor.UI
{
    partial class TopForm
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
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblIPAddress = new System.Windows.Forms.Label();
            this.txtIPAddress = new System.Windows.Forms.TextBox();
            this.btnConnect = new System.Windows.Forms.Button();
            this.lblRecent = new System.Windows.Forms.Label();
            this.pnlRecent = new System.Windows.Forms.FlowLayoutPanel();
            this.lnkLanguage = new Emu4RemoteMonitor.Controls.CommonLinkLabel();
            this.lnkVersion = new Emu4RemoteMonitor.Controls.CommonLinkLabel();
            this.SuspendLayout();
            // 
            // lblIPAddress
            // 
            this.lblIPAddress.AutoSize = true;
            this.lblIPAddress.Location = new System.Drawing.Point(12, 17);
            this.lblIPAddress.Name = "lblIPAddress";
            this.lblIPAddress.Text = Resource.TopForm.IPAddress;
            // 
            // txtIPAddress
            // 
            this.txtIPAddress.Location = new System.Drawing.Point(100, 14);
            this.txtIPAddress.Name = "txtIPAddress";
            this.txtIPAddress.Size = new System.Drawing.Size(180, 23);
            this.txtIPAddress.TabIndex = 0;
            // 
            // btnConnect
            // 
            this.btnConnect.Image = global::Emu4RemoteMonitor.Properties.Resources.Go;
            this.btnConnect.Location = new System.Drawing.Point(290, 12);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(110, 27);
            this.btnConnect.TabIndex = 1;
            this.btnConnect.Text = Resource.TopForm.Connect;
            this.btnConnect.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // lblRecent
            // 
            this.lblRecent.AutoSize = true;
            this.lblRecent.Location = new System.Drawing.Point(12, 55);
            this.lblRecent.Name = "lblRecent";
            this.lblRecent.Text = Resource.TopForm.RecentConnections;
            // 
            // pnlRecent
            // 
            this.pnlRecent.AutoScroll = true;
            this.pnlRecent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlRecent.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pnlRecent.Location = new System.Drawing.Point(12, 75);
            this.pnlRecent.Name = "pnlRecent";
            this.pnlRecent.Size = new System.Drawing.Size(388, 200);
            this.pnlRecent.TabIndex = 2;
            this.pnlRecent.WrapContents = false;
            // 
            // lnkLanguage
            // 
            this.lnkLanguage.Image = global::Emu4RemoteMonitor.Properties.Resources.Language;
            this.lnkLanguage.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lnkLanguage.Location = new System.Drawing.Point(12, 288);
            this.lnkLanguage.Name = "lnkLanguage";
            this.lnkLanguage.Size = new System.Drawing.Size(90, 24);
            this.lnkLanguage.TabIndex = 3;
            this.lnkLanguage.Text = Resource.TopForm.Language;
            this.lnkLanguage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLanguage_LinkClicked);
            // 
            // lnkVersion
            // 
            this.lnkVersion.Image = global::Emu4RemoteMonitor.Properties.Resources.Version;
            this.lnkVersion.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lnkVersion.Location = new System.Drawing.Point(120, 288);
            this.lnkVersion.Name = "lnkVersion";
            this.lnkVersion.Size = new System.Drawing.Size(90, 24);
            this.lnkVersion.TabIndex = 4;
            this.lnkVersion.Text = Resource.TopForm.Version;
            this.lnkVersion.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkVersion_LinkClicked);
            // 
            // TopForm
            // 
            this.AcceptButton = this.btnConnect;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(414, 324);
            this.Controls.Add(this.lblIPAddress);
            this.Controls.Add(this.txtIPAddress);
            this.Controls.Add(this.btnConnect);
            this.Controls.Add(this.lblRecent);
            this.Controls.Add(this.pnlRecent);
            this.Controls.Add(this.lnkLanguage);
            this.Controls.Add(this.lnkVersion);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "TopForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = Resource.Application.ProductName;
            this.Load += new System.EventHandler(this.TopForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblIPAddress;
        private System.Windows.Forms.TextBox txtIPAddress;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.Label lblRecent;
        private System.Windows.Forms.FlowLayoutPanel pnlRecent;
        private Emu4RemoteMonitor.Controls.CommonLinkLabel lnkLanguage;
        private Emu4RemoteMonitor.Controls.CommonLinkLabel lnkVersion;
    }
}
