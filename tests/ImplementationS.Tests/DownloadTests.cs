/*
 * Drives Form1 through Ui to check the download paths. One test refreshes the version list from
 * the share, one unpacks the ATOL plugin and then asks for it again, and one checks the error for
 * a version the share lacks. Each test writes its own version.txt or clears the plugin folder
 * first, because the tests share the disk.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ImplementationS.Tests
{
    // against the stand-in share that stubs/run.sh serves, named by the test assembly's own config
    public class DownloadTests
    {
        [Fact]
        public void Update_ListsTheSharesVersions()
        {
            File.WriteAllText("version.txt", "8.9.9006.0\n8.8.9008.0\n");
            using var ui = new Ui();
            ui.Click("button_upd");
            ui.WaitFor(() => ui.Status == "Обновление загружено");
            // The expected list differs from what version.txt held before the click, so the items
            // must come from the share and not from the file.
            Assert.Equal(new[] { "9.0.5012.0", "8.9.9006.0" }, ui.Get<ComboBox>("version").Items.Cast<string>());
            // On success the update shows no message box.
            Assert.Empty(ui.Boxes);
        }

        [Fact]
        public void AtolPlugin_IsUnpackedIntoPlugins_ThenSaysAlreadyInstalled()
        {
            // Removing the folder makes the first click install the plugin instead of reporting
            // that it is already installed.
            Ui.Delete(Ui.AtolDir);
            using var ui = new Ui();
            ui.Pick("8.9.9006.0");
            ui.Click("buttonAtol");
            ui.WaitFor(() => ui.Status == "Плагин ФР АТОЛ установлен");
            Assert.True(Directory.EnumerateFiles(Ui.AtolDir).Any());

            // The folder now exists, so this click must show a message box instead of unpacking
            // again.
            ui.Click("buttonAtol");
            ui.WaitFor(() => ui.Boxes.Count > 0);
            Assert.Equal(new[] { "Плагин ФР АТОЛ уже установлен" }, ui.Boxes);
        }

        [Fact]
        public void VersionTheShareLacks_ShowsTheServersError()
        {
            Ui.Delete(Ui.AtolDir);
            // The version is listed in the file so that Pick can select it; the test expects the
            // share to answer 404 for it.
            File.WriteAllText("version.txt", "8.9.9006.0\n1.0.404.0\n");
            using var ui = new Ui();
            ui.Pick("1.0.404.0");
            ui.Click("buttonAtol");
            ui.WaitFor(() => ui.Boxes.Count > 0);
            Assert.StartsWith("Ошибка: ", ui.Boxes.Single());
            Assert.Contains("404", ui.Boxes.Single());
            // A failed download must leave no plugin folder behind.
            Assert.False(Directory.Exists(Ui.AtolDir));
        }
    }
}
