/*
 * Holds one script and reads and writes it as an XML file. LoadFile checks the FileLB flag in the
 * Head node, then reads the NChlList node, whose Item nodes each give a device ID, a save time and
 * the script content. SaveFile writes the same layout with a single item stamped with the current
 * time, then records that time and the file name.
 */
using System;
using FenveDor;

namespace ALSAVIA.UIHost.SEQV2
{
    class TSEQFile
    {
        public TSEQFile()
        {
            FMgr = new TSEQScripts();
        }

        public void Clear()
        {
            FMgr = null;
            FMgr = new TSEQScripts();
        }

        private TSEQScripts FMgr;
        public TSEQScripts SEQ
        {
            get { return FMgr; }
        }

        private string FFileName;
        public string FileName
        {
            get { return FFileName; }
        }

        public bool IsChanged { get; set; }

        private DateTime FSaveDateTime;
        /// <summary>
        /// Packs the last save time into an int, month first: a time that formats as 0305140709
        /// gives 305140709. The largest possible value, 1231235959, still fits in an int.
        /// </summary>
        public int FmtIntDate()
        {
            return Convert.ToInt32(FSaveDateTime.ToString("MMddHHmmss"));
        }

        public void InitNewFile()
        {
            this.Clear();
        }

        public bool CheckFile(string AFileName)
        {
            // This loads the file as a side effect; the result is true only when loading returns
            // 1.
            return LoadFile(AFileName) > 0;
        }

        public int LoadFile(string AFileName)
        {
            // -1 means the file is missing, and -2 means there is no Head node or FileLB is wrong.
            // 1 means success, even when NChlList is absent and nothing was read.
            int nRet = -1;

            if (System.IO.File.Exists(AFileName) == false)
                return nRet;

            TMyNativeXML x = new TMyNativeXML(false);
            x.LoadFile(AFileName);

            TMyXmlNode nroot = x.Root;
            TMyXmlNode nhead = nroot.FindNode("Head");
            nRet = -2;
            if (nhead == null)
                return nRet;

            if (nhead.ReadString("FileLB", "") != "ALSAVIA_SEQFile")
                return nRet;

            LoadXMLData(nroot);

            FFileName = AFileName;


            return 1;
        }

        public void SaveFile(string AFileName)
        {
            if (string.IsNullOrEmpty(AFileName))
                return;

            DateTime ADate = DateTime.Now;

            TMyNativeXML x = new TMyNativeXML(true);
            TMyXmlNode nroot = x.Root;
            TMyXmlNode nhead = nroot.NodeNew("Head");
            nhead.WriteString("FileLB", "ALSAVIA_SEQFile");

            this.SaveXMLData(nroot, ADate);

            x.SaveFile(AFileName);

            FSaveDateTime = ADate;

            FFileName = AFileName;
        }

        public void SaveFileDefault()
        {
            // Does nothing unless the current file name points to a file that exists.
            if (!System.IO.File.Exists(FFileName))
                return;

            SaveFile(FFileName);
        }

        private void LoadXMLData(TMyXmlNode ARoot)
        {
            TMyXmlNode nchl = ARoot.FindNode("NChlList");
            if (nchl != null)
            {
                // Each Item found replaces the script, so after the loop the last item read wins;
                // missing Item nodes are skipped.
                this.Clear();

                int nCount = nchl.ReadAttributeInteger("XMCount", 0);
                for (int i = 0; i < nCount; i++)
                {
                    TMyXmlNode nitem = nchl.FindNode(string.Format("Item{0}", i));
                    if (nitem == null)
                        continue;

                    TSEQScripts xm = new TSEQScripts();

                    string sNDevNID = nitem.ReadAttributeString("NDevNID", "");
                    string sNDevName = nitem.ReadAttributeString("NDevName", "");

                    // 读取文件时间
                    double dDateTime = nitem.ReadAttributeFloat("FileDate", 0);
                    // A missing or zero FileDate uses the current time instead.
                    if (dDateTime > 0)
                        FSaveDateTime = DateTime.FromOADate(dDateTime);
                    else
                    {
                        FSaveDateTime = DateTime.Now;
                    }

                    xm.PutDevID(sNDevNID, sNDevName);
                    xm.MgrXML(nitem, true);
                    FMgr = xm;
                }
            }
        }

        private void SaveXMLData(TMyXmlNode ARoot, DateTime ADate)
        {
            TMyXmlNode nchl = ARoot.NodeNew("NChlList");

            // Always writes exactly one item, Item0, holding the whole script.
            int nCount = 1;
            nchl.WriteAttributeInteger("XMCount", nCount);

            TMyXmlNode nitem = nchl.NodeNew(string.Format("Item{0}", 0));

            TSEQScripts xm = FMgr;

            nitem.WriteAttributeString("NDevNID", xm.DevID.NID);
            nitem.WriteAttributeString("NDevName", xm.DevID.GetCaption());
            nitem.WriteAttributeFloat("FileDate", ADate.ToOADate());
            xm.MgrXML(nitem, false);
        }
    }
}
