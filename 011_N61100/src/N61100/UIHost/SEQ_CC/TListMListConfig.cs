/*
 * Stores the run settings for one step list: a repeat count, a linked file number, a mode
 * function, two rates and an optional range check. The DT methods turn these settings into display
 * text, using unit strings from the global application object and from TPubSEQ. Assign copies
 * every property from another instance. MgrXML reads or writes all of them as attributes of a
 * single XML node.
 */
using System.Text;
using CPub;
using FenveDor;

namespace N61100.UIHost.SEQ_CC
{
    class TListMListConfig
    {
        /// <summary>
        /// RunCount starts at 1, and every other property starts at its type default.
        /// </summary>
        public TListMListConfig()
        {
            RunCount = 1;
        }

        public int RunCount { get; set; }
        public int LinkFileBH { get; set; }


        public TSEQ_MF ModeFunc { get; set; }

        public int GetModeFuncToInt()
        {
            return (int)this.ModeFunc;
        }

        public string DTModeFunc()
        {
            return TPubSEQ.CAFModeFunctionStr(this.ModeFunc);
        }

        public double Rate1 { get; set; }
        public double Rate2 { get; set; }

        /// <summary>
        /// Joins both rates with the same unit text and a semicolon between them. With Rate1 0.5
        /// and Rate2 2, the result is "0.5", the unit, ";2", then the unit again. Numbers use the
        /// current culture's ToString format.
        /// </summary>
        public string DTRate()
        {
            StringBuilder AFmt = new StringBuilder();
            AFmt.Append(Rate1.ToString());
            AFmt.Append(GetRateDW());
            AFmt.Append(";");
            AFmt.Append(Rate2.ToString());
            AFmt.Append(GetRateDW());
            return AFmt.ToString();
        }

        public string GetRateDW()
        {
            return G_AppGlobal.GetRateA(false);
        }

        public TSEQ_CheckLB ChkLB { get; set; }

        public int GetChkLBInt()
        {
            return (int)this.ChkLB;
        }

        public double ChkMin { get; set; }
        public double ChkMax { get; set; }

        /// <summary>
        /// Range text is appended only when ChkLB compares above OFF. For ChkMin 1 and ChkMax 5 the
        /// suffix is ";1~5" followed by the unit for that check kind; otherwise only the check name
        /// is returned.
        /// </summary>
        public string DTCheckLB()
        {
            string ARangStr = "";
            string ACheckStr = TPubSEQ.CAFCheckLBStr(ChkLB);
            if (ChkLB > TSEQ_CheckLB.OFF)
            {
                string ADWStr = TPubSEQ.DTCheckLBDW(ChkLB);
                StringBuilder AFmt = new StringBuilder();
                AFmt.Append(";");
                AFmt.Append(ChkMin.ToString());
                AFmt.Append("~");
                AFmt.Append(ChkMax.ToString());
                AFmt.Append(ADWStr);
                ARangStr = AFmt.ToString();
            }
            return ACheckStr + ARangStr;
        }

        public void Assign(TListMListConfig ASource)
        {
            this.RunCount = ASource.RunCount;
            this.LinkFileBH = ASource.LinkFileBH;
            this.ModeFunc = ASource.ModeFunc;
            this.Rate1 = ASource.Rate1;
            this.Rate2 = ASource.Rate2;
            this.ChkLB = ASource.ChkLB;
            this.ChkMin = ASource.ChkMin;
            this.ChkMax = ASource.ChkMax;
        }

        /// <summary>
        /// Reading and writing use the same attribute names, so the two branches must stay in step.
        /// When reading, a missing numeric attribute keeps the current value, except ModeFunc and
        /// ChkLB, which fall back to 0 cast to their enums.
        /// </summary>
        public void MgrXML(TMyXmlNode ANode, bool ARead)
        {
            if (ARead)
            {
                this.RunCount = ANode.ReadAttributeInteger("RunCount", this.RunCount);
                this.LinkFileBH = ANode.ReadAttributeInteger("LinkFileBH", this.LinkFileBH);
            }
            else
            {
                ANode.WriteAttributeInteger("RunCount", this.RunCount);
                ANode.WriteAttributeInteger("LinkFileBH", this.LinkFileBH);
            }
            if (ARead)
            {
                this.ModeFunc = (TSEQ_MF)ANode.ReadAttributeInteger("ModeFunc", 0);
                this.Rate1 = ANode.ReadAttributeFloat("Rate1", this.Rate1);
                this.Rate2 = ANode.ReadAttributeFloat("Rate2", this.Rate2);
                this.ChkLB = (TSEQ_CheckLB)ANode.ReadAttributeInteger("ChkLB", 0);
                this.ChkMin = ANode.ReadAttributeFloat("ChkMin", this.ChkMin);
                this.ChkMax = ANode.ReadAttributeFloat("ChkMax", this.ChkMax);
            }
            else
            {
                ANode.WriteAttributeInteger("ModeFunc", (int)this.ModeFunc);
                ANode.WriteAttributeFloat("Rate1", this.Rate1);
                ANode.WriteAttributeFloat("Rate2", this.Rate2);
                ANode.WriteAttributeInteger("ChkLB", (int)this.ChkLB);
                ANode.WriteAttributeFloat("ChkMin", this.ChkMin);
                ANode.WriteAttributeFloat("ChkMax", this.ChkMax);
            }
        }
    }

}
