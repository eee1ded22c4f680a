/*
 * Helpers for reading and building XmlDocument trees. The reader parses a string and returns the
 * inner text of one XPath match. The builders create an element, CDATA element or attribute
 * through the given document and append it to the given parent, returning the appended node where
 * they return one. The document parameter is needed because a node must be created by the document
 * that owns its parent. The ref overloads never reassign their arguments.
 */
using System;
using System.Xml;

internal static class XMLUtil
{
        /// <param name="nodeName"> "/parent/subparent/node"</param>
        public static string getSingleElementValue(string xmlString, string nodeName)
        {
            // Stays empty when the node is missing, the string fails to parse or the path is
            // invalid, so callers cannot tell these apart from an empty node.
            string innerText = "";

            try
            {

                XmlDocument xmlDoc;
                XmlElement root;

                xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(xmlString);
                root = xmlDoc.DocumentElement;
                // Only the first match is used, and InnerText joins all of its descendant text. An
                // absolute path such as "/parent/subparent/node" starts at the document, so it
                // must include the root element's name.
                XmlNode returnNode = root.SelectSingleNode(nodeName);

                if (returnNode != null)
                {
                    innerText = returnNode.InnerText;
                }

                xmlDoc = null;
            }
            catch (Exception Ex)
            {
                CommonModule.LogTheMessage(Ex.ToString(), " getSingleElementValue == " + nodeName, "error", "");
            }

            return innerText;
        }
        /// <summary>
        /// An empty sValue still adds an empty text node. The text is entity-escaped when written,
        /// so "a&lt;b" is saved as "a&amp;lt;b".
        /// </summary>
        internal static XmlNode AddChild(XmlDocument xmlDoc, XmlElement xmlParentNode, string sNodeName, string sValue)
        {
            XmlElement childNode = null;
            XmlNode elementText = null;

            childNode = xmlDoc.CreateElement(sNodeName);
            elementText = xmlDoc.CreateTextNode(sValue);
            childNode.AppendChild(elementText);
            return xmlParentNode.AppendChild(childNode);
        }

        /// <summary>
        /// The value goes in a CDATA section, so markup characters in it are written unescaped.
        /// </summary>
        public static XmlNode AddCDATAChild(ref XmlDocument xmlDoc, ref XmlElement xmlParentNode, string sNodeName, string sValue)
        {
            XmlElement childNode = null;
            XmlCDataSection elementText = null;

            childNode = xmlDoc.CreateElement(sNodeName);
            elementText = xmlDoc.CreateCDataSection(sValue);
            childNode.AppendChild(elementText);
            return xmlParentNode.AppendChild(childNode);

        }

        /// <summary>
        /// Attributes.Append replaces any attribute of the same name already on the parent rather
        /// than adding a duplicate.
        /// </summary>
        internal static void AddAttrib(XmlDocument xmlDoc, XmlNode xmlParentNode, string sNodeName, string sValue)
        {
            XmlAttribute childAttrib = null;

            childAttrib = xmlDoc.CreateAttribute(sNodeName);
            childAttrib.Value = sValue;
            xmlParentNode.Attributes.Append(childAttrib);
        }

        public static void AddAttrib(ref XmlDocument xmlDoc, ref XmlElement xmlParentNode, string sNodeName, string sValue)
        {
            XmlAttribute childAttrib = null;

            childAttrib = xmlDoc.CreateAttribute(sNodeName);
            childAttrib.Value = sValue;
            xmlParentNode.Attributes.Append(childAttrib);
        }

        public static XmlNode AddChild(ref XmlDocument xmlDoc, ref XmlNode xmlParentNode, string sNodeName, string sValue)
        {
            XmlElement childNode = null;
            XmlNode elementText = null;

            childNode = xmlDoc.CreateElement(sNodeName);
            elementText = xmlDoc.CreateTextNode(sValue);
            childNode.AppendChild(elementText);
            return xmlParentNode.AppendChild(childNode);

        }

        /// <summary>
        /// If rootName is not a valid XML name, CreateElement throws and the error is logged. The
        /// returned document then has no declaration and no root, because the declaration is only
        /// inserted after the element is made.
        /// </summary>
        public static XmlDocument createRoot(string rootName)
        {
            XmlDocument dom = new XmlDocument();
            try
            {
                XmlDeclaration dec = dom.CreateXmlDeclaration("1.0", "utf-8", null);
                XmlElement root = dom.CreateElement(rootName);
                
                // DocumentElement is still null here, so InsertBefore puts the declaration at the
                // end of the empty document, and the root is appended after it.
                dom.InsertBefore(dec, dom.DocumentElement);
                dom.AppendChild(root);
            }
            catch (Exception Ex)
            {
                CommonModule.LogTheMessage(Ex.ToString(), "createRoot", "error", "");
            }

            return dom;

        }

        /// <summary>
        /// A call whose parent is typed XmlElement binds to the more specific XmlElement overload
        /// instead; both append in the same way.
        /// </summary>
        internal static XmlNode AddChild(XmlDocument xmlDocObj, XmlNode xmlNodeObj, string sNodeName, string sValue)
        {
            XmlElement childNode = null;
            XmlNode elementText = null;

            childNode = xmlDocObj.CreateElement(sNodeName);
            elementText = xmlDocObj.CreateTextNode(sValue);
            childNode.AppendChild(elementText);
            return xmlNodeObj.AppendChild(childNode);
        }
}
