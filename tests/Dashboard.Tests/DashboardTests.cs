using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Dashboard.Tests
{
    // Starts the SIC code API stand-in and points the program's HttpClient at it through http_proxy.
    public class SicApi : IDisposable
    {
        /// <summary>
        /// The Python server process, killed when the fixture is disposed.
        /// </summary>
        private readonly Process server;

        public SicApi()
        {
            string root = DashboardTests.Dir;
            while (!File.Exists(Path.Combine(root, "stubs", "siccode-api", "server.py")))
                root = Path.GetDirectoryName(root);
            string accounts = Path.Combine(DashboardTests.Dir, "accounts.json");
            // Maps tokens to users, each with a key type and a credit count. Each user whose
            // remaining credits a test asserts is used by only one test that reaches the server,
            // so those numbers don't depend on test order: pat starts at 10 and is expected at 8
            // after two code lookups.
            File.WriteAllText(accounts, "{\"tokens\": {\"code+1\": \"pat\", \"keyword+1\": \"kim\", \"trial\": \"tom\", \"spent\": \"sam\"}, \"users\": {"
                + "\"pat\": {\"type\": \"premiumToken\", \"credits\": 10}, \"kim\": {\"type\": \"premiumToken\", \"credits\": 10},"
                + " \"tom\": {\"type\": \"trialToken\", \"credits\": 10}, \"sam\": {\"type\": \"premiumToken\", \"credits\": 0}}}");
            int port = FreePort();
            server = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(root, "stubs", "siccode-api", "server.py") + "\" \"" + accounts + "\" " + port) { UseShellExecute = false });
            // Waits until the server accepts connections, trying up to 100 times 100 ms, about 10
            // seconds; if it never does, the loop just ends and the tests fail later.
            for (int i = 0; i < 100; i++)
            {
                try { new TcpClient("127.0.0.1", port).Close(); break; }
                catch (SocketException) { Thread.Sleep(100); }
            }
            Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + port);
        }

        public void Dispose()
        {
            server.Kill();
        }

        // A port on this machine that nothing listens on.
        public static int FreePort()
        {
            // Port 0 lets the system pick an unused port; stopping the listener frees it for the
            // server or, in one test, for a proxy address nobody answers on.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }

    public class DashboardTests : IClassFixture<SicApi>
    {
        /// <summary>
        /// Folder where the tests write apitoken.txt and accounts.json and read error.log.
        /// </summary>
        public static readonly string Dir = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);

        private static T Field<T>(object owner, string name)
        {
            // Reads a private instance field by name; a wrong name makes GetField return null and
            // GetValue then throws.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        private static T Show<T>(string token) where T : Form, new()
        {
            // The token is written before the screen is built, since the screen takes it up from
            // this file, as the SIC code test checks in the token box.
            File.WriteAllText(Path.Combine(Dir, "apitoken.txt"), token);
            var screen = new T();
            screen.Show();
            return screen;
        }

        private static string[][] Rows(Form screen)
        {
            // Leaves out the grid's placeholder row for new entries and turns every cell into
            // text, so a cell with no value would throw here.
            return Field<DataGridView>(screen, "dgvItems").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => c.Value.ToString()).ToArray()).ToArray();
        }

        // Sets the lines as Open does, clicks Get Data and pumps messages until Get Data is enabled again,
        // pressing OK on each message box (a form of System.Windows.Forms itself) that the run shows.
        private static string[][] GetData(Form screen, params string[] lines)
        {
            screen.GetType().GetField("allLinesText", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(screen, lines.ToList());
            var start = Field<Button>(screen, "btnstart");
            // A Windows Forms timer only ticks while messages are pumped, which the wait loop
            // below does with DoEvents.
            using (var dismiss = new System.Windows.Forms.Timer { Interval = 200 })
            {
                dismiss.Tick += (sender, e) =>
                {
                    // Copied to a list first, because closing a form removes it from OpenForms
                    // while it is being walked.
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Assembly == typeof(Form).Assembly).ToList())
                        box.Close();
                };
                dismiss.Start();
                start.PerformClick();
                var deadline = DateTime.Now.AddSeconds(60);
                // The run counts as finished once Get Data is enabled again; after 60 seconds the
                // assertion below fails instead.
                while (!start.Enabled && DateTime.Now < deadline)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
            }
            Assert.True(start.Enabled, "Get Data did not finish");
            return Rows(screen);
        }

        [Fact]
        public void NavigationButtonsSwitchTheScreen()
        {
            File.WriteAllText(Path.Combine(Dir, "apitoken.txt"), "code");
            using (var form = new Form1())
            {
                form.Show();
                var panel = Field<Panel>(form, "pnlFormLoader");
                // Single proves showScreen left exactly one screen in the panel after each switch.
                Assert.IsType<bySiccode>(panel.Controls.Cast<Control>().Single());
                Field<Button>(form, "btnIndustry").PerformClick();
                Assert.IsType<byindustry>(panel.Controls.Cast<Control>().Single());
                Field<Button>(form, "btnCalender").PerformClick();
                var calender = Assert.IsType<frmCalender>(panel.Controls.Cast<Control>().Single());
                Assert.Equal("Coming Soon", Field<Label>(calender, "label1").Text);
                Field<Button>(form, "btnSiccode").PerformClick();
                Assert.IsType<bySiccode>(panel.Controls.Cast<Control>().Single());
            }
        }

        [Fact]
        public void GetDataBySicCodeFillsARowPerCode()
        {
            using (var screen = Show<bySiccode>("code+1"))
            {
                Assert.Equal("code+1", Field<TextBox>(screen, "txtbox_apitoken").Text);
                var rows = GetData(screen, "12", "1011");
                // One row per code line, in the order of the lines.
                Assert.Equal(new[] { "Mining", "12", "Coal Mining", "1600", "77780", "122,123,124" }, rows[0]);
                Assert.Equal(new[] { "Mining", "1011", "Iron Ores", "45", "5210", "NA" }, rows[1]);
                Assert.Equal(2, rows.Length);
                Assert.Equal("Remaining Credits: 8", Field<Label>(screen, "lblcredits_remaining").Text);
                Assert.Equal("Key Type: premiumToken", Field<Label>(screen, "keyType").Text);
            }
        }

        [Fact]
        public void GetDataByKeywordFillsARowPerMatchingCode()
        {
            using (var screen = Show<byindustry>("keyword+1"))
            {
                // With this length choice, each matching code in the rows below has four digits.
                Field<ComboBox>(screen, "sicCodelength").SelectedIndex = 2;
                var rows = GetData(screen, "mining", "mi", "zzzz");
                // The five matches for mining come first, then the row for mi, which is too short
                // to look up, then the no-data row for zzzz: seven rows in all, and 10 credits
                // down to 9.
                Assert.Equal(new[] { "1081", "1221", "1222", "1231", "1241" }, rows.Take(5).Select(r => r[1]));
                Assert.All(rows.Take(5), r => Assert.Equal("mining", r[5]));
                Assert.Equal(new[] { "Mining", "1221", "Bituminous Coal and Lignite Surface Mining", "720", "28340", "mining" }, rows[1]);
                Assert.Equal(new[] { "Min 3 characters", "mi" }, new[] { rows[5][0], rows[5][5] });
                Assert.Equal(new[] { "No data", "zzzz" }, new[] { rows[6][0], rows[6][5] });
                Assert.Equal(7, rows.Length);
                Assert.Equal("Remaining Credits: 9", Field<Label>(screen, "lblcredits_remaining").Text);
            }
        }

        [Fact]
        public void RefusedAndUnknownCodesGiveTheirRowsAndUnknownOnesAreLogged()
        {
            // Removing the log first means the check below only sees what this run wrote; deleting
            // a missing file does not throw.
            File.Delete(Path.Combine(Dir, "error.log"));
            using (var screen = Show<bySiccode>("trial"))
            {
                var rows = GetData(screen, "1011", "99");
                Assert.Equal(new[] { "Upgrade", "1011" }, rows[0].Take(2));
                Assert.Equal(new[] { "NotFound/Invalid input", "99" }, rows[1].Take(2));
                Assert.Equal(2, rows.Length);
                Assert.Contains("/siccodeapi/api/?siccode2digit=99", File.ReadAllText(Path.Combine(Dir, "error.log")));
            }
        }

        [Fact]
        public void ARefusedKeywordGetsItsStatusRowAfterANoDataOne()
        {
            using (var screen = Show<byindustry>("trial"))
            {
                Field<ComboBox>(screen, "sicCodelength").SelectedIndex = 0;
                // The same screen runs twice; Single on the second run shows that the first run's
                // rows are not kept.
                var row = GetData(screen, "zzzz").Single();
                Assert.Equal(new[] { "No data", "zzzz" }, new[] { row[0], row[5] });
                Field<ComboBox>(screen, "sicCodelength").SelectedIndex = 2;
                row = GetData(screen, "mining").Single();
                Assert.Equal(new[] { "Forbidden", "mining" }, new[] { row[0], row[5] });
            }
        }

        // An account without credits ends the run by a cancellation inside the lookup; an API out of reach, by a failed request.
        [Fact]
        public void ACancelledOrFailedLookupEndsTheRunAsAnError()
        {
            using (var screen = Show<bySiccode>("spent"))
            {
                // Two codes give one row, so the run stops at the first lookup.
                Assert.Equal("No Credits Left", GetData(screen, "12", "1011").Single()[0]);
                Assert.Equal("Status: Error", Field<Label>(screen, "lblstatus").Text);
            }
            using (var screen = Show<byindustry>("spent"))
            {
                Assert.Equal("Credits Expired", GetData(screen, "mining", "coal").Single()[0]);
                Assert.Equal("Status: Error", Field<Label>(screen, "lblstatus").Text);
            }
            string proxy = Environment.GetEnvironmentVariable("http_proxy");
            // Points requests at a port nothing listens on so that every request fails; the
            // finally block restores the proxy so later tests reach the server again.
            Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + SicApi.FreePort());
            try
            {
                using (var screen = Show<bySiccode>("code+1"))
                {
                    // A failed request adds no row; only the status shows the error.
                    Assert.Empty(GetData(screen, "12"));
                    Assert.Equal("Status: Error", Field<Label>(screen, "lblstatus").Text);
                }
                using (var screen = Show<byindustry>("keyword+1"))
                {
                    Assert.Empty(GetData(screen, "mining"));
                    Assert.Equal("Status: Error", Field<Label>(screen, "lblstatus").Text);
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("http_proxy", proxy);
            }
        }

        [Fact]
        public void ExportPastesTheGridIntoTheSheet()
        {
            // This token is not in the accounts file, which does not matter here, as rows are
            // added directly and no lookup is made.
            using (var screen = Show<byindustry>("keyword"))
            {
                screen.adddataAsync("Mining", "1011", "Iron Ores", "45", "5210", "iron");
                screen.adddataAsync("Mining", "1021", "Copper Ores", "70", "11480", "copper");
                var output = new StringWriter();
                var console = Console.Out;
                // The stub sheet writes pasted rows to standard output, so it is captured here and
                // restored in the finally block even if the click throws.
                Console.SetOut(output);
                try
                {
                    // PerformClick does nothing on a disabled button, so Export is enabled by
                    // hand, since no Get Data run has enabled it.
                    Field<Button>(screen, "btnexport").Enabled = true;
                    Field<Button>(screen, "btnexport").PerformClick();
                }
                finally
                {
                    Console.SetOut(console);
                }
                // Each grid row reaches the sheet as its cells joined by " | "; Contains ignores
                // any other lines in the output.
                Assert.Contains("Mining | 1011 | Iron Ores | 45 | 5210 | iron", output.ToString());
                Assert.Contains("Mining | 1021 | Copper Ores | 70 | 11480 | copper", output.ToString());
            }
        }
    }
}
