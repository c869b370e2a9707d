namespace MultiPaper
{
	partial class ScreenPreviewProvider
	{
		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.previewPanel = new System.Windows.Forms.Panel();
            this.previewContentPanel = new System.Windows.Forms.Panel();
            this.previewPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // previewPanel
            // 
            this.previewPanel.BackColor = System.Drawing.Color.White;
            this.previewPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.previewPanel.Controls.Add(this.previewContentPanel);
            this.previewPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.previewPanel.Location = new System.Drawing.Point(0, 0);
            this.previewPanel.Margin = new System.Windows.Forms.Padding(0);
            this.previewPanel.Name = "previewPanel";
            this.previewPanel.Size = new System.Drawing.Size(150, 150);
            this.previewPanel.TabIndex = 7;
            this.previewPanel.Resize += new System.EventHandler(this.previewPanel_Resize);
            this.previewContentPanel.AutoSize = true;
            this.previewContentPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.previewContentPanel.Location = new System.Drawing.Point(0, 0);
            this.previewContentPanel.Margin = new System.Windows.Forms.Padding(0);
            this.previewContentPanel.Name = "previewContentPanel";
            this.previewContentPanel.Size = new System.Drawing.Size(0, 0);
            this.previewContentPanel.TabIndex = 0;
            // 
            // ScreenPreviewProvider
            // 
            this.Controls.Add(this.previewPanel);
            this.Name = "ScreenPreviewProvider";
            this.previewPanel.ResumeLayout(false);
            this.previewPanel.PerformLayout();
            this.ResumeLayout(false);

		}


		#endregion

		private System.Windows.Forms.Panel previewPanel;
		private System.Windows.Forms.Panel previewContentPanel;
	}
}
