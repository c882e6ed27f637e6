/*
 * One editable step: working current, ON and OFF durations in seconds, and a loop count, with copy
 * and XML read/write helpers. A new step starts at 1, 5 s, 10 s and 1 loop.
 */
using FenveDor;

namespace ALSAVIA.UIHost.SEQV2
{
    /// <summary>
    /// 编辑步骤的数据
    /// </summary>
    public class TSEQItem
    {
        public TSEQItem()
        {
            SetI = 1;
            OnTime = 5;
            OFFTime = 10;
            LoopNum = 1;
        }

        public double SetI { get; set; } // 工作电流
        public double OnTime { get; set; } // ON的时长(S)
        public double OFFTime { get; set; } // Off的时长(S)
        public int LoopNum { get; set; } // 循环次数

        /// <summary>
        /// Copies all four values; CloneObj uses this to produce an independent copy.
        /// </summary>
        public void Assign(TSEQItem ASource)
        {
            this.SetI = ASource.SetI;
            this.OnTime = ASource.OnTime;
            this.OFFTime = ASource.OFFTime;
            this.LoopNum = ASource.LoopNum;
        }

        public TSEQItem CloneObj()
        {
            TSEQItem ret = new TSEQItem();
            ret.Assign(this);
            return ret;
        }

        /// <summary>
        /// xml数据
        /// </summary>
        /// <param name="ANode"></param>
        /// <param name="ARead"></param>
        public void MgrXML(TMyXmlNode ANode, bool ARead)
        {
            // When reading, each missing attribute keeps the current value, so a node without
            // OFFTime leaves a new step at 10.
            if (ARead == true)
            {
                SetI = ANode.ReadAttributeFloat("SetI", SetI);
                OnTime = ANode.ReadAttributeFloat("OnTime", OnTime);
                OFFTime = ANode.ReadAttributeFloat("OFFTime", OFFTime);
                LoopNum = ANode.ReadAttributeInteger("LoopNum", LoopNum);
            }
            else
            {
                ANode.WriteAttributeFloat("SetI", SetI);
                ANode.WriteAttributeFloat("OnTime", OnTime);
                ANode.WriteAttributeFloat("OFFTime", OFFTime);
                ANode.WriteAttributeInteger("LoopNum", LoopNum);
            }
        }
    }
}
