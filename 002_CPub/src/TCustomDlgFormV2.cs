/*
 * Base dialog form that fixes its border, hides the maximize, minimize and icon buttons, and
 * closes on Escape. Derived dialogs set FIsUpdate to report through IsUpdate whether their values
 * need applying. Its label hint helper must be filled by PutLabelHint before GetLabelHint returns
 * anything but an empty string.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Drawing;

namespace CPub
{
    /// <summary>
    /// 自定义用于弹出的 对话窗口基类 
    ///  鼠标移动
    ///  键盘 esc 关闭窗口
    /// 外观选项-------》正常
    /// </summary>
    public class TCustomDlgFormV2 : DevExpress.XtraEditors.XtraForm
    {
      
        protected  bool FIsUpdate;
        private TPubLabelHint FMgrHint;

        public TCustomDlgFormV2() 
        {
            InitComponent();
            // KeyPreview lets the form see Escape before the focused child control handles it;
            // without it, key presses on child controls would not reach TCustomDlgForm_KeyDown.
            KeyPreview = true;
            this.KeyDown += new KeyEventHandler(TCustomDlgForm_KeyDown);
            FMgrHint = new TPubLabelHint();

        }

        protected void InitComponent()
        {
            SuspendLayout();
            Appearance.Options.UseFont = true;
            AutoScaleMode = AutoScaleMode.None;
            Name = "TCustomDlgForm";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        } 



        /// <summary>
        /// 判断 对话框的值 是否 需要更新
        /// </summary>
        public bool IsUpdate { get { return FIsUpdate; } }


        private void TCustomDlgForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        public void PutLabelHint()
        {
            FMgrHint.PutLabelHint(this);
        }

        /// <summary>
        /// 获取 Label 控件的提示
        /// </summary>
        /// <param name="ACtrl"></param>
        /// <returns></returns>
        public string GetLabelHint(Control ACtrl)
        {
            return FMgrHint.GetLabelHint(ACtrl);
        }

        public static void AfxSetFormShowCenter(Form AForm)
        {
            // Manual start position is needed, or the CenterParent set in InitComponent would
            // replace the Location set below when the form is shown. Example: a 1920x1080 primary
            // monitor and a 400x300 form give (760, 390).
            AForm.StartPosition = FormStartPosition.Manual;
            int sw = SystemInformation.PrimaryMonitorSize.Width;
            int sh = SystemInformation.PrimaryMonitorSize.Height ;
            AForm.Location = new Point((sw - AForm.Width) / 2, (sh - AForm.Height) / 2);
        }
        public void SetFormShowCenter()
        {
            AfxSetFormShowCenter(this);
        }

    }
}
