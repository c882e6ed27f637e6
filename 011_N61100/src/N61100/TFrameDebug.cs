/*
 * Supplies a debug frame that adds nothing to the TCustomFrameDebugV2 base beyond the designer's
 * component container and turning off automatic scaling.
 */
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraGrid.Views.Grid;

using N61100.Config;
using N61100.Host;
using CPubN611;
using CPub.LangV2;
using CPub.DataHistory;
using CSTX;
using FenveDor;
using CPub;

namespace N61100
{
    public class TFrameDebug : TCustomFrameDebugV2
    {
        public TFrameDebug()
        {
            InitializeComponent();
        }
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released, and only on an explicit dispose; the base
            // class then releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components;

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
          components = new System.ComponentModel.Container();
          this.AutoScaleMode = AutoScaleMode.None;
        }

        #endregion
    }

}
