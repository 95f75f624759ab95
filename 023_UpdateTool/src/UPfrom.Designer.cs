namespace UpdateTool
{
    partial class UPfrom
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtConnection = new System.Windows.Forms.TextBox();
            this.btnStart = new System.Windows.Forms.Button();
            this.lblResult = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.txtConnection.Location = new System.Drawing.Point(12, 12);
            this.txtConnection.Size = new System.Drawing.Size(460, 21);
            this.txtConnection.Text = "Data Source=127.0.0.1,1433;Initial Catalog=EvreTix;User ID=sa;Password=sa;Connect Timeout=5";
            this.btnStart.Location = new System.Drawing.Point(12, 42);
            this.btnStart.Size = new System.Drawing.Size(100, 25);
            this.btnStart.Text = "开始更新";
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            this.lblResult.Location = new System.Drawing.Point(12, 76);
            this.lblResult.Size = new System.Drawing.Size(460, 60);
            this.ClientSize = new System.Drawing.Size(484, 146);
            this.Controls.Add(this.txtConnection);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.lblResult);
            this.Text = "数据库字段注释更新";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txtConnection;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Label lblResult;
    }
}
