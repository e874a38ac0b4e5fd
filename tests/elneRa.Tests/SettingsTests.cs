/*
 * Round-trips the add-in's user settings through the export and import commands, and checks how
 * import treats boolean values and a file that is not a settings file. Import shows a dialog
 * before and after its file dialog, so its result message sits at index 2.
 */
using System.IO;
using System.Linq;
using elneRa.Properties;
using Xunit;

namespace elneRa.Tests
{
    public class SettingsTests : AddIn
    {
        [Fact]
        public void ExportThenImportIntoResetSettingsGivesEveryValueBack()
        {
            var file = Path.Combine(this.Dir, "settings.config");
            // validLicense is left out. Every other string setting gets its own name plus a
            // suffix, so values all differ and a swap would be caught; booleans get true.
            foreach (var property in Settings.Default.Properties.Cast<System.Configuration.SettingsProperty>().Where(p => p.Name != "validLicense"))
            {
                Settings.Default[property.Name] = property.PropertyType == typeof(bool) ? (object)true : property.Name + "|value";
            }

            var values = Settings.Default.Properties.Cast<System.Configuration.SettingsProperty>().ToDictionary(p => p.Name, p => Settings.Default[p.Name]);
            Dialogs(this.Ribbon.buttonExportConfig.PerformClick, AnswerFileDialog(file), Press("OK"));
            // Three values are changed after export, so the import must restore them.
            Settings.Default.AskForStandardFolders = false;
            Settings.Default.UpdateCheckOnStartup = false;
            Settings.Default.picPaths = string.Empty;

            var shown = Dialogs(this.Ribbon.buttonImportConfig.PerformClick, Press("OK"), AnswerFileDialog(file), Press("OK"));

            Assert.Equal(Resources.The_settings_have_been_imported_, shown[2]);
            Assert.All(values, v => Assert.Equal(v.Value, Settings.Default[v.Key]));
        }

        [Fact]
        public void ImportTakesOnlyTrueOrFalseForTheTwoBoolsAndRefusesOtherFiles()
        {
            var file = Path.Combine(this.Dir, "settings.config");
            // The file holds only three settings; all others keep their current values.
            File.WriteAllText(file, "<configuration><userSettings><elneRa.Properties.Settings>"
                + "<setting name=\"AskForStandardFolders\"><value>True</value></setting>"
                + "<setting name=\"UpdateCheckOnStartup\"><value>yes</value></setting>"
                + "<setting name=\"shapeFilter\"><value>arrow</value></setting>"
                + "</elneRa.Properties.Settings></userSettings></configuration>");

            Settings.Default.UpdateCheckOnStartup = false;
            Dialogs(this.Ribbon.buttonImportConfig.PerformClick, Press("OK"), AnswerFileDialog(file), Press("OK"));
            Assert.True(Settings.Default.AskForStandardFolders);
            // yes is not taken as a boolean, so the earlier false stays, while True is accepted.
            Assert.False(Settings.Default.UpdateCheckOnStartup);
            Assert.Equal("arrow", Settings.Default.shapeFilter);

            File.WriteAllText(file, "not a settings file");
            var shown = Dialogs(this.Ribbon.buttonImportConfig.PerformClick, Press("OK"), AnswerFileDialog(file), Press("OK"));
            // A file without the settings structure is refused with this message.
            Assert.Equal(Resources.There_is_a_problem_with_the_selected_file__Could_not_import_, shown[2]);
        }
    }
}
