/*
 * Pairs the display texts of a ComboBoxEdit with a parallel list of integer IDs, so the item at
 * each position maps to the ID at the same position; AddItem keeps both lists in step.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;

namespace CPub
{
    public class TPubComboBoxIDList
    {
        private List<int> FIDList;
        public TPubComboBoxIDList()
        {
            FIDList = new List<int>();
        }
        public ComboBoxEdit Control { get; set; }
        public List<int> IDList { get { return FIDList; } }
        public void ClearItems()
        {
            if (Control != null)
                Control.Properties.Items.Clear();
            FIDList.Clear();
        }
        public void AddItemText(string AValue)
        {
            if (Control != null)
                Control.Properties.Items.Add(AValue);
        }
        public void AddItemID(int AValue)
        {
            FIDList.Add(AValue);
        }
        public void AddItem(string AText, int AID)
        {
            AddItemText(AText);
            AddItemID(AID);
        }
        public int GetSelectedID()
        {
            // Needs Control set and an item selected; a SelectedIndex of -1, or texts added
            // without IDs, leave no matching entry and the list indexer throws.
            return FIDList[Control.SelectedIndex];
        }
        public void PutSelectedID(int AID)
        {
            int tmpIndex = FIDList.IndexOf(AID);
            Control.SelectedIndex = tmpIndex;
        }
    }
}
