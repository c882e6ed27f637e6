/*
 * Carries one selected object of any type as an argument; the parameterless constructor leaves
 * Selected null until it is set.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList;
using FenveDor;
using CSTX;

namespace CPub
{
    public class PubLVSelectedItemArgs
    {
        public object Selected { get; set; }
        public PubLVSelectedItemArgs()
        { }
        public PubLVSelectedItemArgs(object ASelected)
        {
            Selected = ASelected;
        }
    }
}
