/*
 * Adapts the shared TX-error page to this program's channel page. Both overrides act only when
 * FOwner is a TChlPage: they read its warning state or forward the clear request to it. For any
 * other owner they report no warning and do nothing.
 */
using System.Windows.Forms;
using CPub.Host;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using FenveDor;
using N6140.APIInstrument;

namespace N6140.Host
{
    public class TChlPageTXErrV2 : TCustomPubChlPageTXErr
    {
        /// <summary>
        /// Returns false whenever FOwner is not a TChlPage, including when it is null.
        /// </summary>
        protected override bool ChlIsWarning()
        {
            bool vRetValue = false;
            if (FOwner is TChlPage)
            {
                vRetValue = (FOwner as TChlPage).IsWarning;
            }
            return vRetValue;
        }

        protected override void ClearTXErr()
        {
            if (FOwner is TChlPage)
            {
                (FOwner as TChlPage).ClearTXErr();
            }
        }

    }
}
