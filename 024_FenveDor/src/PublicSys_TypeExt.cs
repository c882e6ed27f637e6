/*
 * Defines a device identifier whose identity is its NID text, with an optional caption that falls
 * back to the NID, and a list that finds an identifier by NID. TDevID is a struct, so PutCaption
 * on an element read from a TDevIDList changes only that copy, and the element has to be written
 * back.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace FenveDor
{
    /// <summary>
    /// 设备ID号
    /// </summary>
    public struct TDevID
    {
        /// <summary>
        /// 系统ID号...
        /// </summary>
        public string NID
        {
            get;
            set;
        }
        private string FCaption;//缺省机制，自动使用NID

        public string GetCaption()
        {
            if (!string.IsNullOrEmpty(FCaption))
            {
                return FCaption;
            }
            return NID;
        }
        public void PutCaption(string Avalue)
        {
            FCaption = Avalue;
        }

        /// <summary>
        /// 是否匹配 - 判断唯一
        /// </summary>
        /// <param name="Aobj"></param>
        /// <returns></returns>
        public bool Compare(TDevID Aobj)
        {
            // Only NID is compared, so two identifiers with different captions still match.
            return Aobj.NID == this.NID;
        }
        public bool Compare(string ANID)
        {
            return ANID == this.NID;
        }
        /// <summary>
        /// 是否是空；-仅判断ID为空或者空字符
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                return (NID == null) || (NID == "");
            }
        }
        /// <summary>
        /// 输出文件名
        /// </summary>
        /// <returns></returns>
        public string GetFmtName()
        {
            StringBuilder v_sb = new StringBuilder();
            v_sb.Append(this.NID);
            // Dots become underscores, so an NID of "1.2.3" gives "1_2_3".
            v_sb.Replace('.', '_');
            return v_sb.ToString();
        }

        public static TDevID MakeDevID(string AChlNID, string ACaption = "")
        {
            TDevID result = new TDevID();
            result.NID = AChlNID;
            // Sets the private caption directly; an empty caption leaves GetCaption returning NID.
            result.FCaption = ACaption;
            return result;
        }
    }
    /// <summary>
    /// 设备ID表
    /// </summary>
    public class TDevIDList : System.Collections.Generic.List<TDevID>
    {        
        /// <summary>
        /// 查询某个通道结构体 在表中的位置
        /// </summary>
        /// <param name="AdevID"></param>
        /// <returns>返回-1则表示 没有找到</returns>
        public int FindItemIndex(TDevID AdevID)
        {
            int result = -1;
            // Linear scan returning the first match by NID, or -1 when none matches, so a
            // duplicate after the first is never returned.
            for (int xI = 0; xI < this.Count; xI++)
            {
                
                if (this[xI].Compare(AdevID))
                {
                    result = xI;
                    break;
                }
            }
            return result;
        }

    }
}
