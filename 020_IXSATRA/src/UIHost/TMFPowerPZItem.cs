/*
 * Holds per-channel power-on settings (voltage, current and a range index) keyed by a channel NID,
 * and keeps a list of them in an XML file. Each item reads or writes its own attributes through
 * MgrXML. The list writes an NGroup node with an ItemCount and child nodes F0, F1 and so on, and
 * reads them back in the same shape. When saving, a bound channel supplies the NID, and FindItem
 * matches items to channels by that NID.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CPub;
using CPubBattery.APIInstrument;
using FenveDor;
using IXSATRA.Host;
using IXSATRA.APIInstrument;


namespace IXSATRA.UIHost
{
    /// <summary>
    /// 单个通道上电参数数据类
    /// </summary>
    class TMFPowerPZItem
    {
        /// <summary>
        /// 设定值
        /// </summary>
        public double SetV
        {
            get;
            set;
        }

        /// <summary>
        /// 设定值
        /// </summary>
        public double SetA
        {
            get;
            set;
        }

        /// <summary>
        /// 设定值对应畅换档位值
        /// </summary>
        public int ARangeIndex
        {
            get;
            set;
        }

        /// <summary>
        /// Returns the bound channel's caption, or null when no channel is bound.
        /// </summary>
        public string DTCaption()
        {
            if (BindChl != null)
            {
                return BindChl.DevID.GetCaption();
            }
            else
            {
                return null;
            }
        }
        public string NID
        {
            get;
            set;
        }

        /// <summary>
        /// Runtime link to a channel. It is not read from XML and is not copied by Assign.
        /// </summary>
        public TChlPage BindChl
        {
            get;
            set;
        }

        /// <summary>
        /// Copies the NID and the three values but not BindChl, so a clone starts unbound.
        /// </summary>
        public void Assign(TMFPowerPZItem ASource)
        {
            NID = ASource.NID;
            this.SetV = ASource.SetV;
            this.SetA = ASource.SetA;
            this.ARangeIndex = ASource.ARangeIndex;
        }

        public TMFPowerPZItem Clone()
        {
            TMFPowerPZItem vRst = new TMFPowerPZItem();
            vRst.Assign(this);
            return vRst;
        }

        /// <summary>
        /// 文件读写接口
        /// </summary>
        /// <param name="ANode"></param>
        /// <param name="ARead"></param>
        public void MgrXML(TMyXmlNode ANode, bool ARead)
        {
            if (ARead)
            {
                NID = ANode.ReadAttributeString("NID", "");
            }
            else
            {
                // This local NID hides the property. It takes the bound channel's NID when one
                // exists, otherwise the stored NID. The value is written to XML but not copied
                // back into the property.
                string NID;
                if (BindChl != null)
                {
                    NID = BindChl.DevID.NID;
                }
                else
                {
                    NID = this.NID;
                }
                ANode.WriteAttributeString("NID", NID);
            }

            // Missing attributes read as 0 for all three values, and a missing NID reads as an
            // empty string.
            if (ARead)
            {
                this.SetV = ANode.ReadAttributeFloat("NSetV", 0);
                this.SetA = ANode.ReadAttributeFloat("NSetA", 0);
                this.ARangeIndex = ANode.ReadAttributeInteger("NARangeIndex", 0);
            }
            else
            {
                ANode.WriteAttributeFloat("NSetV", this.SetV);
                ANode.WriteAttributeFloat("NSetA", this.SetA);
                ANode.WriteAttributeInteger("NARangeIndex", this.ARangeIndex);
            }
        }
    }

    /// <summary>
    /// 用于上下文切换的地方
    /// </summary>
    class TMFPowerPZItemList : List<TMFPowerPZItem>
    {
        public TMFPowerPZItem FindItem(string ANID)
        {
            object vRst = null;
            for (int i = 0; i < this.Count; i++)
            {
                // Items with a null or empty NID are skipped, so they never match, even when ANID
                // is empty. Equals is case-sensitive, the first match wins, and null is returned
                // when nothing matches.
                if (string.IsNullOrEmpty(this[i].NID))
                {
                    continue;
                }

                if (this[i].NID.Equals(ANID))
                {
                    vRst = this[i];
                    break;
                }
            }
            return vRst as TMFPowerPZItem;
        }

        public int LoadFormXMLFile(string AFileName)
        {
            if (!System.IO.File.Exists(AFileName))
            {
                // -1 means the file does not exist, and the list is then left unchanged.
                return -1;
            }
            TMyNativeXML vDoc = new TMyNativeXML(false);
            vDoc.LoadFile(AFileName);
            TMyXmlNode vRoot = vDoc.Root;
            // The list is cleared only after the file has loaded. Without an NGroup node the list
            // ends empty and 1 is still returned.
            this.Clear();
            TMyXmlNode vGroup = vRoot.FindNode("NGroup");
            if (vGroup != null)
            {
                int vCnt = vGroup.ReadAttributeInteger("ItemCount", 0);
                for (int j = 0; j < vCnt; j++)
                {
                    // Node names must be F0 to F{n-1}. A missing index is skipped, so the list can
                    // end with fewer items than ItemCount.
                    TMyXmlNode vNode = vGroup.FindNode(string.Format("F{0}", j));
                    if (vNode != null)
                    {
                        TMFPowerPZItem vP = new TMFPowerPZItem();
                        vP.MgrXML(vNode, true);
                        this.Add(vP);
                    }
                }
            }
            return 1;
        }

        public int SaveToXMLFile(string AFileName)
        {
            if (string.IsNullOrEmpty(AFileName))
            {
                // A null or empty name returns -1 and nothing is written.
                return -1;
            }
            TMyNativeXML vDoc = new TMyNativeXML(true);
            TMyXmlNode vRoot = vDoc.Root.NodeNew("NGroup");
            vRoot.WriteAttributeInteger("ItemCount", this.Count);
            for (int i = 0; i < this.Count; i++)
            {
                // These names match the ones LoadFormXMLFile looks up.
                TMyXmlNode vNode = vRoot.NodeNew(string.Format("F{0}", i));
                this[i].MgrXML(vNode, false);
            }
            vDoc.SaveFile(AFileName);
            return 1;
        }
    }
}
