/*
 * Looks up SIC industry data for a list of keywords and shows it in a grid. The user opens a text
 * file whose lines become keywords, supplies an API token (loaded from and saved to apitoken.txt
 * beside the executable), picks a code length, and starts a run. btnstart_Click then awaits
 * request once per keyword on a pool thread. request calls the HTTP API, classifies the reply and
 * adds rows through adddataAsync, which marshals to the UI thread. Stopping goes through the
 * shared tokenSource, which is checked between keywords, and Export copies the grid into a new
 * Excel workbook.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Runtime.InteropServices;
using System.IO;
using System.Reflection;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using System.Drawing;

namespace Dashboard
{
    public partial class byindustry : Form
    {
        

        /// <summary>
        /// Keywords to look up, one per line of the opened text file; null until a file is loaded,
        /// which btnstart_Click checks before running.
        /// </summary>
        private List<string> allLinesText;
        /// <summary>
        /// Keywords still to process; set to the line count on load and on start, decremented after
        /// each keyword and shown in remaininglbl.
        /// </summary>
        private int count;

        private JObject data;
        /// <summary>
        /// Parsed reply, raw response and reply text of the latest request call, kept in fields
        /// shared across calls.
        /// </summary>
        private JObject jObject;
        private HttpResponseMessage response;
        private string resp;

        /// <summary>
        /// Created afresh by each start; canceled by Stop or by TaskCancellation, and its token is
        /// checked by btnstart_Click after every keyword.
        /// </summary>
        private CancellationTokenSource tokenSource;
        /// <summary>
        /// Starts unset; TaskCancellation waits on it with the run's token, so that wait ends
        /// through cancellation.
        /// </summary>
        private static readonly ManualResetEventSlim mres = new ManualResetEventSlim(false);
        /// <summary>
        /// Replaced by a new instance in every request call and disposed when that call ends.
        /// </summary>
        static HttpClient client;
        /// <summary>
        /// Element count of the reply's "Data Recieved" array, or 0 when the reply cannot be parsed
        /// or lacks that array.
        /// </summary>
        int dataCount;
        private string currentdir = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
        public byindustry()
        {
            InitializeComponent();
            // Stop stays disabled until a run starts.
            btnstop.Enabled = false;

        }
        private void populatedatagridview()
        {
            

        }
        
        /// <summary>
        /// Applies the dark theme's grid colours and header font at load time; the header styling
        /// only shows because EnableHeadersVisualStyles is turned off.
        /// </summary>
        private void StyleDatagridview()
        {
            dgvItems.BorderStyle = BorderStyle.None;
            dgvItems.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(238, 239, 249);
            dgvItems.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            dgvItems.DefaultCellStyle.SelectionBackColor = Color.SeaGreen;
            dgvItems.DefaultCellStyle.SelectionForeColor = Color.WhiteSmoke;
            dgvItems.BackgroundColor = Color.FromArgb(46, 51, 73);
            dgvItems.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;

            dgvItems.EnableHeadersVisualStyles = false;
            dgvItems.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dgvItems.ColumnHeadersDefaultCellStyle.Font = new Font("MS Reference Sans Serif", 10);
            dgvItems.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(37, 37, 38);
            dgvItems.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
        }

        private void byindustry_Load(object sender, EventArgs e)
        {
            // Index 1 selects "3" from the designer's items "2", "3" and "4", so three-digit codes
            // are the default.
            sicCodelength.SelectedIndex = 1;
            populatedatagridview();
            StyleDatagridview();
            // Export stays off until a run finishes or is stopped.
            btnexport.Enabled = false;
            
            try
            {
                // The token file sits beside the executable; any read failure, such as a missing
                // file, lands in the catch and only prompts the user.
                string apitoken = System.IO.File.ReadAllText(currentdir + "\\apitoken.txt");
                txtbox_apitoken.Text = apitoken.Trim();
            }
            catch (Exception)
            {
                MessageBox.Show("Please fill the api key at -" + currentdir + "\\apitoken.txt", "Info");

            }
            
        }

        /// <summary>
        /// Queries the API for one keyword, retrying throttled replies, and writes the result as
        /// grid rows through adddataAsync. It runs on a pool thread, so every UI change goes
        /// through Invoke. Error replies become a single row with the message in place of the data.
        /// Credit and account errors also cancel the run via TaskCancellation, which ends this
        /// method with OperationCanceledException.
        /// </summary>
        public async Task request(string keyword, string codeLength, CancellationToken token,string apitoken)
        {
            using (client = new HttpClient())
            {
                client.BaseAddress = new Uri("http://welrinex.example:3000");
                // A process-wide setting that limits concurrent connections per endpoint to one.
                ServicePointManager.DefaultConnectionLimit = 1;
                // Together with the 1300 ms delay before each GET, every keyword takes at least
                // 2.3 seconds, which paces the calls to the API.
                await Task.Delay(1000);
                client.DefaultRequestHeaders.Add("User-Agent", "Mozilla/5.0 (X11; Linux i686; rv:84.0) Gecko/20100101 Firefox/84.0");
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));



                // The token and keyword are escaped; codeLength is sent as is and comes from the
                // fixed list 2, 3 or 4.
                string apicall = "/siccodeapi/api/?key="+Uri.EscapeDataString(apitoken)+"&keyword="+Uri.EscapeDataString(keyword)+"&codeLength="+codeLength;
                

                    int i = 0;
                    // Allows up to four GETs: a throttled reply waits 2 s and retries while i is
                    // at most 3. After the fourth throttled reply the loop does not continue, and
                    // that reply falls through to the status-code check below. Every other path
                    // breaks out after one pass.
                    while (i <= 3)
                    {
                        
                        await Task.Delay(1300);
                        response = await client.GetAsync(apicall);
                        resp = await response.Content.ReadAsStringAsync();
                        try
                        {
                            jObject = JObject.Parse(resp);
                            // The last array element carries the credits type and balance, not
                            // industry data, so a count of 1 means no results; a parse failure or
                            // a missing array makes it 0.
                            dataCount = jObject["Data Recieved"].Count();
                        }
                        catch (Exception)
                        {
                            dataCount = 0;
                        }



                        

                        if (resp.Contains("Too many requests made from this IP"))
                        {
                            await Task.Delay(2000);
                            i++;
                            if (i <= 3) continue;
                        }

                        else if (resp.ToLower().Contains("no credits left"))
                        {
                            // This reply text is matched case-insensitively, unlike the other
                            // messages. If adding the row or the cancellation throws, the catch
                            // logs it and cancels again, so the method still ends with the
                            // cancellation exception.
                            try
                            {
                                await adddataAsync("Credits Expired", "Credits Expired", "Credits Expired", "Credits Expired", "Credits Expired","Credits Expired");
                                lbltxtchange("Status: Credits Expired");
                                this.Invoke((Action)(() =>
                                {
                                    MessageBox.Show("Credits Expired - Upgrade Account", "Info");
                                    lblcredits_remaining.Text = "Remaining Credits: 0";
                                }));
                                TaskCancellation(token);
                                break;
                            }
                            catch (Exception ex)
                            {
                                await WriteErrorLog.ErrorLog(ex.ToString(), "");
                                lbltxtchange("Status: error");
                                TaskCancellation(token);
                                break;
                            }
                                

                        }

                        else if (resp.Contains("User not found"))
                        {

                            // Fills every column, Keyword included, with the message, then stops
                            // the whole run.
                            await adddataAsync("User not found", "User not found", "User not found", "User not found", "User not found", "User not found");
                            lbltxtchange("Status: User not found");
                            this.Invoke((Action)(() =>
                            {
                                MessageBox.Show("User not found - contact us to create account.", "Info");
                            }));
                            TaskCancellation(token);
                            break;
                        }
                        else if (resp.Contains("Keyword should be greater than 2 characters"))
                        {
                            // This and the following outcomes keep the keyword in the last column
                            // and end only this keyword, not the run.
                            await adddataAsync("Min 3 characters", "Min 3 characters", "Min 3 characters", "Min 3 characters", "Min 3 characters", keyword);
                            break;
                        }

                        else if (dataCount == 1)
                        {
                            // Only the credits element came back, so the keyword matched nothing.
                            await adddataAsync("No data", "No data", "No data", "No data", "No data", keyword);
                            break;

                        }

                        // Reached after a fourth throttled attempt or any reply not matched above;
                        // the status code name, for example NotFound, fills the five data columns.
                        if (response.IsSuccessStatusCode == false)
                        {

                            try
                            {
                                await adddataAsync(response.StatusCode.ToString(), response.StatusCode.ToString(), response.StatusCode.ToString(), response.StatusCode.ToString(), response.StatusCode.ToString(), keyword);
                                break;
                            }
                            catch (Exception ex)
                            {
                                await WriteErrorLog.ErrorLog(ex.ToString(), "");
                                TaskCancellation(token);
                                break;
                            }
                        }

                        // The response and client are no longer needed here; the rows below come
                        // from the already parsed jObject.
                        client.DefaultRequestHeaders.Connection.Add("close");
                        response.Dispose();
                        client.Dispose();

                        // Field names depend on the chosen length: codeLength "3" gives
                        // siccode-3digit, siccodetext-3digit-industry,
                        // noofcompanies-3digit-industry and empsize-3digit-industry.
                        string _siccode = $"siccode-{codeLength}digit";
                        string _siccodetext_industry = $"siccodetext-{codeLength}digit-industry";
                        string noofcompanies = $"noofcompanies-{codeLength}digit-industry";
                        string empSize = $"empsize-{codeLength}digit-industry";

                        if (dataCount > 0)
                        {
                            // Stops one short of the end to skip the credits element: with
                            // dataCount 4, indices 0 to 2 become rows and index 3 supplies the
                            // credits.
                            for (int index = 0; index < dataCount - 1; index++)
                            {

                                // The credits element is read again on each pass, and the credits
                                // label is refreshed before every row.
                                var typeOfCredits = jObject["Data Recieved"][dataCount - 1]["type"];
                                var creditsLeft = jObject["Data Recieved"][dataCount - 1]["credits"];

                                typeOfCredits = typeOfCredits == null ? "NA" : typeOfCredits;


                                creditsLeft = creditsLeft == null ? "NA" : creditsLeft;

                                this.Invoke((Action)(() =>
                                {
                                    lblcredits_remaining.Text = "Remaining Credits: " + creditsLeft?.ToString();
                                }));

                                var industry = jObject["Data Recieved"][index]["Industry"];
                                var siccode = jObject["Data Recieved"][index][_siccode];
                                var siccodeIndustry = jObject["Data Recieved"][index][_siccodetext_industry];
                                var companySize = jObject["Data Recieved"][index][noofcompanies];
                                var emp_Size = jObject["Data Recieved"][index][empSize];

                                // Missing fields become "NA" so the ToString calls below always
                                // have a value.
                                industry = industry == null ? "NA" : industry;
                                siccode = siccode == null ? "NA" : siccode;
                                siccodeIndustry = siccodeIndustry == null ? "NA" : siccodeIndustry;
                                companySize = companySize == null ? "NA" : companySize;
                                emp_Size = emp_Size == null ? "NA" : emp_Size;
                                // A non-numeric balance such as "NA" fails to parse and leaves 0,
                                // so it is handled as expired credits, as a real 0 is; the row for
                                // this index is then not added.
                                int.TryParse(creditsLeft.ToString(), out int totalcredit);
                                if (totalcredit == 0)
                                {
                                    this.Invoke((Action)(() =>
                                    {
                                        MessageBox.Show("Credits Expired - Upgrade the account", "Info");
                                        lblcredits_remaining.Text = "Remaining Credits: 0";
                                    }));
                                    await adddataAsync("Credits Expired", "Credits Expired", "Credits Expired", "Credits Expired", "Credits Expired", "Credits Expired");
                                    TaskCancellation(token);
                                    break;
                                }

                                try
                                {
                                    await adddataAsync(industry.ToString(), siccode.ToString(), siccodeIndustry.ToString(), companySize.ToString(), emp_Size.ToString(), keyword);
                                }
                                catch (Exception ex)
                                {
                                    // A failure on one row is logged and the loop moves on to the
                                    // next index.
                                    await WriteErrorLog.ErrorLog(ex.ToString(), ex.InnerException?.ToString());
                                }

                            }

                            break;
                        }
                        else
                        {
                            // Reached with a successful status but an unparsable reply or no "Data
                            // Recieved" array.
                            await adddataAsync("NA", "NA", "NA", "NA", "NA", keyword);
                            break;
                        }
                        
                        i++;
                    }

                
            }

        }
        /// <summary>
        /// Cancels the shared tokenSource and then waits on mres with the given token. When that
        /// token comes from tokenSource, as it does during a run, it is already canceled. The wait
        /// then throws OperationCanceledException, which is rethrown to end the caller.
        /// </summary>
        public void TaskCancellation(CancellationToken token)
        {
            tokenSource.Cancel();
            try
            {
                mres.Wait(token);
            }
            catch (OperationCanceledException)
            {
                Console.WriteLine("The wait operation was canceled.");
                throw;
            }
        }
        /// <summary>
        /// Appends one grid row on the UI thread; the arguments follow the column order Sector, SIC
        /// Code, SIC Industry, No of Companies, Employee Count, Keyword. Invoke blocks until the
        /// row is added, so rows appear in call order.
        /// </summary>
        public async Task adddataAsync(string industry, string siccode, string siccodeindustry, string company_size, string emp_size, string keyword)
        {

                this.Invoke((Action)(() =>
                {
                    dgvItems.Rows.Add(industry, siccode, siccodeindustry, company_size, emp_size, keyword);
                }));


            await Task.Yield();
        }
        /// <summary>
        /// Runs the loaded keywords one at a time: each request call runs on a pool thread and is
        /// awaited before the next starts, and the inputs stay disabled until the loop ends. Any
        /// exception from a keyword, including the cancellation from TaskCancellation, stops the
        /// loop, is logged and shows an error.
        /// </summary>
        private async void btnstart_Click(object sender, EventArgs e)
        {
            
            string siccodeLength = sicCodelength.Text;
            // A new source per run, so an earlier Stop does not affect this one.
            tokenSource = new CancellationTokenSource();
            CancellationToken token = tokenSource.Token;

            if (allLinesText == null || !allLinesText.Any())
            {
                MessageBox.Show("Open the text file first.", "Info");
                return;
            }
            if (txtbox_apitoken.Text.Trim().Length == 0)
            {
                MessageBox.Show("Please update the api token.", "Info");
                return;
            }
            // Reset so that a rerun counts down from the full list again.
            count = allLinesText.Count();
            lbltxtchange("Status: Running");
            dgvItems.Rows.Clear();
            btnstart.Enabled = false;
            open_textfile.Enabled = false;
            btnexport.Enabled = false;
            btnstop.Enabled = true;
            txtbox_apitoken.Enabled = false;
            sicCodelength.Enabled = false;
            foreach (string keyword in allLinesText)
            {
                if (keyword != null)
                {
                    try
                    {
                        lblstatus.Text = "Status: Runnning";
                        // The continuation rethrows any failure or cancellation of request through
                        // GetResult, so it reaches the catch below; otherwise it sets the status
                        // to Completed.
                        await Task.Run(() => request(keyword, siccodeLength, token, txtbox_apitoken.Text.Trim())).ContinueWith(t => { t.GetAwaiter().GetResult(); lbltxtchange("Status: Completed"); });
                        count--;
                        remaininglbl.Text = "Remaining: " + count.ToString();
                        // Stop only takes effect here, between keywords, because request does not
                        // poll the token while it runs.
                        if (token.IsCancellationRequested)
                        {
                            lblstatus.Text = "Status: Cancelled";
                            MessageBox.Show("Task cancelled.", "Info!");
                            break;
                        }
                    }
                    catch (Exception ex)
                    {
                        
                        lblstatus.Text = "Status: Error";
                        MessageBox.Show("Error - contact support.", "Info!");
                        await WriteErrorLog.ErrorLog(ex.ToString(), ex.InnerException?.ToString());
                        break;
                    }


                }

            }
            open_textfile.Enabled = true;
            btnexport.Enabled = true;
            btnstart.Enabled = true;
            txtbox_apitoken.Enabled = true;
            sicCodelength.Enabled = true;
        }
        /// <summary>
        /// Sets the status label through Invoke, so it can be called from the pool thread running
        /// request as well as from the UI thread.
        /// </summary>
        private void lbltxtchange(string status)
        {
            this.Invoke((MethodInvoker)delegate
            {
                lblstatus.Text = status;
            });
        }
        /// <summary>
        /// Loads the chosen .txt file into allLinesText, one keyword per line with blank lines
        /// included, and resets the remaining count; read errors are shown and leave any earlier
        /// list in place.
        /// </summary>
        private void open_textfile_Click(object sender, EventArgs e)
        {
            Stream myStream = null;
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            openFileDialog1.Title = "Open Text File";
            openFileDialog1.Filter = "TXT files|*.txt";
            openFileDialog1.InitialDirectory = @"C:\";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    if ((myStream = openFileDialog1.OpenFile()) != null)
                    {
                        using (myStream)
                        {
                            allLinesText = File.ReadAllLines(openFileDialog1.FileName).ToList();
                            remaininglbl.Text = "Remaining: " + allLinesText.Count.ToString();
                            count = allLinesText.Count;
                            lbltxtchange("Status: File loaded");
                            MessageBox.Show("File loaded successfully.", "Info");
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error: Could not read file from disk. Original error: " + ex.Message);
                }
            }
            
        }

        /// <summary>
        /// Copies every grid cell to the clipboard and pastes it at cell A1 of a new workbook in a
        /// visible Excel instance.
        /// </summary>
        private void btnexport_Click(object sender, EventArgs e)
        {
            copyAlltoClipboard();
            Excel.Application xlexcel = new Excel.Application();
            xlexcel.Visible = true;
            Excel.Workbook xlWorkBook = xlexcel.Workbooks.Add(Missing.Value);
            Excel.Worksheet xlWorkSheet = (Excel.Worksheet)xlWorkBook.Worksheets[1];
            Excel.Range CR = (Excel.Range)xlWorkSheet.Cells[1, 1];
            CR.Select();
            xlWorkSheet.PasteSpecial(Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, true);
        }

        /// <summary>
        /// Selects all cells first, because GetClipboardContent copies only the selection.
        /// </summary>
        private void copyAlltoClipboard()
        {
            
            dgvItems.SelectAll();
            DataObject dataObj = dgvItems.GetClipboardContent();
            if (dataObj != null)
                Clipboard.SetDataObject(dataObj);
        }
        /// <summary>
        /// Releases a COM reference from the Excel interop and forces a garbage collection
        /// afterwards, whether or not the release succeeded.
        /// </summary>
        private void releaseObject(object obj)
        {
            try
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
                obj = null;
            }
            catch (Exception ex)
            {
                obj = null;
                MessageBox.Show("Exception Occurred while releasing object " + ex.ToString());
            }
            finally
            {
                GC.Collect();
            }
        }


        /// <summary>
        /// Cancels and disposes the run's source and re-enables the inputs at once; the keyword in
        /// progress still completes before btnstart_Click sees the cancellation. Before any run
        /// tokenSource is null, and after a stop it is disposed, so Cancel throws and the catch
        /// shows the not-started message.
        /// </summary>
        private void btnstop_Click(object sender, EventArgs e)
        {
            try
            {
                tokenSource.Cancel();
                if (tokenSource != null)
                    tokenSource.Dispose();
                btnstart.Enabled = true;
                btnexport.Enabled = true;
                open_textfile.Enabled = true;
                btnstop.Enabled = false;
                txtbox_apitoken.Enabled = true;
                sicCodelength.Enabled = true;
            }
            catch (Exception)
            {
                MessageBox.Show("Error - task not started yet", "Error!");
            }
        }

        /// <summary>
        /// Writes the trimmed token to apitoken.txt beside the executable, where byindustry_Load
        /// reads it on the next start; any write failure, such as lacking permission on that
        /// folder, shows the administrator hint.
        /// </summary>
        private void btnSaveapi_Click(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(txtbox_apitoken.Text.Trim()))
                {
                    string apitoken = txtbox_apitoken.Text.Trim();
                    System.IO.File.WriteAllText(currentdir + "\\apitoken.txt", apitoken);
                    MessageBox.Show("API saved succssfully at " + currentdir + "\\apitoken.txt", "Success!");

                }
                else
                {
                    MessageBox.Show("Please enter the api token inside the apitoken text box", "Info!");
                }
            }
            catch (Exception)
            {

                MessageBox.Show("Please open the software as administrator.", "Info");
            }

           


        }
    }
}
