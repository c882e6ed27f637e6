/*
 * Contract for a modal dialog that receives a mode through PutMF and a channel page with its list
 * through PutChl.
 */
using System.Windows.Forms;
using ALSAVIA.APIInstrument;
using ALSAVIA.Host;

namespace ALSAVIA.UIHost
{
	interface IFormMFInterface
	{
		void PutMF(TDevModeFunc AMF); // 設定窗口對應的Mode值
		bool VisiblePortName { get; set; }
		void PutChl(TChlPage AChl, TChlPageList AList);
		DialogResult ShowDialog();
	}
}
