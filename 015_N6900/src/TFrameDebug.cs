/*
 * Declares a TCustomFrameDebugV2 subclass with no behaviour of its own. Its only set-up applies
 * its resources and sets AutoScaleMode to None, and Dispose releases the designer container before
 * the base.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using CPub;
using FenveDor;

namespace N6900
{
    public class TFrameDebug : TCustomFrameDebugV2
    {
        private System.ComponentModel.IContainer components;

        public TFrameDebug() : base()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TFrameDebug));
            SuspendLayout();
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Name = "TFrameDebug";
            ResumeLayout(false);
        }
    }
}
