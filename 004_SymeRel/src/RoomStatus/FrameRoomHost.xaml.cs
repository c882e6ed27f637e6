/*
 * WPF panel that owns a row of room tiles, rebuilt by PutItemCount as FrameRoomLimit or FrameRoom
 * depending on UseLimit. It keeps a single selection. A tile's OnSelectedItem reaches
 * EvtFraItemSelected, which marks only that tile selected and refreshes the cached FSelectedItem
 * that ItemIndex reads. Indexed Put methods skip tiles whose EnabledShow is false, turn integer
 * codes into brushes or booleans, and forward to the tile. Tile clicks and popup requests are
 * re-raised as OnItemClick and OnItemPopupMenu with the tile as sender.
 */
namespace SymeRel.RoomStatus
{
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;

    /// <summary>
    /// FrameRoomHost.xaml 的交互逻辑
    /// </summary>
    public partial class FrameRoomHost : UserControl
    {
        /// <summary>
        /// Tiles in creation order; each tile's ID equals its position here, which ItemIndex relies
        /// on.
        /// </summary>
        List<IRoom> FFraItemList;
        /// <summary>
        /// Read only by PutItemCount, so a change affects only the next rebuild.
        /// </summary>
        private bool FUseLimit;
        /// <summary>
        /// Cached selected tile, null when none is selected.
        /// </summary>
        private IRoom FSelectedItem;

        public FrameRoomHost()
        {
            InitializeComponent();

            FFraItemList = new List<IRoom>();
        }

        /// <summary>
        /// Detaches each tile's element from the panel before emptying the list, then drops the
        /// selection, so ItemIndex reads -1 afterwards.
        /// </summary>
        private void ClearItem()
        {
            foreach (IRoom FItem in FFraItemList)
                pnlRoomList.Children.Remove(FItem.ToUI());
            FFraItemList.Clear();
            FSelectedItem = null;
        }

        public bool UseLimit
        {
            get { return FUseLimit; }
            set
            {
                FUseLimit = value;
            }
        }

        /// <summary>
        /// Always clears first, so zero or a negative count leaves an empty panel. Example: 3 with
        /// UseLimit false gives three 170x140 FrameRoom tiles with IDs 0, 1, 2, added to
        /// pnlRoomList in that order, none selected.
        /// </summary>
        public void PutItemCount(
            int AValue)
        {
            ClearItem();

            if (AValue <= 0)
                return;

            for (int i = 0; i < AValue; i++)
            {
                IRoom AItem;

                if (FUseLimit)
                {
                    // Limit tiles are 20 units taller than plain ones; both are 170 wide.
                    AItem = new FrameRoomLimit();

                    AItem.Width = 170;
                    AItem.Height = 160;
                }
                else
                {
                    AItem = new FrameRoom();

                    AItem.Width = 170;
                    AItem.Height = 140;
                }

                FFraItemList.Add(AItem);
                AItem.OnSelectedItem += EvtFraItemSelected;
                // IDs match list positions, so the ItemIndex getter (ID) and setter (position)
                // agree.
                AItem.ID = i;
            }

            // The second pass wires click and popup forwarding and adds the elements in list
            // order.
            foreach (IRoom AItem in FFraItemList)
            {
                AItem.OnMyClick += EvtOnMyClick;
                AItem.OnMyPopupMenu += EvtOnMyPopupMenu;
                pnlRoomList.Children.Add(AItem.ToUI());
            }
        }

        /// <summary>
        /// Linear scan for the first selected tile; null if none.
        /// </summary>
        private void UpdateSelectedItem()
        {
            FSelectedItem = null;

            for (int i = 0; i < FFraItemList.Count; i++)
            {
                if (FFraItemList[i].Selected)
                {
                    FSelectedItem = FFraItemList[i];
                    break;
                }
            }
        }

        /// <summary>
        /// Sender is the tile that raised OnMyClick, so handlers can cast it to IRoom and read its
        /// ID.
        /// </summary>
        public event System.EventHandler OnItemClick;
        private void EvtOnMyClick(object sender, RoutedEventArgs e)
        {
            OnItemClick?.Invoke(sender, e);
        }

        public event System.EventHandler OnItemPopupMenu;
        private void EvtOnMyPopupMenu(object sender, RoutedEventArgs e)
        {
            OnItemPopupMenu?.Invoke(sender, e);
        }

        /// <summary>
        /// Sets Selected true only on the sender and false on every other tile, so at most one
        /// stays selected. The Selected setter redraws only the tiles whose state changed.
        /// </summary>
        private void EvtFraItemSelected(object sender, RoutedEventArgs e)
        {
            for (int i = 0; i < FFraItemList.Count; i++)
            {
                FFraItemList[i].Selected
                    = FFraItemList[i] == sender;
            }

            UpdateSelectedItem();
        }

        /// <summary>
        /// No effect; every Put call updates its tile at once, with or without these calls.
        /// </summary>
        public void BeginUpdate()
        {
            // DO NOTHING
        }

        public void EndUpdate()
        {
            // DO NOTHING
        }

        /// <summary>
        /// The List indexer throws ArgumentOutOfRangeException for an index outside 0 to Count-1,
        /// as in every indexed method below.
        /// </summary>
        private bool GetItemEnabled(int AIndex)
        {
            return FFraItemList[AIndex].EnabledShow;
        }

        private void PutItemEnabled(int AIndex, bool AValue)
        {
            FFraItemList[AIndex].EnabledShow = AValue;
        }

        /// <summary>
        /// A disabled tile keeps its last values, because this and the following Put methods return
        /// before touching it.
        /// </summary>
        public void PutItemTitle(
            int AIndex, string aText)
        {
            if (!FFraItemList[AIndex].EnabledShow)
                return;

            FFraItemList[AIndex].Title = aText;
        }

        public void PutItemValueDW(
            int aIndex, int aDTRow, string aText)
        {
            if (!FFraItemList[aIndex].EnabledShow)
                return;

            FFraItemList[aIndex].PutValueDW(aDTRow, aText);
        }

        public void PutItemValueHead(
            int aIndex, int aDTRow, string aText)
        {
            if (!FFraItemList[aIndex].EnabledShow)
                return;

            FFraItemList[aIndex].PutValueHead(aDTRow, aText);
        }

        public void PutItemValue(
            int AIndex, int aDTRow, string aText)
        {
            if (!FFraItemList[AIndex].EnabledShow)
                return;

            FFraItemList[AIndex].PutValue(aDTRow, aText);
        }

        public void PutItemMF(
            int aIndex, string aText)
        {
            if (!FFraItemList[aIndex].EnabledShow)
                return;

            FFraItemList[aIndex].PutMF(aText);
        }

        public void PutItemDevState(
            int aIndex, string aText)
        {
            if (!FFraItemList[aIndex].EnabledShow)
                return;

            FFraItemList[aIndex].PutDevStates(aText);
        }

        public void PutItemZHRetText(int aIndex,
            int aZHRetIndex, string aStrL, string aStrR)
        {
            if (!FFraItemList[aIndex].EnabledShow)
                return;

            FFraItemList[aIndex].PutZHRetStr(
                aZHRetIndex, aStrL, aStrR);
        }

        /// <summary>
        /// Code 1 maps to lime, 2 to red, 3 to yellow, and anything else, including 0, to silver;
        /// for example, 2 paints the tile's status panel red.
        /// </summary>
        public void PutItemZTColor(
            int aIndex, int aValue)
        {
            if (!FFraItemList[aIndex].EnabledShow)
                return;

            Brush aColor = null;

            switch (aValue)
            {
                case 1: aColor = Brushes.Lime; break;
                case 2: aColor = Brushes.Red; break;
                case 3: aColor = Brushes.Yellow; break;
                default: aColor = Brushes.Silver; break;
            }

            FFraItemList[aIndex].PutZTColor(aColor);
        }

        public void PutItemVisibleTXErr(
            int aIndex, int aValue)
        {
            if (!FFraItemList[aIndex].EnabledShow)
                return;

            // Any nonzero value shows the error panel; for example, -1 shows it too.
            FFraItemList[aIndex].VisibleTXErr
                = aValue != 0;
        }

        public void PutItemImgSave(
            int aIndex, int aValue)
        {
            if (!FFraItemList[aIndex].EnabledShow)
                return;

            // Only exactly 1 shows the image; 2, like 0, hides it.
            FFraItemList[aIndex].VisibleImgSave
                = aValue == 1;
        }

        public void PutItemOnTime(int aIndex, string aText)
        {
            if (!FFraItemList[aIndex].EnabledShow)
                return;

            FFraItemList[aIndex].PutOnTime(aText);
        }

        public void PutItemTXErr(
            int aIndex, string aText)
        {
            if (!FFraItemList[aIndex].EnabledShow)
                return;

            FFraItemList[aIndex].PutTXErrText(aText);
        }

        /// <summary>
        /// Reads -1 when no tile is selected. Setting selects only the tile at that position, so -1
        /// or an out-of-range value deselects all. Setting raises no click or selection event.
        /// </summary>
        public int ItemIndex
        {
            get
            {
                if (FSelectedItem != null)
                    return FSelectedItem.ID;

                return -1;
            }
            set
            {
                for (int i = 0; i < FFraItemList.Count; i++)
                {
                    FFraItemList[i].Selected = i == value;
                }

                UpdateSelectedItem();
            }
        }
    }
}
