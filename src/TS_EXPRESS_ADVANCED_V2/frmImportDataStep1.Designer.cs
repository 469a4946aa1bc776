namespace TSxpress
{
    partial class frmImportDataStep1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "frmImportDataStep1";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
