/*
 * Base user control for a main frame. Its virtual hooks take a form's load, shown, closing and
 * resize events and incoming data messages, and they do nothing until overridden. The frame asks
 * its owner to close through EventCloseForm and holds a language object set from outside.
 */
using System;
using System.Windows.Forms;

namespace CPub
{
    public class TCustomFrameNISMain : UserControl
    {
        protected bool FIsReg;
        public EventHandler EventCloseForm;
        public EventHandler EventClickAbout;
        protected CPub.Lang.TNLangV2 FLang;

        public TCustomFrameNISMain()
        {
            InitializeComponent();

        }

        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.None;
            Name = "FrameCustomMain";
            Size = new System.Drawing.Size(710, 575);
            ResumeLayout(false);
        }

        public void DoClose()
        {
            // The delegate is a public field, so any holder can assign or replace it; with nothing
            // assigned, DoClose does nothing.
            if (EventCloseForm != null)
                EventCloseForm(this, new EventArgs());
        }
        public virtual void EvtFormLoad(object sender, System.EventArgs e)
        { }
        /// <summary>
        /// Form 事件 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void EvtFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {

        }
        public virtual void EvtFormShown(object sender, System.EventArgs e)
        {

        }
        /// <summary>
        /// 重置 控件大小
        /// </summary>
        public virtual void EvtFormResize()
        { }
        /// <summary>
        /// 激励器 资源管理器 发送的消息
        /// 根据消息类型，进行相应的操作
        /// 子窗口关闭等
        /// </summary>
        /// <param name="value"></param>
        public virtual void ReceiveData(FenveDor.TMyWMDataTransfer value)
        { }
        
        /// <summary>
        /// 完成所以 初始化过程后，在 Frame 调用
        /// </summary>
        public virtual void DoShowed()
        { }

        public void SetLanguageMan(CPub.Lang.TNLangV2 AObj)
        {
            // Lang returns null until this is called.
            FLang = AObj;
        }
        public CPub.Lang.TNLangV2 Lang { get { return FLang; } }
    }
}
