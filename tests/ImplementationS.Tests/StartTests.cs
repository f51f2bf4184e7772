/*
 * Checks what Form1 shows as soon as it starts. This covers the version list read from
 * version.txt, the .NET Framework line derived from the registry Release value, and how a pending
 * reboot replaces that line and disables the list. It also checks that picking a version enables
 * the install buttons, that clicking the .NET line re-enables the list, and how
 * GetFrameworkVersion maps each release threshold to a name.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace ImplementationS.Tests
{
    public class StartTests
    {
        private const string RebootKey = @"Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\RebootPending";

        /// <summary>
        /// Each call builds and disposes a new form, so every reading reflects the registry as it
        /// stood when that form started.
        /// </summary>
        private static (string[] versions, string netLine, bool listEnabled) Start()
        {
            using var ui = new Ui();
            return (ui.Get<ComboBox>("version").Items.Cast<string>().ToArray(), ui.Get<Label>("netframework").Text, ui.Get<ComboBox>("version").Enabled);
        }

        [Fact]
        public void Start_ListsVersionFileAndShowsNetFrameworkAndRebootState()
        {
            Registry.LocalMachine.DeleteSubKeyTree(Ui.NetKey, false);
            var start = Start();
            // Only the text before the first comma of each line is expected in the list, so a line
            // may carry extra comma-separated fields.
            Assert.Equal(File.ReadAllLines("version.txt").Select(l => l.Split(',')[0]), start.versions);
            Assert.Equal("Ставь NET.Framework и не думай", start.netLine);

            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(Ui.NetKey)) key.SetValue("Release", 528040);
            start = Start();
            Assert.Equal("NET Framework версии: 4.8 или выше", start.netLine);
            Assert.True(start.listEnabled);

            // The RebootPending key only has to exist; the finally block removes it so that later
            // forms are not blocked.
            Registry.LocalMachine.CreateSubKey(RebootKey).Dispose();
            try
            {
                start = Start();
                Assert.Equal("В системе запланирована перезагрузка", start.netLine);
                Assert.False(start.listEnabled);
            }
            finally { Registry.LocalMachine.DeleteSubKeyTree(RebootKey); }
        }

        [Fact]
        public void PickingVersion_EnablesInstallButtons_AndNetLineEnablesList()
        {
            using var ui = new Ui();
            string[] buttons = { "dinstall", "dinstalloffice", "butinstall", "buttonAtol" };
            Assert.All(buttons, b => Assert.False(ui.Get<Button>(b).Enabled));
            ui.Pick("8.9.9006.0");
            Assert.All(buttons, b => Assert.True(ui.Get<Button>(b).Enabled));

            ui.Get<ComboBox>("version").Enabled = false;
            Label netLine = ui.Get<Label>("netframework");
            // Label has no PerformClick, so the protected OnClick is invoked through reflection to
            // raise its Click event.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(netLine, new object[] { EventArgs.Empty });
            Assert.True(ui.Get<ComboBox>("version").Enabled);
        }

        [Fact]
        public void GetFrameworkVersion_NamesEachReleaseFromItsThreshold()
        {
            // The thresholds are ordered from highest to lowest, so the entry after each one is
            // the name expected just below it.
            var thresholds = new (int release, string name)[]
            {
                (528040, "4.8 или выше"), (461808, "4.7.2"), (461308, "4.7.1"), (460798, "4.7"), (394802, "4.6.2"),
                (394254, "4.6.1"), (393295, "4.6"), (379893, "4.5.2"), (378675, "4.5.1"), (378389, "4.5"),
            };
            for (int i = 0; i < thresholds.Length; i++)
            {
                Assert.Equal(thresholds[i].name, Form1.GetFrameworkVersion(thresholds[i].release));
                // For example, 528039 must give "4.7.2", and 378388, just below the last
                // threshold, must give the "No 4.5" message.
                string below = i + 1 < thresholds.Length ? thresholds[i + 1].name : "No 4.5 or later version detected";
                Assert.Equal(below, Form1.GetFrameworkVersion(thresholds[i].release - 1));
            }
        }
    }
}
