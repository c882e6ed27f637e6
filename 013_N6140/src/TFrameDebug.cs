using System.ComponentModel;
using System.Windows.Forms;
using CPub.LangV2;

namespace N6140
{
    public class TFrameDebug : CPub.TCustomFrameDebugV2
    {
        private System.ComponentModel.IContainer components;

        public TFrameDebug()
        {
            InitializeComponent();
        }
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on the Dispose() path. The finalizer path
            // (disposing false) skips them and still reaches the base.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        }
        #endregion
    }
}
