/*
 * Signs in to the CRM service, checks the account's license, signs out, and sends the HTTP
 * requests for all three. loginToCRM posts the credentials to the identity server and stores the
 * returned token in CommonModule._EvdezaAccessTicket. licenseCheck and logout then send that token
 * through urlAccess, which adds it as an Authorization header. urlAccess calls SetProxy before
 * each request, so proxy settings saved in CommonModule.ProxySetting apply from the next call. One
 * test, whether the build name contains "PlatForm" and the identity URL lacks the default host,
 * picks the endpoint paths and the header format in each method, so it must stay the same
 * everywhere.
 */
using System;
using System.Linq;
using System.Text;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.IO;
using System.Windows.Forms;
using BrabeLix.Forms;
using System.Web;
using System.Resources;
using Properties = BrabeLix.Properties;

using System.Web.Security;

class AccessCRM
{
    /// <summary>
    /// Proxy that urlAccess puts on each request. SetProxy rebuilds it from the stored settings and
    /// sets it to null when no setting is stored.
    /// </summary>
    public static WebProxy MyProxy;

    /// <summary>
    /// Pulls one value out of a flat JSON string by text search rather than a parser. It finds
    /// "Key": and takes everything up to the next comma or closing brace, then drops every double
    /// quote. Example: for {"status":true,"token":"ab12"} and key token, the slice is "ab12" with
    /// its quotes, and ab12 is returned. Returns "" when the key is absent.
    /// </summary>
    private static string getJSonValue(string JsonString, string Key)
    {
        Key = "\"" + Key + "\":";
        if (!JsonString.Contains(Key)) {
            return "";
        }

        // begin points at the first character after the colon.
        int begin = JsonString.IndexOf(Key) + Key.Length;
        int seeker = begin;
        do {
            seeker++;
        } while ((JsonString[seeker] != ',') && (JsonString[seeker] != '}'));

        // Quotes are removed after slicing, so quoted strings and bare values such as true come
        // back in the same form.
        string value = JsonString.Substring(begin, seeker - begin);
        value = value.Replace("\"", "");

        return value;
    }

    /// <summary>
    /// Returns true once a token is stored in CommonModule._EvdezaAccessTicket. firstcall limits
    /// the location redirect below to one retry, so a server that keeps naming another location
    /// cannot cause endless recursion.
    /// </summary>
    public static bool loginToCRM(string userName, string password, bool firstcall = true)
    {
        bool result = false;
        CommonModule.LogTheMessage("Entering Login Call ", "", "info", "");
        try
        {
            // Empty settings fall back to built-in defaults, so a fresh install can still build
            // the request URL and scope.
            if (CommonModule.EvdezaIAMUrl.Equals(""))
            {
                CommonModule.EvdezaIAMUrl = "accounts.crmservice.example/";
            }
            if (CommonModule.EvdezaCRMUrl.Equals(""))
            {
                CommonModule.EvdezaCRMUrl = "crm.crmservice.example/crm/";
            }
            if (CommonModule.servicename.Equals(""))
            {
                CommonModule.servicename = "EvdezaCRM";
            }
            if (CommonModule.location.Equals(""))
            {
                CommonModule.location = "us";
            }

            String IAMUrl = CommonModule._EvdezaIAMUrl;

            // PlatForm builds with a custom identity server use the apiauthtoken.do endpoint, and
            // the others use the token-create endpoint. logout and urlAccess repeat this same
            // test.
            if (SignInForm.BuildName.Contains("PlatForm") && !CommonModule.EvdezaIAMUrl.Contains("accounts.crmservice.example/"))
                IAMUrl += "apiauthtoken.do?";
            else
                IAMUrl += "apiauthtoken/nb/create?";

            // The user name and password are URL-encoded so characters such as & or = cannot split
            // the form body.
            String content = "SCOPE=" + CommonModule.servicename + "/crmapi&EMAIL_ID="+HttpUtility.UrlEncode(userName)+"&PASSWORD=" + HttpUtility.UrlEncode(password);
            // isLogin makes urlAccess ask for JSON and leave out the Authorization header, since
            // no token exists yet.
            String resultStr = urlAccess(IAMUrl, content, true);

            String location = getJSonValue(resultStr, "location");
            bool status;
            // A missing or non-boolean status counts as failure.
            if (!bool.TryParse(getJSonValue(resultStr, "status"), out status))
                status = false;
            String authtoken = getJSonValue(resultStr, "token");

            // Success is decided first, so a response with status true is never checked for error
            // codes.
            if (status)
            {
                CommonModule._EvdezaAccessTicket = authtoken;
                return true;
            }
            else if (!location.Equals("") && !location.Equals(CommonModule.location))
            {
                // The server named another location. It is saved to the app configuration, and the
                // login is retried once with firstcall false. If the retry is already spent,
                // control falls through to the error checks below.
                CommonModule.loadAppConf("location", location);
                CommonModule.setAppConf();
                if (firstcall)
                {
                    return loginToCRM(userName, password, false);
                }
            }


            // The substring checks run in order and the first match decides. A body without RESULT
            // is reported as a failed login at once, so the NO_SUCH_USER, INVALID_PASSWORD and
            // WEB_LOGIN_REQUIRED branches are reached only for bodies that contain RESULT.
            if (resultStr.Contains("EXCEEDED_MAXIMUM_ALLOWED_AUTHTOKENS"))
            {
                MessageBox.Show(Properties.Resources.AUTHTokenLimit);
                System.Diagnostics.Process.Start("http://kb.crmservice.example/i-want-to-delete-my-auth-token-but-i-do-not-remember-it");
                result = false;
            }
            else if (resultStr.Contains("Proxy Authentication Required"))
            {
                ProxySettings proxysett = new ProxySettings();
                proxysett.Show();
                result = false;
            }
            else if (!resultStr.Contains("RESULT"))
            {
                MessageBox.Show(Properties.Resources.failureLoginMessage, Properties.Resources.EvdezaCRM);
                result = false;
            }
            else if (resultStr.Contains("NO_SUCH_USER"))
            {
                MessageBox.Show(Properties.Resources.failureLoginMessage, Properties.Resources.EvdezaCRM);
                result = false;
            }
            else if (resultStr.Contains("INVALID_PASSWORD"))
            {
                MessageBox.Show(Properties.Resources.failureLoginMessage, Properties.Resources.EvdezaCRM);
                result = false;
            }
            else if (resultStr.Contains("WEB_LOGIN_REQUIRED"))
            {
                MessageBox.Show(Properties.Resources.TwoFactorAuthentication, Properties.Resources.EvdezaCRM, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // result stays false here, so the caller treats this as a failed login after the
                // help page opens.
                System.Diagnostics.Process.Start("https://www.crmservice.example/crm/help/outlook/configure-plug-in-for-ms-outlook.html#Sign_In_Two_Factor_Authentication");
            }
            else
            {
                if (resultStr.Equals(""))
                {
                    MessageBox.Show(Properties.Resources.failureLoginMessage, Properties.Resources.EvdezaCRM);
                    result = false;
                }
                else
                {
                    // Text replies carry the token between AUTHTOKEN= and RESULT=. For
                    // "AUTHTOKEN=ab12\nRESULT=TRUE" the slice is "AUTHTOKEN=ab12\n", which the
                    // next lines reduce to ab12.
                    int strFIndex = resultStr.IndexOf("AUTHTOKEN=");
                    int strLIndex = resultStr.IndexOf("RESULT=") - strFIndex;
                    resultStr = resultStr.Substring(strFIndex, strLIndex);

                    resultStr = resultStr.Replace("AUTHTOKEN=", "");
                    CommonModule._EvdezaAccessTicket = resultStr.Trim();
                    result = true;
                }
            }

            IAMUrl = null;

        }
        catch (Exception ex)
        {
            // Any exception, including one thrown while showing a dialog, is logged and reported
            // as a failed login.
            result = false;
            CommonModule.LogTheMessage(ex.Message, "", "info", "");
        }
        return result;
    }


    /// <summary>
    /// Asks the CRM server for the license state and returns true when sign-in may go on. The reply
    /// is a #-separated list: the second field holds the state, and for TRIAL the third holds a
    /// count that is stored in CommonModule.CRMmergeLimit.
    /// </summary>
    public static bool licenseCheck()
    {
        bool licenseResult = false;
        try
        {
            String url = CommonModule._EvdezaCRMUrl;
            url += "OfficePluginServlet.do?";
            String content = "olAction=CHECK_LICENSE";

            String resultStr = urlAccess(url, content);

            // Both "@#@" and "#" act as separators. For example, "x@#@TRIAL#5" becomes
            // "x#TRIAL#5", which splits into x, TRIAL and 5.
            resultStr = resultStr.Replace("@#@", "#");

            string[] stringSeparators = new string[] { "#" }; String[] strArr = resultStr.Split(stringSeparators, StringSplitOptions.None);

            System.Resources.ResourceManager res_man = new System.Resources.ResourceManager("GardaRo.Resource", typeof(AccessCRM).Assembly);

            // A reply with fewer than two fields, or with a non-numeric trial count, throws and is
            // caught below, so the method returns false.
            if (strArr[1] == "ACTIVE") { licenseResult = true; }
            else if (strArr[1] == "NOT-ACTIVE")
            {
                licenseResult = false;
                MessageBox.Show(res_man.GetString("LicenseNotActive"));
            }
            else if (strArr[1] == "TRIAL-EXPIRED")
            {
                licenseResult = false;
                MessageBox.Show(res_man.GetString("TrialExpire"));
            }
            else if (strArr[1] == "TRIAL")
            {
                if (int.Parse(strArr[2]) <= 0)
                {
                    licenseResult = false;
                    CommonModule.CRMmergeLimit = 0;
                    MessageBox.Show(res_man.GetString("LimitReached"));
                }
                licenseResult = true;
                CommonModule.CRMmergeLimit = int.Parse(strArr[2]);
            }
            else
            {
                // An unknown state still lets sign-in go on, after the user is told.
                licenseResult = true;
                MessageBox.Show(res_man.GetString("UnexpectedResult"));
            }
            url = null;
        }
        catch (Exception ex)
        {
            CommonModule.LogTheMessage(ex.Message, "bLicenseCheck", "error", "");
            licenseResult = false;
        }

        return licenseResult;
    }

    /// <summary>
    /// Deletes the current token on the server and then clears the saved token locally. Returns
    /// true even when the request failed.
    /// </summary>
    public static bool logout()
    {
        try
        {
            CommonModule.LogTheMessage(" Logging Out.... ", "", "info", "");
            
            String url = CommonModule._EvdezaIAMUrl;
            String content = "";

            // Same endpoint test as in loginToCRM, and each endpoint names the token parameter
            // differently.
            if (SignInForm.BuildName.Contains("PlatForm") && !CommonModule.EvdezaIAMUrl.Contains("accounts.crmservice.example/"))
            {
                url += "deleteapiauthtoken.do?";
                content = "crmauthtoken=" + CommonModule._EvdezaAccessTicket;
            }
            else
            {
                url += "apiauthtoken/delete?";
                content = "AUTHTOKEN=" + CommonModule._EvdezaAccessTicket;
            }
            

            urlAccess(url, content);
            url = null;
            // The saved token is cleared only after the request, because the request body needs
            // it.
            CommonModule.setAuthToken("");
        }
        catch (Exception ex)
        {
            MessageBox.Show(" logout *** " + ex.ToString());
        }
        return true;
    }

    /// <summary>
    /// Sends one request and returns the whole response body as text. Non-empty content is posted
    /// as a form body, and empty content sends a GET. On any failure it shows and logs the
    /// exception and returns "". A proxy-authentication failure instead returns "Proxy
    /// Authentication Required", which loginToCRM checks before opening the proxy settings.
    /// </summary>
    public static String urlAccess(String url, String content, bool isLogin = false)
    {
        String result = "";
        try
        {
            CommonModule.LogTheMessage("URL :: " + url, "urlAccess", "info", "");

          

            // The protocol choice and the certificate callback below are process-wide
            // ServicePointManager settings, so they affect every request the process makes.
            System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.SystemDefault;

            HttpWebRequest theRequest = (HttpWebRequest)WebRequest.Create(url);

            System.Net.ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(ValidateRemoteCertificate);
            // Called for each request so that MyProxy reflects the latest stored settings. When it
            // is null, the request keeps its default proxy.
            SetProxy();
            if (MyProxy != null)
            {
                theRequest.Proxy = MyProxy;
            }
            // Login requests carry no Authorization header. PlatForm builds with a custom identity
            // server send the bare token, and all other requests put the scheme word before it.
            if (isLogin)
            {
                theRequest.Headers.Add("X-Accept", "json");
            }
            else if (SignInForm.BuildName.Contains("PlatForm") && !CommonModule.EvdezaIAMUrl.Contains("accounts.crmservice.example/"))
            {
                theRequest.Headers.Add("Authorization", CommonModule._EvdezaAccessTicket);
            }
            else
            {
                theRequest.Headers.Add("Authorization", "Evdeza-authtoken " + CommonModule._EvdezaAccessTicket);
            }
            if (!content.Equals(""))
            {
                theRequest.Method = "POST";
                theRequest.ContentType = "application/x-www-form-urlencoded";
                // ContentLength must be the UTF-8 byte count, not the character count, or
                // non-ASCII input would be cut short.
                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(content);
                theRequest.ContentLength = bytes.Length;
                System.IO.Stream os = theRequest.GetRequestStream();
                os.Write(bytes, 0, bytes.Length);
                os.Close();
            }
            else
            {
                theRequest.Method = "GET";
            }

            // HTTP error statuses throw WebException here, so they end up in the catch block.
            HttpWebResponse resp = (HttpWebResponse)theRequest.GetResponse();
            StreamReader sr = new StreamReader(resp.GetResponseStream());
            result = sr.ReadToEnd();
            resp.Close();
            sr = null;
            resp = null;
            theRequest = null;
        }
        catch (Exception ex)
        {
            MessageBox.Show(" urlAccess *** " + ex.ToString());
            CommonModule.LogTheMessage(ex.ToString(), "urlAccess", "error", "");
            if (ex.ToString().Contains("Proxy Authentication Required"))
            {
                result = "Proxy Authentication Required";
            }
        }
        return result;
    }

    /// <summary>
    /// Builds MyProxy from CommonModule.ProxySetting, which is stored encrypted. The decrypted text
    /// is '|'-separated: an enabled flag "True", then address, user, password, port and domain.
    /// Each field is URI-escaped, so a field can itself contain '|'. Errors such as too few fields
    /// are logged.
    /// </summary>
    public static void SetProxy()
    {
        try
        {
            String proxyAddress = null;
            String proxyUser = null;
            String proxyPassword = null;
            String proxyDomain = null;
            String proxyPort = null;
            Crypt crypt = new Crypt();
            if (!CommonModule.ProxySetting.Equals(""))
            {
                CommonModule.ProxySetting = crypt.Decrypt(CommonModule.ProxySetting, "PASSPHRASE_PLACEHOLDER", "SALT_PLACEHOLDER", "SHA1", 3, "IV16_PLACEHOLDER", 256);
                String[] ProxyArr = CommonModule.ProxySetting.Split('|');
                if (ProxyArr[0].Equals("True"))
                {
                    proxyAddress = Uri.UnescapeDataString(ProxyArr[1]);
                    proxyUser = Uri.UnescapeDataString(ProxyArr[2]);
                    proxyPassword = Uri.UnescapeDataString(ProxyArr[3]);
                    proxyPort = Uri.UnescapeDataString(ProxyArr[4]);
                    proxyDomain = Uri.UnescapeDataString(ProxyArr[5]);
                    // Convert.ToInt32 throws on a non-numeric port, and the catch below logs it.
                    MyProxy = new WebProxy(proxyAddress, Convert.ToInt32(proxyPort));
                    MyProxy.BypassProxyOnLocal = true;
                    MyProxy.Credentials = new NetworkCredential(proxyUser, proxyPassword, proxyDomain);
                    CommonModule.ProxySetting = crypt.Encrypt(CommonModule.ProxySetting, "PASSPHRASE_PLACEHOLDER", "SALT_PLACEHOLDER", "SHA1", 3, "IV16_PLACEHOLDER", 256);
                }
            }
            else
            {
                // With no stored setting, requests carry no explicit proxy.
                MyProxy = null;
            }
        }
        catch (Exception ex)
        {
            CommonModule.LogTheMessage(ex.ToString(), "SetProxy", "error", "");
          
        }
    }

    /// <summary>
    /// Certificate check installed by urlAccess. A server certificate is accepted only when the
    /// platform reports no name, chain or availability errors.
    /// </summary>
    static bool ValidateRemoteCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors policyErrors)
    {
        return policyErrors == SslPolicyErrors.None;
    }
}
