/*
 * A WinForms debug frame that adds no controls to TCustomFrameDebugV2 and only sets its name,
 * disables automatic scaling and disposes its own container.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using CPub;
using FenveDor;

namespace N69200
{
    /// <summary>
    /// Debug frame with no behavior of its own.
    /// </summary>
    public class TFrameDebug : TCustomFrameDebugV2
    {
        private System.ComponentModel.IContainer components;

        public TFrameDebug() : base()
        {
            // Runs after the base constructor, so the AutoScaleMode and Name set here override any
            // values the base set.
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // The null check covers a frame whose container was never created, and base disposal
            // runs either way.
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // $this
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Name = "TFrameDebug";
            ResumeLayout(false);
        }
    }
}
