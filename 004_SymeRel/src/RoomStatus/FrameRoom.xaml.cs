/*
 * WPF tile showing one room's status: a title, three value rows, mode and timing text, a status
 * color, and an error panel that swaps places with the work panel. Flags for the image, the error
 * panel and selection are cached in fields, and DoUIChanged reapplies all of them whenever one
 * changes. A mouse-down raises OnSelectedItem, then OnMyClick, then OnMyPopupMenu for the right
 * button. A host can therefore settle the selection before its click handlers run. Put methods
 * write host-supplied text into fixed labels chosen by a row index.
 */
namespace SymeRel.RoomStatus
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;

    /// <summary>
    /// FrameRoom.xaml 的交互逻辑
    /// </summary>
    public partial class FrameRoom : UserControl, IRoom
    {
        /// <summary>
        /// The three flags start false and reach the controls only through DoUIChanged.
        /// </summary>
        private string FTitle;
        private bool FVisibleImgSave;
        private bool FVisibleTXErr;
        private bool FSelected;

        /// <summary>
        /// Within this tile only PutDevStates checks this flag; the host checks it before
        /// forwarding every other Put call.
        /// </summary>
        public bool EnabledShow { get; set; } = true;

        public FrameRoom()
        {
            InitializeComponent();

            // FSelected is already false, so this setter does not redraw; the explicit DoUIChanged
            // below applies the initial gray, no-error, no-image state.
            Selected = false;

            // Collapsed is false, so these labels become Hidden and keep their layout space until
            // PutDevStates or PutOnTime shows them.
            lblOCP.Visibility = WPFPublicSys
                .BoolToVisibility(false, false);
            lblOnTime.Visibility = WPFPublicSys
                .BoolToVisibility(false, false);
            lblModeFunc.Text = "";
            lblPHead.Text = "";

            DoUIChanged();
        }

        public event RoutedEventHandler OnSelectedItem;
        public event RoutedEventHandler OnMyClick;
        public event RoutedEventHandler OnMyPopupMenu;

        /// <summary>
        /// Returns the control itself, so a host holding only IRoom can add it to a panel.
        /// </summary>
        public UIElement ToUI()
        {
            return this;
        }

        public void DoSelectedItem()
        {
            OnSelectedItem?.Invoke(this, new RoutedEventArgs());
        }

        public void DoMyClick()
        {
            OnMyClick?.Invoke(this, new RoutedEventArgs());
        }

        public void DoMyPopupMenu()
        {
            OnMyPopupMenu?.Invoke(this, new RoutedEventArgs());
        }

        /// <summary>
        /// Selection is raised first so a host handling it synchronously has updated its selected
        /// item before OnMyClick listeners read it.
        /// </summary>
        private void pnlWork_MouseDown(
            object sender, 
            System.Windows.Input.MouseButtonEventArgs e)
        {
            DoSelectedItem();
            DoMyClick();
            if (e.ChangedButton == System.Windows.Input.MouseButton.Right)
            {
                DoMyPopupMenu();
            }
        }

        public int ID { get; set; }

        public string Title
        {
            get
            {
                return FTitle;
            }
            set
            {
                FTitle = value;
                lblTitle.Text = value;
            }
        }

        public string DisabledText { get; set; }

        /// <summary>
        /// Redraws only on a real change; VisibleTXErr and Selected follow the same rule.
        /// </summary>
        public bool VisibleImgSave
        {
            get
            {
                return FVisibleImgSave;
            }
            set
            {
                if (FVisibleImgSave != value)
                {
                    FVisibleImgSave = value;
                    DoUIChanged();
                }
            }
        }

        public bool VisibleTXErr
        {
            get
            {
                return FVisibleTXErr;
            }
            set
            {
                if (FVisibleTXErr != value)
                {
                    FVisibleTXErr = value;
                    DoUIChanged();
                }
            }
        }

        public bool Selected
        {
            get
            {
                return FSelected;
            }
            set
            {
                if (FSelected != value)
                {
                    FSelected = value;
                    DoUIChanged();
                }
            }
        }

        /// <summary>
        /// Reapplies every cached flag, so repeated calls are harmless. VisibleTXErr true shows
        /// pnlTXErr and hides pnlWork; false does the reverse.
        /// </summary>
        private void DoUIChanged()
        {
            imgZTICO.Visibility = WPFPublicSys
                .BoolToVisibility(FVisibleImgSave, false);

            pnlWork.Visibility = WPFPublicSys
                .BoolToVisibility(!FVisibleTXErr, false);
            pnlTXErr.Visibility = WPFPublicSys
                .BoolToVisibility(FVisibleTXErr, false);

            // Selection shows only in the background: lime when selected, gray otherwise.
            if (FSelected)
                pnlBak.Background = Brushes.Lime;
            else
                pnlBak.Background = Brushes.Gray;
        }

        public void PutMF(string AValue)
        {
            lblModeFunc.Text = AValue;
        }

        /// <summary>
        /// Null or empty hides the label but keeps its old text, which a later non-empty value
        /// replaces as it shows.
        /// </summary>
        public void PutOnTime(string AValue)
        {
            if (string.IsNullOrEmpty(AValue))
                lblOnTime.Visibility = Visibility.Hidden;
            else
            {
                lblOnTime.Visibility = Visibility.Visible;
                lblOnTime.Text = AValue;
            }
        }

        public void PutTXErrText(string AValue)
        {
            lblTXErr.Text = AValue;
        }

        /// <summary>
        /// This tile ignores all arguments.
        /// </summary>
        public void PutZHRetStr(
            int AIndex, string AStrL, string AStrR)
        {
            // DO NOTHING
        }

        /// <summary>
        /// While EnabledShow is false the label keeps whatever it showed before.
        /// </summary>
        public void PutDevStates(string AValue)
        {
            if (!EnabledShow)
                return;

            if (string.IsNullOrEmpty(AValue))
                lblOCP.Visibility = Visibility.Hidden;
            else
            {
                lblOCP.Visibility = Visibility.Visible;
                lblOCP.Text = AValue;
            }
        }
        public void PutZTColor(Brush AColor)
        {
            pnlZT.Background = AColor;
        }

        /// <summary>
        /// Rows 0, 1 and 2 go to lblVDW, lblADW and lblPDW; any other row is ignored, as in
        /// PutValue.
        /// </summary>
        public void PutValueDW(int ADTRow, string AText)
        {
            switch (ADTRow)
            {
                case 0:
                    lblVDW.Text = AText;
                    break;
                case 1:
                    lblADW.Text = AText;
                    break;
                case 2:
                    lblPDW.Text = AText;
                    break;
            }
        }

        public void PutValue(int ADTRow, string AText)
        {
            switch (ADTRow)
            {
                case 0:
                    lblValue.Text = AText;
                    break;
                case 1:
                    lblAValue.Text = AText;
                    break;
                case 2:
                    lblPValue.Text = AText;
                    break;
            }
        }

        /// <summary>
        /// Only row 2 has a head label; every other row is accepted and dropped.
        /// </summary>
        public void PutValueHead(int ADTRow, string AText)
        {
            switch (ADTRow)
            {
                case 0:
                case 1:
                    break;
                case 2:
                    lblPHead.Text = AText;
                    break;
            }
        }
    }
}
