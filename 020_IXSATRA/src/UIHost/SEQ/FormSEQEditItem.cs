/*
 * Dialog that edits one TSEQStepItem: PutData copies the item's voltage, current, resistance,
 * on-time and min/max values into text editors, the user edits them, and GetData copies the parsed
 * editor values back into an item. The editors' text is the only storage, so each double property
 * converts on every get and set. OK sets FIsUpdate before closing, while Cancel only closes, so a
 * caller checks that flag before calling GetData.
 */
using System;
using System.Windows.Forms;
using FenveDor;
using CPub;

namespace IXSATRA.UIHost.SEQ
{
    /// <summary>
    /// 工序元素编辑对话框
    /// </summary>
    partial class FormSEQEditItem : TCustomDlgFormV2
    {

        public FormSEQEditItem()
        {
            InitializeComponent();

            PutLabelHint();

            // Each unit string is appended to the caption loaded from resources, so every label
            // reads as its name followed by the current unit.
            lblSetV.Text = lblSetV.Text + G_AppGlobal.GetDWV(true);
            lblSetA.Text = lblSetA.Text + G_AppGlobal.GetDWA(true);
            lblSetR.Text = lblSetR.Text + G_AppGlobal.GetInRDW(true);
            lblOnTime.Text = lblOnTime.Text + PubTypes.PutReplaceDWCaption(@"([TS])");

            // These defaults stay on screen when PutData is never called or is passed null.
            // SetPDMin and SetPDMax get no default here.
            SetV = 1;
            SetA = 1;
            SetR = 0;
            SetOnTime = 1;

            // The min/max editors and their two labels are hidden unless IsBRIVALIOCode is set.
            // MgrData still copies their values either way.
            bool VEnabled = G_AppGlobal.IsBRIVALIOCode;
            lblPD.Visible = VEnabled;
            lblPD2.Visible = VEnabled;
            edtPDMaxA.Visible = VEnabled;
            edtPDMinA.Visible = VEnabled;

            TAppDevExpress.LabelTextAddStr(lblPD,G_AppGlobal.GetDWA(true));
        }
       

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!CheckTJ())
            {
                return;
            }

            FIsUpdate = true;
            this.Close();
        }

        /// <summary>
        /// 把数据放到界面上
        /// </summary>
        /// <param name="AItem">工序元素</param>
        public void PutData(TSEQStepItem AItem)
        {
            MgrData(true, AItem);
        }

        /// <summary>
        /// 从界面上取出数据
        /// </summary>
        /// <param name="AItem">工序元素</param>
        public void GetData(TSEQStepItem AItem)
        {
            MgrData(false, AItem);
        }

        /// <summary>
        /// ARead true copies item to editors, and false copies editors to item. On read a null
        /// AItem leaves the editors unchanged, but the write branch dereferences AItem directly, so
        /// GetData needs a non-null item.
        /// </summary>
        private void MgrData(bool ARead, TSEQStepItem AItem)
        {
            if (ARead)
            {
                if (AItem != null)
                {
                    this.SetV = AItem.SetV;
                    this.SetA = AItem.SetA;
                    this.SetR = AItem.SetR;

                    this.SetOnTime = AItem.OnTime;
                    this.SetPDMin = AItem.PDMin;
                    this.SetPDMax = AItem.PDMax;
                }
            }
            else
            {
                AItem.SetV = this.SetV;
                AItem.SetA = this.SetA;
                AItem.SetR = this.SetR;

                AItem.OnTime = this.SetOnTime;
                AItem.PDMin = this.SetPDMin;
                AItem.PDMax = this.SetPDMax;
            }
        }



        /// <summary>
        /// 检查界面上数据的合法性
        /// </summary>
        /// <returns>合法返回true；否则返回false</returns>
        private bool CheckTJ()
        {            
            return true;
        }

        /// <summary>
        /// 设定时间
        /// </summary>
        public double SetOnTime
        {
            get
            {
                // Text that cannot be parsed comes back as -99 instead of raising. For example,
                // "abc" in the on-time box gives OnTime = -99 after GetData. The other five value
                // properties follow the same rule.
                return PublicSys.StrToFloatDef(this.edtOnTime.Text, -99);
            }
            set
            {
                this.edtOnTime.Text = value.ToString();
            }
        }

        /// <summary>
        /// 自由设定电流--电子中充电、扩散的电流
        /// </summary>
        public double SetA
        {
            get
            {
                return PublicSys.StrToFloatDef(this.edtSetA.Text, -99);
            }
            set
            {
                this.edtSetA.Text = value.ToString();
            }
        }

        /// <summary>
        /// 自由设定电阻
        /// </summary>
        public double SetR
        {
            get
            {
                return PublicSys.StrToFloatDef(this.edtSetR.Text, -99);
            }
            set
            {
                this.edtSetR.Text = value.ToString();
            }
        }

        /// <summary>
        /// 自由设定电压--需根据限制方式具体确定设备的操作
        /// </summary>
        public double SetV
        {
            get
            {
                return PublicSys.StrToFloatDef(this.edtSetV.Text, -99);
            }
            set
            {
                this.edtSetV.Text = value.ToString();
            }
        }

        /// <summary>
        /// 最大功率
        /// </summary>
        public double SetPDMax
        {
            get
            {
                return PublicSys.StrToFloatDef(this.edtPDMaxA.Text, -99);
            }
            set
            {
                this.edtPDMaxA.Text = value.ToString();
            }
        }
        /// <summary>
        /// 最小功率
        /// </summary>
        public double SetPDMin
        {
            get
            {
                return PublicSys.StrToFloatDef(this.edtPDMinA.Text, -99);
            }
            set
            {
                this.edtPDMinA.Text = value.ToString();
            }
        }

    }
}
