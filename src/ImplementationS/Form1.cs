/*
 * Downloads iiko installers and plugins from a base URL set in app settings into a local folder,
 * runs them silently, and then edits the front's config.xml, the HKLM Run key and the Plugins
 * folder. On load the form reads the .NET Framework release and the pending-reboot flag, then
 * fills the version list from version.txt; choosing a version enables the install buttons. Click
 * handlers chain the helpers: DownloadWithProgressAsync turns WebClient events into an awaitable
 * task, RunProcessAsync awaits process exit, and WaitForFileAsync polls for config.xml, which the
 * front writes on its first run. All operations share progressBar1, label2 and label3 for status.
 * Each async handler catches exceptions from its chain and shows them in a message box.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Net;
using System.Configuration;

namespace ImplementationS
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Target folder for every download. It is created in the constructor so the first download
        /// always has a place to land.
        /// </summary>
        private const string DistrPath = @"C:\iikodistr";
        private const string FrontDir = @"C:\Program Files\iiko\iikoRMS\Front.Net";
        private const string FrontPluginsDir = @"C:\Program Files\iiko\iikoRMS\Front.Net\Plugins";
        /// <summary>
        /// Read once from app settings. Most URLs are built from it as base/version/file, e.g.
        /// version 8.9.9006.0 gives {base}/8.9.9006.0/Setup.Front.exe. .NET 4.8 and version.txt sit
        /// directly under the base, and iikoCard5 uses its own setting.
        /// </summary>
        private static readonly string RapidBaseUrl = ConfigurationManager.AppSettings["RapidBaseUrl"];
        /// <summary>
        /// Minimum Release value that counts as 4.7.2. CheckNF48 compares against it, and
        /// GetFrameworkVersion uses it as the 4.7.2 threshold.
        /// </summary>
        private const int Net472Release = 461808;

        public Form1()
        {
            InitializeComponent();
            Directory.CreateDirectory(DistrPath);

            // These four buttons stay disabled until version_SelectedIndexChanged_1 runs.
            dinstall.Enabled        = false;
            dinstalloffice.Enabled  = false;
            butinstall.Enabled      = false;
            buttonAtol.Enabled      = false;
        }

        /// <summary>
        /// Order matters: CheckNF48 may enable the version list and RebootPending may then disable
        /// it, so a pending reboot wins. If version.txt is missing, ReadAllLines throws inside
        /// Load.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            CheckNF48();
            RebootPending();
            ReloadVersions();
        }

        /// <summary>
        /// Each line adds only the text before its first comma, e.g. "8.9.9006.0,x" adds
        /// "8.9.9006.0", and a line with no comma is added whole. Clearing first replaces the
        /// designer's built-in list. The relative path is the same file that button_upd_Click
        /// overwrites.
        /// </summary>
        private void ReloadVersions()
        {
            version.Items.Clear();
            foreach (string line in File.ReadAllLines(@"version.txt"))
            {
                version.Items.Add(line.Split(',')[0]);
            }
        }

        /// <summary>
        /// Checks the displayed text rather than the index, so an empty or cleared list also shows
        /// the warning and returns false.
        /// </summary>
        private bool EnsureVersionSelected()
        {
            if (string.IsNullOrWhiteSpace(version.Text))
            {
                MessageBox.Show("Выберите версию из списка.", "Внимание",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Resets the shared progress controls, probes the URL for its size, then starts an
        /// event-based download whose completion feeds a TaskCompletionSource. Awaiting that task
        /// rethrows a download error or cancellation, so callers only get true after the file is
        /// complete.
        /// </summary>
        private async Task<bool> DownloadWithProgressAsync(string url, string localPath, string statusText)
        {
            progressBar1.Value = 0;
            label3.Text = statusText;

            using WebClient wc = new();
            var tcs = new TaskCompletionSource<bool>();

            string sizeStr = "";
            try
            {
                // The probe opens and immediately closes a response stream just to read
                // Content-Length, and it runs synchronously before the real download. Any probe
                // failure is swallowed, so the only loss is the size text. Example: 5242880 bytes
                // / 1048576 = 5, formatted "#.# МБ" as "5 МБ".
                wc.OpenRead(url).Close();
                if (wc.ResponseHeaders?["Content-Length"] != null)
                    sizeStr = (Convert.ToDouble(wc.ResponseHeaders["Content-Length"]) / 1048576).ToString("#.# МБ");
            }
            catch { }

            // WebClient raises this event through the synchronization context captured when the
            // download starts, so controls can be set directly when a UI handler starts it. The
            // two-line text is used only when the probe found a size.
            wc.DownloadProgressChanged += (s, e) =>
            {
                progressBar1.Value = e.ProgressPercentage;
                if (string.IsNullOrEmpty(sizeStr))
                    label2.Text = $"Загружено {e.ProgressPercentage}% ({e.BytesReceived / 1048576.0:F1} МБ)";
                else
                    label2.Text = $"Размер файла: {sizeStr}\nЗагружено {e.ProgressPercentage}% ({e.BytesReceived / 1048576.0:F1} МБ)";
            };

            wc.DownloadFileCompleted += (s, e) =>
            {
                if (e.Error != null) tcs.SetException(e.Error);
                else if (e.Cancelled) tcs.SetCanceled();
                else tcs.SetResult(true);
            };

            wc.DownloadFileAsync(new Uri(url), localPath);
            await tcs.Task;
            return true;// ← бросает исключение при ошибке
        }

        /// <summary>
        /// Runs the executable hidden without the shell, and completes when Exited fires.
        /// EnableRaisingEvents and the handler are set before Start so that a fast exit is not
        /// missed. The exit code is not read, so callers continue whatever the installer returns.
        /// </summary>
        private async Task RunProcessAsync(string fileName, string arguments = "", string? statusText = null)
        {
            if (statusText != null) label3.Text = statusText;

            using var process = new Process();
            process.StartInfo.FileName = fileName;
            process.StartInfo.Arguments = arguments;
            process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            process.StartInfo.UseShellExecute = false;

            var tcs = new TaskCompletionSource<bool>();
            process.EnableRaisingEvents = true;
            process.Exited += (s, e) => tcs.SetResult(true);

            process.Start();
            await tcs.Task;
        }

        /// <summary>
        /// Checks every 500 ms until the file exists or the deadline passes. The default of 120000
        /// ms is two minutes, about 240 checks. On timeout it returns false rather than throwing.
        /// </summary>
        private async Task<bool> WaitForFileAsync(string filePath, int timeoutMs = 120_000)
        {
            var deadline = DateTime.UtcNow.AddMilliseconds(timeoutMs);
            while (!File.Exists(filePath))
            {
                if (DateTime.UtcNow > deadline) return false;
                await Task.Delay(500);
            }
            return true;
        }

        /// <summary>
        /// Reads Release from the 32-bit registry view of the NDP v4 Full key; the cast assumes a
        /// DWORD value. At 461808 or above the version list is enabled. The designer does not
        /// disable the list, so a lower value only turns the label red.
        /// </summary>
        private void CheckNF48()
        {
            const string subkey = @"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full\";
            using RegistryKey? key = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32)
                                               .OpenSubKey(subkey);
            if (key != null && key.GetValue("Release") != null)
            {
                int releaseKey = (int)key.GetValue("Release");
                netframework.Text = "NET Framework версии: " + GetFrameworkVersion(releaseKey);
                if (releaseKey >= Net472Release)
                    version.Enabled = true;
                else
                    netframework.ForeColor = Color.Red;
            }
            else
            {
                netframework.Text      = "Ставь NET.Framework и не думай";
                netframework.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// The mere presence of the servicing RebootPending key counts as a pending reboot. The
        /// label is then overwritten and the version list is locked until netframework_Click_1
        /// unlocks it.
        /// </summary>
        private void RebootPending()
        {
            const string key = @"Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\RebootPending";
            if (Registry.LocalMachine.OpenSubKey(key) != null)
            {
                netframework.Text      = "В системе запланирована перезагрузка";
                netframework.ForeColor = Color.Red;
                version.Enabled        = false;
            }
        }

        /// <summary>
        /// Waits a fixed 4 s before starting Setup.Front.exe with /q, which has just been
        /// downloaded to DistrPath.
        /// </summary>
        private async Task InstallFrontAsync()
        {
            label3.Text = "Установка iikoFront";
            await Task.Delay(4000);
            await RunProcessAsync(Path.Combine(DistrPath, "Setup.Front.exe"), "/q", "Установка iikoFront");
        }

        private async Task InstallOfficeAsync()
        {
            label3.Text = "Файл загружен. Установка iikoOffice";
            await RunProcessAsync(Path.Combine(DistrPath, "Setup.RMS.BackOffice.exe"), "/q", "Установка iikoOffice");
        }

        /// <summary>
        /// Starts the installed front once so that it creates %appdata%\iiko\CashServer\config.xml,
        /// which ConfigXMLAsync later edits. It tries iikoFront.Net.exe before Resto.Front.Main.exe
        /// and throws FileNotFoundException if neither exists. On a two-minute timeout it returns
        /// and leaves the front running. Otherwise it waits 15 s more and then kills it.
        /// </summary>
        private async Task StartStopFrontAsync()
        {
            string iikocash = Environment.ExpandEnvironmentVariables(@"%appdata%\iiko\CashServer");
            Directory.CreateDirectory(iikocash);
            string filePath = Path.Combine(iikocash, "config.xml");

            var possibleNames = new[] { "iikoFront.Net.exe", "Resto.Front.Main.exe" };
            string? exePath = null;

            foreach (string name in possibleNames)
            {
                string candidate = Path.Combine(FrontDir, name);
                if (File.Exists(candidate)) { exePath = candidate; break; }
            }

            if (exePath == null)
                throw new FileNotFoundException($"Не найден ни iikoFront.Net.exe, ни Resto.Front.Main.exe в папке: {FrontDir}");

            using Process p = new();
            p.StartInfo.FileName = exePath;
            p.Start();

            string processName = Path.GetFileNameWithoutExtension(exePath);
            if (!await WaitForFileAsync(filePath))
            { label3.Text = "config.xml не появился за 2 минуты"; return; }

            await Task.Delay(15_000);
            // Kills every process with that name, not only the one started here; errors from Kill
            // are ignored.
            foreach (var proc in Process.GetProcessesByName(processName))
            {
                try { proc.Kill(); proc.Dispose(); } catch { }
            }
        }

        /// <summary>
        /// Plain text replacement: each Replace turns every tag that opens with false into true,
        /// and tags already true or absent are left as they are. The file is rewritten even when
        /// nothing matched. On timeout it only sets the label, so callers carry on.
        /// </summary>
        private async Task ConfigXMLAsync()
        {
            string iikocash = Environment.ExpandEnvironmentVariables(@"%appdata%\iiko\CashServer");
            Directory.CreateDirectory(iikocash);
            string filePath = Path.Combine(iikocash, "config.xml");

            if (!await WaitForFileAsync(filePath))
            { label3.Text = "config.xml не найден"; return; }

            label3.Text = "Исправление config.xml";
            string text = File.ReadAllText(filePath);
            text = text.Replace("<AllowHandCardRoll>false",              "<AllowHandCardRoll>true");
            text = text.Replace("<ShowMinimizeButton>false",             "<ShowMinimizeButton>true");
            text = text.Replace("<cardReaderConfigured>false",           "<cardReaderConfigured>true");
            // Only the tag and its leading digit are matched, so a stored 3 becomes -1 and a
            // stored 30 becomes -10.
            text = text.Replace("<serverTimeShiftThresholdInSeconds>3",  "<serverTimeShiftThresholdInSeconds>-1");
            File.WriteAllText(filePath, text);
            label3.Text = "config.xml исправлен";
        }

        /// <summary>
        /// Only the self-closing nil forms are replaced, with widths 4 and 0 and a height of 9, so
        /// panels that already hold values are left unchanged. The checkbox turns green even when
        /// no replacement happened.
        /// </summary>
        private async Task FastMenuinConfigXMLAsync()
        {
            string iikocash = Environment.ExpandEnvironmentVariables(@"%appdata%\iiko\CashServer");
            Directory.CreateDirectory(iikocash);
            string filePath = Path.Combine(iikocash, "config.xml");

            if (!await WaitForFileAsync(filePath))
            { label3.Text = "config.xml не найден"; return; }

            label3.Text = "Исправление config.xml";
            string text = File.ReadAllText(filePath);
            text = text.Replace(@"<commonProductPanelWidth xsi:nil=""true"" />",  @"<commonProductPanelWidth>4</commonProductPanelWidth>");
            text = text.Replace(@"<fastProductPanelHeight xsi:nil=""true"" />",   @"<fastProductPanelHeight>9</fastProductPanelHeight>");
            text = text.Replace(@"<fastProductPanelWidth xsi:nil=""true"" />",    @"<fastProductPanelWidth>0</fastProductPanelWidth>");
            File.WriteAllText(filePath, text);
            label3.Text = "Быстрое меню сокращено до 1 пункта";
            checkfastmenu.ForeColor = Color.Green;
        }

        /// <summary>
        /// Writes both Run entries under HKLM whichever executable is actually installed. If the
        /// key cannot be opened as null, it shows its own error and returns without throwing.
        /// </summary>
        private void Regedit()
        {
            using RegistryKey? key = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run", true);
            if (key == null) { MessageBox.Show("Не удалось открыть ключ реестра Run", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
            key.SetValue("iikoFront",        @"""C:\Program Files\iiko\iikoRMS\Front.Net\iikoFront.Net.exe""");
            key.SetValue("RestoFrontMain",   @"""C:\Program Files\iiko\iikoRMS\Front.Net\Resto.Front.Main.exe""");
            label3.Text = "Фронт добавлен в автозагрузку";
        }

        /// <summary>
        /// Skips with a message box if the plugin folder already exists, so a repeat run is a no-op
        /// rather than an error. The archive is downloaded for the selected version and extracted
        /// into Plugins after a 2 s pause. The existence check only finds a previous install if the
        /// archive's top folder is Plugin.Front.AtolFiscalRegister. ExtractToDirectory throws if
        /// any extracted file already exists.
        /// </summary>
        private async Task AtolPluginAsync()
        {
            string pluginDir = Path.Combine(FrontPluginsDir, "Plugin.Front.AtolFiscalRegister");

            if (Directory.Exists(pluginDir))
            {
                MessageBox.Show("Плагин ФР АТОЛ уже установлен");
                return;
            }

            if (!EnsureVersionSelected()) return;

            string zipPath = Path.Combine(DistrPath, "Plugin.Front.AtolFiscalRegister.zip");
            string url = $"{RapidBaseUrl}/{version.Text}/Plugin.Front.AtolFiscalRegister.zip";

            await DownloadWithProgressAsync(url, zipPath, "Загрузка плагина ФР АТОЛ");
            await Task.Delay(2000);

            ZipFile.ExtractToDirectory(zipPath, FrontPluginsDir);

            label3.Text = "Плагин ФР АТОЛ установлен";
            atolplugin.ForeColor = Color.Green;
        }

        /// <summary>
        /// Uses the separate IikoCard5Url setting and needs no version selection, so the manual
        /// button works before a version is chosen.
        /// </summary>
        private async Task Iikocard5Async()
        {
            string installerPath = Path.Combine(DistrPath, "Setup.iikoCard5.POS.exe");

            await DownloadWithProgressAsync(ConfigurationManager.AppSettings["IikoCard5Url"], installerPath, "Загрузка iikoCard5POS");
            await RunProcessAsync(installerPath, "/q", "Установка iikoCard5POS");

            checkcard.ForeColor = Color.Green;
            label3.Text = "Установка iikoCard5POS завершена";
        }

        /// <summary>
        /// Starts the first executable found, through the shell, without waiting. If neither exists
        /// it does nothing.
        /// </summary>
        private void LaunchFront()
        {
            var possibleNames = new[] { "iikoFront.Net.exe", "Resto.Front.Main.exe" };
            foreach (string name in possibleNames)
            {
                string path = Path.Combine(FrontDir, name);
                if (File.Exists(path))
                {
                    new Process { StartInfo = { FileName = path, UseShellExecute = true } }.Start();
                    break;
                }
            }
        }

        /// <summary>
        /// Full front sequence: download, silent install, start-and-stop to generate config.xml, a
        /// 20 s pause, config patch, autorun, then the checked extras, each with a pause, and
        /// finally a launch. Any exception stops the remaining steps and is shown. An
        /// already-installed ATOL plugin only shows a message and lets the chain continue.
        /// </summary>
        private async void dinstall_Click(object sender, EventArgs e)
        {
            try
            {
                if (!EnsureVersionSelected()) return;
                string frontInstaller = Path.Combine(DistrPath, "Setup.Front.exe");
                string url = RapidBaseUrl + "/" + version.Text + "/Setup.Front.exe";
                await DownloadWithProgressAsync( url, frontInstaller, "Загрузка iikoFront " + version.Text );                
                await InstallFrontAsync();
                await StartStopFrontAsync();
                await Task.Delay(20000);
                await ConfigXMLAsync();
                Regedit();
                
                label3.Text = "Установка iikoFront завершена";

                if (atolplugin.Checked) { await AtolPluginAsync(); await Task.Delay(5000); }
                if (checkfastmenu.Checked) { await FastMenuinConfigXMLAsync(); await Task.Delay(5000); }
                if (checkcard.Checked) { await Iikocard5Async(); await Task.Delay(5000); }

                await Task.Delay(7000);
                LaunchFront();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ошибка: " + ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Not wrapped in try/catch. The confirmation appears even after Regedit has shown its own
        /// error for a missing key.
        /// </summary>
        private void autorun_Click(object sender, EventArgs e)
        {
            Regedit();
            MessageBox.Show("iikoFront добавлен в автозагрузку");
        }

        private async void butfastmenu_Click(object sender, EventArgs e)
        {
            try { await FastMenuinConfigXMLAsync(); }
            catch (Exception ex) { MessageBox.Show("Ошибка: " + ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        private async void conf_Click(object sender, EventArgs e)
        {
            // "Поправлено" is also shown when ConfigXMLAsync timed out, because that path returns
            // normally.
            try { await ConfigXMLAsync(); MessageBox.Show("Поправлено"); }
            catch (Exception ex) { MessageBox.Show("Ошибка: " + ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        private async void buttonAtol_Click_1(object sender, EventArgs e)
        {
            try { await AtolPluginAsync(); }
            catch (Exception ex) { MessageBox.Show("Ошибка: " + ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// Office only: the same download-and-install pattern as the front, with no config.xml or
        /// registry steps.
        /// </summary>
        private async void dinstalloffice_Click(object sender, EventArgs e)
        {
            try
            {
                if (!EnsureVersionSelected()) return;
                string officeInstaller = Path.Combine(DistrPath, "Setup.RMS.BackOffice.exe");
                string url = $"{RapidBaseUrl}/{version.Text}/Setup.RMS.BackOffice.exe";
                await DownloadWithProgressAsync(url, officeInstaller, "Загрузка iikoOffice " + version.Text);
                await InstallOfficeAsync();
                label3.Text = "Установка завершена";
            }
            catch (Exception ex) { MessageBox.Show("Ошибка: " + ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        private async void iikocard5pos_Click(object sender, EventArgs e)
        {
            try { await Iikocard5Async(); }
            catch (Exception ex) { MessageBox.Show("Ошибка: " + ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// Not gated by a version choice or by CheckNF48. The installer is fetched directly from
        /// the base URL, then run with /q after a 5 s pause.
        /// </summary>
        private async void net48_Click(object sender, EventArgs e)
        {
            try
            {
                string ndpPath = Path.Combine(DistrPath, "ndp48-x86-x64-allos-enu.exe");
                string ndpUrl = RapidBaseUrl + "/ndp48-x86-x64-allos-enu.exe";
                await DownloadWithProgressAsync(ndpUrl, ndpPath, "Загрузка .NET Framework 4.8");
                   
                label3.Text = "Установка .NET Framework 4.8";
                await Task.Delay(5000);
                await RunProcessAsync(ndpPath, "/q", "Установка .NET Framework 4.8");
                label3.Text = "Установлено";
            }
            catch (Exception ex) { MessageBox.Show("Ошибка: " + ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// Same front chain as dinstall_Click, with a 7 s pause after ATOL and no final
        /// LaunchFront. It then downloads and installs iikoOffice for the same version.
        /// </summary>
        private async void butinstall_Click(object sender, EventArgs e)
        {
            try
            {
                if (!EnsureVersionSelected()) return;
                string frontInstaller = Path.Combine(DistrPath, "Setup.Front.exe");
                string url = RapidBaseUrl + "/" + version.Text + "/Setup.Front.exe";
                await DownloadWithProgressAsync(url, frontInstaller, "Загрузка iikoFront " + version.Text);
                await InstallFrontAsync();
                await StartStopFrontAsync();
                await Task.Delay(20000);
                await ConfigXMLAsync();
                Regedit();
                
                label3.Text = "Установка iikoFront завершена";

                if (atolplugin.Checked) { await AtolPluginAsync(); await Task.Delay(7000); }
                if (checkfastmenu.Checked) { await FastMenuinConfigXMLAsync(); await Task.Delay(5000); }
                if (checkcard.Checked) { await Iikocard5Async(); await Task.Delay(5000); }

                string officeInstaller = Path.Combine(DistrPath, "Setup.RMS.BackOffice.exe");
                string urloffice = RapidBaseUrl + "/" + version.Text + "/Setup.RMS.BackOffice.exe";
                await DownloadWithProgressAsync(urloffice, officeInstaller, "Загрузка iikoOffice " + version.Text);
                await InstallOfficeAsync();

                
                label3.Text = "Установка iikoFront и iikoOffice завершена";
                await Task.Delay(5000);
            }
            catch (Exception ex) { MessageBox.Show("Ошибка: " + ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// Overwrites version.txt in the working directory, then reloads the list. Clearing the
        /// items drops the selection, but the install buttons stay enabled, so
        /// EnsureVersionSelected is what blocks an empty choice.
        /// </summary>
        private async void button_upd_Click(object sender, EventArgs e)
        {
            try
            {
                await DownloadWithProgressAsync(RapidBaseUrl + "/version.txt", "version.txt", "Обновление списка версий");
                label3.Text = "Обновление загружено";
                ReloadVersions();
            }
            catch (Exception ex) { MessageBox.Show("Ошибка: " + ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// Enables the four buttons that the constructor disabled. Nothing disables them again.
        /// </summary>
        private void version_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (version.Text != null)
            {
                dinstall.Enabled       = true;
                dinstalloffice.Enabled = true;
                butinstall.Enabled     = true;
                buttonAtol.Enabled     = true;
            }
        }

        private void netframework_Click_1(object sender, EventArgs e)
        {
            // Manual override: this unlocks the version list even when RebootPending has disabled
            // it.
            version.Enabled = true;
        }

        /// <summary>
        /// Thresholds are checked from highest to lowest, so the first match wins. For example,
        /// 461808 gives "4.7.2", 528040 or more gives "4.8 или выше", and 378000 falls through to
        /// the last message.
        /// </summary>
        internal static string GetFrameworkVersion(int releaseKey)
        {
            if (releaseKey >= 528040) return "4.8 или выше";
            if (releaseKey >= Net472Release) return "4.7.2";
            if (releaseKey >= 461308) return "4.7.1";
            if (releaseKey >= 460798) return "4.7";
            if (releaseKey >= 394802) return "4.6.2";
            if (releaseKey >= 394254) return "4.6.1";
            if (releaseKey >= 393295) return "4.6";
            if (releaseKey >= 379893) return "4.5.2";
            if (releaseKey >= 378675) return "4.5.1";
            if (releaseKey >= 378389) return "4.5";
            return "No 4.5 or later version detected";
        }

    }
}
