/*
 * Builds the debug frame from its designer layout and applies the current language's texts to it.
 */
using FenveDor;
using System.Windows.Forms;
using N8350.Host;
using DevExpress.XtraEditors;

namespace N8350
{
	public partial class TFrameDebug : CPub.TCustomFrameDebugV2
	{
		public TFrameDebug()
		{
			InitializeComponent();
			G_AppGlobal.Lang.ReadForm(this);
		}
	}
}
