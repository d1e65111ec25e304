namespace ORiN2.DummyBase
{
    partial class DummyDeviceForm
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DummyDeviceForm));
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlContents = new System.Windows.Forms.Panel();
            this.ctlPic = new System.Windows.Forms.PictureBox();
            this.pnlHeader.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctlPic)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlHeader.Controls.Add(this.lblTitle);
            this.pnlHeader.Controls.Add(this.panel1);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(1266, 127);
            this.pnlHeader.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ctlPic);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(4);
            this.panel1.Size = new System.Drawing.Size(142, 123);
            this.panel1.TabIndex = 2;
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("メイリオ", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(142, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(1120, 123);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "label1";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlContents
            // 
            this.pnlContents.AutoScroll = true;
            this.pnlContents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContents.Location = new System.Drawing.Point(0, 127);
            this.pnlContents.Name = "pnlContents";
            this.pnlContents.Size = new System.Drawing.Size(1266, 746);
            this.pnlContents.TabIndex = 1;
            // 
            // ctlPic
            // 
            this.ctlPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ctlPic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlPic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlPic.Location = new System.Drawing.Point(4, 4);
            this.ctlPic.Name = "ctlPic";
            this.ctlPic.Size = new System.Drawing.Size(134, 115);
            this.ctlPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ctlPic.TabIndex = 0;
            this.ctlPic.TabStop = false;
            // 
            // DummyDeviceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(1266, 873);
            this.Controls.Add(this.pnlContents);
            this.Controls.Add(this.pnlHeader);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DummyDeviceForm";
            this.Text = "DummyDeviceBaseForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DummyDeviceForm_FormClosing);
            this.Shown += new System.EventHandler(this.DummyDeviceForm_Shown);
            this.pnlHeader.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ctlPic)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Panel pnlContents;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.PictureBox ctlPic;
        private System.Windows.Forms.Panel panel1;
    }
}
