/*
 * Reads and writes a channel's register values as INI entries through the PublicSys helpers. The
 * section is the owning channel's DevID.NID and the key is the register address as decimal text,
 * so register 40001 uses the key "40001". PutChlPage must come first, because every read and write
 * resolves the section again through GetDevID. GetDevID throws unless the owner is a TPubChlPage
 * or a derived class supplies the ID. Decimal values pass through double on both read and write,
 * so they keep only double precision.
 */
using System;
using FenveDor;

namespace CPub.Host
{
    /// <summary>
    /// 通道的寄存器值保存在 Option.ini：节名为通道 DevID 的 NID，键为寄存器地址
    /// </summary>
    public class TPubChlPageINI_V2
    {
        protected object FOwnerChlPage;

        public void PutChlPage(object AObj)
        {
            FOwnerChlPage = AObj;
        }

        /// <summary>
        /// 通道的设备编号。TPubChlPage 直接给出，其它通道由派生类给出。
        /// </summary>
        protected virtual TDevID GetDevID()
        {
            // A null owner also fails this test and reaches the throw.
            if (FOwnerChlPage is TPubChlPage)
            {
                return (FOwnerChlPage as TPubChlPage).DevID;
            }
            throw thowExp();
        }

        protected Exception thowExp()
        {
            return new Exception("TPubChlPageINI_V2: the owner channel page gives no DevID");
        }

        private string GetSection()
        {
            return GetDevID().NID;
        }

        public decimal ReadRegValue(int ARegAddr, decimal ADefault = 0)
        {
            // The default goes in as a double and the result comes back through Convert.ToDecimal.
            // A stored 1.5 returns 1.5m.
            return Convert.ToDecimal(PublicSys.ReadIniDouble(GetSection(), Convert.ToString(ARegAddr), decimal.ToDouble(ADefault)));
        }

        /// <summary>
        /// This overload is chosen only when a string default is passed. ReadRegValue(addr) with no
        /// default picks the decimal one.
        /// </summary>
        public string ReadRegValue(int ARegAddr, string ADefault)
        {
            return PublicSys.ReadIniStr(GetSection(), Convert.ToString(ARegAddr), ADefault);
        }

        public double ReadRegValueFloat(int ARegAddr, double ADefault = 0)
        {
            return PublicSys.ReadIniDouble(GetSection(), Convert.ToString(ARegAddr), ADefault);
        }

        public int ReadRegValueInt(int ARegAddr, int ADefault = 0)
        {
            return PublicSys.ReadIniInt(GetSection(), Convert.ToString(ARegAddr), ADefault);
        }

        public void WriteRegValue(int ARegAddr, int AValue)
        {
            // Overloads are chosen by the static type of AValue. An int literal is written as an
            // integer, and 1.5 is written through the double overload.
            PublicSys.WriteIniInt(GetSection(), Convert.ToString(ARegAddr), AValue);
        }

        /// <summary>
        /// Decimal values are stored as double.
        /// </summary>
        public void WriteRegValue(int ARegAddr, decimal AValue)
        {
            PublicSys.WriteIniDouble(GetSection(), Convert.ToString(ARegAddr), decimal.ToDouble(AValue));
        }

        public void WriteRegValue(int ARegAddr, string AValue)
        {
            PublicSys.WriteIniStr(GetSection(), Convert.ToString(ARegAddr), AValue);
        }

        public void WriteRegValue(int ARegAddr, double AValue)
        {
            PublicSys.WriteIniDouble(GetSection(), Convert.ToString(ARegAddr), AValue);
        }
    }
}
