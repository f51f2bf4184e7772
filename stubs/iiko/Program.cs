// Stand-in for iiko's installers, iikoFront and the .NET Framework 4.8 installer (not their code): one small
// program that acts by the file name it was started under, so that ImplementationS's install jobs run here
// under Mono. Paths are written as on Windows; stubs/run.sh lays out the run folder so that they resolve.
using System;
using System.IO;
using System.Reflection;
using Microsoft.Win32;

namespace ImplementationS.Stubs
{
    internal static class Program
    {
        private const string FrontDir = @"C:\Program Files\iiko\iikoRMS\Front.Net";

        // what iikoFront writes at its first start, with the settings ImplementationS rewrites at their defaults
        private const string DefaultConfig = @"<?xml version=""1.0"" encoding=""utf-8""?>
<config xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"">
  <AllowHandCardRoll>false</AllowHandCardRoll>
  <ShowMinimizeButton>false</ShowMinimizeButton>
  <cardReaderConfigured>false</cardReaderConfigured>
  <serverTimeShiftThresholdInSeconds>300</serverTimeShiftThresholdInSeconds>
  <commonProductPanelWidth xsi:nil=""true"" />
  <fastProductPanelHeight xsi:nil=""true"" />
  <fastProductPanelWidth xsi:nil=""true"" />
</config>
";

        private static int Main()
        {
            string self = Assembly.GetEntryAssembly().Location;
            switch (Path.GetFileName(self))
            {
                case "Setup.Front.exe":
                    Directory.CreateDirectory(FrontDir);
                    File.Copy(self, Path.Combine(FrontDir, "iikoFront.Net.exe"), true);
                    return 0;
                case "iikoFront.Net.exe":
                    string cashServer = Environment.ExpandEnvironmentVariables(@"%appdata%\iiko\CashServer");
                    Directory.CreateDirectory(cashServer);
                    string config = Path.Combine(cashServer, "config.xml");
                    if (!File.Exists(config)) File.WriteAllText(config, DefaultConfig);
                    return 0;
                case "Setup.RMS.BackOffice.exe":
                    Directory.CreateDirectory(@"C:\Program Files\iiko\iikoRMS\BackOffice");
                    return 0;
                case "Setup.iikoCard5.POS.exe":
                    Directory.CreateDirectory(@"C:\Program Files\iiko\iikoCard5\POS");
                    return 0;
                case "ndp48-x86-x64-allos-enu.exe":
                    // Only records the Release value; the real .NET Framework 4.8 installer also
                    // installs the framework itself.
                    using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full"))
                        key.SetValue("Release", 528040);
                    return 0;
                default:
                    Console.Error.WriteLine("Unknown stand-in name: " + self);
                    return 1;
            }
        }
    }
}
