/*
 * Owns a fixed set of ten step-list files, numbered 1 to 10, and saves all of them together in one
 * XML file tagged with a header marker. Loading first checks the Head node's FileLB string, then
 * reads NData's F0, F1 and following nodes back into the existing files by position, so the set is
 * never resized. The channel helpers build a per-device file path under the application's SEQFile
 * folder and go through the same load and save methods. A separate channel page list is held
 * alongside the files and is emptied by Free.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CPub;
using FenveDor;
using N61100.Host;

namespace N61100.UIHost.SEQ_CC
{
    class TListMMgr
    {
        private TListMFileList FList;
        private TChlPageList FChlList;

        /// <summary>
        /// Marker written into Head/FileLB. LoadFormXMLFile rejects any file whose marker differs,
        /// returning -2.
        /// </summary>
        private const string CSEQFile_StrFlag = "N61100_Std_ListMFile";

        public TListMMgr()
        {
            FList = new TListMFileList();
            FChlList = new TChlPageList();
            CreateList();
        }

        public void Free()
        {
            FChlList.Clear();
        }

        /// <summary>
        /// Builds the per-device path, creating the SEQFile folder if it does not exist. For device
        /// "A" the result ends in SEQFile\Chl_ListCC_A.xml. A separator is appended only when the
        /// folder path does not already end in a backslash.
        /// </summary>
        private string GetChlFileName(string ADevName)
        {
            string ADir = PublicSys.afxGetAppPath() + "SEQFile";
            if (!Directory.Exists(ADir))
            {
                Directory.CreateDirectory(ADir);
            }
            if (ADir[ADir.Length - 1] != '\\')
                ADir += "\\";
            ADir += string.Format("Chl_ListCC_{0}.xml", ADevName);
            return ADir;
        }

        private void CreateList()
        {
            for (int i = 0; i < 10; i++)
            {
                TListMFile ABuf = new TListMFile();
                ABuf.BH = i + 1;
                FList.Add(ABuf);
            }
        }

        public TListMFileList List { get { return FList; } }

        public TChlPageList ChlList { get { return FChlList; } }

        public TChlPage ChlDefault { get { return FChlList[0]; } }

        /// <summary>
        /// -1 无效文件 -2 错误文件
        /// </summary>
        public int LoadFormXMLFile(string AFileName)
        {
            // Returns 1 on success. A missing NData node still returns 1 and leaves the files
            // untouched. An F node that is absent for some index leaves that file as it was, while
            // each present node replaces that file's steps and config values.
            if (!File.Exists(AFileName))
                return -1;
            TMyNativeXML AXML = new TMyNativeXML(false);
            AXML.LoadFile(AFileName);
            TMyXmlNode xRoot = AXML.Root;
            TMyXmlNode xHead = xRoot.FindNode("Head");
            if (xHead == null)
                return -2;
            if (xHead.ReadString("FileLB", "") != CSEQFile_StrFlag)
                return -2;
            xHead = xRoot.FindNode("NData");
            if (xHead != null)
            {
                for (int i = 0; i < FList.Count; i++)
                {
                    TMyXmlNode xFile = xHead.FindNode(string.Format("F{0}", i));
                    if (xFile != null)
                        FList[i].MgrXMLNode(xFile, true);
                }
            }
            return 1;
        }

        /// <summary>
        /// -1 无效文件 -2 错误文件
        /// </summary>
        public int SaveToXMLFile(string AFileName)
        {
            // Only a null or empty name returns -1. Otherwise the whole document is built, saved,
            // and 1 is returned.
            if (string.IsNullOrEmpty(AFileName))
                return -1;
            TMyNativeXML AXML = new TMyNativeXML(true);
            TMyXmlNode xRoot = AXML.Root;
            TMyXmlNode xHead = xRoot.NodeNew("Head");
            xHead.WriteString("FileLB", CSEQFile_StrFlag);
            // NFileList records NBH as each file's position plus one. LoadFormXMLFile does not
            // read this section back.
            xHead = xRoot.NodeNew("NFileList");
            xHead.WriteAttributeInteger("ItemCount", FList.Count);
            for (int i = 0; i < FList.Count; i++)
            {
                TMyXmlNode xFile = xHead.NodeNew(string.Format("NFile{0}", i));
                xFile.WriteAttributeInteger("NBH", i + 1);
            }
            xHead = xRoot.NodeNew("NData");
            xHead.WriteAttributeInteger("ItemCount", FList.Count);
            for (int i = 0; i < FList.Count; i++)
            {
                TMyXmlNode xFile = xHead.NodeNew(string.Format("F{0}", i));
                FList[i].MgrXMLNode(xFile, false);
            }
            AXML.SaveFile(AFileName);
            return 1;
        }

        public void LoadFormChl(string ADevName)
        {
            // The load result code is discarded. A missing or mismatched file therefore leaves the
            // current files as they were, with no signal to the caller.
            LoadFormXMLFile(GetChlFileName(ADevName));
        }

        public void SaveToChl(string ADevName)
        {
            SaveToXMLFile(GetChlFileName(ADevName));
        }
    }
}
