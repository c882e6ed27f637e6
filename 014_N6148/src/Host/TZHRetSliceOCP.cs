/*
 * OCP result attached to a slice. THostChl reads State from register 830 and Value1 to Value5 from
 * registers 825 to 829. Assign copies all six properties from another instance.
 */
namespace N6148.Host
{
    internal class TZHRetSliceOCP
    {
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

        public double Value2
        {
            get;
            set;
        }

        public double Value3
        {
            get;
            set;
        }

        public double Value4
        {
            get;
            set;
        }

        public double Value5
        {
            get;
            set;
        }

        public void Assign(TZHRetSliceOCP ASource)
        {
            this.State = ASource.State;
            this.Value1 = ASource.Value1;
            this.Value2 = ASource.Value2;
            this.Value3 = ASource.Value3;
            this.Value4 = ASource.Value4;
            this.Value5 = ASource.Value5;
        }
    }
}
