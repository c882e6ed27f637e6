/*
 * WPF tile for one room in limit mode. It shows a title, three value rows, mode and timing text, a
 * status color, an error panel that replaces the work panel, and one extra label lblLimeA1. Cached
 * flags for the image, the error panel and selection are drawn by DoUIChanged whenever one
 * changes. A mouse-down raises OnSelectedItem, then OnMyClick, then OnMyPopupMenu for the right
 * button, in that order. PutZHRetStr fills the extra label only for index 100; the other Put
 * methods write text into labels chosen by a row index.
 */
namespace SymeRel.RoomStatus
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;

    /// <summary>
    /// FrameRoomLimit.xaml 的交互逻辑
    /// </summary>
    public partial class FrameRoomLimit : UserControl, IRoom
    {
        /// <summary>
        /// Backing fields; the three flags start false and reach the controls only through
        /// DoUIChanged.
        /// </summary>
        private string FTitle;
        private bool FVisibleImgSave;
        private bool FVisibleTXErr;
        private bool FSelected;

        /// <summary>
        /// PutDevStates is the only method here that checks this flag; the host checks it before
        /// its other forwarded calls.
        /// </summary>
        public bool EnabledShow { get; set; } = true;

        public FrameRoomLimit()
        {
            InitializeComponent();

            // The flag is already false, so nothing redraws here; the DoUIChanged call at the end
            // sets the initial gray, no-error, no-image state.
            Selected = false;

            // Both labels start Hidden rather than Collapsed, so the layout does not shift when
            // they appear.
            lblOCP.Visibility = WPFPublicSys
                .BoolToVisibility(false, false);
            lblOnTime.Visibility = WPFPublicSys
                .BoolToVisibility(false, false);
            lblModeFunc.Text = "";
            lblPHead.Text = "";
            // Starts empty until PutZHRetStr is called with index 100.
            lblLimeA1.Text = "";

            DoUIChanged();
        }

        public event RoutedEventHandler OnSelectedItem;
        public event RoutedEventHandler OnMyClick;
        public event RoutedEventHandler OnMyPopupMenu;

        /// <summary>
        /// Hands back the control itself so a host holding IRoom can place it in a panel.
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
        /// Raising selection before the click lets a synchronous host update its selection before
        /// click listeners run; the popup follows only for the right button.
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
        /// Each flag setter redraws only when the value changes.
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
        /// Rebuilds the whole look from the cached fields. When VisibleTXErr is true, pnlTXErr
        /// shows and pnlWork hides; otherwise the reverse.
        /// </summary>
        private void DoUIChanged()
        {
            imgZTICO.Visibility = WPFPublicSys
                .BoolToVisibility(FVisibleImgSave, false);

            pnlWork.Visibility = WPFPublicSys
                .BoolToVisibility(!FVisibleTXErr, false);
            pnlTXErr.Visibility = WPFPublicSys
                .BoolToVisibility(FVisibleTXErr, false);

            // The selected tile has a lime background and the others gray.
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
        /// Null or empty hides the label without clearing its old text.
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
        /// Only index 100 has an effect, writing AStrR to lblLimeA1; AStrL is never used, and other
        /// indexes change nothing.
        /// </summary>
        public void PutZHRetStr(int AIndex,
            string AStrL, string AStrR)
        {
            if(AIndex == 100)
                lblLimeA1.Text = AStrR;
        }

        /// <summary>
        /// While EnabledShow is false this call is dropped and the label keeps its state; null or
        /// empty text hides it.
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
        /// Rows 0 to 2 pick lblVDW, lblADW or lblPDW; other rows are ignored.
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

        /// <summary>
        /// Rows 0 to 2 pick lblValue, lblAValue or lblPValue; other rows are ignored.
        /// </summary>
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
        /// Only row 2 writes lblPHead; every other row is a no-op.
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
