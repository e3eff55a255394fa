using System;
using System.Xml;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using CamBam.UI;
using CamBam.CAD;
using CamBam.Geom;
using CamBam;
using CamBam.Drawing;

namespace TappingData
{
    public class TappingDataPlugin
    {
        public TappingDataPlugin()
        {
        }
		
        /// <summary>
        /// Built once, when the class is first used, from the configured system path.
        /// </summary>
        public static string path = CamBam.FileUtils.GetFullPath(CamBamConfig.Defaults.SystemPath) + "TapMate.xml";

		public static void InitPlugin(CamBamUI ui)
		{
            System.Windows.Forms.ToolStripMenuItem item = new System.Windows.Forms.ToolStripMenuItem();
			item.Text = "TapMate";
			item.Click += plugin_clicked;
			ui.Menus.mnuPlugins.DropDownItems.Add(item);
		}

		public static void plugin_clicked(object sender, EventArgs e)
		{
            TappingDataForm form = new TappingDataForm();
            form.Owner = CamBam.ThisApplication.TopWindow;

            bool upgrade = false; 

            // The version is read from the DLL in the plugins folder under the application's
            // startup path, so that is where it has to be installed.
            System.Diagnostics.FileVersionInfo v = System.Diagnostics.FileVersionInfo.GetVersionInfo(Application.StartupPath + "/plugins/TapMate.dll");

            if (!File.Exists(path))  // If the user doesn't have a settings file... just make a new one
            {
                form.CreateNewXMLFile(v);
            }
            else  // The user MIGHT have a settings file...
            using (XmlTextReader reader = new XmlTextReader(path))
            {
                // The settings file is rebuilt when any Version element's V attribute differs from
                // the DLL's file version, including when V is absent; a file with no Version
                // element at all is kept as is.
                reader.XmlResolver = null;

                // Loop through all "Version" tags
                while (reader.ReadToFollowing("Version"))
                {
                    // If any of the version numbers doesn't match the current version number, OVERWRITE IT
                    if (!v.FileVersion.Equals(reader.GetAttribute("V")))
                        upgrade = true;
                }

                // The reader must be closed before CreateNewXMLFile rewrites the same path, or the
                // file may still be held open.
                reader.Close();
            }
            
            // Overwrite if needed
            if (upgrade)
                form.CreateNewXMLFile(v);
            
            // Output version in window title
            form.Text = "TapMate v" + v.FileVersion;

            form.Show();
		}        
    }
}
