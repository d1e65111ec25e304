namespace ORiN2.DummyBase
{
    partial class DummyDeviceBasePanel
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DummyDeviceBasePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DummyDeviceBasePanel";
            this.Size = new System.Drawing.Size(756, 438);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
