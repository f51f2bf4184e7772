/*
 * Checks Form1's install buttons end to end. Each test picks a version, ticks options and clicks a
 * button, then waits on the status label. It then inspects the files, the CashServer config text
 * and the registry values left behind. AssertConfig and AssertAutorun hold the expected results
 * shared by several tests. Tests that assert something is absent call Fresh first, because the
 * tests share the disk and registry and each leaves its installs in place.
 */
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace ImplementationS.Tests
{
    // through Form1's buttons, against the stand-in share, installers, drive C: and registry of stubs/run.sh
    public class InstallTests
    {
        private const string RunKey = @"Software\Microsoft\Windows\CurrentVersion\Run";
        private const string OfficeDir = @"C:\Program Files\iiko\iikoRMS\BackOffice";
        private const string CardDir = @"C:\Program Files\iiko\iikoCard5\POS";
        private static readonly string FrontExe = Path.Combine(Ui.FrontDir, "iikoFront.Net.exe");

        private const string DefaultConfig = @"<config xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"">
<AllowHandCardRoll>false</AllowHandCardRoll><ShowMinimizeButton>false</ShowMinimizeButton><cardReaderConfigured>false</cardReaderConfigured>
<serverTimeShiftThresholdInSeconds>300</serverTimeShiftThresholdInSeconds>
<commonProductPanelWidth xsi:nil=""true"" /><fastProductPanelHeight xsi:nil=""true"" /><fastProductPanelWidth xsi:nil=""true"" />
</config>";

        /// <summary>
        /// Each flag must equal what the text shows, so passing false asserts those settings were
        /// left alone. The threshold check only rules out a value starting with 3, so the default
        /// 300 fails it and a changed value passes.
        /// </summary>
        private static void AssertConfig(bool fixedSettings, bool shortFastMenu)
        {
            string text = File.ReadAllText(Ui.Config);
            Assert.Equal(fixedSettings, text.Contains("<AllowHandCardRoll>true") && text.Contains("<ShowMinimizeButton>true")
                && text.Contains("<cardReaderConfigured>true") && !text.Contains("<serverTimeShiftThresholdInSeconds>3"));
            // The fast menu counts as shortened only when the panel sizes are exactly 4, 9 and 0,
            // with the closing tag right after each digit.
            Assert.Equal(shortFastMenu, text.Contains("<commonProductPanelWidth>4<") && text.Contains("<fastProductPanelHeight>9<")
                && text.Contains("<fastProductPanelWidth>0<"));
        }

        private static void AssertAutorun()
        {
            using RegistryKey run = Registry.LocalMachine.OpenSubKey(RunKey);
            Assert.Equal(@"""C:\Program Files\iiko\iikoRMS\Front.Net\iikoFront.Net.exe""", run.GetValue("iikoFront"));
            Assert.Equal(@"""C:\Program Files\iiko\iikoRMS\Front.Net\Resto.Front.Main.exe""", run.GetValue("RestoFrontMain"));
        }

        private static void Fresh()
        {
            // Delete skips paths that are missing, so Fresh works whatever state earlier tests
            // left.
            Ui.Delete(FrontExe, Ui.Config, Ui.AtolDir, OfficeDir, CardDir);
            // With false, a missing Run key does not throw; the key is then recreated empty so the
            // autorun step has a key to write into.
            Registry.LocalMachine.DeleteSubKeyTree(RunKey, false);
            Registry.LocalMachine.CreateSubKey(RunKey).Dispose();
        }

        [Fact]
        public void Front_WithAtolFastMenuAndCard_InstallsFixesConfigAndAddsAutorun()
        {
            Fresh();
            using var ui = new Ui();
            ui.Pick("8.9.9006.0");
            ui.Get<CheckBox>("atolplugin").Checked = true;
            ui.Get<CheckBox>("checkfastmenu").Checked = true;
            ui.Get<CheckBox>("checkcard").Checked = true;
            ui.Click("dinstall");
            // The test waits for the card message; after it, the front exe, config changes,
            // autorun values and plugin folder are all expected to be present.
            ui.WaitFor(() => ui.Status == "Установка iikoCard5POS завершена");
            Assert.True(File.Exists(FrontExe));
            AssertConfig(true, true);
            AssertAutorun();
            Assert.True(Directory.Exists(Ui.AtolDir));
            Assert.True(Directory.Exists(CardDir));
            // No message boxes means no step of the chain reported an error.
            Assert.Empty(ui.Boxes);
        }

        [Fact]
        public void Office_Installs()
        {
            Fresh();
            using var ui = new Ui();
            ui.Pick("8.9.9006.0");
            ui.Click("dinstalloffice");
            ui.WaitFor(() => ui.Status == "Установка завершена");
            Assert.True(Directory.Exists(OfficeDir));
            // Fresh removed the front exe, so its absence shows that this button installs the
            // office alone.
            Assert.False(File.Exists(FrontExe));
        }

        [Fact]
        public void FrontOfficePlugins_InstallsBothWithTheTickedPlugin()
        {
            Fresh();
            using var ui = new Ui();
            ui.Pick("8.9.9006.0");
            ui.Get<CheckBox>("atolplugin").Checked = true;
            ui.Click("butinstall");
            ui.WaitFor(() => ui.Status == "Установка iikoFront и iikoOffice завершена");
            Assert.True(File.Exists(FrontExe));
            // Only the plugin is ticked, so only the four fixed settings change and the panel
            // sizes keep their defaults.
            AssertConfig(true, false);
            AssertAutorun();
            Assert.True(Directory.Exists(Ui.AtolDir));
            Assert.True(Directory.Exists(OfficeDir));
            // The card option is not ticked, so its folder must not appear.
            Assert.False(Directory.Exists(CardDir));
        }

        [Fact]
        public void Card5Pos_Installs()
        {
            Fresh();
            using var ui = new Ui();
            // No version is picked; this install runs without one.
            ui.Click("iikocard5pos");
            ui.WaitFor(() => ui.Status == "Установка iikoCard5POS завершена");
            Assert.True(Directory.Exists(CardDir));
        }

        [Fact]
        public void NetFramework48_SetsTheReleaseKey()
        {
            Registry.LocalMachine.DeleteSubKeyTree(Ui.NetKey, false);
            using var ui = new Ui();
            ui.Click("button1");
            ui.WaitFor(() => ui.Status == "Установлено");
            using RegistryKey key = Registry.LocalMachine.OpenSubKey(Ui.NetKey);
            Assert.Equal(528040, key?.GetValue("Release"));
        }

        [Fact]
        public void FixConfig_ChangesTheFourSettingsOnly()
        {
            // Writes the default file directly instead of calling Fresh, so the button edits a
            // known starting text.
            Directory.CreateDirectory(Path.GetDirectoryName(Ui.Config));
            File.WriteAllText(Ui.Config, DefaultConfig);
            using var ui = new Ui();
            ui.Click("conf");
            ui.WaitFor(() => ui.Boxes.Count > 0);
            Assert.Equal(new[] { "Поправлено" }, ui.Boxes);
            // AssertConfig with false also checks that the three panel sizes were left at their
            // defaults.
            AssertConfig(true, false);
        }

        [Fact]
        public void FastMenu_ChangesTheThreePanelSizesOnly()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Ui.Config));
            File.WriteAllText(Ui.Config, DefaultConfig);
            using var ui = new Ui();
            ui.Click("butfastmenu");
            ui.WaitFor(() => ui.Status == "Быстрое меню сокращено до 1 пункта");
            // This is the reverse of the config fix: the panel sizes change and the four fixed
            // settings stay at their defaults.
            AssertConfig(false, true);
        }

        [Fact]
        public void Autorun_WritesBothRunValues_OrSaysTheRunKeyIsMissing()
        {
            Fresh();
            // First pass: Fresh left the Run key present and empty, so both values can be written.
            using (var ui = new Ui())
            {
                ui.Click("autorun");
                ui.WaitFor(() => ui.Boxes.Count > 0);
                Assert.Equal(new[] { "iikoFront добавлен в автозагрузку" }, ui.Boxes);
                Assert.Equal("Фронт добавлен в автозагрузку", ui.Status);
                AssertAutorun();
            }

            // Without false, this call throws if the key is missing; here it exists, so the second
            // pass runs with no Run key.
            Registry.LocalMachine.DeleteSubKeyTree(RunKey);
            try
            {
                using var ui = new Ui();
                ui.Click("autorun");
                // Two boxes are awaited, and only the first one, the failure to open the key, is
                // checked.
                ui.WaitFor(() => ui.Boxes.Count > 1);
                Assert.Equal("Не удалось открыть ключ реестра Run", ui.Boxes[0]);
                // A failed autorun must not create the Run key itself.
                Assert.Null(Registry.LocalMachine.OpenSubKey(RunKey));
            }
            finally { Registry.LocalMachine.CreateSubKey(RunKey).Dispose(); }
        }
    }
}
