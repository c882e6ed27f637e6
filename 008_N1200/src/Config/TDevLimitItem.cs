using System.Collections.Generic;
using FenveDor;
using N1200.Host;

namespace N1200.Config
{
    /// <summary>
    /// 单个通道底压设置: enable flag and low/high limits (mV), saved per channel NID.
    /// </summary>
    class TDevLimitItem
    {
        public bool Enabled { get; set; }

        public double LimitL { get; set; }

        public double LimitH { get; set; }

        /// <summary>
        /// 1 for an enabled channel, else 0, as the enable register takes it.
        /// </summary>
        public int EnabledToInt
        {
            get { return PublicSys.MyBoolToInt(Enabled); }
        }

        public string NID { get; set; }

        public TChlPage BindChl { get; set; }

        public string DTCaption()
        {
            if (BindChl != null)
            {
                return BindChl.DevID.GetCaption();
            }
            return null;
        }

        /// <summary>
        /// 文件读写接口; a bound channel's NID is written, so the file follows the live binding.
        /// </summary>
        public void MgrXML(TMyXmlNode ANode, bool ARead)
        {
            if (ARead)
            {
                NID = ANode.ReadAttributeString("NID", "");
                Enabled = ANode.ReadAttributeBool("NEnabled", false);
                LimitL = ANode.ReadAttributeFloat("NLimitL", 0);
                LimitH = ANode.ReadAttributeFloat("NLimitH", 0);
            }
            else
            {
                ANode.WriteAttributeString("NID", BindChl != null ? BindChl.DevID.NID : NID);
                ANode.WriteAttributeBool("NEnabled", Enabled);
                ANode.WriteAttributeFloat("NLimitL", LimitL);
                ANode.WriteAttributeFloat("NLimitH", LimitH);
            }
        }
    }

    class TDevLimitItemList : List<TDevLimitItem>
    {
        /// <summary>
        /// The first item whose NID equals ANID, or null; items without a NID never match.
        /// </summary>
        public TDevLimitItem FindItem(string ANID)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (!string.IsNullOrEmpty(this[i].NID) && this[i].NID.Equals(ANID))
                {
                    return this[i];
                }
            }
            return null;
        }

        /// <summary>
        /// -1 when the file does not exist; otherwise the list is replaced by the file's items.
        /// </summary>
        public int LoadFormXMLFile(string AFileName)
        {
            if (!System.IO.File.Exists(AFileName))
            {
                return -1;
            }
            TMyNativeXML vDoc = new TMyNativeXML(false);
            vDoc.LoadFile(AFileName);
            this.Clear();
            TMyXmlNode vGroup = vDoc.Root.FindNode("NGroup");
            if (vGroup != null)
            {
                int vCnt = vGroup.ReadAttributeInteger("ItemCount", 0);
                for (int j = 0; j < vCnt; j++)
                {
                    TMyXmlNode vNode = vGroup.FindNode(string.Format("F{0}", j));
                    if (vNode != null)
                    {
                        TDevLimitItem vItem = new TDevLimitItem();
                        vItem.MgrXML(vNode, true);
                        this.Add(vItem);
                    }
                }
            }
            return 1;
        }

        public int SaveToXMLFile(string AFileName)
        {
            if (string.IsNullOrEmpty(AFileName))
            {
                return -1;
            }
            TMyNativeXML vDoc = new TMyNativeXML(true);
            TMyXmlNode vGroup = vDoc.Root.NodeNew("NGroup");
            // ItemCount must match the F nodes, because loading reads by that count.
            vGroup.WriteAttributeInteger("ItemCount", this.Count);
            for (int i = 0; i < this.Count; i++)
            {
                this[i].MgrXML(vGroup.NodeNew(string.Format("F{0}", i)), false);
            }
            vDoc.SaveFile(AFileName);
            return 1;
        }
    }
}
