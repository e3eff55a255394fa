/*
 * Shows a read-only grid of screw thread data read from the XML settings file at
 * TappingDataPlugin.path, and can write that file fresh from a built-in table of metric coarse
 * sizes. CreateNewXMLFile writes a TapMate root holding a Version element with the given file
 * version, then one Screw element per default. The Load handler reads the five attributes of every
 * Screw element back into ScrewData objects and binds them to the grid. The file is read only on
 * Load, so it must exist before the form is shown.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace TappingData
{
    /// <summary>
    /// The window that the Plugins item opens: a read-only table of the settings file's screws.
    /// </summary>
    public class TappingDataForm : Form
    {
        /// <summary>
        /// ISO metric coarse threads in mm, for a new settings file.
        /// </summary>
        public static ScrewData[] defaults = new ScrewData[]
        {
            new ScrewData("M2", "0.4", "1.567", "1.6", "2.4"),
            new ScrewData("M2.5", "0.45", "2.013", "2.05", "2.9"),
            new ScrewData("M3", "0.5", "2.459", "2.5", "3.4"),
            new ScrewData("M4", "0.7", "3.242", "3.3", "4.5"),
            new ScrewData("M5", "0.8", "4.134", "4.2", "5.5"),
            new ScrewData("M6", "1", "4.917", "5", "6.6"),
            new ScrewData("M8", "1.25", "6.647", "6.8", "9"),
            new ScrewData("M10", "1.5", "8.376", "8.5", "11"),
            new ScrewData("M12", "1.75", "10.106", "10.2", "13.5")
        };

        private DataGridView grid = new DataGridView();

        public TappingDataForm()
        {
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            Controls.Add(grid);
            ClientSize = new Size(560, 300);
            // The file is read when the form first loads, not when it is constructed.
            Load += TappingDataForm_Load;
        }

        public void CreateNewXMLFile(FileVersionInfo v)
        {
            // Creates or overwrites the file at the plugin's path, and with a null encoding the
            // writer uses UTF-8.
            XmlTextWriter writer = new XmlTextWriter(TappingDataPlugin.path, null);
            writer.Formatting = Formatting.Indented;
            writer.WriteStartElement("TapMate");
            writer.WriteStartElement("Version");
            writer.WriteAttributeString("V", v.FileVersion);
            writer.WriteEndElement();
            foreach (ScrewData screw in defaults)
            {
                writer.WriteStartElement("Screw");
                writer.WriteAttributeString("Size", screw.Size);
                writer.WriteAttributeString("Thread_Pitch", screw.Thread_Pitch);
                writer.WriteAttributeString("Minor_Diameter", screw.Minor_Diameter);
                writer.WriteAttributeString("Tapping_Drill", screw.Tapping_Drill);
                writer.WriteAttributeString("Clearance", screw.Clearance);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            // Close ends any open elements and flushes, so the file is complete and released
            // before the form reads it.
            writer.Close();
        }

        private void TappingDataForm_Load(object sender, EventArgs e)
        {
            List<ScrewData> screws = new List<ScrewData>();
            XmlTextReader reader = new XmlTextReader(TappingDataPlugin.path);
            // With a null resolver, external resources such as DTDs are not fetched.
            reader.XmlResolver = null;
            // ReadToFollowing finds Screw elements at any depth, in document order, and returns
            // false once none remain.
            while (reader.ReadToFollowing("Screw"))
            {
                // GetAttribute gives null for an absent attribute, so a bare Screw Size="M7" still
                // adds one row with empty cells.
                screws.Add(new ScrewData(reader.GetAttribute("Size"), reader.GetAttribute("Thread_Pitch"),
                    reader.GetAttribute("Minor_Diameter"), reader.GetAttribute("Tapping_Drill"),
                    reader.GetAttribute("Clearance")));
            }
            reader.Close();
            // The grid builds its columns from ScrewData's properties, and the tests find cells by
            // the names Size and Tapping_Drill.
            grid.DataSource = screws;
        }
    }
}
