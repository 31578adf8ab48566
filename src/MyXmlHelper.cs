/*
 * Reads and writes the text of one named child element under a root node, in an XML file in the
 * working folder. GetXMLPath builds the full path, and both the reader and the updater call it
 * before loading. Each call loads the whole file again, and every failure is swallowed.
 */
using System;
using System.Xml;

namespace WelbeZo
{   

    /// <summary>
    /// Shared methods that read and write settings in an XML file
    /// </summary>
    public class MyXmlHelper
    {
        public  MyXmlHelper()
        {
            
        }

        public static string GetXMLPath(string name)
        {
            string path = "";
            try
            {
                if (!string.IsNullOrEmpty(name))
                {
                    // For example, "Config.xml" becomes the working folder plus \Config.xml. A
                    // null or empty name leaves the path empty, so the later Load fails into the
                    // catch.
                    path = Environment.CurrentDirectory + @"\" + name;
                }
            }
            catch (Exception)
            {
            }

            return path;
        }
        /// <summary>
        /// Read the XML node data
        /// </summary>
        public static string ReadInnerText(string fileName, string rootNode, string selectNode)
        {
            string innerText = "";
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(GetXMLPath(fileName));
                // rootNode is an XPath expression. If it matches nothing, reading ChildNodes
                // throws, and the caller gets an empty string.
                XmlNodeList nodes = doc.SelectSingleNode(rootNode).ChildNodes;

                foreach (XmlNode node in nodes)
                {
                    XmlElement element = node as XmlElement;
                    // There is no break, so with duplicate children the text of the last match is
                    // returned. Comments and other non-element children are passed over.
                    if (element != null && element.Name == selectNode)
                    {
                        innerText = element.InnerText;
                    }
                }
                return innerText;
            }
            catch (Exception)
            {
            }
            return innerText;
        }

        /// <summary>
        /// Update (create) a node, if not found, it will create
        /// </summary>
        public static void UpdateInnerText(string fileName, string rootNode, string selectNode, string text)
        {
            try
            {
                bool found = false;

                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                string xmlPath = GetXMLPath(fileName);
                doc.Load(xmlPath);
                XmlNode modelNode = doc.SelectSingleNode(rootNode);
                XmlNodeList nodes = modelNode.ChildNodes;
                foreach (XmlNode node in nodes)
                {
                    XmlElement element = node as XmlElement;
                    if (element != null && element.Name == selectNode)
                    {
                        element.InnerText = text;
                        found = true;
                    }
                }
                // Every matching child has already been overwritten. A new element is added at the
                // end of the root only when none matched.
                if (!found)
                {
                    XmlElement c = doc.CreateElement(selectNode);
                    c.InnerText = text;
                    modelNode.AppendChild(c);
                }
                // The file is saved once, after all edits, so an earlier exception leaves it
                // unchanged.
                doc.Save(xmlPath);
            }
            catch (Exception)
            {
            }
        }
    }
}
