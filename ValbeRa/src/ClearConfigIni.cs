/*
 * Resets the stored configuration and restarts the application. It deletes every .config file
 * below the folder that holds the Temp_DirName setting, then config.ini from the folder named by
 * the LA_Util_IniPath app setting, then calls Application.Restart. The constructor and the event
 * handler do the same work. When called from another thread, each hands the work to the UI thread
 * through Invoke.
 */
using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;

namespace ValbeRa
{
    #region ClearConfigIni
    /// <summary>
    /// config.ini zurücksetzen
    /// </summary>
    public partial class ClearConfigIni
    {
        public ClearConfigIni()
        {
            try
            {
                // Off the UI thread, the work is sent to the handler. Null sender and event
                // arguments are passed because the handler only forwards them.
                if (InvokeRequired)
                {
                    Invoke(new EventHandler<EventArgs>(ClearConfigIni_EventHandler), new object[] { null, null });
                }
                else
                {
                    // GetDirectoryName gives the parent folder of the setting's path, and the
                    // search includes all subfolders, so every .config file anywhere beneath it is
                    // deleted.
                    string _sPath = Path.GetDirectoryName(Properties.Settings.Default.Temp_DirName);
                    //user.config
                    foreach (string configFile in Directory.GetFiles(_sPath, "*.config", SearchOption.AllDirectories))
                        File.Delete(configFile);

                    // The path is the app setting joined with a backslash and config.ini. The file
                    // is deleted only if it exists.
                    if (File.Exists(ConfigurationManager.AppSettings["LA_Util_IniPath"] + @"\config.ini")) 
                        File.Delete(ConfigurationManager.AppSettings["LA_Util_IniPath"] + @"\config.ini");

                    // Restart is reached only if both deletions succeed. Any exception skips it
                    // and is logged, and files already deleted stay deleted.
                    Application.Restart();
                }
            }
            catch (Exception ex)
            {
                ExceptionLogging.SendErrorToText(ex);
            }
        }

        /// <summary>
        /// Event Handler für InvokeRequired
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClearConfigIni_EventHandler(object sender, EventArgs e)
        {
            try
            {
                // This is the same check as in the constructor. Invoke re-enters this handler on
                // the UI thread with the same arguments.
                if (InvokeRequired)
                {
                    Invoke(new EventHandler<EventArgs>(ClearConfigIni_EventHandler), new object[] { sender, e });
                }
                else
                {
                    string _sPath = Path.GetDirectoryName(Properties.Settings.Default.Temp_DirName);
                    //user.config
                    foreach (string configFile in Directory.GetFiles(_sPath, "*.config", SearchOption.AllDirectories))
                        File.Delete(configFile);

                    if (File.Exists(ConfigurationManager.AppSettings["LA_Util_IniPath"] + @"\config.ini")) 
                        File.Delete(ConfigurationManager.AppSettings["LA_Util_IniPath"] + @"\config.ini");

                    Application.Restart();
                }
            }
            catch (Exception ex)
            {
                ExceptionLogging.SendErrorToText(ex);
            }
        }
    }
	#endregion
}
