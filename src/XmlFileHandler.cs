/*
 * Wraps one XmlDocument to build a new XML file, read values from a loaded one, and update and
 * re-save it. To build, call InitNewXmlFile first, append nodes under the detached root, then call
 * SaveNewXmlFile. To read, call LoadXmlFile and then InitReading, which points _rootNode at the
 * loaded root. _node is scratch that each create or append overwrites.
 */
using System.Xml;
namespace USt_Calc
{
    class XmlFileHandler
    {
        XmlDocument _xmlDoc;
        XmlTextWriter _writer;
        XmlNode _rootNode;
        XmlNode _node;

        //------------------------------------------------------------------------------------------------------

        public XmlFileHandler()
        {
            _xmlDoc = new XmlDocument();
            // With a null resolver, external resources such as DTDs are not fetched during Load.
            _xmlDoc.XmlResolver = null;
        }

        #region add
        public void InitNewXmlFile(string path, string rootNodeName)
        {
            // A null encoding makes the writer emit UTF-8.
            _writer = new XmlTextWriter(path, null);
            _writer.Formatting = Formatting.Indented;
            _writer.Indentation = 2;
            // The root stays detached from the document until SaveNewXmlFile, so appends only
            // build the tree in memory.
            _rootNode = CreateNode(rootNodeName);
        }

        public void AppendToRoot(string nodeName)
        {
            _node = CreateNode(nodeName);
            _rootNode.AppendChild(_node);
        }

        public void AppendToRoot(string nodeName, string innerText)
        {
            _node = CreateNode(nodeName, innerText);
            _rootNode.AppendChild(_node);
        }

        public XmlNode CreateNode(string nodeName)
        {
            return _xmlDoc.CreateNode(XmlNodeType.Element, nodeName, null);
        }

        public XmlNode CreateNode(string nodeName, string innerText)
        {
            _node = CreateNode(nodeName);
            _node.InnerText = innerText;
            return _node;
        }

        public void AppendToParentNode(XmlNode parentNode, XmlNode childNode)
        {
            parentNode.AppendChild(childNode);
        }

        public void AppendToRoot(XmlNode childNode)
        {
            _rootNode.AppendChild(childNode);
        }

        public void SaveNewXmlFile()
        {
            // Runs once per document: a second call would add a second root element, which
            // XmlDocument rejects.
            _xmlDoc.AppendChild(_rootNode);
            _xmlDoc.WriteTo(_writer);
            _writer.Flush();
            _writer.Close();
        }
        #endregion
        //------------------------------------------------------------------------------------------------------
        #region read
        public void LoadXmlFile(string path)
        {
            _xmlDoc.Load(path);
        }

        public bool FileIsCorrupt
        {
            get
            {
                // A document with no root element, such as one that was never loaded, counts as
                // corrupt.
                if (_xmlDoc.DocumentElement == null)
                    return true;
                else
                    return false;
            }
        }

        public void InitReading()
        {
            _rootNode = _xmlDoc.DocumentElement;
        }

        public string GetInnerText(string xpath)
        {
            // The XPath is relative to _rootNode; if nothing matches, SelectSingleNode returns
            // null and reading InnerText throws.
            return _rootNode.SelectSingleNode(xpath).InnerText;
        }
        #endregion
        //------------------------------------------------------------------------------------------------------
        #region update
        public void UpdateNode(string nodeName, string innerText)
        {
            // Searches the whole document and changes only the first match; if there is no match,
            // the index returns null and the assignment throws.
            XmlNodeList nodeList = _xmlDoc.GetElementsByTagName(nodeName);
            nodeList[0].InnerText = innerText;
        }

        public void SaveXmlFile(string path)
        {
            _xmlDoc.Save(path);
        }
        #endregion
        //------------------------------------------------------------------------------------------------------
    }
}
