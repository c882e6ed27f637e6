using System.Drawing;
using System.Windows.Forms;
using N1200.Host;

namespace N1200.UIHost
{
    /// <summary>
    /// 卡片视图: one card per channel with its caption and value; a low-voltage channel is shown
    /// in red and a channel with a communication error on a grey card.
    /// </summary>
    internal class FrameHostCardView : UserControl
    {
        private TChlPageList FChlList;
        private FlowLayoutPanel pnlCards;

        public FrameHostCardView()
        {
            pnlCards = new FlowLayoutPanel();
            pnlCards.Dock = DockStyle.Fill;
            pnlCards.AutoScroll = true;
            this.Controls.Add(pnlCards);
        }

        /// <summary>
        /// Call this before RefrashList: card i belongs to channel i of the list.
        /// </summary>
        public void InitList(TChlPageList AList)
        {
            FChlList = AList;
            pnlCards.Controls.Clear();
            for (int i = 0; i < AList.Count; i++)
            {
                Label vCard = new Label();
                vCard.Size = new Size(110, 56);
                vCard.Margin = new Padding(4);
                vCard.BorderStyle = BorderStyle.FixedSingle;
                vCard.TextAlign = ContentAlignment.MiddleCenter;
                vCard.BackColor = Color.White;
                pnlCards.Controls.Add(vCard);
            }
            RefrashList();
        }

        public void RefrashList()
        {
            for (int i = 0; i < FChlList.Count; i++)
            {
                TChlPage vChl = FChlList[i];
                Control vCard = pnlCards.Controls[i];
                vCard.Text = vChl.DevID.GetCaption() + "\n" + vChl.DTVValue(true);
                vCard.ForeColor = vChl.HostChl.OV ? Color.Red : Color.Black;
                vCard.BackColor = vChl.IsWarning() ? Color.Silver : Color.White;
            }
        }
    }
}
