/*
 * These tests drive the plugin as the host does: they build a CamBamUI, let InitPlugin add its
 * menu item, click it and take the newly opened form. They check the window type, that a deleted
 * settings file is recreated with nine default rows, and when a hand-written file is kept.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CamBam.UI;
using TappingData;
using Xunit;

// One class: the tests share the settings file in bin/.
public class TappingDataTests
{
    // Opens the plugin's window through its Plugins item, as the host joins it.
    private static Form Open()
    {
        CamBamUI ui = new CamBamUI();
        TappingDataPlugin.InitPlugin(ui);
        ToolStripItem item = Assert.Single(ui.Menus.mnuPlugins.DropDownItems.Cast<ToolStripItem>());
        Assert.Equal("TapMate", item.Text);
        // The count before the click is the index the newly opened form takes in OpenForms.
        int open = Application.OpenForms.Count;
        item.PerformClick();
        return Application.OpenForms[open];
    }

    [Fact]
    public void PluginsItemOpensTheWindow()
    {
        Assert.IsType<TappingDataForm>(Open());
    }

    [Fact]
    public void MissingSettingsFileIsWrittenWithTheDefaults()
    {
        File.Delete(TappingDataPlugin.path);
        Form form = Open();
        DataGridView grid = (DataGridView)form.Controls[0];
        Assert.True(File.Exists(TappingDataPlugin.path));
        Assert.Equal("TapMate v1.0.0.0", form.Text);
        Assert.Equal(9, grid.Rows.Count);
        Assert.Equal("M3", grid.Rows[2].Cells["Size"].Value);
        Assert.Equal("2.5", grid.Rows[2].Cells["Tapping_Drill"].Value);
    }

    [Theory]
    [InlineData("<Version V=\"1.0.0.0\"/>", 1)]
    [InlineData("", 1)]
    [InlineData("<Version V=\"0.9\"/>", 9)]
    [InlineData("<Version/>", 9)]
    public void SettingsFileIsRebuiltOnlyWhenAVersionDiffers(string version, int rows)
    {
        // One partial Screw row means the file was read as written, while nine rows means the
        // defaults replaced it.
        File.WriteAllText(TappingDataPlugin.path, "<TapMate>" + version + "<Screw Size=\"M7\"/></TapMate>");
        Assert.Equal(rows, ((DataGridView)Open().Controls[0]).Rows.Count);
    }
}
