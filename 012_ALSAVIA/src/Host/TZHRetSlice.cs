/*
 * Holds one result record: an integer State plus five numbered pairs of a double Value and an
 * integer Xsw, and can copy the state and values from another record.
 */
namespace ALSAVIA.Host
{
    class TZHRetSlice
    {
        public TZHRetSlice()
        {
            // Each of the five Xsw fields starts at 3 instead of the int default of 0.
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
        /// <summary>
        /// Copies State and Value1 to Value5 from ASource; the Xsw fields keep their own values, so
        /// a fresh record still has 3 in each after Assign.
        /// </summary>
        public void Assign(TZHRetSlice ASource)
        {
            State = ASource.State;
            Value1 = ASource.Value1;
            Value2 = ASource.Value2;
            Value3 = ASource.Value3;
            Value4 = ASource.Value4;
            Value5 = ASource.Value5;
        }

    }
}
