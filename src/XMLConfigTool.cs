/*
 * Reads and writes single settings in an XML file through LINQ to XML. Every method loads the file
 * afresh, reads or edits one child element, and saves the file again after an edit. Nothing
 * carries over between calls: whichever method ran last overwrites the public document and root
 * fields. All edits go through SetElementValue, so adding, changing and removing a setting are the
 * same call with a different value.
 */
using System;
using System.Xml.Linq;

namespace SystemService
{
    public class XMLConfigTool
    {
        /// <summary>
        /// 配置文件路径
        /// </summary>
        private string _XMLFilePath;
        public string XMLFilePath
        {
            get { return _XMLFilePath; }
            set { _XMLFilePath = value; }
        }
        public XDocument document = null;

        /// <summary>
        /// Each call replaces this, and after SetXMLValues it holds the named section rather than
        /// the top element.
        /// </summary>
        public XElement root = null;
        public XMLConfigTool()
        {

        }

        /// <summary>
        /// 修改XML当中的指定节点的值
        /// </summary>
        /// <param name="RootXML">子节点父级名称</param>
        /// <param name="XMLChildName">配置子节点名称</param>
        /// <param name="XMLChildValues">节点值</param>
        /// <param name="FilePath">配置文件路径</param>
        public bool SetXMLValues(string RootXML, string XMLChildName, string XMLChildValues, string FilePath)
        {
            try
            {
                document = XDocument.Load(FilePath);
                root = document.Root;
                // Element returns the first child with this name, or null if there is none; a
                // missing section makes the next line throw, the catch returns false, and the file is
                // not saved.
                root = root.Element(RootXML);
                root.SetElementValue(XMLChildName, XMLChildValues);
                document.Save(FilePath);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 为XMl指定的节点添加值
        /// </summary>
        /// <param name="FilePath">配置文件路径</param>
        /// <param name="ChildName">节点名称</param>
        /// <param name="ChildValues">节点值</param>
        public bool AppendChild(string FilePath, string ChildName, string ChildValues, out string ExceptionMsg)
        {
            try
            {
                document = XDocument.Load(FilePath);
                root = document.Root;
                // Adds the element when no child of that name exists, otherwise sets the first
                // match's value, so <Port>80</Port> with "8080" becomes <Port>8080</Port>.
                root.SetElementValue(ChildName, ChildValues);
                document.Save(FilePath);
                ExceptionMsg = "";
                return true;
            }
            catch (Exception er)
            {
                ExceptionMsg = er.Message;
                return false;
            }
        }

        /// <summary>
        /// 删除节点
        /// </summary>
        public bool DeleteChild(string FilePath, string ChildName, out string ExceptionMsg)
        {
            try
            {
                document = XDocument.Load(FilePath);
                root = document.Root;
                // A null value removes the first child of that name; if there is none, nothing
                // changes and true is still returned.
                root.SetElementValue(ChildName, null);
                document.Save(FilePath);
                ExceptionMsg = "";
                return true;
            }
            catch (Exception er)
            {
                ExceptionMsg = er.Message;
                return false;
            }
        }

        /// <summary>
        /// 更新节点的值
        /// </summary>
        public bool UpdateChild(string FilePath, string ChildName, string ChildValues, out string ExceptionMsg)
        {
            try
            {
                document = XDocument.Load(FilePath);
                root = document.Root;
                root.SetElementValue(ChildName, ChildValues);
                document.Save(FilePath);
                ExceptionMsg = "";
                return true;
            }
            catch (Exception er)
            {
                ExceptionMsg = er.Message;
                return false;
            }
        }

        /// <summary>
        /// 获取XMl当中的值
        /// </summary>
        /// <param name="FilePath">XML文件路径</param>
        /// <param name="ChildName">节点名称</param>
        public string GetXMLValues(string FilePath, string ChildName)
        {
            try
            {
                document = XDocument.Load(FilePath);
                root = document.Root;
                XElement OneChild = root.Element(ChildName);
                // Value joins the text of all descendants; a missing child leaves OneChild null,
                // so this line throws and the catch handles it.
                return OneChild.Value;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
