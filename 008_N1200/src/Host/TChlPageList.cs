/*
 * Keeps the channel pages of one module and works out which enabled channels have the highest and
 * lowest voltage, plus their average, with fixed bar colours for the maximum and minimum. DoMinMax
 * has to be called after new data is copied into the pages for MinChl, MaxChl and AvgV to be
 * current. The average text takes its digit count and unit kind from the first page.
 */
using System.Collections.Generic;
using System.Drawing;

namespace N1200.Host
{
    using CPub;
    using FenveDor;
    internal class TChlPageList : List<TChlPage>
    {
        public TChlPage MinChl { get; set; }
        private System.Drawing.Color FColorBarMin = Color.FromArgb(255, 227, 108, 9);
        public System.Drawing.Color ColorBarMin
        {
            get { return FColorBarMin; }
        }
        public TChlPage MaxChl { get; set; }
        private System.Drawing.Color FColorBarMax = Color.FromArgb(255, 0, 112, 192);
        public Color ColorBarMax {
            get { return FColorBarMax; }
        }

        public double AvgV { get; set; }
        public string DTAvgV(bool AShowDW = false)
        {
            //获取平均电压值
            string LResult = "";
            // An empty list gives an empty string.
            if(this.Count == 0)
                return LResult;
            var LChlPage = this[0];
            // The digit count and unit kind are taken from the first page only.
            LResult = PubTypes.ShowNoneData(AvgV, LChlPage.CapData.Vxsw);
            LResult += G_AppGlobal.GetDW(false, LChlPage.CapData.ValueLB);
            return LResult;
        }

        public TChlPage FindItem(TDevID AdevID)
        {
            TChlPage LResult = null;
            // Linear search that returns the first page whose DevID matches, or null if none does.
            for (int i = 0; i < Count; i++)
            {
                if (this[i].DevID.Compare(AdevID))
                {
                    LResult = this[i];
                    break;
                }
            }
            return LResult;
        }

        public void DoMinMax()
        {
            _DoMax();
            _DoMin();
            _DoAvg();
        }

        private void _DoMin()
        {
            TChlPage LMinChl = null;
            // Starting from 9999, a channel is picked only if its value is below that; with no
            // enabled channel, MinChl becomes null.
            double MinV = 9999.0;
            for (int i = 0; i < Count; i++)
            {
                if (this[i].Enabled)
                {
                    if (this[i].CapData.VValue < MinV)
                    {
                        LMinChl = this[i];
                        MinV = this[i].CapData.VValue;
                    }
                }
            }
            MinChl = LMinChl;
        }
        private void _DoMax()
        {
            TChlPage LMaxChl = null;
            // Starting from -9999 in the same way; since the comparison is strict, a tie keeps the
            // first channel found.
            double MaxV = -9999.0;
            for(int i= 0; i<Count; i++)
            {
                if(this[i].Enabled)
                {
                    if (this[i].CapData.VValue > MaxV)
                    {
                        LMaxChl = this[i];
                        MaxV = this[i].CapData.VValue;
                    }
                }
            }
            MaxChl = LMaxChl;
        }
        private void _DoAvg()
        {
            AvgV = -99.0;
            int CC = 0;
            double LSum = 0;
            for(int i=0; i<Count; i++)
            {
                if(this[i].Enabled)
                {
                    LSum = LSum + this[i].CapData.VValue;
                    CC += 1;
                }
            }
            // With no enabled channel the divisor becomes 1, so AvgV is 0 instead of NaN. Example:
            // enabled values 1.0, 2.0 and 4.5 give 7.5 / 3 = 2.5.
            if(CC == 0)
            {
                CC = 1;
            }
            AvgV = LSum / CC;
        }
    }
}
