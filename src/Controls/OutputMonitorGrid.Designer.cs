namespace Emu4RemoteMonitor.Controls
{
    partial class OutputMonitorGrid
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutputMonitorGrid));
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle terminalIdStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle outputPointStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle outputValueStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.grdTerminal = new System.Windows.Forms.DataGridView();
            this.colTerminalID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOutputPoint = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOutputValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colManualControl = new Emu4RemoteMonitor.Controls.DataGridViewEnabledButtonColumn();
            this.dataGridViewEnabledButtonColumn1 = new Emu4RemoteMonitor.Controls.DataGridViewEnabledButtonColumn();
            ((System.ComponentModel.ISupportInitialize)(this.grdTerminal)).BeginInit();
            this.SuspendLayout();
            // 
            // grdTerminal
            // 
            resources.ApplyResources(this.grdTerminal, "grdTerminal");
            this.grdTerminal.AllowUserToAddRows = false;
            this.grdTerminal.AllowUserToDeleteRows = false;
            this.grdTerminal.AllowUserToResizeColumns = false;
            this.grdTerminal.AllowUserToResizeRows = false;
            this.grdTerminal.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.grdTerminal.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grdTerminal.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.grdTerminal.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            headerStyle.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            headerStyle.ForeColor = System.Drawing.Color.White;
            headerStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            headerStyle.SelectionForeColor = System.Drawing.Color.White;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdTerminal.ColumnHeadersDefaultCellStyle = headerStyle;
            this.grdTerminal.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grdTerminal.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTerminalID,
            this.colOutputPoint,
            this.colOutputValue,
            this.colManualControl});
            this.grdTerminal.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.grdTerminal.EnableHeadersVisualStyles = false;
            this.grdTerminal.MultiSelect = false;
            this.grdTerminal.Name = "grdTerminal";
            this.grdTerminal.ReadOnly = true;
            this.grdTerminal.RowHeadersVisible = false;
            this.grdTerminal.RowTemplate.Height = 21;
            this.grdTerminal.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.grdTerminal.StandardTab = true;
            this.grdTerminal.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdTerminal_CellContentClick);
            this.grdTerminal.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.grdTerminal_CellPainting);
            // 
            // colTerminalID
            // 
            terminalIdStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            terminalIdStyle.ForeColor = System.Drawing.Color.White;
            terminalIdStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            terminalIdStyle.SelectionForeColor = System.Drawing.Color.White;
            this.colTerminalID.DefaultCellStyle = terminalIdStyle;
            this.colTerminalID.Frozen = true;
            resources.ApplyResources(this.colTerminalID, "colTerminalID");
            this.colTerminalID.Name = "colTerminalID";
            this.colTerminalID.ReadOnly = true;
            this.colTerminalID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colOutputPoint
            // 
            outputPointStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            outputPointStyle.ForeColor = System.Drawing.Color.White;
            outputPointStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            outputPointStyle.SelectionForeColor = System.Drawing.Color.White;
            this.colOutputPoint.DefaultCellStyle = outputPointStyle;
            this.colOutputPoint.Frozen = true;
            resources.ApplyResources(this.colOutputPoint, "colOutputPoint");
            this.colOutputPoint.Name = "colOutputPoint";
            this.colOutputPoint.ReadOnly = true;
            this.colOutputPoint.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colOutputValue
            // 
            outputValueStyle.BackColor = System.Drawing.Color.White;
            outputValueStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            outputValueStyle.SelectionBackColor = System.Drawing.Color.White;
            outputValueStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.colOutputValue.DefaultCellStyle = outputValueStyle;
            resources.ApplyResources(this.colOutputValue, "colOutputValue");
            this.colOutputValue.Name = "colOutputValue";
            this.colOutputValue.ReadOnly = true;
            this.colOutputValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colManualControl
            // 
            resources.ApplyResources(this.colManualControl, "colManualControl");
            this.colManualControl.Name = "colManualControl";
            this.colManualControl.ReadOnly = true;
            this.colManualControl.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dataGridViewEnabledButtonColumn1
            // 
            resources.ApplyResources(this.dataGridViewEnabledButtonColumn1, "dataGridViewEnabledButtonColumn1");
            this.dataGridViewEnabledButtonColumn1.Name = "dataGridViewEnabledButtonColumn1";
            this.dataGridViewEnabledButtonColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // OutputMonitorGrid
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grdTerminal);
            this.Name = "OutputMonitorGrid";
            ((System.ComponentModel.ISupportInitialize)(this.grdTerminal)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView grdTerminal;
        private DataGridViewEnabledButtonColumn dataGridViewEnabledButtonColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTerminalID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOutputPoint;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOutputValue;
        private DataGridViewEnabledButtonColumn colManualControl;
    }
}
