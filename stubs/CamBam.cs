// A plain stand-in for the CamBam host program: only what the plugin uses, and the host's part
// of loading plugins.
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CamBam.UI;

namespace CamBam
{
    public class CamBamConfig
    {
        public static CamBamConfig Defaults = new CamBamConfig();

        public string SystemPath = Application.StartupPath + Path.DirectorySeparatorChar;
    }

    public static class FileUtils
    {
        public static string GetFullPath(string path)
        {
            return Path.GetFullPath(path);
        }
    }

    public static class ThisApplication
    {
        public static CamBamUI TopWindow;

        /// <summary>
        /// Creates the main window, calls InitPlugin of each DLL in plugins/, then runs the window.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            TopWindow = new CamBamUI();
            foreach (string dll in Directory.GetFiles(Application.StartupPath + "/plugins", "*.dll"))
            {
                foreach (Type type in Assembly.LoadFrom(dll).GetExportedTypes())
                {
                    MethodInfo init = type.GetMethod("InitPlugin", new[] { typeof(CamBamUI) });
                    if (init != null && init.IsStatic)
                        init.Invoke(null, new object[] { TopWindow });
                }
            }
            Application.Run(TopWindow);
        }
    }
}

namespace CamBam.UI
{
    public class CamBamUI : Form
    {
        public CamBamMenus Menus = new CamBamMenus();

        public CamBamUI()
        {
            Text = "CamBam stand-in";
            Controls.Add(new MenuStrip { Items = { Menus.mnuPlugins } });
        }
    }

    public class CamBamMenus
    {
        public ToolStripMenuItem mnuPlugins = new ToolStripMenuItem("Plugins");
    }
}

// Placeholders: the plugin names these namespaces and takes nothing from them.
namespace CamBam.CAD { internal class Placeholder { } }
namespace CamBam.Geom { internal class Placeholder { } }
namespace CamBam.Drawing { internal class Placeholder { } }
