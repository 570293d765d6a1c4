using System;
using System.Text;
using System.Net;
using System.IO;
using System.Windows;
using System.Windows.Controls;

namespace DspAmp
{
    /// <summary>
    /// HTTP web client utility class
    /// </summary>
    public class WebClient
    {
        public const string BaseAddr = "http://www.updates.example/index.php?";

        /// <summary>
        /// Escape a value for use in a query string
        /// </summary>
        /// <param name="value">Value to be escaped</param>
        /// <returns>Escaped value, empty string for null</returns>
        private static string Escape(string value)
        {
            if (value == null)
                return "";
            return Uri.EscapeDataString(value);
        }

        /// <summary>
        /// Perform automatic firmware upgrades check
        /// </summary>
        /// <param name="model">DRC model</param>
        /// <param name="sw_ver">Software version</param>
        /// <param name="fw_ver">Firmware version of the DRC unit</param>
        /// <returns>0 - no upgrades avaliable, 1 - new firmware file is avaliable</returns>
        public static int CheckUpdate(string model, string sw_ver, string fw_ver)
        {
            int res = -1;
            string url = BaseAddr + "r=extern/check_update&model=" + Escape(model) + "&verSW=" + Escape(sw_ver) + "&verFW=" + Escape(fw_ver);

            HttpWebResponse webResponse = null;
            try
            {
                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);
                webRequest.Method = "GET";
                webRequest.MaximumAutomaticRedirections = 4;
                webRequest.MaximumResponseHeadersLength = 4;
                webRequest.Credentials = CredentialCache.DefaultCredentials;

                webResponse = (HttpWebResponse)webRequest.GetResponse();

                Console.WriteLine("content length is {0}", webResponse.ContentLength);
                Console.WriteLine("content type is {0}", webResponse.ContentType);

                //Start the stream for receiving response
                Stream webResponseStream = webResponse.GetResponseStream();
                StreamReader webResponseReader = new StreamReader(webResponseStream, Encoding.UTF8);
                Console.WriteLine("response stream received");

                // Get the response reading it into character array
                char[] webResponseArray = new char[5000];
                webResponseReader.Read(webResponseArray, 0, 5000);

                //Close response streams
                webResponse.Close();
                webResponseReader.Close();

                switch (webResponseArray[0])
                {
                    case '0':
                        res = 0; 
                        break;

                    case '1':
                        res = 1;
                        string loginUrl = BaseAddr + "r=login";
                        try
                        {
                            System.Diagnostics.Process.Start(loginUrl);
                        }
                        catch
                        {
                            return -2;
                        }
                        break;

                    default:
                        res = -3;
                        break;
                }
            }
            catch
            {
                res = -2;
            }
            finally
            {
                // Also closes the response, and its stream, when reading it failed.
                if (webResponse != null)
                    webResponse.Close();
            }

            return res;
        }

        /// <summary>
        /// Perform automatic firmware upgrades check at startup
        /// </summary>
        /// <param name="model">DRC model</param>
        /// <param name="sw_ver">Software version</param>
        /// <param name="fw_ver">Firmware version of the DRC unit</param>
        /// <returns>0 - no upgrades avaliable, 1 - new firmware file is avaliable</returns>
        public static int AutoCheckUpdate(string model, string sw_ver, string fw_ver)
        {
            int res = -1;
            string url = BaseAddr + "r=extern/check_update&model=" + Escape(model) + "&verSW=" + Escape(sw_ver) + "&verFW=" + Escape(fw_ver);

            HttpWebResponse webResponse = null;
            try
            {
                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);
                webRequest.Method = "GET";
                webRequest.MaximumAutomaticRedirections = 4;
                webRequest.MaximumResponseHeadersLength = 4;
                webRequest.Credentials = CredentialCache.DefaultCredentials;

                webResponse = (HttpWebResponse)webRequest.GetResponse();

                Console.WriteLine("content length is {0}", webResponse.ContentLength);
                Console.WriteLine("content type is {0}", webResponse.ContentType);

                //Start the stream for receiving response
                Stream webResponseStream = webResponse.GetResponseStream();
                StreamReader webResponseReader = new StreamReader(webResponseStream, Encoding.UTF8);
                Console.WriteLine("response stream received");

                // Get the response reading it into character array
                char[] webResponseArray = new char[5000];
                webResponseReader.Read(webResponseArray, 0, 5000);

                //Close response streams
                webResponse.Close();
                webResponseReader.Close();

                // Only the first character decides the result; an empty reply yields -3.
                switch (webResponseArray[0])
                {
                    case '0':
                        res = 0;
                        break;

                    case '1':
                        res = 1;
                        break;

                    default:
                        res = -3;
                        break;
                }
            }
            catch
            {
                res = -2;
            }
            finally
            {
                // Also closes the response, and its stream, when reading it failed.
                if (webResponse != null)
                    webResponse.Close();
            }

            return res;
        }
        /// <summary>
        /// Open web site product registration page
        /// </summary>
        /// <param name="model">DRC model</param>
        /// <returns>0 - website has been opened, -1 - unable to open website</returns>
        public static int RegisterProduct(string model, string serial)
        {
            string url = BaseAddr + "r=extern/register&model=" + Escape(model) + "&serial=" + Escape(serial);
            try
            {
                System.Diagnostics.Process.Start(url);
            }
            catch
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Get link for language pack download
        /// </summary>
        /// <param name="model">DRC model</param>
        /// <param name="lang">Language ID to be downloaded</param>
        /// <returns>0 - link returned, -1 - unable to return a link</returns>
        public static int GetLanguagePack(string model, string lang)
        {
            string url = BaseAddr + "r=extern/language_pack&model=" + Escape(model) + "&lang=" + Escape(lang);
            try
            {
                System.Diagnostics.Process.Start(url);
            }
            catch
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Get link for companion application setup files download
        /// </summary>
        /// <param name="model">DRC model</param>
        /// <param name="serial">DRC serial</param>
        /// <returns>0 - link returned, -1 - unable to return a link</returns>
        public static int GetSetupFiles(string model, string serial)
        {
            string url = BaseAddr + "r=extern/setup_files&model=" + Escape(model) + "&serial=" + Escape(serial);
            try
            {
                System.Diagnostics.Process.Start(url);
            }
            catch
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Start tutorial movie
        /// </summary>
        /// <param name="model">DRC model</param>
        /// <returns>0 - link returned, -1 - unable to return a link</returns>
        public static int OpenTutorial(string model)
        {
            string url = BaseAddr + "r=extern/tutorial&model=" + Escape(model);
            try
            {
                System.Diagnostics.Process.Start(url);
            }
            catch
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Open manual
        /// </summary>
        /// <param name="model">Model</param>
        /// <param name="lang">Language ID</param>
        /// <returns>0 - link returned, -1 - unable to return a link</returns>
        public static int OpenManual(string model, string lang)
        {
            string url = BaseAddr + "r=extern/manual&model=" + Escape(model) + "&lang=" + Escape(lang);
            try
            {
                System.Diagnostics.Process.Start(url);
            }
            catch
            {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Open help
        /// </summary>
        /// <param name="model">Model</param>
        /// <param name="lang">Language ID</param>
        /// <returns>0 - help opened, -1 - unable to open a link</returns>
        public static int OpenHelp(string model, string lang, string index)
        {
            string url = BaseAddr + "r=extern/help&model=" + Escape(model) + "&lang=" + Escape(lang) + "&index=" + Escape(index);
            try
            {
                System.Diagnostics.Process.Start(url);
            }
            catch
            {
                return -1;
            }
            return 0;
        }
    }
}
