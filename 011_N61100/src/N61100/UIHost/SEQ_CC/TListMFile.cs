/*
 * Holds one editable list of sequence steps together with its run configuration, and moves it
 * between memory, an XML node and a two-column CSV file. The steps live in a TListMStepItemList:
 * callers can reach it directly through Steps or change it through the add and delete helpers.
 * MgrXMLNode saves and loads both the steps and the config, under NSEQList and NConfig. The CSV
 * path carries only each step's set value and its on-time in seconds. The change flag is set and
 * cleared only by explicit calls to DoChanged and ClearChanged.
 */
using System;
using System.Data;
using System.IO;
using CPub;
using FenveDor;
using FenveDor.DB;

namespace N61100.UIHost.SEQ_CC
{
    class TListMFile
    {
        private bool FIsChanged;
        private TListMListConfig FConfig;
        private TListMStepItemList FList;

        /// <summary>
        /// Zero-based column positions used when reading a CSV row: column 0 holds the set value
        /// and column 1 the on-time in seconds.
        /// </summary>
        private const int
          C_CSVCol_SetValue_n = 0,
          C_CSVCol_OnTime_n = 1;

        public TListMFile()
        {
            FList = new TListMStepItemList();
            FConfig = new TListMListConfig();
        }

        public void MgrXMLNode(TMyXmlNode ANode, bool ARead)
        {
            TMyXmlNode subNode;
            if (ARead)
            {
                // Reading replaces the current steps, so existing items are dropped before the
                // node's items are added. The config is not reset and keeps its values for any
                // attribute the node lacks.
                ClearItems();
                subNode = ANode.FindNode("NSEQList");
                if (subNode != null)
                {
                    int ACount = subNode.ReadAttributeInteger("XMCount", 0);
                    // Items are named Item0 to Item{XMCount-1}, and an absent item node is
                    // skipped. For example, XMCount 5 with Item2 missing yields four steps.
                    for (int i = 0; i < ACount; i++)
                    {
                        TMyXmlNode vNode = subNode.FindNode(string.Format("Item{0}", i));
                        if (vNode != null)
                        {
                            TListMStepItem AItem = new TListMStepItem();
                            AItem.MgrXML(vNode, true);
                            FList.Add(AItem);
                        }
                    }
                }
                subNode = ANode.FindNode("NConfig");
                if (subNode != null)
                    FConfig.MgrXML(subNode, true);
            }
            else
            {
                subNode = ANode.NodeNew("NSEQList");
                subNode.WriteAttributeInteger("XMCount", FList.Count);
                for (int i = 0; i < FList.Count; i++)
                {
                    TMyXmlNode vNode = subNode.NodeNew(string.Format("Item{0}", i));
                    FList[i].MgrXML(vNode, false);
                }
                subNode = ANode.NodeNew("NConfig");
                FConfig.MgrXML(subNode, false);
            }
        }

        public void DoChanged() { FIsChanged = true; }

        public void ClearChanged() { FIsChanged = false; }

        public void ClearItems()
        {
            FList.Clear();
        }

        /// <summary>
        /// Indexes outside 0 to Count-1 are ignored rather than raising an error.
        /// </summary>
        public void DeleteItem(int AIndex)
        {
            if (AIndex < 0)
                return;
            if (AIndex >= FList.Count)
                return;
            FList.RemoveAt(AIndex);
        }

        public void DeleteItem2(TListMStepItem AItem)
        {
            FList.Remove(AItem);
        }

        /// <summary>
        /// A negative index appends the new step. Otherwise the step is inserted at that position,
        /// which must lie between 0 and Steps.Count or List.Insert throws.
        /// </summary>
        public TListMStepItem AddItem(int AIndex = -1)
        {
            TListMStepItem ABuf = new TListMStepItem();
            if (AIndex < 0)
                FList.Add(ABuf);
            else
                FList.Insert(AIndex, ABuf);
            return ABuf;
        }

        public void AddItem(TListMStepItem AItem)
        {
            FList.Add(AItem);
        }

        public bool IsChanged { get { return FIsChanged; } }

        public int BH { get; set; }

        public TListMStepItemList Steps { get { return FList; } }

        public TListMListConfig Config { get { return FConfig; } }

        public void LoadCSVFile(string AFileName)
        {
            // The list is emptied first, so a missing file leaves zero steps rather than the
            // previous ones.
            FList.Clear();
            if (!File.Exists(AFileName))
            {
                return;
            }
            DataTable AT = TCSVFile.OpenFile(AFileName, true);
            for (int i = 0; i < AT.Rows.Count; i++)
            {
                // The check runs before each add and breaks only once the count exceeds 200, so at
                // most 201 rows are loaded.
                if (FList.Count > 200)
                {
                    break;
                }
                DataRow vRow = AT.Rows[i];
                TField AField = new TField(AT.Rows[i]);
                TListMStepItem AStep = new TListMStepItem();
                AStep.SetValue = AField.DBAsFloat(C_CSVCol_SetValue_n);
                double ATime = AField.DBAsFloat(C_CSVCol_OnTime_n);
                AStep.OnTimeObj.PutSecond(ATime);
                FList.Add(AStep);
            }
        }

        public void SaveCSVFile(string AFileName)
        {
            DataTable AT = new DataTable("CSVList");
            AT.Columns.Add(LangMRs.FrameListM_CCol_Value, typeof(Double));
            AT.Columns.Add(LangMRs.FrameListM_CCol_OnTime, typeof(Double));
            for (int i = 0; i < FList.Count; i++)
            {
                TListMStepItem AStep = FList[i];
                DataRow vRow = AT.NewRow();
                vRow[0] = AStep.SetValue;
                // The time is always written in seconds, whatever the step's display unit, which
                // matches what LoadCSVFile reads back with PutSecond.
                vRow[1] = AStep.OnTimeObj.GetSecond();
                AT.Rows.Add(vRow);
            }
            TCSVFile.SaveFile(AT, AFileName, true);
        }
    }

}
