/*
 * Tests the parts that work without a device: LanguageFile with CultureUtil and the form
 * resources, RecentFile, ControlLogFile, and the AY range and type-name tables in Config. Each
 * test instance gets its own new directory under the temp path, named by a GUID, and Dispose
 * deletes it with its contents. The control log test instead writes under
 * Config.ControlLogFile.ESDirPath and deletes that directory itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Resources;
using Emu4RemoteMonitor.Data;
using Emu4RemoteMonitor.UI;
using Emu4RemoteMonitor.Util;
using Xunit;

namespace Emu4RemoteMonitor.Tests
{
    // The jobs that need no device: language, recent connections, operation log, AY range.
    public class LocalFileTests : IDisposable
    {
        /// <summary>
        /// The GUID in "N" format gives a unique name without hyphens for each instance.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public LocalFileTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        [Fact]
        public void LanguageFileKeepsTheChosenCodeAndItsCulture()
        {
            string path = Path.Combine(_dir, Config.LanguageFile.FileName);
            new LanguageFile().Write(path, "ja");

            // A new instance is used for reading, so the code must come from the file and not from
            // the writer's state.
            string lang = new LanguageFile().Read(path);

            Assert.Equal("ja", lang);
            Assert.Equal("ja", CultureUtil.GetCultureInfo(lang).Name);
            Assert.Null(CultureUtil.GetCultureInfo(string.Empty));
            Assert.Null(CultureUtil.GetCultureInfo("no-such-language"));

            // Each offered language has its own texts: the strings and a form's resources.
            ResourceManager topForm = new ResourceManager("Emu4RemoteMonitor.Resource.TopForm", typeof(ControlMonitorForm).Assembly);
            ComponentResourceManager monitorForm = new ComponentResourceManager(typeof(ControlMonitorForm));
            // The languages offered are exactly en, ja and zh-Hans, in that order.
            Assert.Equal(new[] { "en", "ja", "zh-Hans" }, Config.LanguageList);
            // The UI culture is saved here and restored in the finally block, so the loop does not
            // change other tests' culture.
            CultureInfo original = CultureUtil.GetUICulture();
            try
            {
                foreach (string code in Config.LanguageList)
                {
                    CultureUtil.SetUICulture(CultureUtil.GetCultureInfo(code));
                    string connect = topForm.GetString("Connect");
                    string title = monitorForm.GetString("$this.Text");
                    // A text equals the neutral resource only under "en". So en uses the neutral
                    // resources, while ja and zh-Hans must each have their own translation of both
                    // texts.
                    Assert.Equal(code == "en", connect == topForm.GetString("Connect", CultureInfo.InvariantCulture));
                    Assert.Equal(code == "en", title == monitorForm.GetString("$this.Text", CultureInfo.InvariantCulture));
                }
            }
            finally
            {
                CultureUtil.SetUICulture(original);
            }
        }

        [Fact]
        public void RecentFileAddPutsTheNewestFirstOnceAndKeepsTheLimit()
        {
            string path = Path.Combine(_dir, Config.RecentFile.FileName);
            RecentFile file = new RecentFile();
            file.Write(path, new List<RecentData>());
            for (int i = 1; i <= Config.MaxRecentCount + 2; i++)
            {
                file.Add(path, new RecentData { IPAddress = "10.0.0." + i, ProjectName = "P" + i });
            }
            file.Add(path, new RecentData { IPAddress = "10.0.0.5", ProjectName = "again", CCLinkStationNo = 7 });

            List<RecentData> list = file.Read(path);

            Assert.Equal(Config.MaxRecentCount, list.Count);
            Assert.Equal("10.0.0.5", list[0].IPAddress);
            Assert.Equal("again", list[0].ProjectName);
            Assert.Equal(7, list[0].CCLinkStationNo);
            Assert.Equal("10.0.0." + (Config.MaxRecentCount + 2), list[1].IPAddress);
            Assert.Single(list.FindAll(x => x.IPAddress == "10.0.0.5"));
            Assert.DoesNotContain(list, x => x.IPAddress == "10.0.0.1");
        }

        [Fact]
        public void RecentFileReadSkipsMalformedAddressesAndKeepsDefaultsOfMissingFields()
        {
            string path = Path.Combine(_dir, Config.RecentFile.FileName);
            // The first line's address has only three parts, so it is skipped. The second line has
            // zero-padded octets and only its first three fields.
            File.WriteAllText(path, "10.0.0\tbroken\n192.168.001.020\tplant\t5\n");

            List<RecentData> list = new RecentFile().Read(path);

            RecentData data = Assert.Single(list);
            // The leading zeros are removed from each octet.
            Assert.Equal("192.168.1.20", data.IPAddress);
            Assert.Equal("plant", data.ProjectName);
            Assert.Equal(5, data.BnetAddress_Main);
            // The fields after the B/NET main address are missing, so they keep their defaults: 0,
            // then 1, 1 and 1.
            Assert.Equal(0, data.BnetAddress_Sub);
            Assert.Equal(1, data.CCLinkStationNo);
            Assert.Equal(1, data.TerminalID_To);
            Assert.Equal(1, data.ModbusAddress);
        }

        [Fact]
        public void ControlLogFileAppendsOneTabSeparatedLinePerWrite()
        {
            // A random last octet makes a clash with another run's log directory unlikely. The
            // file is deleted first so that only the two writes below are counted.
            string ip = "10.1.2." + new Random().Next(1, 255);
            string logPath = Path.Combine(Config.ControlLogFile.ESDirPath(ip), string.Format("{0:yyyy-MM}.log", DateTime.Now));
            // The directory is Log followed by the IP with dots turned into underscores, and the
            // file is named for the current month.
            Assert.EndsWith(Path.Combine("Log", ip.Replace('.', '_'), string.Format("{0:yyyy-MM}.log", DateTime.Now)), logPath);
            Directory.CreateDirectory(Path.GetDirectoryName(logPath));
            File.Delete(logPath);

            ControlLogFile log = new ControlLogFile(ip);
            log.WriteDY_CC(3, 2, OutputPointEnum.DY2, DYValueEnum.On);
            log.WriteAY_BN(1, 0, 4, 12.345m);

            string[] lines = File.ReadAllLines(logPath);
            // The directory is deleted before the asserts, so a failing assert leaves no files
            // behind.
            Directory.Delete(Path.GetDirectoryName(logPath), true);
            Assert.Equal(2, lines.Length);
            string[] items = lines[0].Split('\t');
            // Column 0 is the time. In WriteDY_CC's line the third column is empty, and the output
            // and value are written as DY2 and ON.
            Assert.Equal(new[] { "3", string.Empty, "2", "DY2", "ON" }, new ArraySegment<string>(items, 1, 5));
            Assert.True(DateTime.TryParse(items[0], out _));
            Assert.EndsWith("\t1\t0\t4\tAnalog\t12.345", lines[1]);
        }

        [Fact]
        public void AYRangeFollowsTheOutputType()
        {
            // Current spans 4 to 20 and Voltage spans 0 to 5. Unknown falls back to the current
            // minimum of 4.
            Assert.Equal(4m, Config.AYRange.MinValueOf(AYTypeEnum.Current));
            Assert.Equal(20m, Config.AYRange.MaxValueOf(AYTypeEnum.Current));
            Assert.Equal(0m, Config.AYRange.MinValueOf(AYTypeEnum.Voltage));
            Assert.Equal(5m, Config.AYRange.MaxValueOf(AYTypeEnum.Voltage));
            Assert.Equal(4m, Config.AYRange.MinValueOf(AYTypeEnum.Unknown));
            // EnumOf turns a code string into the type and gives Unknown for text it does not
            // know. UnitOf takes either the code string or the enum.
            Assert.Equal(AYTypeEnum.Voltage, Config.AYTypeName.EnumOf("1"));
            Assert.Equal(AYTypeEnum.Unknown, Config.AYTypeName.EnumOf("x"));
            Assert.Equal("mA", Config.AYTypeName.UnitOf("0"));
            Assert.Equal("V", Config.AYTypeName.UnitOf(AYTypeEnum.Voltage));
        }
    }
}
