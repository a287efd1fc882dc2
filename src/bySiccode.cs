/*
 * Looks up SIC codes, read one per line from a text file, against an HTTP JSON service and shows
 * each result as a grid row. The start handler walks the lines in order and awaits request for
 * each on a pool thread. request builds the query from the code and its length, retries when rate
 * limited, then either adds the parsed fields through adddataAsync or writes a status row and ends
 * the run through TaskCancellation. The shared tokenSource ties together the stop button,
 * TaskCancellation and the loop's cancellation check. A file and a token are needed before a run
 * starts.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace Dashboard
{
    public partial class bySiccode : Form
    {
        /// <summary>
        /// Folder of the entry executable; apitoken.txt is read from and written to this folder.
        /// </summary>
        string currentdir = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
        /// <summary>
        /// Lines of the loaded text file, one SIC code per line; null until open_textfile_Click
        /// succeeds, and btnstart_Click refuses to run while it is null or empty.
        /// </summary>
        List<string> allLinesText;
        public bySiccode()
        {
            InitializeComponent();
            btnstop.Enabled = false;
        }
        /// <summary>
        /// Number of lines still to process, shown in remaininglbl and lowered by one after each
        /// request.
        /// </summary>
        int count;
        string dataChange = "Data Recieved: ";
        JObject jObject;
        JObject data;
        /// <summary>
        /// Credit count and key type from the last parsed response; they start as 0 and "NA" and
        /// fall back to "NA" when the response lacks those keys.
        /// </summary>
        JToken creditsLeft = 0;
        JToken _type = "NA";
        HttpResponseMessage response;
        private bool isPremium;
        private bool premium;
        string resp;
        /// <summary>
        /// Created anew on each start; its token reaches request, and cancelling it stops the line
        /// loop after the current line.
        /// </summary>
        CancellationTokenSource tokenSource;
        static HttpClient client;
        private static readonly ManualResetEventSlim mres = new ManualResetEventSlim(false);
        /// <summary>
        /// Returns false when tokenType is exactly "trialToken" and true for any other value,
        /// storing the same result in isPremium; credits does not affect the result.
        /// </summary>
        public async Task<bool> getCreditCount(string tokenType, string credits)
        {
            await Task.Yield();
            if (tokenType.Equals("trialToken"))
            {
                isPremium = false;
                return isPremium;
            }

            isPremium = true;
            return isPremium;
        }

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

        /// <summary>
        /// Styles the grid and preloads the saved token; if apitoken.txt cannot be read, the user
        /// is told where to put it and the box stays empty.
        /// </summary>
        private void bySiccode_Load(object sender, EventArgs e)
        {
            StyleDatagridview();
            btnexport.Enabled = false;
            try
            {
                String apitoken = File.ReadAllText(currentdir + "\\apitoken.txt");
                txtbox_apitoken.Text = apitoken.Trim();
            }
            catch (Exception)
            {
                MessageBox.Show("Please fill the api key at -" + currentdir + "\\apitoken.txt", "Info");
            }

        }
        /// <summary>
        /// Fetches one SIC code and adds one grid row for it. Runs off the UI thread, so every
        /// control update goes through Invoke.
        /// </summary>
        public async Task request(string sic, string codeLength, CancellationToken token, string apitoken)
        {
            using (client = new HttpClient())
            {
                client.BaseAddress = new Uri("http://service-host.example:3000");
                // Limits the process to one concurrent connection per endpoint, so requests are
                // not sent in parallel.
                ServicePointManager.DefaultConnectionLimit = 1;
                await Task.Delay(1000);
                client.DefaultRequestHeaders.Add("User-Agent", "Mozilla/5.0 (X11; Linux i686; rv:84.0) Gecko/20100101 Firefox/84.0");
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                // The digit count becomes part of the parameter name; for sic "0111" and
                // codeLength "4" the path is "/siccodeapi/api/?key=<escaped
                // token>&siccode4digit=0111".
                String apicall = "/siccodeapi/api/?key=" + Uri.EscapeDataString(apitoken) + "&siccode" + codeLength + "digit=" + sic;
                // Up to four attempts (i = 0..3), each after a one second delay; only the rate
                // limit message leads to another attempt, and every other outcome returns.
                for (int i = 0; i <= 3; i++)
                {
                    await Task.Delay(1000);
                    response = await client.GetAsync(apicall);
                    resp = await response.Content.ReadAsStringAsync();
                    if (resp.Contains("Too many requests made from this IP"))
                    {
                        await Task.Delay(2000);
                        // On the last attempt (i == 3) a rate limited body is not retried and
                        // falls through to the status and parsing steps below.
                        if (i < 3) continue;
                    }
                    else if (resp.Contains("No such token exists"))
                    {
                        try
                        {
                            await adddataAsync("Trial Expired", "Trial Expired", "Trial Expired", "Trial Expired", "Trial Expired", "Trial Expired");
                            lbltxtchange("Status: Trial Expired");
                            this.Invoke(new Action(() => { lblcredits_remaining.Text = ("Credits Remaining: 0"); MessageBox.Show("Trial Expired - Upgrade To Premium.", "Info"); }));

                            TaskCancellation(token);
                            return;
                        }
                        catch (Exception er)
                        {
                            await WriteErrorLog.ErrorLog(er.ToString(), "");
                            lbltxtchange("Status: error");
                            TaskCancellation(token);
                            return;

                        }

                    }
                    else if (resp.Contains("User not found"))
                    {
                        await adddataAsync("User not found", "User not found", "User not found", "User not found", "User not found", "User not found");
                        lbltxtchange("Status: User not found");
                        this.Invoke(new Action(() => { MessageBox.Show("User not found - contact us to create account.", "Info"); }));

                        TaskCancellation(token);
                        return;

                    }
                    else if (resp.Contains("No credits left"))
                    {
                        await adddataAsync("No Credits Left", "No Credits Left", "No Credits Left", "No Credits Left", "No Credits Left", "No Credits Left");
                        lbltxtchange("Status: No Credits Left");
                        this.Invoke(new Action(() => { lblcredits_remaining.Text = ("Remaining Credits: 0"); MessageBox.Show("No Credits Left- Contact Us To Upgrade.", "Info"); }));

                        TaskCancellation(token);
                        return;

                    }
                    // A non-success status adds one row with the status name, such as
                    // "NotFound/Invalid input", keeping the SIC code in the second column, and
                    // logs the request path without the key.
                    if (!response.IsSuccessStatusCode)
                    {
                        try
                        {
                            // Only codes longer than two digits are checked for the access
                            // message; they get an "Upgrade" row and, unlike the account errors,
                            // the run continues.
                            if (int.Parse(codeLength) > 2)
                            {
                                if (resp.Contains("You cannot access this service"))
                                {
                                    await adddataAsync("Upgrade", sic, "Upgrade", "Upgrade", "upgrade", "Upgrade");
                                    return;
                                }
                            }
                            await adddataAsync(response.StatusCode.ToString() + "/Invalid input", sic, response.StatusCode.ToString() + "/Invalid input", response.StatusCode.ToString() + "/Invalid input", response.StatusCode.ToString() + "/Invalid input", response.StatusCode.ToString() + "/Invalid input");
                            await WriteErrorLog.ErrorLog("/siccodeapi/api/?siccode" + codeLength + "digit=" + sic, response.StatusCode.ToString());
                            return;


                        }
                        catch (Exception er)
                        {
                            await WriteErrorLog.ErrorLog(er.ToString(), "");
                            return;

                        }

                    }

                    client.DefaultRequestHeaders.Connection.Add("close");
                    response.Dispose();
                    client.Dispose();

                    try
                    {
                        // A body that is not JSON leaves jObject null, so the following lookups
                        // fail inside the try and are logged.
                        jObject = JObject.Parse(resp);
                    }
                    catch (Exception)
                    {
                        jObject = null;
                    }
                    try
                    {
                        // A missing key yields null from the JObject indexer; those nulls are
                        // replaced with "NA" so the label text below always has a value.
                        _type = jObject["Data Recieved"]["type"];
                        creditsLeft = jObject["Data Recieved"]["creditsLeft"];
                        _type = _type == null ? "NA" : _type;
                        creditsLeft = creditsLeft == null ? "NA" : creditsLeft;

                    }
                    catch (Exception er)
                    {
                        await WriteErrorLog.ErrorLog(er.ToString(), er.Message);
                    }
                    // The lookups below must use the exact object key; the field starts as a
                    // different string and is overwritten here before any use.
                    dataChange = ("Data Recieved");



                    this.Invoke(new Action(() =>
                    {
                        lblcredits_remaining.Text = ("Remaining Credits: " + creditsLeft.ToString());
                        keyType.Text = ("Key Type: " + _type.ToString());
                    }));


                    JToken siccodeindustry = jObject[dataChange]["Industry"];
                    // Field names depend on the digit count; a 4-digit code reads "siccode-4digit"
                    // and "siccodetext-4digit-industry".
                    String siccode = "siccode-" + codeLength + "digit";
                    JToken siccodegrp = jObject[dataChange][siccode];

                    String siccodetext = "siccodetext-" + codeLength + "digit-industry";
                    JToken siccodegrptxt = jObject[dataChange][siccodetext];
                    JToken company_size = jObject[dataChange]["total-company-size"];
                    JToken emp_size = jObject[dataChange]["emp-size"];
                    JToken subcategory = jObject[dataChange]["subcategory"];
                    // Optional fields default to "NA"; the industry, code and text fields have no
                    // default, and if one is missing its ToString call throws and is logged below.
                    subcategory = subcategory == null ? "NA" : subcategory;
                    company_size = company_size == null ? "NA" : company_size;
                    emp_size = emp_size == null ? "NA" : emp_size;
                    int credit = 0;
                    // A credit value that is not a number, such as "NA", leaves credit at 0 and is
                    // treated the same as exhausted credits, ending the run.
                    int.TryParse(creditsLeft.ToString(), out credit);
                    if (credit == 0)
                    {
                        await adddataAsync("Credits Expired", "Credits Expired", "Credits Expired", "Credits Expired", "Credits Expired", "Credits Expired");
                        this.Invoke(new Action(() => { MessageBox.Show("Credits Expired - Upgrade the account", "Info"); }));
                        TaskCancellation(token);
                        return;
                    }

                    try
                    {
                        // The six values match the grid column order: main category, SIC code,
                        // industry, company count, employee count, sub codes.
                        await adddataAsync(siccodeindustry.ToString(), siccodegrp.ToString(), siccodegrptxt.ToString(), company_size.ToString(), emp_size.ToString(), subcategory.ToString());
                        return;
                    }
                    catch (Exception er)
                    {
                        await WriteErrorLog.ErrorLog(er.ToString(), er.Message);
                        return;
                    }


                }
            }

        }

        /// <summary>
        /// Cancels the shared source first. The token from btnstart_Click belongs to that source,
        /// so the wait ends at once with OperationCanceledException, which is rethrown so the
        /// calling request unwinds.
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
        /// Adds one grid row on the UI thread through Invoke, so it can be called from the pool
        /// thread running request.
        /// </summary>
        public async Task adddataAsync(String industry, String siccode, String siccodeindustry, String company_size, String emp_size, String sub)
        {

            this.Invoke(new Action(() => { dgvItems.Rows.Add(industry, siccode, siccodeindustry, company_size, emp_size, sub); }));

            await Task.Yield();
        }

        /// <summary>
        /// Processes the loaded lines one after another, disabling inputs during the run and
        /// enabling them again when the loop ends for any reason.
        /// </summary>
        private async void btnstart_Click(object sender, EventArgs e)
        {
            tokenSource = new CancellationTokenSource();
            CancellationToken token = tokenSource.Token;

            if (allLinesText is null || !allLinesText.Any())
            {
                MessageBox.Show("Open the text file first.", "Info");
                return;
            }
            if (txtbox_apitoken.Text.Trim().Length == 0)
            {
                MessageBox.Show("Please update the api token.", "Info");
                return;
            }

            count = allLinesText.Count();
            remaininglbl.Text = ("Remaining: " + count.ToString());
            dgvItems.Rows.Clear();
            btnstart.Enabled = false;
            btnstop.Enabled = true;
            open_textfile.Enabled = false;
            btnexport.Enabled = false;
            txtbox_apitoken.Enabled = false;
            foreach (var line in allLinesText)
            {


                if (line != null)
                {
                    try
                    {

                        lblstatus.Text = "Status: Runnning";
                        // The continuation calls GetResult so that a fault or cancellation in
                        // request surfaces at this await and reaches the catch below; on success
                        // it sets "Completed".
                        await Task.Run(() => request(line, line.Length.ToString(), token, txtbox_apitoken.Text.Trim())).ContinueWith(t =>
                        {
                            t.GetAwaiter().GetResult();
                            lbltxtchange("Status: Completed");
                        });
                        count = count - 1;
                        remaininglbl.Text = ("Remaining: " + count.ToString());
                        // Cancellation is checked only after a line has finished, so stopping
                        // never interrupts a request in progress.
                        if (token.IsCancellationRequested)
                        {
                            lblstatus.Text = "Status: Cancelled";
                            MessageBox.Show("Task cancelled.", "Info!");
                            count = 0;
                            break;
                        }
                    }
                    catch (Exception er)
                    {
                        lblstatus.Text = "Status: Error";
                        MessageBox.Show("Error - contact support.", "Info!");
                        await WriteErrorLog.ErrorLog(er.ToString(), er.InnerException?.ToString());
                        count = 0;
                        break;


                    }


                }
            }
            open_textfile.Enabled = true;
            btnexport.Enabled = true;
            btnstart.Enabled = true;
            btnstop.Enabled = false;
            txtbox_apitoken.Enabled = true;

        }

        /// <summary>
        /// Sets the status label through Invoke, so it works from both the UI thread and a pool
        /// thread.
        /// </summary>
        private void lbltxtchange(String status)
        {
            this.Invoke(new Action(() => { lblstatus.Text = status; }));
        }

        /// <summary>
        /// Loads the chosen file as the list of codes and resets the remaining count; the stream
        /// from OpenFile is only opened and closed, and the lines are read by file name.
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
                            allLinesText = System.IO.File.ReadAllLines(openFileDialog1.FileName).ToList();
                            remaininglbl.Text = "Remaining: " + allLinesText.Count();
                            count = allLinesText.Count();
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
        /// The grid is copied to the clipboard first because the new worksheet is filled by pasting
        /// at cell A1; with an empty clipboard nothing is pasted.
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

        private void copyAlltoClipboard()
        {
            // GetClipboardContent returns null when nothing is selected, such as on an empty grid,
            // and the clipboard is then left as it was.
            dgvItems.SelectAll();
            DataObject dataObj = dgvItems.GetClipboardContent();
            if (dataObj != null)
                Clipboard.SetDataObject(dataObj);
        }

        /// <summary>
        /// Releases a COM reference and forces a garbage collection whether or not the release
        /// succeeded; failures are only shown in a message box.
        /// </summary>
        private void releaseObject(object obj)
        {

            try
            {
                Marshal.ReleaseComObject(obj);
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
        /// Cancels the running loop and enables the inputs again at once; before the first start
        /// tokenSource is null, the access throws, and the catch shows the "not started" message.
        /// </summary>
        private void btnstop_Click(object sender, EventArgs e)
        {
            try
            {
                tokenSource.Cancel();
                if (tokenSource != null)
                {
                    tokenSource.Dispose();
                }
                btnstart.Enabled = true;
                btnexport.Enabled = true;
                open_textfile.Enabled = true;
                btnstop.Enabled = false;
                txtbox_apitoken.Enabled = true;
                remaininglbl.Text = ("Remaining: " + count.ToString());
            }
            catch (Exception)
            {
                MessageBox.Show("Error - task not started yet", "Error!");
            }
        }

        /// <summary>
        /// Saves the trimmed token next to the executable for bySiccode_Load to read; a write
        /// failure, such as a denied folder, only shows a message.
        /// </summary>
        private void btnSaveapi_Click(object sender, EventArgs e)
        {

            try
            {

                if (!string.IsNullOrEmpty(txtbox_apitoken.Text.Trim()))
                {
                    String apitoken = txtbox_apitoken.Text.Trim();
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

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: six read-only grid columns, in the order adddataAsync fills them, a
        /// hidden auto save box, and the click and load handlers wired to the methods above.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgvItems = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.siccode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.industry_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.no_of_companies = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnstart = new System.Windows.Forms.Button();
            this.btnexport = new System.Windows.Forms.Button();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.open_textfile = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.remaininglbl = new System.Windows.Forms.Label();
            this.btnstop = new System.Windows.Forms.Button();
            this.lblstatus = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtbox_apitoken = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSaveapi = new System.Windows.Forms.Button();
            this.lblcredits_remaining = new System.Windows.Forms.Label();
            this.keyType = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItems)).BeginInit();
            this.SuspendLayout();

            this.dgvItems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvItems.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.siccode,
            this.industry_name,
            this.no_of_companies,
            this.Column2,
            this.Column3});
            this.dgvItems.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgvItems.Location = new System.Drawing.Point(0, 141);
            this.dgvItems.Name = "dgvItems";
            this.dgvItems.ReadOnly = true;
            this.dgvItems.RowHeadersWidth = 51;
            this.dgvItems.RowTemplate.Height = 24;
            this.dgvItems.Size = new System.Drawing.Size(1185, 452);
            this.dgvItems.TabIndex = 0;

            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column1.HeaderText = "Main Category";
            this.Column1.MinimumWidth = 6;
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;

            this.siccode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.siccode.HeaderText = "SIC Code";
            this.siccode.MinimumWidth = 6;
            this.siccode.Name = "siccode";
            this.siccode.ReadOnly = true;

            this.industry_name.HeaderText = "Industry";
            this.industry_name.MinimumWidth = 6;
            this.industry_name.Name = "industry_name";
            this.industry_name.ReadOnly = true;
            this.industry_name.Width = 125;

            this.no_of_companies.HeaderText = "No of Companies";
            this.no_of_companies.MinimumWidth = 6;
            this.no_of_companies.Name = "no_of_companies";
            this.no_of_companies.ReadOnly = true;
            this.no_of_companies.Width = 125;

            this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column2.HeaderText = "Employee Count";
            this.Column2.MinimumWidth = 6;
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;

            this.Column3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column3.HeaderText = "Sub Sic Codes";
            this.Column3.MinimumWidth = 6;
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;

            this.btnstart.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(42)))), ((int)(((byte)(64)))));
            this.btnstart.FlatAppearance.BorderSize = 0;
            this.btnstart.Location = new System.Drawing.Point(156, 12);
            this.btnstart.Name = "btnstart";
            this.btnstart.Size = new System.Drawing.Size(138, 44);
            this.btnstart.TabIndex = 0;
            this.btnstart.Text = "Get Data";
            this.btnstart.UseVisualStyleBackColor = true;
            this.btnstart.Click += new System.EventHandler(this.btnstart_Click);

            this.btnexport.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(42)))), ((int)(((byte)(64)))));
            this.btnexport.FlatAppearance.BorderSize = 0;
            this.btnexport.Location = new System.Drawing.Point(300, 12);
            this.btnexport.Name = "btnexport";
            this.btnexport.Size = new System.Drawing.Size(138, 44);
            this.btnexport.TabIndex = 1;
            this.btnexport.Text = "Export";
            this.btnexport.UseVisualStyleBackColor = true;
            this.btnexport.Click += new System.EventHandler(this.btnexport_Click);

            this.checkBox1.AutoSize = true;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.ForeColor = System.Drawing.Color.Transparent;
            this.checkBox1.Location = new System.Drawing.Point(12, 62);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(95, 21);
            this.checkBox1.TabIndex = 2;
            this.checkBox1.Text = "Auto Save";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.Visible = false;

            this.open_textfile.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(42)))), ((int)(((byte)(64)))));
            this.open_textfile.FlatAppearance.BorderSize = 0;
            this.open_textfile.Location = new System.Drawing.Point(12, 12);
            this.open_textfile.Name = "open_textfile";
            this.open_textfile.Size = new System.Drawing.Size(138, 44);
            this.open_textfile.TabIndex = 3;
            this.open_textfile.Text = "Open";
            this.open_textfile.UseVisualStyleBackColor = true;
            this.open_textfile.Click += new System.EventHandler(this.open_textfile_Click);

            this.openFileDialog1.FileName = "readtxtfile";

            this.remaininglbl.AutoSize = true;
            this.remaininglbl.ForeColor = System.Drawing.Color.White;
            this.remaininglbl.Location = new System.Drawing.Point(153, 62);
            this.remaininglbl.Name = "remaininglbl";
            this.remaininglbl.Size = new System.Drawing.Size(106, 17);
            this.remaininglbl.TabIndex = 4;
            this.remaininglbl.Text = "Remaining:  NA";

            this.btnstop.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(42)))), ((int)(((byte)(64)))));
            this.btnstop.FlatAppearance.BorderSize = 0;
            this.btnstop.Location = new System.Drawing.Point(13, 87);
            this.btnstop.Name = "btnstop";
            this.btnstop.Size = new System.Drawing.Size(138, 44);
            this.btnstop.TabIndex = 5;
            this.btnstop.Text = "Stop";
            this.btnstop.UseVisualStyleBackColor = true;
            this.btnstop.Click += new System.EventHandler(this.btnstop_Click);

            this.lblstatus.AutoSize = true;
            this.lblstatus.ForeColor = System.Drawing.Color.White;
            this.lblstatus.Location = new System.Drawing.Point(300, 59);
            this.lblstatus.Name = "lblstatus";
            this.lblstatus.Size = new System.Drawing.Size(79, 17);
            this.lblstatus.TabIndex = 6;
            this.lblstatus.Text = "Status:  NA";

            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(157, 87);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(297, 17);
            this.label1.TabIndex = 7;
            this.label1.Text = "Note: Dont leave the tab if the task is running.";

            this.txtbox_apitoken.Location = new System.Drawing.Point(240, 111);
            this.txtbox_apitoken.Name = "txtbox_apitoken";
            this.txtbox_apitoken.Size = new System.Drawing.Size(412, 22);
            this.txtbox_apitoken.TabIndex = 8;

            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(153, 113);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(81, 17);
            this.label2.TabIndex = 9;
            this.label2.Text = "API Token: ";

            this.btnSaveapi.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(42)))), ((int)(((byte)(64)))));
            this.btnSaveapi.FlatAppearance.BorderSize = 0;
            this.btnSaveapi.Location = new System.Drawing.Point(658, 110);
            this.btnSaveapi.Name = "btnSaveapi";
            this.btnSaveapi.Size = new System.Drawing.Size(55, 24);
            this.btnSaveapi.TabIndex = 10;
            this.btnSaveapi.Text = "Save";
            this.btnSaveapi.UseVisualStyleBackColor = true;
            this.btnSaveapi.Click += new System.EventHandler(this.btnSaveapi_Click);

            this.lblcredits_remaining.AutoSize = true;
            this.lblcredits_remaining.ForeColor = System.Drawing.Color.White;
            this.lblcredits_remaining.Location = new System.Drawing.Point(460, 87);
            this.lblcredits_remaining.Name = "lblcredits_remaining";
            this.lblcredits_remaining.Size = new System.Drawing.Size(154, 17);
            this.lblcredits_remaining.TabIndex = 11;
            this.lblcredits_remaining.Text = "Credits Remaining:  NA";

            this.keyType.AutoSize = true;
            this.keyType.ForeColor = System.Drawing.Color.White;
            this.keyType.Location = new System.Drawing.Point(444, 59);
            this.keyType.Name = "keyType";
            this.keyType.Size = new System.Drawing.Size(90, 17);
            this.keyType.TabIndex = 12;
            this.keyType.Text = "Keytype:  NA";

            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(51)))), ((int)(((byte)(73)))));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(1185, 593);
            this.Controls.Add(this.keyType);
            this.Controls.Add(this.lblcredits_remaining);
            this.Controls.Add(this.btnSaveapi);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtbox_apitoken);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblstatus);
            this.Controls.Add(this.btnstop);
            this.Controls.Add(this.remaininglbl);
            this.Controls.Add(this.open_textfile);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.btnexport);
            this.Controls.Add(this.btnstart);
            this.Controls.Add(this.dgvItems);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "bySiccode";
            this.Text = "frmAnalytics";
            this.Load += new System.EventHandler(this.bySiccode_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvItems)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dgvItems;
        private System.Windows.Forms.Button btnstart;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn siccode;
        private System.Windows.Forms.DataGridViewTextBoxColumn industry_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn no_of_companies;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.Button btnexport;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Button open_textfile;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Label remaininglbl;
        private System.Windows.Forms.Button btnstop;
        private System.Windows.Forms.Label lblstatus;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtbox_apitoken;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnSaveapi;
        private System.Windows.Forms.Label lblcredits_remaining;
        private System.Windows.Forms.Label keyType;
    }
}
