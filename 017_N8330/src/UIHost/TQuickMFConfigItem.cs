/*
 * Holds one quick-test preset: an enabled flag, voltage and current setpoints, and a range.
 * DTCaption turns it into display text, Assign and Clone copy it, and MgrXML reads or writes it as
 * XML attributes with the same names in both directions, so a saved item reads back the same.
 */
using FenveDor;
using System.Collections.Generic;

namespace N8330.UIHost
{
    /// <summary>
    /// 快速测试配置项
    /// </summary>
    internal class TQuickMFConfigItem
    {
        public bool Enabled
        { get; set; }

        /// <summary>
        /// 恒压数据
        /// </summary>
        public double SetV
        { get; set; }

        /// <summary>
        /// 恒流数据
        /// </summary>
        public double SetA
        { get; set; }

        public int SetRange
        { get; set; }

        public string DTCaption()
        {
            // A disabled item shows "---"; an enabled item with SetV 12.5 shows "12.5" followed by
            // the voltage unit text.
            if (!Enabled)
            {
                return "---";
            }
            return string.Format("{0}{1}", SetV, G_AppGlobal.GetDWV(false));
        }

        /// <summary>
        /// 赋值
        /// </summary>
        /// <param name="ASource"></param>
        public void Assign(TQuickMFConfigItem ASource)
        {
            // All four properties are copied; a null ASource throws NullReferenceException.
            Enabled = ASource.Enabled;
            SetV = ASource.SetV;
            SetA = ASource.SetA;
            SetRange = ASource.SetRange;
        }

        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns></returns>
        public TQuickMFConfigItem Clone()
        {
            // Builds a new instance and fills it through Assign, so Clone and Assign copy the same
            // fields.
            var TTC = new TQuickMFConfigItem();
            TTC.Assign(this);
            return TTC;
        }

        /// <summary>
        /// 数据迁移
        /// </summary>
        /// <param name="ANode"></param>
        /// <param name="ARead"></param>
        public void MgrXML(TMyXmlNode ANode, bool ARead)
        {
            if (ARead)
            {
                // Missing attributes read as 0, and Enabled is true only when the stored integer
                // is exactly 1, so any other value reads as disabled.
                Enabled = ANode.ReadAttributeInteger("NEnabled", 0) == 1;
                SetV = ANode.ReadAttributeFloat("NSetV", 0d);
                SetA = ANode.ReadAttributeFloat("NSetA", 0d);
                SetRange = ANode.ReadAttributeInteger("NSetRange", 0);
            }
            else
            {
                ANode.WriteAttributeInteger("NEnabled", PublicSys.MyBoolToInt(Enabled));
                ANode.WriteAttributeFloat("NSetV", SetV);
                ANode.WriteAttributeFloat("NSetA", SetA);
                ANode.WriteAttributeInteger("NSetRange", SetRange);
            }
        }
    }

    /// <summary>
    /// 快速测试配置项目列表
    /// </summary>
    internal class TQuickMFConfigItemList : List<TQuickMFConfigItem>
    {
    }
}
