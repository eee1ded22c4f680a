/*
 * Fetches the field list of each module named by a key in the table from the CRM servlet and
 * merges the replies into one XML document. The merged document is saved as officepluginfields.xml
 * in the log folder under the user's application data folder. Each reply's zohocrm root children
 * are copied under an element named after the upper-cased key, and the table's values are not
 * read. An exception at any step is logged and ends the whole run, so later modules are not
 * fetched and the file is not saved.
 */
using System;
using System.Collections;
using System.Text;
using System.Xml;

public class FieldUtil
{
    public static string getFields(Hashtable moduleTable)
    {
        string XMLData = "";
        try
        {
            StringBuilder baseURL = new StringBuilder(CommonModule._EvdezaCRMUrl);
            baseURL.Append("OfficePluginServlet.do?");
            string secondaryResponse = null;
            XmlDeclaration dec = null; 
            XmlDocument appendXmlDoc = new XmlDocument();
            XmlNode parentNode = null;
            XmlElement root = null; 
            //------InitiateRootNode--------
            root = appendXmlDoc.CreateElement("zohocrm");
            dec = appendXmlDoc.CreateXmlDeclaration("1.0", "utf-8", null);
            appendXmlDoc.InsertBefore(dec, appendXmlDoc.DocumentElement);
            appendXmlDoc.AppendChild(root);
            XmlDocument responseXMLDoc = new XmlDocument();
            responseXMLDoc.XmlResolver = null;

            StringBuilder postData = null;

            foreach (DictionaryEntry moduleEntry in moduleTable)
            {
                postData = new StringBuilder();
                // Each pass starts a fresh body; a key of "Leads" sends the action GETLEADSFIELDS.
                postData.Append("&olAction=GET" + moduleEntry.Key.ToString().ToUpper() + "FIELDS");
                secondaryResponse = AccessCRM.urlAccess(baseURL.ToString(), postData.ToString(), false);
                // An entity-encoded reply is HTML-decoded before parsing, so it still loads as XML.
                // A reply that is already XML is parsed as it is, so its escaped characters stay
                // escaped.
                if (!secondaryResponse.TrimStart().StartsWith("<"))
                    secondaryResponse = System.Web.HttpUtility.HtmlDecode(secondaryResponse);
                // One parser document is reused, and LoadXml replaces whatever the previous
                // module's reply left in it.
                responseXMLDoc.LoadXml(secondaryResponse);
                parentNode = XMLUtil.AddChild(appendXmlDoc, root, moduleEntry.Key.ToString().ToUpper(), "");
                // Setting InnerXml replaces the empty text node AddChild added. If the reply's
                // root is not zohocrm, SelectSingleNode gives null and the exception is logged.
                parentNode.InnerXml = responseXMLDoc.SelectSingleNode("zohocrm").InnerXml;

            }
            appendXmlDoc.Save(Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData)+"\\" + CommonModule._LogFolder + "\\officepluginfields.xml");

            
        }
        catch (Exception error)
        {
            CommonModule.LogTheMessage(error.ToString(), "", "info", "");
        }
        return XMLData;
    }
}
