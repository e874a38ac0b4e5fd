/*
 * Downloads a product web page, cuts out the version text after its "Current version:" label and
 * compares it part by part with the running assembly's version. If the page's version is newer,
 * the user is asked whether to open that same page through rundll32. Otherwise a "no update"
 * notice, or the message of any exception, is shown only on a manual check, not at startup. One
 * catch block covers download, parsing and process start.
 */
using System.Windows.Forms;
using System;
using System.Diagnostics;
using System.Net;
using elneRa.Properties;

namespace elneRa.special
{
    static class UpdateApi
    {
        /// <summary>
        /// The same address is both downloaded for the version text and opened for the user.
        /// </summary>
        private const string UrlForDownload = "http://www.vendor.example/products/aphrodite/aphrodite-powerpoint/aphrodite-powerpoint-download/";

        /// <summary>
        /// Check for update of application with checking internet site.
        /// </summary>
        internal static void CheckForUpdates(bool startup)
        {
            // When startup is true, only a found update produces a dialog; up-to-date results and
            // failures stay silent.
            try
            {
                WebClient wrGETURL = new WebClient();

                string content = wrGETURL.DownloadString(UrlForDownload);

                // If the label is absent, the method ends without any message, even on a manual
                // check.
                if (content.Contains("<span><strong>Current version:"))
                {
                    content = content.Substring(content.IndexOf("<span><strong>Current version:</strong>")
                                    + "<span><strong>Current version:</strong>".Length, content.IndexOf("</span>", content.IndexOf("<span><strong>Current version:</strong>")) - content.IndexOf("<span><strong>Current version:</strong>") - "<span><strong>Current version:</strong>".Length);

                    string version = content.Trim();
                    // Needs at least four dot-separated parts. Fewer throws
                    // IndexOutOfRangeException, which the catch reports as an error.
                    string[] tab1 = version.Split('.');
                    string version1 = tab1[0];
                    string version2 = tab1[1];
                    string version3 = tab1[2];
                    string version4 = tab1[3];

                    // An assembly version string has four dot-separated parts, so tab2 always
                    // holds four entries.
                    string currentVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
                    string[] tab2 = currentVersion.Split('.');
                    string currentVersion1 = tab2[0];
                    string currentVersion2 = tab2[1];
                    string currentVersion3 = tab2[2];
                    string currentVersion4 = tab2[3];

                    if (Int32.Parse(version1) > Int32.Parse(currentVersion1)
                        || (Int32.Parse(version1) == Int32.Parse(currentVersion1) && Int32.Parse(version2) > Int32.Parse(currentVersion2))
                        || (Int32.Parse(version1) == Int32.Parse(currentVersion1) && Int32.Parse(version2) == Int32.Parse(currentVersion2) && Int32.Parse(version3) > Int32.Parse(currentVersion3))
                        || (Int32.Parse(version1) == Int32.Parse(currentVersion1) && Int32.Parse(version2) == Int32.Parse(currentVersion2) && Int32.Parse(version3) == Int32.Parse(currentVersion3) && Int32.Parse(version4) > Int32.Parse(currentVersion4)))
                    {
                        DialogResult dialogResult = MessageBox.Show(Resources.Update_VersionAvailable + Environment.NewLine + Resources.Update_Your_version + currentVersion
                            + Environment.NewLine + Resources.Update_New_version + version + Environment.NewLine + Resources.Update_OpenWeb, Resources.Update_Check, MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                        if (dialogResult == DialogResult.Yes)
                        {
                            // rundll32 with url.dll's FileProtocolHandler passes the URL to the
                            // system's handler for its protocol.
                            Process p = new Process
                            {
                                StartInfo =
                                    {
                                        Arguments = "url.dll,FileProtocolHandler " + UrlForDownload, 
                                        FileName = "rundll32", 
                                        UseShellExecute = false
                                    }
                            };
                            p.Start();
                        }

                    }
                    else
                    {
                        if (!startup)
                        {
                            MessageBox.Show(Resources.Update_VersionNotAvailable, Resources.Update_Check, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (!startup)
                {
                    // Shows the raw exception message.
                    MessageBox.Show(ex.Message, Resources.Update_Check, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
    }
}
