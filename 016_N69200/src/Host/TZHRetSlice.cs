/*
 * Holds one mode-specific result read from the device. It has a state code, a mode and up to five
 * values, each with its own number of decimal places. The decimal places default to 3, and readers
 * that use 2 set them. Assign copies every field, so a copy shares nothing with its source.
 */
using CPub;
using FenveDor;

namespace N69200.Host
{
    /// <summary>
    /// 外部消息类
    /// </summary>
    internal class TZHRetSlice
    {
        public TZHRetSlice()
        {
            Xsw1 = 3;
            Xsw2 = 3;
            Xsw3 = 3;
            Xsw4 = 3;
            Xsw5 = 3;
        }

        public int State
        {
            get;
            set;
        }

        public int Mode
        {
            get;
            set;
        }

        public double Value1
        {
            get;
            set;
        }

        public int Xsw1
        {
            get;
            set;
        }

        public double Value2
        {
            get;
            set;
        }

        public int Xsw2
        {
            get;
            set;
        }

        public double Value3
        {
            get;
            set;
        }
        public int Xsw3
        {
            get;
            set;
        }

        public double Value4
        {
            get;
            set;
        }

        public int Xsw4
        {
            get;
            set;
        }

        public double Value5
        {
            get;
            set;
        }

        public int Xsw5
        {
            get;
            set;
        }

        public void Assign(TZHRetSlice ASource)
        {
            State = ASource.State;
            Mode = ASource.Mode;
            Value1 = ASource.Value1;
            Value2 = ASource.Value2;
            Value3 = ASource.Value3;
            Value4 = ASource.Value4;
            Value5 = ASource.Value5;
            Xsw1 = ASource.Xsw1;
            Xsw2 = ASource.Xsw2;
            Xsw3 = ASource.Xsw3;
            Xsw4 = ASource.Xsw4;
            Xsw5 = ASource.Xsw5;
        }
    }
}
