/*
 * Keeps a list of TSOCFile objects, starting with one, and saves or loads the whole list as one
 * XML document. The document has a Head node whose FileLB string must match CSEQFile_StrFlag, an
 * NFileList node whose ItemCount sets how many files to create, and an NData node holding one F{i}
 * node per file. The per-device variants build the path from the device name.
 */
using CPub;
using N9000.Host;
using FenveDor;
using System;
using System.Collections.Generic;
using System.IO;
using static N9000.G_AppGlobal;
using System.Windows.Forms;

namespace N9000.UIHost.NB101.SOC
{
    class TSOCMgr
    {
        private TSOCFileList FList;

        private const string CSEQFile_StrFlag = "N835X_SOC_File";

        public TSOCMgr()
        {
            FList = new TSOCFileList();
            CreateList();
        }

        private string GetChlFileName(string ADevName)
        {
            // The SEQFile folder is created here if it is missing, so both loading and saving by
            // device name have this side effect.
            string lvFileName = PublicSys.afxGetAppPath() + "SEQFile";
            if (!Directory.Exists(lvFileName))
            {
                Directory.CreateDirectory(lvFileName);
            }
            if (lvFileName[lvFileName.Length - 1] != '\\')
            {
                lvFileName = lvFileName + "\\";
            }

            // For device name "A1", the result is the app path followed by SEQFile\Chl_SOC_A1.xml.
            lvFileName += string.Format("Chl_SOC_{0}.xml", ADevName);

            return lvFileName;
        }

        private void CreateList()
        {
            TSOCFile lvSeq = new TSOCFile();
            FList.Add(lvSeq);
        }

        public TSOCFileList List
        {
            get
            {
                return FList;
            }
        }

        /// <summary>
        /// 从文件中加载参数
        /// </summary>
        /// <param name="AFileName">保存文件名</param>
        /// <returns>-1，文件不存在、-2，文件内容不正确</returns>
        public int LoadFormXMLFile(string AFileName)
        {
            if (!File.Exists(AFileName))
            {
                return -1;
            }

            TMyNativeXML lvXMLDoc = new TMyNativeXML(false);
            lvXMLDoc.LoadFile(AFileName);

            TMyXmlNode lvDocRoot = lvXMLDoc.Root, lvNode;
            lvNode = lvDocRoot.FindNode("Head");
            if (lvNode == null)
            {
                return -2;
            }

            // A file whose Head node lacks the expected FileLB marker is rejected with -2 before
            // the list is changed.
            if (lvNode.ReadString("FileLB", "") != CSEQFile_StrFlag)
            {
                return -2;
            }

            // When NFileList is present, the list is rebuilt with ItemCount empty files. The
            // default is read after Clear, so a missing ItemCount gives zero files. When NFileList
            // is absent, the current files are kept and NData is read into them.
            lvNode = lvDocRoot.FindNode("NFileList");
            if (lvNode != null)
            {
                // 动态创建SEQ文件
                FList.Clear();
                int lvCount = lvNode.ReadAttributeInteger("ItemCount", FList.Count);
                for (int i = 0; i < lvCount; i++)
                {
                    TSOCFile lvSeq = new TSOCFile();
                    FList.Add(lvSeq);
                }
            }
            lvNode = lvDocRoot.FindNode("NData");
            if (lvNode != null)
            {
                // Files are matched to F0, F1, and so on by position. A missing F{i} node leaves
                // that file empty.
                for (int i = 0; i < FList.Count; i++)
                {
                    TMyXmlNode lvItemNode = lvNode.FindNode(string.Format("F{0}", i));
                    if (lvItemNode != null)
                    {
                        FList[i].MgrXMLNode(lvItemNode, true);
                    }
                }
            }

            return 1;
        }

        public int SaveToXMLFile(string AFileName)
        {
            if (String.IsNullOrEmpty(AFileName))
            {
                return -1;
            }

            TMyNativeXML lvXMLDoc = new TMyNativeXML(true);

            TMyXmlNode lvDocRoot = lvXMLDoc.Root;
            TMyXmlNode lvNode = lvDocRoot.NodeNew("Head");
            lvNode.WriteString("FileLB", CSEQFile_StrFlag);

            // NFile{i} nodes with NBH i+1 are written, but loading uses only ItemCount from this
            // node. Likewise, the ItemCount on NData is written but not read back.
            lvNode = lvDocRoot.NodeNew("NFileList");
            lvNode.WriteAttributeInteger("ItemCount", FList.Count);
            for (int i = 0; i < FList.Count; i++)
            {
                TMyXmlNode lvItemNode = lvNode.NodeNew(string.Format("NFile{0}", i));
                lvItemNode.WriteAttributeInteger("NBH", (i + 1));
            }

            // 写入数据
            lvNode = lvDocRoot.NodeNew("NData");
            lvNode.WriteAttributeInteger("ItemCount", FList.Count);
            for (int i = 0; i < FList.Count; i++)
            {
                TMyXmlNode lvItemNode = lvNode.NodeNew(string.Format("F{0}", i));
                FList[i].MgrXMLNode(lvItemNode, false);
            }

            lvXMLDoc.SaveFile(AFileName);

            return 1;
        }

        public void LoadFormChl(string ADevName)
        {
            // The result code is not passed on, so a missing or rejected device file leaves the
            // list as it was.
            LoadFormXMLFile(GetChlFileName(ADevName));
        }

        public void SaveToChl(string ADevName)
        {
            SaveToXMLFile(GetChlFileName(ADevName));
        }
    }
}
