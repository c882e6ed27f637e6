/*
 * Describes one sequence step, which TSEQFile keeps in a TSEQStepItemList. The step holds a
 * control mode, a set value, two rates, an owned on-time object, a CV sleep value, a check kind
 * with min/max limits, and a stop value. The DT methods build display strings, taking unit text
 * from G_AppGlobal according to the mode. MgrXML reads or writes the scalar fields as attributes
 * and the on-time in a WaitTimeObj child. Assign copies one step into another, field by field.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using FenveDor;
using CPub;

namespace N61100.UIHost.SEQ
{
    /// <summary>
    /// SEQ 步骤配置; 控制模式/控制值/升降速率1/升降速率2/停留时间
    ///
    /// CV模式时 / CV保持时间
    /// </summary>
    class TSEQStepItem
    {
        public TSEQStepItem()
        {
            // The time object is created once and never replaced. Assign and MgrXML write into it
            // instead of swapping it out.
            FOnTimeObj = new TPubTimeValue();
            FOnTimeObj.ShowFS = 1;
        }
        public TSEQ_MF ModeFunc { get; set; }
        public double SetValue { get; set; }
        public double Rate1 { get; set; }
        public double Rate2 { get; set; }
        private TPubTimeValue FOnTimeObj;
        public TPubTimeValue OnTimeObj { get => FOnTimeObj; }
        /// <summary>
        /// CVH/CVL模式时该参数有效
        /// </summary>
        public int CVSleep { get; set; }
        /// <summary>
        /// 比较判断方式
        /// </summary>
        public TSEQ_CheckLB ChkLB { get; set; }
        /// <summary>
        /// 结束方式
        /// </summary>
        public int StopTJ { get; set; }
        /// <summary>
        /// 判断参数
        /// </summary>
        public double ChkMin { get; set; }
        /// <summary>
        /// 判断参数
        /// </summary>
        public double ChkMax { get; set; }

        public string DTModeFunc()
        {
            return TPubSEQ.CAFModeFunctionStr(ModeFunc);
        }
        public string DTValue()
        {
            // The value is followed by the unit for the current mode. Modes outside the CC, CV, CR
            // and CP pairs get no unit.
            return SetValue.ToString() + GetValueDW();
        }
        public bool IsCVMode()
        {
            return ModeFunc == TSEQ_MF.CVH || ModeFunc == TSEQ_MF.CVL;
        }
        /// <summary>
        /// Returns an empty string for CVH and CVL. Otherwise it returns both rates with the rate
        /// unit, e.g. Rate1 2 and Rate2 3 give "2&lt;unit&gt;;3&lt;unit&gt;".
        /// </summary>
        public string DTRate()
        {
            string RetStr = "";
            if (!IsCVMode())
            {
                StringBuilder SSB = new StringBuilder();
                SSB.Append(Rate1.ToString());
                SSB.Append(GetRateDW());
                SSB.Append(";");

                SSB.Append(Rate2.ToString());
                SSB.Append(GetRateDW());

                RetStr = SSB.ToString();
            }
            return RetStr;
        }
        public string DTCVSleep()
        {
            // CVSleep is only shown in CVH or CVL mode. Every other mode shows an empty string.
            if (IsCVMode())
                return CVSleep.ToString();
            else return "";
        }
        public string DTCheckLB()
        {
            string RetStr = "";
            string S = TPubSEQ.CAFCheckLBStr(ChkLB);
            // A ChkLB of 0 shows only its label. Any value above 0 adds ";min~max" and its unit,
            // e.g. "<label>;1~5<unit>".
            if (ChkLB > 0)
            {
                string SDW = TPubSEQ.DTCheckLBDW(ChkLB);
                StringBuilder SSB = new StringBuilder();
                SSB.Append(";");
                SSB.Append(ChkMin.ToString());
                SSB.Append("~");
                SSB.Append(ChkMax.ToString());
                SSB.Append(SDW);
                RetStr = SSB.ToString();
            }
            return S + RetStr;
        }
        public void Assign(TSEQStepItem ASource)
        {
            ModeFunc = ASource.ModeFunc;
            SetValue = ASource.SetValue;
            Rate1 = ASource.Rate1;
            Rate2 = ASource.Rate2;
            // The time is copied through the object's own Assign, so the two steps keep separate
            // time objects.
            FOnTimeObj.Assign(ASource.FOnTimeObj);
            CVSleep = ASource.CVSleep;
            ChkLB = ASource.ChkLB;
            StopTJ = ASource.StopTJ;
            ChkMin = ASource.ChkMin;
            ChkMax = ASource.ChkMax;
        }
        public void MgrXML(TMyXmlNode ANode, bool ARead)
        {
            if (ARead)
            {
                // ModeFunc, ChkLB and StopTJ fall back to 0 when their attribute is missing. The
                // other fields keep their current values.
                ModeFunc = (TSEQ_MF)ANode.ReadAttributeInteger("ModeFunc", (int)0);
                SetValue = ANode.ReadAttributeFloat("SetValue", SetValue);
                Rate1 = ANode.ReadAttributeFloat("Rate1", Rate1);
                Rate2 = ANode.ReadAttributeFloat("Rate2", Rate2);
                CVSleep = ANode.ReadAttributeInteger("CVSleep", CVSleep);
                ChkLB = (TSEQ_CheckLB)ANode.ReadAttributeInteger("ChkLB", (int)0);
                StopTJ = ANode.ReadAttributeInteger("StopTJ", (int)0);
                ChkMin = ANode.ReadAttributeFloat("ChkMin", ChkMin);
                ChkMax = ANode.ReadAttributeFloat("ChkMax", ChkMax);
            }
            else
            {
                ANode.WriteAttributeInteger("ModeFunc", (int)ModeFunc);
                ANode.WriteAttributeFloat("SetValue", SetValue);
                ANode.WriteAttributeFloat("Rate1", Rate1);
                ANode.WriteAttributeFloat("Rate2", Rate2);
                ANode.WriteAttributeInteger("CVSleep", CVSleep);
                ANode.WriteAttributeInteger("ChkLB", (int)ChkLB);
                ANode.WriteAttributeInteger("StopTJ", StopTJ);
                ANode.WriteAttributeFloat("ChkMin", ChkMin);
                ANode.WriteAttributeFloat("ChkMax", ChkMax);
            }
            TMyXmlNode NODE_1;
            // On read, a missing WaitTimeObj child leaves the on-time unchanged. On write, the
            // child is always created.
            if (ARead)
                NODE_1 = ANode.FindNode("WaitTimeObj");
            else
                NODE_1 = ANode.NodeNew("WaitTimeObj");
            if (NODE_1 != null)
            {
                FOnTimeObj.MgrXML(NODE_1, ARead);
            }
        }
        public string GetValueDW()
        {
            string RetStr = "";
            // The unit depends on the mode pair: CC uses GetDWA, CV uses GetDWV, CR uses GetDWR
            // and CP uses GetDWP.
            switch (ModeFunc)
            {
                case TSEQ_MF.CCH:
                case TSEQ_MF.CCL:
                    {
                        RetStr = G_AppGlobal.GetDWA();
                        break;
                    }
                case TSEQ_MF.CVH:
                case TSEQ_MF.CVL:
                    {
                        RetStr = G_AppGlobal.GetDWV();
                        break;
                    }
                case TSEQ_MF.CRH:
                case TSEQ_MF.CRL:
                    {
                        RetStr = G_AppGlobal.GetDWR();
                        break;
                    }
                case TSEQ_MF.CPH:
                case TSEQ_MF.CPL:
                    {
                        RetStr = G_AppGlobal.GetDWP();
                        break;
                    }
                default:
                    {
                        RetStr = "";
                        break;
                    }
            }
            return RetStr;
        }
        public string GetRateDW()
        {
            string RetStr = "";
            switch (ModeFunc)
            {
                // Only CVH uses GetRateV. Every other mode, CVL included, falls to GetRateA.
                case TSEQ_MF.CVH:
                    {
                        RetStr = G_AppGlobal.GetRateV();
                        break;
                    }
                default:
                    {
                        RetStr = G_AppGlobal.GetRateA();
                        break;
                    }
            }
            return RetStr;
        }
        /// <summary>
        /// These integer forms fill the ModeFunc and ChkLB columns in TSEQFile.SaveCSVFile.
        /// </summary>
        public int GetModeFuncToInt() { return (int)this.ModeFunc; }
        public int GetChkLBInt() { return (int)this.ChkLB; }
    }

    class TSEQStepItemList : List<TSEQStepItem>
    {
    }
}
