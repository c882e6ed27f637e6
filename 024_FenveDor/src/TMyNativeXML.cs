/*
 * Builds, saves and reloads XML documents whose top element is ROOT, and gives typed access to
 * child elements and attributes. TMyNativeXML owns the XmlDocument and a TMyXmlNode wrapping ROOT,
 * set when a new document is created or after a successful load. TMyXmlNode wraps any XmlNode: it
 * reads a child by XPath through SelectSingleNode, and appends a new child element on every write.
 * Reads return the caller's default when the node, child or attribute is absent, and writes do
 * nothing when the wrapped node is null.
 */
using System;
using System.Linq;
using System.IO;
using System.Xml;

namespace FenveDor
{
    /// <summary>
    /// Xml工具类
    /// </summary>
    public class TMyNativeXML
    {
        /// <summary>
        /// Xml对象
        /// </summary>
        XmlDocument FDoc;//文档元素

        /// <summary>
        /// 文档中的Root节点对象
        /// </summary>
        TMyXmlNode FRoot;

        /// <summary>
        /// 构造函数，初始化Xml对象
        /// </summary>
        /// <param name="NewDoc">初始化的Xml对象是否是一个新建对象</param>
        public TMyNativeXML(Boolean NewDoc=true)
        {
            FDoc = new XmlDocument();
            // With NewDoc false the document stays empty and Root is null until Load succeeds.
            if (NewDoc)
            {
                //创建 XmlDeclaration 对象
                XmlDeclaration xmldecl = FDoc.CreateXmlDeclaration("1.0", "utf-8", null);
                //得到XML文件的根节点
                //将XmlDeclaration添加到xmldoc文档中
                XmlElement root = FDoc.DocumentElement;
                // DocumentElement is still null in a fresh document, and InsertBefore with a null
                // reference node appends, so the declaration becomes the first child ahead of
                // ROOT.
                FDoc.InsertBefore(xmldecl, root);
                //建立根节点元素
                CreateRoot();
            }
        }

       private void CreateRoot()
        {
            if (FDoc == null) { return; }
            // Guards against a second ROOT element, since an XmlDocument accepts only one top
            // element.
            if (FRoot != null) { return; }

            // ROOT is created and wrapped in one step, so Root is not null after the new-document
            // constructor.
            XmlElement xe =FDoc.CreateElement("ROOT");
            FDoc.AppendChild(xe);
            FRoot = new TMyXmlNode(xe);
        }

       /// <summary>
       /// 获取结构化XML对象的内存数据
       /// </summary>
       public XmlDocument XmlDoc //DOM
       {
           get
           {
               return FDoc;
           }
       }

       /// <summary>
       /// 返回Root
       /// </summary>
       public TMyXmlNode Root 
       {
           get {
               return FRoot; 
           }
       }

       /// <summary>
       /// 保存到一个XML文件中
       /// </summary>
       /// <param name="AFileName">string:文件名</param>
       /// <returns>int:是否保存成功</returns>
       public int SaveFile(string AFileName)
       {
           return Save(AFileName);
       }

       /// <summary>
       /// 保存到一个XML文件中
       /// </summary>
       /// <param name="AFileName">string:文件名</param>
       /// <returns>int:是否保存成功</returns>
       public int Save(string AFileName)
       {
           // Always 1; an error from XmlDocument.Save propagates instead of being reported in the
           // result.
           int Result = 1;
           FDoc.Save(AFileName);
           return Result;
       }

       /// <summary>
       /// 把结构化XML对象保存到一个数据流对象中
       /// </summary>
       /// <param name="AStream">Stream：数据流对象</param>
       /// <returns>int:是否保存成功</returns>
       public int Save(Stream AStream)
       {
           int Result = 1;
           FDoc.Save(AStream);
           return Result;
       }

        /// <summary>
        /// 初始化Root节点对象
        /// </summary>
        private void _InitRoot()
        {
            // The XPath is evaluated from the document node, so it finds the top element only when
            // it is named ROOT; otherwise FRoot wraps null and every Root read returns its
            // default.
            XmlNode node1= FDoc.SelectSingleNode("ROOT");

            FRoot=new TMyXmlNode(node1); 
        }

        /// <summary>
        /// 功能如Load，用于加载
        /// </summary>
        /// <param name="AFileName"></param>
        /// <returns></returns>
        public int LoadFile(string AFileName)
        {
            return Load(AFileName);
        }

        /// <summary>
        /// 把XML文件中的内容加载到Xml对象中
        /// </summary>
        /// <param name="AFileName">string:XML文件名</param>
        /// <returns>int:是否加载成功</returns>
        public int Load(string AFileName)
        {
            int Result = 0;

            // Both a missing file and a parse failure return -2. FRoot is reset only on success,
            // so after a failure Root still wraps the element it wrapped before.
            if(!File.Exists(AFileName)) 
            { 
                Result = -2;
                return Result;
            }

            try
            {
                FDoc.Load(AFileName);
                // Root is rebuilt from the newly loaded document so it does not keep pointing at
                // the previous ROOT.
                _InitRoot();
                Result = 1;
            }
            catch 
            {
                Result = -2;
            }

            return Result;
        }


       /// <summary>
       /// 把一个数据流对象中的内容加载到XML结构化对象中
       /// </summary>
       /// <param name="AStream">Stream:要加载的数据对象</param>
       /// <returns></returns>
       public int Load(Stream AStream)
       {
           // Rewinds first, so a stream just written by Save(Stream) is read from its start;
           // unlike Load(string), errors propagate instead of returning -2.
           AStream.Position = 0;
           FDoc.Load(AStream);

           _InitRoot();

           return 1;
       }
    }
  
    /// <summary>
    /// XML节点对象，用于封装对Xml节点的操作
    /// </summary>
    public class TMyXmlNode
    {
        /// <summary>
        /// Xml系统节点对象类
        /// </summary>
        private XmlNode FNode; 

        /// <summary>
        /// 构建一个Xml节点，节点对象为null
        /// </summary>
        public TMyXmlNode()
        {
            // A node built this way makes every Read method return its default and every Write
            // method do nothing until CoreObj is set.
            FNode = null;
        }

        /// <summary>
        /// 构建一个Xml节点
        /// </summary>
        /// <param name="ANode">XmlNode:Root节点对象或者其子节点对象</param>
        public TMyXmlNode(XmlNode ANode)
        {
            FNode = ANode;
        }

        /// <summary>
        /// Xml节点默认操作基础对象XmlNode
        /// </summary>
        public XmlNode CoreObj
        {
            get { return FNode; }
            // Setting CoreObj points this wrapper at another node; every method uses whatever node
            // is set at the time of the call.
            set { FNode = value; }
        }

        /// <summary>
        /// 获取一个Xml文档对象
        /// </summary>
        public XmlDocument XmlDoc
        {
            get
            {
                if (FNode != null) { return FNode.OwnerDocument; }
                return null;
            }
        }

        /// <summary>
        /// 根据节点名称查找并返回一个Xml的子节点
        /// </summary>
        /// <param name="NodeName">string:要查找的节点名称</param>
        /// <returns></returns>
        public TMyXmlNode FindNode(string NodeName)
        {
            TMyXmlNode Result = null;
            if (FNode == null) { return Result; }
            // NodeName is an XPath expression evaluated from this node: a plain name finds the
            // first direct child of that name, and a path such as Group/Item reaches deeper. Each
            // call returns a new wrapper.
            XmlNode node1 = FNode.SelectSingleNode(NodeName);
            if (node1 == null) { return Result; }

            Result = new TMyXmlNode(node1);

            return Result;
        }

        /// <summary>
        /// 对当前节点中插入一个新的子节点
        /// </summary>
        /// <param name="AName">string:插入节点名称</param>
        /// <returns></returns>
        public TMyXmlNode NodeNew(string AName)
        {
            TMyXmlNode Result = null;
            // Returns null rather than a wrapper when this node is null, so chained calls have to
            // check the result.
            if (FNode == null) { return Result; }
            // The child is created by the owning document and appended after any existing
            // children, so repeated calls with the same name create siblings, not one reused node.
            XmlElement xmlEle=FNode.OwnerDocument.CreateElement(AName);
            FNode.AppendChild(xmlEle);

            Result = new TMyXmlNode(xmlEle);

            return Result;
        }

        /// <summary>
        /// 读取名称为AName的子节点小数值
        /// </summary>
        /// <param name="AName">string:子节点名称</param>
        /// <param name="ADefault">Double:如果不存在当前名称，返回默认值</param>
        /// <returns></returns>
        public Double ReadFloat(string AName, Double ADefault = 0)
        {
            Double Result = ADefault;
            if (FNode == null) { return Result; }

            XmlNode node1 = FNode.SelectSingleNode(AName);
            if (node1 == null) { return Result; }
            if (node1.InnerText != null && node1.InnerText.Length == 0) { return Result; }
            Result = Convert.ToDouble(node1.InnerText);
            return Result;
        }

        /// <summary>
        /// 读取名称为AName的子节点的整型值
        /// </summary>
        /// <param name="AName">string:子节点名称</param>
        /// <param name="ADefault">int:默认值</param>
        /// <returns>如果节点不存在，返回默认值</returns>
        public int ReadInt(string AName, int ADefault = 0)
        {
            int Result = ADefault;
            if (FNode == null) { return Result; }

            XmlNode node1 = FNode.SelectSingleNode(AName);
            if (node1 == null) { return Result; }
            if (node1.InnerText != null && node1.InnerText.Length == 0) { return Result; }
            // Non-numeric or fractional text such as 1.5 throws from Convert.ToInt32 instead of
            // falling back to ADefault.
            Result = Convert.ToInt32(node1.InnerText);
            return Result;
        }

        /// <summary>
        /// 读取名称为AName的子节点的整型值，等价于ReadInt()
        /// </summary>
        /// <param name="AName">string:子节点名称</param>
        /// <param name="ADefault">int:默认值</param>
        /// <returns>如果节点不存在，返回默认值</returns>
        public int ReadInteger(string AName, int ADefault = 0)
        {
            return ReadInt(AName, ADefault);
        }

        /// <summary>
        /// 读取名称为AName的子节点的布尔值
        /// </summary>
        /// <param name="AName">string:子节点名称</param>
        /// <param name="ADefault">bool:默认值</param>
        /// <returns>如果节点不存在，返回默认值</returns>
        public bool ReadBool(string AName, bool ADefault = false)
        {
            bool Result = ADefault;
            if (FNode == null) { return Result; }
            XmlNode node1 = FNode.SelectSingleNode(AName);
            if (node1 == null) { return Result; }
            if (node1.InnerText != null && node1.InnerText.Length == 0) { return Result; }
            // Convert.ToBoolean accepts True or False in any letter case, the form WriteBool
            // produces; text such as 1 throws.
            Result = Convert.ToBoolean(node1.InnerText);
            return Result;
        }

        /// <summary>
        /// 读取名称为AName的子节点的字符串值
        /// </summary>
        /// <param name="AName">string:子节点名称</param>
        /// <param name="ADefault">string:默认值</param>
        /// <returns>如果节点不存在，返回默认值</returns>
        public string ReadString(string AName, string ADefault = "")
        {
            string Result = ADefault;
            if (FNode == null) { return Result; }
            XmlNode node1 = FNode.SelectSingleNode(AName);
            if (node1 == null) { return Result; }
            // Unlike the numeric reads, empty text is returned as an empty string, not as
            // ADefault.
            Result = node1.InnerText;
            return Result;
        }

        /// <summary>
        /// 向当前节点插入一个名称为AName的小数值
        /// </summary>
        /// <param name="AName">string:子节点名称</param>
        /// <param name="AValue">Double:要插入的小数值</param>
        public void WriteFloat(string AName, Double AValue)
        {
            if (FNode == null) { return; }
            // Each write appends a new element, even if one with this name exists; later reads
            // through SelectSingleNode see only the first of them.
            XmlNode node1 = FNode.OwnerDocument.CreateElement(AName);
            node1.InnerText = AValue.ToString();
            FNode.AppendChild(node1);
        }

        /// <summary>
        /// 向当前节点插入一个名称为AName的整型值
        /// </summary>
        /// <param name="AName">string:子节点名称</param>
        /// <param name="AValue">int:要插入的整型值</param>
        public void WriteInt(string AName, int AValue)
        {
            if (FNode == null) { return; }
            XmlNode node1 = FNode.OwnerDocument.CreateElement(AName);
            node1.InnerText = AValue.ToString();
            FNode.AppendChild(node1);
        }

        /// <summary>
        /// 申请写入整型数据,等价于WriteInt
        /// </summary>
        /// <param name="AName"></param>
        /// <param name="AValue"></param>
        public void WriteInteger(string AName, int AValue)
        {
            WriteInt(AName, AValue);
        }

        /// <summary>
        /// 向当前节点写入一个名称为AName的字符串值
        /// </summary>
        /// <param name="AName">string:子节点名称</param>
        /// <param name="AValue">string:要插入的字符串值</param>
        public void WriteString(string AName, string AValue)
        {
            if (FNode == null) { return; }
            // A null string writes no element, so a later ReadString returns its default.
            if (AValue == null) { return; }
            XmlNode node1 = FNode.OwnerDocument.CreateElement(AName);
            node1.InnerText = AValue.ToString();
            FNode.AppendChild(node1);
        }

        /// <summary>
        /// 向当前节点写入一个名称为AName的布尔值
        /// </summary>
        /// <param name="AName">string:子节点名称</param>
        /// <param name="AValue">bool:要插入的子节点布尔值</param>
        public void WriteBool(string AName, bool AValue)
        {
            if (FNode == null) { return; }
            XmlNode node1 = FNode.OwnerDocument.CreateElement(AName);
            // bool.ToString() writes True or False, which ReadBool and ValueAsBool parse back.
            node1.InnerText = AValue.ToString();
            FNode.AppendChild(node1);
        }


        /// <summary>
        /// 获取或设置当前节点的值
        /// </summary>
        public string Value
        {
            get
            {
                // Empty text is normalised to an empty string, which the ValueAs getters treat as
                // false or 0.
                if (string.IsNullOrEmpty(FNode.InnerText)) { return ""; }
                return FNode.InnerText;
            }
            set
            {
                // Setting InnerText replaces all child content of this node with the single text.
                FNode.InnerText = value;
            }
        }

        /// <summary>
        /// 获取或设置当前节点的布尔值
        /// </summary>
        public bool ValueAsBool
        {
            // Empty text reads as false; anything else must be True or False in some letter case,
            // or the getter throws.
            get { string s = Value;if (s == "") { return false; } return Convert.ToBoolean(s); }
            set { Value = value.ToString(); }
        }

        /// <summary>
        /// 获取或设置当前节点的整型值
        /// </summary>
        public int ValueAsInt
        {
            // Empty text gives 0; other text must be a whole number for Convert.ToInt32, or the
            // getter throws.
            get { string s = Value;if (s == "") { return 0; } return Convert.ToInt32(s); }
            set { Value = value.ToString(); }
        }

        /// <summary>
        /// 获取或设置当前节点的小数值
        /// </summary>
        public Double ValueAsFloat
        {
            get { string s = Value;if (s == "") { return 0; } return Convert.ToDouble(s); }
            set { Value = value.ToString(); }
        }


        /// <summary>
        /// 获取当前节点指定属性的值
        /// </summary>
        /// <param name="AName">string:属性名称</param>
        /// <param name="ADefault">string:默认值</param>
        /// <returns></returns>
        public string ReadAttributeString(string AName, string ADefault = "")
        {
            string Result = ADefault;
            if (FNode == null) { return Result; }
            // A missing attribute returns ADefault; a present one is returned as its text, even if
            // empty.
            XmlAttribute Att = FNode.Attributes[AName];
            if (Att == null) { return Result; }
            Result = Convert.ToString(Att.Value);

            return Result;
        }

        /// <summary>
        /// 获取当前节点指定布尔属性的值
        /// </summary>
        /// <param name="AName">string:属性名称</param>
        /// <param name="ADefault">bool:默认值</param>
        /// <returns></returns>
        public bool ReadAttributeBool(string AName, bool ADefault = false)
        {
            bool Result = ADefault;
            if (FNode == null) { return Result; }
            XmlAttribute Att = FNode.Attributes[AName];
            if (Att == null) { return Result; }
            // Only a missing attribute falls back to ADefault; a present value that does not
            // convert throws.
            Result = Convert.ToBoolean(Att.Value);

            return Result;
        }

        /// <summary>
        /// 获取当前节点指定整型属性的值
        /// </summary>
        /// <param name="AName">string:属性名称</param>
        /// <param name="ADefault">int:默认值</param>
        /// <returns></returns>
        public int ReadAttributeInteger(string AName, int ADefault = 0)
        {
            int Result = ADefault;
            if (FNode == null) { return Result; }
            XmlAttribute Att = FNode.Attributes[AName];
            if (Att == null) { return Result; }
            // The attribute text must be a whole number; 1.5 or plain text throws from
            // Convert.ToInt32.
            Result = Convert.ToInt32(Att.Value);

            return Result;
        }

        /// <summary>
        /// 获取当前节点的小数型属性
        /// </summary>
        /// <param name="AName">string:属性名称</param>
        /// <param name="ADefault">Double:默认值</param>
        /// <returns></returns>
        public Double ReadAttributeFloat(string AName, Double ADefault = 0)
        {
            Double Result = ADefault;
            if (FNode == null) { return Result; }
            XmlAttribute Att = FNode.Attributes[AName];
            if (Att == null) { return Result; }
            Result = Convert.ToDouble(Att.Value);

            return Result;
        }


        /// <summary>
        /// 向当前节点写入一个属性
        /// </summary>
        /// <param name="AName">string:属性名称</param>
        /// <param name="ADefault">object:属性值</param>
        private void _WriteAttribute(string AName, object ADefault)
        {
            if (FNode == null) { return; }
            // Boxed bool, int and double values are never null, so this only skips a null string.
            if (ADefault == null) { return; }

            // The attribute is created by the node's owning document, and Append replaces any
            // existing attribute of the same name, so attributes are not duplicated the way
            // element writes are.
            XmlAttribute xa = XmlDoc.CreateAttribute(AName);
            // Values are written with ToString, so doubles follow the current culture and booleans
            // appear as True or False, the forms the ReadAttribute methods parse.
            xa.InnerText = ADefault.ToString();
            this.FNode.Attributes.Append(xa);
        }

        
        /// <summary>
        /// 向当前节点写入一个字符串类型的属性
        /// </summary>
        /// <param name="AName">string:属性名称</param>
        /// <param name="ADefault">string:属性值</param>
        public void WriteAttribute(string AName, string ADefault)
        {
            // Each overload and its named twin pass the value straight to _WriteAttribute.
            _WriteAttribute(AName, ADefault);
        }

        /// <summary>
        /// 向当前节点写入一个字符串类型的属性，WriteAttribute(string,string)的重载实现
        /// </summary>
        /// <param name="AName">string:属性名称</param>
        /// <param name="ADefault">string:属性值</param>
        public void WriteAttributeString(string AName, string ADefault)
        {
            _WriteAttribute(AName, ADefault);
        }
        
        /// <summary>
        /// 向当前节点写入一个布尔类型的属性
        /// </summary>
        /// <param name="AName">string:属性名称</param>
        /// <param name="ADefault">bool:属性值</param>
        public void WriteAttribute(string AName, bool ADefault)
        {
            _WriteAttribute(AName, ADefault);
        }
        
        /// <summary>
        /// 向当前节点写入一个布尔类型的属性,WriteAttribute(string,bool)的重载实现
        /// </summary>
        /// <param name="AName">string:属性名称</param>
        /// <param name="ADefault">bool:属性值</param>
        public void WriteAttributeBool(string AName, bool ADefault)
        {
            _WriteAttribute(AName, ADefault);
        }

        /// <summary>
        /// 向当前节点写入一个整型类型的属性
        /// </summary>
        /// <param name="AName">string:属性名称</param>
        /// <param name="ADefault">int:属性值</param>
        public void WriteAttribute(string AName, int ADefault)
        {
            _WriteAttribute(AName, ADefault);
        }

        /// <summary>
        /// 向当前节点写入一个整型类型的属性,WriteAttribute(string,int)的重载实现
        /// </summary>
        /// <param name="AName">string:属性名称</param>
        /// <param name="ADefault">int:属性值</param>
        public void WriteAttributeInteger(string AName, int ADefault)
        {
            _WriteAttribute(AName, ADefault);
        }

        /// <summary>
        /// 向当前节点写入一个小数类型的属性
        /// </summary>
        /// <param name="AName">string:属性名称</param>
        /// <param name="ADefault">Double:属性值</param>
        public void WriteAttribute(string AName, Double ADefault)
        {
            _WriteAttribute(AName, ADefault);
        }

        /// <summary>
        /// 向当前节点写入一个小数类型的属性,WriteAttribute(string,Double)的重载实现
        /// </summary>
        /// <param name="AName">string:属性名称</param>
        /// <param name="ADefault">Double:属性值</param>
        public void WriteAttributeFloat(string AName, Double ADefault)
        {
            _WriteAttribute(AName, ADefault);
        }


    }
}
