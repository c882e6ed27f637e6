using CPub;
using CPub.DataFile;
using CPub.LangV2;
using CSTX;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using N3410.Config;
using N3410.DataFile;
using N3410.Host;
using N3410.Plot;
using FenveDor;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace N3410.UIHost
{
    // 特性测试页面
    internal partial class FrameHostPage : UserControl
    {
        // 单个显示通道列表
        private TChlPageList FChlList { get; set; }
        // 端口连接对象
        private THostPort FHP { get; set; }
        // 采集数据记录对象
        private TN3410RecordDAT FRecordDAT { get; set; }

        // 句柄 - 实时曲线
        private FramePlotHP FFraPlot { get; set; }
        // 句柄 - 模式功能
        private FrameMFPower FFraMFPower { get; set; }

        // 最大电压, 电流
        private double FMaxV { get; set; } // 5,40
        /// <summary>
        /// The constructor sets these to 5 and 1, and UpdateChl replaces them with 40 and 5 before
        /// the plot's Y range is built, so the plot only ever uses the later values.
        /// </summary>
        private double FMaxA { get; set; } // 1,5

        // 最小电压, 电流
        private double FMinV { get; set; } = -1;
        /// <summary>
        /// Lower bound of the voltage and current plot axes; both axes start at -1 so a zero
        /// reading sits above the bottom edge.
        /// </summary>
        private double FMinA { get; set; } = -1;
        /// <summary>
        /// 功能描述 : 初始化
        /// 参    数 : 无
        /// 返 回 值 : 无
        /// 备    注 : 无
        /// </summary>
        public FrameHostPage()
        {
            // Must run first, because every panel and button used below is created here.
            InitializeComponent();
            FChlList = new TChlPageList();
            FRecordDAT = new TN3410RecordDAT();

            // ==============================================
            // 实例化 - 实时曲线
            FFraPlot = new FramePlotHP();
            FFraPlot.Parent = pnlPlot;
            FFraPlot.Dock = DockStyle.Fill;

            // 实例化 - 模式功能 
            FFraMFPower = new FrameMFPower();
            FFraMFPower.Parent = pnlPower;
            FFraMFPower.Dock = DockStyle.Fill;

            // 预处理
            pnlNavBar2.Visible = false;
            splt1.Visible = false;
            pgcMF.TabIndex = 0;

            // 设置字体
            lblAllInputTXT.Font = new Font(lblAllInputTXT.Font.FontFamily, 12);

            // 绑定事件
            lblAllInputTXT.Click += lblAllInputTXT_Click;
            btnBatRDStart.Click += btnBatRDStart_Click;
            btnBatRDStop.Click += btnBatRDStop_Click;
            btnRDFile.Click += btnRDFile_Click;

            // All four mode items share one handler, and the Tag strings "0" to "3" select the
            // mode.
            mID_MF0.Click += mID_MF0_Click;
            mID_MF1.Click += mID_MF0_Click;
            mID_MF2.Click += mID_MF0_Click;
            mID_MF3.Click += mID_MF0_Click;

            // The stop button sits exactly over the start button; PutVisibleRDBtn shows only one
            // of them at a time.
            btnBatRDStop.Bounds = btnBatRDStart.Bounds;

            FMaxV = 5;
            FMaxA = 1;
        }

        /// <summary>
        /// 功能描述 : 释放
        /// 参    数 : 无
        /// 返 回 值 : 无
        /// 备    注 : 无
        /// </summary>
        public void Free()
        {
            FFraMFPower.Free();
            ClearChl();
        }

        /// <summary>
        /// 功能描述 : 通道清除
        /// 参    数 : 无
        /// 返 回 值 : 无
        /// 备    注 : 无
        /// </summary>
        private void ClearChl()
        {
            // Each page is freed before the list is emptied, because the references are lost after
            // Clear.
            for (int i = 0; i < FChlList.Count; i++) FChlList[i].Free();
            FChlList.Clear();
        }

        /// <summary>
        /// 功能描述 : 绑定主机端口
        /// 参    数 : AObj - 主机端口, 通道列表
        /// 返 回 值 : 无
        /// 备    注 : 无
        /// </summary>
        public void BindHostPort(THostPort AObj)
        {
            FHP = AObj;
            // Only enabled host channels get a page, and BindIndex is the position in FChlList.
            // For example, with host channels 0, 1 and 2 and channel 1 disabled, host 0 binds to 0
            // and host 2 binds to 1.
            for (int i = 0; i < FHP.ChlList.Count; i++)
            {
                THostChl xHostCHL = FHP.ChlList[i];
                if (xHostCHL.Enabled)
                {
                    TChlPage xSCHL = new TChlPage();
                    xSCHL.FHostChl = xHostCHL;
                    FChlList.Add(xSCHL);
                    xSCHL.BindIndex = FChlList.Count - 1;
                }
            }
        }

        // 标题
        public string Title { get; set; }

        /// <summary>
        /// 功能描述 : 初始化通道信息
        /// 参    数 : 无
        /// 返 回 值 : 无
        /// 备    注 : 无
        /// </summary>
        public void UpdateChl()
        {
            // 初始界面状态
            AllInput = false;
            // This only resets the ON/OFF label; no power command is sent to the channels here.
            FMaxA = 5;
            FMaxV = 40;

            // 实时波形显示 - 显示时维护消息处理过程
            FFraPlot.InitStyle();
            // The Y range must be set before InitShow and InitChl so the curves are created with
            // the final limits.
            FFraPlot.InitPlotYRange(FMinV, FMaxV, FMinA, FMaxA);
            FFraPlot.InitShow();
            FFraPlot.InitChl(FChlList);

            // 初始化模式功能窗体
            FFraMFPower.InitChl(FChlList);

            // 功能界面-尺寸及位置调整
            PnlOP.Top = 0;
            // FrameHeight and FrameWidth are valid only after FFraMFPower.InitChl above. The outer
            // panel is 12 pixels taller than the inner one.
            pnlOP2.Height = FFraMFPower.FrameHeight + pnlNavBar1.Height;
            pnlOP2.Width = FFraMFPower.FrameWidth;
            PnlOP.Height = pnlOP2.Height + 12;
        }

        /// <summary>
        /// 功能描述 : 通道连接状态
        /// 参    数 : 无
        /// 返 回 值 : 无
        /// 备    注 : 无
        /// </summary>
        public void PutConnect(bool AbConnected)
        {
            if (AbConnected)
            {
                // The recorder needs the channel list and port name before any record starts, so
                // FHP must already be bound.
                FRecordDAT.PutOwner(FChlList);
                FRecordDAT.PutPortName(FHP.PortName);
                ShowRD();
                BringToFront();
            }
            Visible = AbConnected;
        }

        /// <summary>
        /// 功能描述 : 处理消息回调函数
        /// 参    数 : AObj - 对象
        /// 返 回 值 : 无
        /// 备    注 : 无
        /// </summary>
        public void DoXMObject(object AObj)
        {
            // Messages whose DevID has no page, such as those from disabled channels, are dropped.
            TChlPage xSCHL = null;
            // 测试数据
            if (AObj is TRXTimeSlice)
            {
                TRXTimeSlice xTSObj = (AObj as TRXTimeSlice);
                xSCHL = FChlList.FindItem(xTSObj.DevID);
                if (xSCHL == null) return;
                xSCHL.DoCapData(xTSObj);
            }
            // 告警数据
            else if (AObj is TWMErrorObj)
            {
                TWMErrorObj xErrObj = (AObj as TWMErrorObj);
                xSCHL = FChlList.FindItem(xErrObj.DevID);
                if (xSCHL == null) return;
                xSCHL.DoError(xErrObj);
            }
        }

        /// <summary>
        /// 功能描述 : 全部停止
        /// 参    数 : 无
        /// 返 回 值 : 无
        /// 备    注 : 无
        /// </summary>
        public void PutStopAll()
        {
            // The same stop flag, taken from config value 1, is applied to every channel.
            bool xbON = AfxAppConfig.TXErrChlON == 1;
            // 停止通道
            for (int i = 0; i < FChlList.Count; i++) FChlList[i].StopTest(xbON);
            // 停止记录
            if (FRecordDAT != null) FRecordDAT.Stop();
        }

        /// <summary>
        /// 功能描述 : 低功耗输入状态控制
        /// 参    数 : 无
        /// 返 回 值 : 无
        /// 备    注 : 无
        /// </summary>
        private void lblAllInputTXT_Click(object sender, EventArgs e)
        {
            // Outputs are switched first, and the label changes only after PutON returns.
            bool xbAllInput = !AllInput;
            FFraMFPower.PutON(xbAllInput);
            AllInput = xbAllInput;
        }

        /// <summary>
        /// 功能描述 : 全部状态
        /// 参    数 : 无
        /// 返 回 值 : 无
        /// 备    注 : 无
        /// </summary>
        public bool AllInput
        {
            // The label colour is the only store of this state, so anything that recolours the
            // label changes what AllInput returns.
            get => lblAllInputTXT.BackColor == Color.Lime;
            set
            {
                if (value)
                {
                    lblAllInputTXT.ForeColor = Color.Black;
                    lblAllInputTXT.BackColor = Color.Lime;
                    lblAllInputTXT.Text = "ON";
                }
                else
                {
                    lblAllInputTXT.ForeColor = Color.White;
                    lblAllInputTXT.BackColor = Color.Gray;
                    lblAllInputTXT.Text = "OFF";
                }
            }
        }

        /// <summary>
        /// 功能描述 : 模式功能
        /// 参    数 : 无
        /// 返 回 值 : 无
        /// 备    注 : 无
        /// </summary>
        private void btnModeFunc_Click(object sender, EventArgs e)
        {
            pmModeFunc.Show(MousePosition);
        }

        /// <summary>
        /// 功能描述 : 监听器 - 通道列表, 记录文件
        /// 参    数 : 无
        /// 返 回 值 : 无
        /// 备    注 : 无
        /// </summary>
        public void Listener()
        {
            FRecordDAT.DoTimer();
            for (int i = 0; i < FChlList.Count; i++)
            {
                FChlList[i].TXErrObj.Listener();
            }
        }

        /// <summary>
        /// 功能描述 : 刷新用数据显示
        /// 参    数 : 无
        /// 返 回 值 : 无
        /// 备    注 : 无
        /// </summary>
        public void DoRefrashData()
        {
            FFraMFPower.ShowDisplay();
            ShowRD();
            // The mode button text and the warning label reflect channel 0 only. Parallel takes
            // precedence over series, series over trace, and the default is the first menu text.
            if (FChlList.Count > 0)
            {
                string xStr;
                TChlPage xSCHL = FChlList[0];
                xStr = mID_MF0.Text;
                if (xSCHL.CapData.ModePara) xStr = mID_MF1.Text;
                else if (xSCHL.CapData.ModeSerize) xStr = mID_MF2.Text;
                else if (xSCHL.CapData.ModeTrace) xStr = mID_MF3.Text;
                btnModeFunc.Text = xStr;
            }

            if (FChlList.Count > 0)
            {
                TChlPage xSCHL = FChlList[0];
                lblTXError.Visible = xSCHL.IsWarning();
            }
        }

        /// <summary>
        /// 功能描述 : 刷新用曲线显示
        /// 参    数 : 无
        /// 返 回 值 : 无
        /// 备    注 : 无
        /// </summary>
        public void DoRefrashPlot()
        {
            for (int i = 0; i < FChlList.Count; i++)
            {
                TChlPage xSCHL = FChlList[i];
                // The buffer is emptied after plotting, so each refresh adds only samples captured
                // since the previous one.
                FFraPlot.AddData(xSCHL, xSCHL.CapDataBuffer);
                xSCHL.CapDataBuffer.ClearAndFree();
            }
        }
        // 保护设置
        private void btnProtect_Click(object sender, EventArgs e)
        {
            FormDevOption frm = new FormDevOption();
            frm.PutChl(FHP);
            frm.ShowDialog();
        }
        // 模式按钮
        private void mID_MF0_Click(object sender, EventArgs e)
        {
            // A Tag that does not convert gives -1, which skips the power check and matches no
            // case, so nothing is written.
            int xIdx;
            try
            {
                xIdx = Convert.ToInt32((sender as ToolStripMenuItem).Tag);
            }
            catch
            {
                xIdx = -1;
            }

            // A mode change is refused while any channel has its output on.
            if (xIdx >= 0)
            {
                bool xbPower = false;
                for (int i = 0; i < FChlList.Count; i++)
                {
                    if (FChlList[i].CapData.IsInput)
                    {
                        xbPower = true;
                        break;
                    }
                }

                if (xbPower)
                {
                    PublicSys.InfMsg(LangMRs.mID_MF0_Click);
                    return;
                }
            }

            switch (xIdx)
            {
                // Case 0 writes 0 to registers 10, 11 and 12. Cases 1 to 3 write 1 to one register
                // and leave the other two as they were.
                case 0:
                    FHP.NTXPort.WriteInteger(10, 0);
                    FHP.NTXPort.WriteInteger(11, 0);
                    FHP.NTXPort.WriteInteger(12, 0);
                    break;
                case 1:
                    FHP.NTXPort.WriteInteger(10, 1);
                    break;
                case 2:
                    FHP.NTXPort.WriteInteger(11, 1);
                    break;
                case 3:
                    FHP.NTXPort.WriteInteger(12, 1);
                    break;
            }
        }

        // 面板大小变化
        private void PnlOP_SizeChanged(object sender, EventArgs e)
        {
            // Centres the inner panel. For example, a 600-wide panel in an 800-wide one gets Left
            // 100. The value goes negative when the outer panel is narrower.
            pnlOP2.Left = (PnlOP.Width - pnlOP2.Width) / 2;
        }

        /// <summary>
        /// 功能描述 : 批量设置显示
        /// 参    数 : 无
        /// 返 回 值 : 无
        /// 备    注 : 无
        /// </summary>
        private void PutVisibleRDBtn(bool AbRD)
        {
            btnBatRDStop.Visible = AbRD;
            btnBatRDStart.Visible = !btnBatRDStop.Visible;
            lblRDTime.Visible = AbRD;
        }

        /// <summary>
        /// 功能描述 : 批量时长显示
        /// 参    数 : 无
        /// 返 回 值 : 无
        /// 备    注 : 无
        /// </summary>
        private void ShowRD()
        {
            PutVisibleRDBtn(FRecordDAT.IsRun);
            // The elapsed time text is updated only while recording.
            if (lblRDTime.Visible) lblRDTime.Text = FRecordDAT.DTOnTime();
        }

        /// <summary>
        /// 功能描述 : 批量开始
        /// 参    数 : 无
        /// 返 回 值 : 无
        /// 备    注 : 无
        /// </summary>
        private void btnBatRDStart_Click(object sender, EventArgs e)
        {
            // A second start while recording is ignored. The file length comes from config at each
            // start.
            if (FRecordDAT.IsRun) return;
            FRecordDAT.PutHourLen(AfxAppConfig.DataFileLen);
            FRecordDAT.Start();
        }

        /// <summary>
        /// 功能描述 : 批量停止
        /// 参    数 : 无
        /// 返 回 值 : 无
        /// 备    注 : 无
        /// </summary>
        private void btnBatRDStop_Click(object sender, EventArgs e)
        {
            FRecordDAT.Stop();
        }

        /// <summary>
        /// 功能描述 : 文件浏览
        /// 参    数 : 无
        /// 返 回 值 : 无
        /// 备    注 : 无
        /// </summary>
        private void btnRDFile_Click(object sender, EventArgs e)
        {
            // Browsing needs the current record file to exist on disk.
            if (!File.Exists(FRecordDAT.AllPathFile))
            {
                PublicSys.InfMsg(CommonRs.C_NoExistFile);
                return;
            }

            FormPubExportNDAT xFrm = new FormPubExportNDAT();
            xFrm.PutRunPara(FRecordDAT.DBDetail);
            xFrm.PutPRIRODOR("NTSDAV2.exe");
            xFrm.ShowDialog();
        }
    }
}
