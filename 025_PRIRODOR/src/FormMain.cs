/*
 * Main window of the application. On Load it builds the FrameFX data view inside pnlDisplay,
 * centers an open-file button over the background picture, and wires FrameFX's open events to a
 * wait panel. The constructor loads the shared objects through AfxPRIRODOR. The closing handler
 * frees FrameFX first, saves whether the window was maximized to the INI file, and frees the
 * shared objects last. A one-shot timer started at the end of Load opens the file named on the
 * command line.
 */
namespace PRIRODOR
{
    using System;
    using System.Windows.Forms;
    using CPub;
    using FenveDor;
    using PRIRODOR.DataFX;
    using PRIRODOR.Properties;
    using DevExpress.XtraEditors.Controls;
    using SymeRel.NChart;
    using DevExpress.XtraEditors;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Nodes;

    /// <summary>
    /// 主页面 20231104 整合为双版本
    /// </summary>
    public partial class FormMain : DevExpress.XtraEditors.XtraForm
    {
        #region 变量
        /// <summary>
        /// 新界面
        /// </summary>
        private FrameFX FFraFX;

        #endregion

        #region 创建和释放
        /// <summary>
        /// 构造函数
        /// </summary>
        public FormMain()
        {
            // The loaded objects are released in FormMain_FormClosing by AfxPRIRODOR.FreeObj, so
            // every window built here ends with that release.
            this.InitializeComponent();

            // LoadObj runs before UpDBFile, and both run before Load creates FrameFX.
            AfxPRIRODOR.LoadObj();
            AfxPRIRODOR.UpDBFile();
        }

        #endregion

        #region 事件

        /// <summary>
        /// 加载时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormMain_Load(object sender, EventArgs e)
        {
            //标题栏标题
            this.Text = LangPRIRODOR.C_AppTitle;

            // The fixed 1440 by 900 size is set before the centering call, so centering works on
            // that size; maximizing afterwards overrides both.
            base.Width = 1440;
            base.Height = 900;
            TCustomDlgFormV2.AfxSetFormShowCenter(this);

            // The flag is read back from the PRIRODOR section where FormClosing stores it, with 0
            // as the default when the key is absent.
            if (PublicSys.MyIntToBool(
                        PublicSys.ReadIniInt("PRIRODOR", "WindowState", 0)
                        ))
            {
                base.WindowState = FormWindowState.Maximized;
            }

            PublicSys.G_MainMessageHandle = this.Handle;//从旧界面移过来的

            //【目标】用Parent这两个控件可以用Dock和Anchor进行自动布局

            //panel提前放到picbak中 主要是为了可透明
            this.pnlQBtn.Parent = this.picBak;

            //加载时 隐藏
            this.pnlWait.Visible = false; 

            // FrameFX is created here rather than in the constructor, so FFraFX stays null if Load
            // never runs; FormClosing checks for that.
            this.FFraFX = new FrameFX();
            this.FFraFX.Parent = this.pnlDisplay;
            this.FFraFX.Dock = DockStyle.Fill;

            // The power and resistance settings of FrameFX are shown only when TAppPublic.DevLX
            // equals 6112, and both use the same flag.
            var VisibleExtraEditp = (TAppPublic.DevLX == 6112);
            this.FFraFX.VisibleRSetting = VisibleExtraEditp;
            this.FFraFX.VisiblePSetting = VisibleExtraEditp;


            // These two events drive BeginWait and EndWait, the only code besides Load that
            // changes the wait panel's visibility.
            this.FFraFX.OnOpenBefore += new EventHandler(this.EvtOpenBefore);
            this.FFraFX.OnOpenAfter += new EventHandler(this.EvtOpenAfter);

            // The button is wired after FFraFX exists, since its click handler calls
            // FFraFX.DoOpenFile.
            this.PutQBtn();

            // Centers the button panel once now; FormMain_Resize repeats this on every size
            // change.
            this.DoResizePnlQBtn();

            // Enabled last, so the first tick, and with it the command-line open, comes only after
            // Load has built FFraFX.
            this.tmrShowed.Enabled = true;
        }

        /// <summary>
        /// 关闭时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Null when Load did not run.
            if (this.FFraFX != null)
            {
                this.FFraFX.Free();
            }

            //保存状态
            var I1 = this.WindowState == FormWindowState.Maximized;
            // Only the maximized state is saved, because Load always resets the size to 1440 by
            // 900 and centers the window.
            PublicSys.WriteIniInt("PRIRODOR", "WindowState", PublicSys.MyBoolToInt(I1));

            //在退出时释放资源
            AfxPRIRODOR.FreeObj();
        }

        /// <summary>
        /// 加载后显示工具条
        /// </summary>
        private void PutQBtn()
        {
            this.btnQ1.Text = LangPRIRODOR.barBtnOpen;
      
            // PutQBtn is called only from Load, so the click handler is attached once.
            this.btnQ1.Click += new EventHandler(this.DoEvtOpenFile);
        }

        /// <summary>
        /// 按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DoEvtOpenFile(object sender, EventArgs e)
        {
            this.FFraFX.DoOpenFile();
        }

        /// <summary>
        /// 退出动作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DoEvtExit(object sender, EventArgs e)
        {
            this.Close();
        }



        /// <summary>
        /// 调整PanelQBtn位置
        /// </summary>
        private void DoResizePnlQBtn()
        {
            var szClient = this.pnlDisplay.ClientSize;
            // Centers the panel inside pnlDisplay's client area. For example, a 1000 by 600 client
            // and a 200 by 100 panel give Left 400 and Top 250; integer division rounds odd
            // remainders down.
            this.pnlQBtn.Left = (szClient.Width - this.pnlQBtn.Width) / 2;
            this.pnlQBtn.Top = (szClient.Height - this.pnlQBtn.Height) / 2;
        }

        /// <summary>
        /// 调整面板（按钮）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormMain_Resize(object sender, EventArgs e)
        {
            this.DoResizePnlQBtn();
        }


        /// <summary>
        /// 窗体初始化完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tmrShowed_Tick(object sender, EventArgs e)
        {
            // Disabled first, so the tick handler runs only once.
            this.tmrShowed.Enabled = false;


            //打开命令行文件
            string S1 = "";
            // Only the first argument is used; File.Exists turns away both the no-argument case
            // and a path that does not exist.
            if (AfxPRIRODOR.ParamStr.Length >= 1)
            {
                S1 = AfxPRIRODOR.ParamStr[0];
            }
            if (System.IO.File.Exists(S1))
            {
                this.FFraFX.OpenFile(S1);
            }
        }

        /// <summary>
        /// 等待提示
        /// </summary>
        #region 等待显示
        private void BeginWait()
        {
            //==============居中
            var szClient = this.pnlWait.Parent.ClientSize;

            // Centered on its parent's client area, using the same arithmetic as DoResizePnlQBtn.
            this.pnlWait.Left = (szClient.Width - this.pnlWait.Width) / 2;
            this.pnlWait.Top = (szClient.Height - this.pnlWait.Height) / 2;

            //==============显示
            this.pnlWait.Visible = true;


            // BringToFront lifts the panel above pnlQBtn and picBak. DoEvents processes pending
            // messages, so the panel is painted right away rather than when control returns to the
            // message loop.
            this.pnlWait.BringToFront();
            System.Windows.Forms.Application.DoEvents();
        }

        private void EndWait()
        {
            this.pnlWait.Visible = false;
        }

        private void EvtOpenBefore(object sender, EventArgs e)
        {
            this.BeginWait();
        }

        private void EvtOpenAfter(object sender, EventArgs e)
        {
            this.EndWait();
        }

        #endregion

        #endregion

    }

}
