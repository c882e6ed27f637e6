// Stand-in for DevExpress WinForms (not served by any registry): the properties of a SpinEdit: range, step, integer or float.
namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        public decimal MinValue { get; set; }
        public decimal MaxValue { get; set; }
        public decimal Increment { get; set; } = 1;
        public bool IsFloatValue { get; set; } = true;

        /// <summary>Limits AValue to MinValue..MaxValue when a range is set (MaxValue above MinValue).</summary>
        public decimal CheckRange(decimal AValue)
        {
            if (MaxValue > MinValue)
            {
                if (AValue < MinValue) return MinValue;
                if (AValue > MaxValue) return MaxValue;
            }
            return AValue;
        }
    }
}
