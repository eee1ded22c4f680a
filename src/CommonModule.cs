/*
 * Keeps the add-in's shared state in static fields and handles the files it keeps under the user's
 * roaming application-data folder: a log, an XML settings file and a temp folder for merge data.
 * The service URLs are built on demand from the scheme, a regional prefix and host paths that
 * setAppConf loads from the settings file. loadAppConf creates or updates that file, and setCrmURL
 * chains it with setAppConf so the static fields follow the file. getUserID fills userid, which
 * downloadDataSource then uses to name the CSV it fetches into the temp folder.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Web;
using System.Windows.Forms;
using System.Xml;

static class CommonModule
{

    public static bool _IsLogin = false;

    /// <summary>
    /// A host and path with no scheme; setAppConf replaces it with the settings file's iamurl
    /// value.
    /// </summary>
    public static string EvdezaIAMUrl = "accounts.evdeza.com/";
    public static string EvdezaCRMUrl = "crm.evdeza.com/crm/";
    /// <summary>
    /// Builds the regional host prefix from location: "us" or an empty string gives no prefix, and
    /// any other value such as "eu" gives "eu-".
    /// </summary>
    private static string Location
    {
        get
        {
            if(location.Equals("us") || location.Equals("")){
                return "";
            }
            else { return location+"-"; }
        }
    }
    /// <summary>
    /// Joins http, the regional prefix and EvdezaIAMUrl, so with location "eu" the result is http +
    /// "eu-" + EvdezaIAMUrl; an empty EvdezaIAMUrl gives an empty string rather than a bare prefix.
    /// </summary>
    public static string _EvdezaIAMUrl
    {
        get
        {
            if (!EvdezaIAMUrl.Equals(""))
            {
                return http + Location + EvdezaIAMUrl;
            }
            else
            {
                return "";
            }
        }
    }

    /// <summary>
    /// Built the same way as _EvdezaIAMUrl, from EvdezaCRMUrl; the request methods below start
    /// their URLs from it.
    /// </summary>
    public static string _EvdezaCRMUrl
    {
        get
        {
            if (!EvdezaCRMUrl.Equals(""))
            {
                return http + Location + EvdezaCRMUrl;
            }
            else
            {
                return "";
            }
        }
    }
    public static string zuid;
    public static string http = "https://";
    /// <summary>
    /// Read by Location on every URL build, so a value loaded by setAppConf changes every URL built
    /// afterwards.
    /// </summary>
    public static string location = "us";

    public const string _CommonLogFile = "officeplugin.log";
    public const string _LogFolder = "zohocrm";
    public static string _EvdezaAccessTicket;
    public static string selectedModule="";
    public static string userid="";
    public static int CRMmergeLimit;
    public static string servicename = "EvdezaCRM";
    public static string ProxySetting;
    public static string EvdezaUserName;
    /*------------------------------------------------------LogFile------------------------------------------*/

    public static bool LogTheMessage(string message, string method = "", string state = "info", string ErrInfo = "")
    {
        bool _boolResult = false;
        StreamWriter writer = null;
        StringBuilder sb = new StringBuilder("");
        // The log lives in the same folder as the settings file and the temp folder; the folder is
        // created before the try, so a failure there reaches the caller and not the message box.
        string logFile = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\" + _LogFolder + @"\" + _CommonLogFile;
        if (!Directory.Exists(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\" + _LogFolder))
        {
            Directory.CreateDirectory(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\" + _LogFolder);
        }
        try
        {
            sb.Append("[" + DateTime.Now + "]");
            sb.Append("[" + method + "]");
            sb.Append("[" + state + "]:");
            // The non-short-circuit & evaluates both sides; a new file is started when no log
            // exists yet or when the caller passes "OnConnection", so each connection restarts the
            // log.
            if (File.Exists(logFile) & !method.Equals("OnConnection"))
            {
                writer = new StreamWriter(logFile, true);
                sb.Append(message);
            }
            else
            {
                sb.Append(message);
                // Opening with append set to false truncates any existing log; this branch writes
                // a header line and ends with a fresh timestamp, method and state prefix.
                writer = new StreamWriter(logFile, false);
                sb.Append("Evdeza CRM Plug-in for MS Word ::: user ::: " + message);
                sb.Append("\n");
                sb.Append("[" + DateTime.Now + "]");
                sb.Append("[" + method + "]");
                sb.Append("[" + state + "]:");
            }

            writer.WriteLine(sb.ToString());
            writer.Close();
            _boolResult = true;

        }
        catch (Exception ex)
        {
            _boolResult = false;
            // Logging failures show a message box instead of calling back into the logger.
            MessageBox.Show("LogTheMessage ::: " + ex.ToString());
        }
        writer = null;
        sb = null;
        return _boolResult;
    }

    public static bool downloadDataSource(string recordids, string moduleString)
    {
        bool returnValue = true;
        try
        {
            // userid must already be set, normally by getUserID, because it names the server file,
            // as in userid + "_MM_CSV.csv".
            string postUrl=_EvdezaCRMUrl;
            postUrl    += "DownloadDataAction.do?";
            string postParams = "fileStoreName=MailMerge" ;
            postParams     += "&action=DOWNLOADCSV" ;
            postParams     += "&parentId=MailMerge" ;
            postParams     += "&childId=";
            postParams     += "&fileName="+userid+"_MM_CSV.csv";
            string retStr=AccessCRM.urlAccess(postUrl,postParams,false);
            string tempDirPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\" + _LogFolder + @"\officeplugin_temp";
            if (!Directory.Exists(tempDirPath))
            {
                Directory.CreateDirectory(tempDirPath);
            }
            // Each download overwrites DataSrc.csv; deleteMergeFiles or DeleteTempFiles clears it
            // later.
            var filePath = tempDirPath + @"\DataSrc.csv";
            var writer = new StreamWriter(filePath, false);
            writer.Write(retStr);
            writer.Close();
        }
        catch (Exception ex)
        {
            LogTheMessage(ex.ToString());
            returnValue = false;
        }
        return returnValue;
    }

    public static void deleteMergeFiles()
    {
        try
        {
            string tempDirPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\" + _LogFolder + @"\officeplugin_temp";
            if (Directory.Exists(tempDirPath))
            {
                var files = Directory.GetFiles(tempDirPath);
                // Each delete has its own try, so a locked file is logged and the loop carries on
                // with the rest.
                for (var i = 0; i < files.Length; i++)
                {
                    try
                    {
                        File.Delete(files[i]);
                    }
                    catch (Exception ex)
                    {
                        LogTheMessage(ex.ToString());
                    }
                }
            }
        }
        catch (Exception ex)
        {
            LogTheMessage(ex.ToString(), "deleteMergeFiles");
        }
    }

    public static bool getUserID(string recordids, string moduleString)
    {
        bool returnValue = true;
        try
        {
            StringBuilder xml = new StringBuilder(_EvdezaCRMUrl);
            xml.Append("OfficePluginServlet.do?");
            StringBuilder postParams = new StringBuilder("olAction=GET_CSV");
            // The module comes from the static selectedModule, not from a parameter.
            postParams.Append("&module="+selectedModule);
            postParams.Append("&selectedRecords=" + recordids);
            string returnValueText=AccessCRM.urlAccess(xml.ToString(), postParams.ToString(),false);
            // The reply is split on '#', with "@#@" treated as one separator, and the second field
            // becomes userid; for "a@#@b" the parts are "a" and "b", so userid is "b". A reply
            // with fewer than two fields throws inside the try, and the method returns false with
            // userid unchanged.
            returnValueText = returnValueText.Replace("@#@", "#");
            string[] array = returnValueText.Split('#');
            userid = array[1];   
        }
        catch (Exception ex)
        {
            returnValue = false;
        }
        return returnValue;
    }

    /// <summary>
    /// Saves a custom CRM URL and derives the accounts URL from it: a URL that contains the default
    /// CRM path pairs with the default accounts host, and any other URL is stored as the accounts
    /// URL too. setAppConf then loads both into the static fields.
    /// </summary>
    public static void setCrmURL(string url)
    {
        loadAppConf("crmurl", url);
        if (!url.Contains("crm.evdeza.com/crm/"))
        {
            loadAppConf("iamurl", url);     
        }
        else { 
            loadAppConf("iamurl", "accounts.evdeza.com/"); 
        }
        setAppConf();
    }

    /// <summary>
    /// Sets one key in the settings file, adding it if absent, or, with no key, only makes sure the
    /// file exists. A file whose root lacks a location child is rebuilt from defaults, and anything
    /// else it held is dropped.
    /// </summary>
    public static void loadAppConf(string key = "", string value = "")
    {
        try
        {
            XmlDocument xdoc = new XmlDocument();
            xdoc.XmlResolver = null;
            XmlElement xtoken;
            XmlNode xnttoken;
            XmlDeclaration xmldecl = null;
            string confLogFile = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\" + _LogFolder + @"\OfficePluginConf.xml";
            if (!Directory.Exists(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\" + _LogFolder))
            {
                Directory.CreateDirectory(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\" + _LogFolder);
            }
            if (File.Exists(confLogFile))
            {
                xdoc.Load(confLogFile);
                xtoken = xdoc.DocumentElement;
                if (xtoken.SelectSingleNode("location") != null)
                {
                    if (!key.Equals(""))
                    {
                        xnttoken = xtoken.SelectSingleNode(key);
                        if (xnttoken == null)
                        {
                            XMLUtil.AddChild(xdoc, xtoken, key, value);
                        }
                        else
                        {
                            xnttoken.InnerText = value;
                        }
                        xdoc.Save(confLogFile);
                    }
                    // A valid file is saved only when a key was given, and the method ends here so
                    // the defaults below are not appended a second time.
                    return;
                }
                else
                {
                    xdoc = new XmlDocument();
                    xtoken = null;
                }
            }
            xmldecl = xdoc.CreateXmlDeclaration("1.0", "utf-8", null);
            // The root element takes its name from _LogFolder.
            xtoken = xdoc.CreateElement(_LogFolder);
            xdoc.InsertBefore(xmldecl, xdoc.DocumentElement);
            xdoc.AppendChild(xtoken);
            XMLUtil.AddChild(xdoc, xtoken, "crmurl", "crm.evdeza.com/crm/");
            XMLUtil.AddChild(xdoc, xtoken, "iamurl", "accounts.evdeza.com/");
            XMLUtil.AddChild(xdoc, xtoken, "servicename", "EvdezaCRM");
            XMLUtil.AddChild(xdoc, xtoken, "location", "us");
            XMLUtil.AddChild(xdoc, xtoken, "culture", "en-US");
            // A key that matches a default, such as "crmurl", overwrites that default's value; any
            // other key is added as a new child.
            if (!key.Equals(""))
            {
                xnttoken = xtoken.SelectSingleNode(key);
                if (xnttoken == null)
                {
                    XMLUtil.AddChild(xdoc, xtoken, key, value);
                }
                else
                {
                    xnttoken.InnerText = value;
                }
                xdoc.Save(confLogFile);
            }
            xdoc.Save(confLogFile);
        }
        catch (Exception ex)
        {
            CommonModule.LogTheMessage(ex.ToString());
        }
    }
    /// <summary>
    /// Copies the settings file into the static fields. A missing node keeps the field's current
    /// value, except ProxySettings, which resets ProxySetting to an empty string. A file that does
    /// not load returns false and leaves every field as it was.
    /// </summary>
    public static bool setAppConf()
    {
        bool _res = false;
        string confLogFile = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\" + _LogFolder + @"\OfficePluginConf.xml";
        
        try
        {
            XmlDocument xdoc = new XmlDocument();
            xdoc.XmlResolver = null;
            XmlElement xtoken = null;
            XmlNode xnttoken = null;

            xdoc.Load(confLogFile);
            xtoken = xdoc.DocumentElement;
            xnttoken = xtoken.SelectSingleNode("crmurl");
            if (xnttoken != null)
            {
                EvdezaCRMUrl = xnttoken.InnerText;
            }
            xnttoken = xtoken.SelectSingleNode("iamurl");
            if (xnttoken != null)
            {
                EvdezaIAMUrl = xnttoken.InnerText;
            }
            xnttoken = xtoken.SelectSingleNode("servicename");
            if (xnttoken != null)
            {
                servicename = xnttoken.InnerText;
            }
            xnttoken = xtoken.SelectSingleNode("location");
            if (xnttoken != null)
            {
                location = xnttoken.InnerText;
            }
            xnttoken = xtoken.SelectSingleNode("ProxySettings");
            if (xnttoken != null)
            {
                ProxySetting = xnttoken.InnerText;
            }
            else
            {
                ProxySetting = "";
            }
            _res = true;
        }
        catch (Exception ex)
        {
            _res = false;
            LogTheMessage("setAppConf ::: " + ex.ToString());
        }
        return _res;
    }

    public static void setAuthToken(string authtoken)
    {
        try
        {
            string confLogFile = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\" + _LogFolder + @"\OfficePluginConf.xml";
            XmlDocument xdoc = new XmlDocument();
            xdoc.XmlResolver = null;
            XmlElement xtoken = null;
            XmlNode xnttoken;
            Crypt c = new Crypt();
            xdoc.Load(confLogFile);
            xtoken = xdoc.DocumentElement;
            // Any stored token is removed first, so an empty authtoken clears the saved login and
            // a non-empty one replaces it.
            xnttoken = xtoken.SelectSingleNode("logindtls/authtoken");
            if (xnttoken != null)
            {
                xtoken.SelectSingleNode("logindtls").RemoveChild(xnttoken);
            }
            xnttoken = xtoken.SelectSingleNode("logindtls");
            if (!authtoken.Equals(""))
            {
                // getAuthToken decrypts with these same parameters; changing one here makes tokens
                // saved earlier unreadable.
                XMLUtil.AddChild(xdoc, xnttoken, "authtoken", c.Encrypt(authtoken, "PASSPHRASE_PLACEHOLDER", "SALT_PLACEHOLDER", "SHA1", 3, "IV_PLACEHOLDER16", 256));
            }
            xdoc.Save(confLogFile);
        }
        catch (Exception ex)
        {
            CommonModule.LogTheMessage(ex.ToString(), "", "error");
        }
    }

    /// <summary>
    /// Returns the decrypted token, or an empty string when none is stored or when loading or
    /// decrypting fails.
    /// </summary>
    public static string getAuthToken()
    {
        string authtoken = "";
        CommonModule.LogTheMessage("Entering to get previous auth token");
        try
        {
            string confLogFile = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\" + _LogFolder + @"\OfficePluginConf.xml";
            XmlDocument xdoc = new XmlDocument();
            xdoc.XmlResolver = null;
            XmlElement xtoken = null;
            XmlNode xnttoken;
            xdoc.Load(confLogFile);
            xtoken = xdoc.DocumentElement;
            xnttoken = xtoken.SelectSingleNode("logindtls/authtoken");
            if (xnttoken != null)
            {
                Crypt c = new Crypt();
                authtoken = c.Decrypt(xnttoken.InnerText, "PASSPHRASE_PLACEHOLDER", "SALT_PLACEHOLDER", "SHA1", 3, "IV_PLACEHOLDER16", 256);
            }
            xdoc.Save(confLogFile);
        }
        catch (Exception ex)
        {
            LogTheMessage(ex.Message);
        }
        return authtoken;
    }
    /// <summary>
    /// Decodes entries of the form "_#x" plus hex, separated by ';', into characters;
    /// "_#x41;_#x42;" splits into "_#x41", "_#x42" and "", and the hex 41 and 42 become "AB".
    /// Entries without "_#x" are skipped, and an entry that is not valid hex stops decoding and
    /// returns what was built so far.
    /// </summary>
    public static string convertUnicode(string sourceStr)
    {
        string returnValue = "";
        try{
           int i = 0;
           string[] strWords = sourceStr.Split(';');
           for (i = 0; i <= (strWords.Length - 1); i++)
           {
              if ((!strWords[i].Equals("")) && strWords[i].Contains("_#x"))
              {
                 sourceStr = strWords[i].Replace("_#x", "&h");
                 LogTheMessage(" sourceStr = : " + sourceStr);
                 returnValue += char.ConvertFromUtf32(int.Parse(sourceStr.Replace("&h", ""), NumberStyles.HexNumber));
              }
           }
        }catch(Exception ex){
            LogTheMessage(ex.ToString());
        }       
        return returnValue;
    }
    /// <summary>
    /// Filled elsewhere; loadComboValue reads it, and while it is null that method logs the
    /// exception and adds nothing.
    /// </summary>
    public static    Hashtable moduleTable;

    public static void loadComboValue(ComboBox combo)
    {
        try
        {
            // Hashtable gives its values in no set order, so the combo lists the modules unsorted.
            ICollection icColl = moduleTable.Values;
            foreach (string value in icColl)
            {
                if (!value.Equals("") & (!value.Equals("Users") & !value.Equals("Organization")))
                {
                    combo.Items.Add(value);
                }

            }
            // The value under "Lead" is preselected, or else the one under "Contact"; with
            // neither, the combo has no selection.
            if (moduleTable.ContainsKey("Lead"))
            {
                combo.SelectedItem = moduleTable["Lead"];
            }
            else if (moduleTable.ContainsKey("Contact"))
            {
                combo.SelectedItem = moduleTable["Contact"].ToString();
            }
        }
        catch(Exception ex){
           CommonModule.LogTheMessage(ex.ToString(), "loadComboValue");
        }
    }
    public static string appCulture;
    /// <summary>
    /// Sets both UI and formatting culture on the calling thread only. appCulture is assigned
    /// before the culture is built, so an unknown name keeps it even though the thread's culture
    /// stays unchanged.
    /// </summary>
    public static void setLocale(string culture="en-US")
    {
        try
        {
           CommonModule.appCulture = culture;
           CultureInfo cinfo = new CultureInfo(CommonModule.appCulture);
           System.Threading.Thread.CurrentThread.CurrentUICulture = cinfo;
           System.Threading.Thread.CurrentThread.CurrentCulture = cinfo;       
        }catch(Exception ex){
           CommonModule.LogTheMessage(" setLocale ::::::: " + ex.ToString());
        }
    }


    /// <summary>
    /// Clears the same temp folder as deleteMergeFiles, but one try covers the whole loop, so the
    /// first file that fails to delete stops the rest.
    /// </summary>
    public static void DeleteTempFiles()
    {
       try{
           string tempDirPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\" + _LogFolder + @"\officeplugin_temp";
           if (Directory.Exists(tempDirPath)) 
           {
              var files = Directory.GetFiles(tempDirPath);
              for (var i = 0; i <= (files.Length - 1); i++)
              {
                 File.Delete(files[i]);
              }
           }
       }catch(Exception ex){
            LogTheMessage(ex.ToString(), "DeleteTempFiles");
       }
    }
}
