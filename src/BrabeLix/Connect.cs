/*
 * Serves as the COM class the host creates. OnConnection stores the host's application object, and
 * OnStartupComplete sets the locale and configuration and then builds the menu through
 * AddinLoader.
 */
using System;
using Extensibility;
using System.Runtime.InteropServices;
using BrabeLix.Classes;
using System.Windows.Forms;

namespace BrabeLix
{
	[GuidAttribute("B45375F0-960B-43D8-88A2-E3FC4FE43930"), ProgId("BrabeLix.Connect")]
    public class Connect : IDTExtensibility2
	{
        /// <summary>
        /// Static so AddinLoader can reach it without this instance; OnConnection must set it
        /// first.
        /// </summary>
        public static object applicationObject;
        private object addInInstance;

        public Connect()
		{
		}

        public void OnConnection(object application, ext_ConnectMode connectMode, object addInInst, ref Array custom)
        {
            applicationObject = application;
            addInInstance = addInInst;
        }

        public void OnDisconnection(ext_DisconnectMode disconnectMode, ref Array custom)
        {
        }

        public void OnAddInsUpdate(ref Array custom)
        {
        }

        public void OnStartupComplete(ref Array custom)
        {
            try
            {
                CommonModule.setLocale("en-US");
                CommonModule.loadAppConf(string.Empty, string.Empty);
                CommonModule.setAppConf();
                AddinLoader addin = new AddinLoader();
                addin.load();
            }
            catch (Exception ex)
            {
                // Failures above are logged, not passed to the host, leaving whatever menu was
                // built.
                CommonModule.LogTheMessage(ex.ToString(), "", "info", "");
            }
        }

        public void OnBeginShutdown(ref Array custom)
        {
        }
	}
}
