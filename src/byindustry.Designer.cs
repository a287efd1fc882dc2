namespace Dashboard
{
    partial class byindustry
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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
            this.sicCodelength = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnSaveapi = new System.Windows.Forms.Button();
            this.lblcredits_remaining = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItems)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvItems
            // 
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
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column1.HeaderText = "Sector";
            this.Column1.MinimumWidth = 6;
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // siccode
            // 
            this.siccode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.siccode.HeaderText = "SIC Code";
            this.siccode.MinimumWidth = 6;
            this.siccode.Name = "siccode";
            this.siccode.ReadOnly = true;
            // 
            // industry_name
            // 
            this.industry_name.HeaderText = "SIC Industry";
            this.industry_name.MinimumWidth = 6;
            this.industry_name.Name = "industry_name";
            this.industry_name.ReadOnly = true;
            this.industry_name.Width = 125;
            // 
            // no_of_companies
            // 
            this.no_of_companies.HeaderText = "No of Companies";
            this.no_of_companies.MinimumWidth = 6;
            this.no_of_companies.Name = "no_of_companies";
            this.no_of_companies.ReadOnly = true;
            this.no_of_companies.Width = 125;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column2.HeaderText = "Employee Count";
            this.Column2.MinimumWidth = 6;
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column3
            // 
            this.Column3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column3.HeaderText = "Keyword";
            this.Column3.MinimumWidth = 6;
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // btnstart
            // 
            this.btnstart.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(42)))), ((int)(((byte)(64)))));
            this.btnstart.FlatAppearance.BorderSize = 0;
            this.btnstart.Location = new System.Drawing.Point(156, 12);
            this.btnstart.Name = "btnstart";
            this.btnstart.Size = new System.Drawing.Size(138, 44);
            this.btnstart.TabIndex = 0;
            this.btnstart.Text = "Get Data";
            this.btnstart.UseVisualStyleBackColor = true;
            this.btnstart.Click += new System.EventHandler(this.btnstart_Click);
            // 
            // btnexport
            // 
            this.btnexport.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(42)))), ((int)(((byte)(64)))));
            this.btnexport.FlatAppearance.BorderSize = 0;
            this.btnexport.Location = new System.Drawing.Point(300, 12);
            this.btnexport.Name = "btnexport";
            this.btnexport.Size = new System.Drawing.Size(138, 44);
            this.btnexport.TabIndex = 1;
            this.btnexport.Text = "Export";
            this.btnexport.UseVisualStyleBackColor = true;
            this.btnexport.Click += new System.EventHandler(this.btnexport_Click);
            // 
            // checkBox1
            // 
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
            // 
            // open_textfile
            // 
            this.open_textfile.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(42)))), ((int)(((byte)(64)))));
            this.open_textfile.FlatAppearance.BorderSize = 0;
            this.open_textfile.Location = new System.Drawing.Point(12, 12);
            this.open_textfile.Name = "open_textfile";
            this.open_textfile.Size = new System.Drawing.Size(138, 44);
            this.open_textfile.TabIndex = 3;
            this.open_textfile.Text = "Open";
            this.open_textfile.UseVisualStyleBackColor = true;
            this.open_textfile.Click += new System.EventHandler(this.open_textfile_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "readtxtfile";
            // 
            // remaininglbl
            // 
            this.remaininglbl.AutoSize = true;
            this.remaininglbl.ForeColor = System.Drawing.Color.White;
            this.remaininglbl.Location = new System.Drawing.Point(153, 62);
            this.remaininglbl.Name = "remaininglbl";
            this.remaininglbl.Size = new System.Drawing.Size(106, 17);
            this.remaininglbl.TabIndex = 4;
            this.remaininglbl.Text = "Remaining:  NA";
            // 
            // btnstop
            // 
            this.btnstop.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(42)))), ((int)(((byte)(64)))));
            this.btnstop.FlatAppearance.BorderSize = 0;
            this.btnstop.Location = new System.Drawing.Point(13, 87);
            this.btnstop.Name = "btnstop";
            this.btnstop.Size = new System.Drawing.Size(138, 44);
            this.btnstop.TabIndex = 5;
            this.btnstop.Text = "Stop";
            this.btnstop.UseVisualStyleBackColor = true;
            this.btnstop.Click += new System.EventHandler(this.btnstop_Click);
            // 
            // lblstatus
            // 
            this.lblstatus.AutoSize = true;
            this.lblstatus.ForeColor = System.Drawing.Color.White;
            this.lblstatus.Location = new System.Drawing.Point(300, 59);
            this.lblstatus.Name = "lblstatus";
            this.lblstatus.Size = new System.Drawing.Size(79, 17);
            this.lblstatus.TabIndex = 6;
            this.lblstatus.Text = "Status:  NA";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(157, 87);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(297, 17);
            this.label1.TabIndex = 7;
            this.label1.Text = "Note: Dont leave the tab if the task is running.";
            // 
            // txtbox_apitoken
            // 
            this.txtbox_apitoken.Location = new System.Drawing.Point(240, 111);
            this.txtbox_apitoken.Name = "txtbox_apitoken";
            this.txtbox_apitoken.Size = new System.Drawing.Size(412, 22);
            this.txtbox_apitoken.TabIndex = 8;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(153, 113);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(81, 17);
            this.label2.TabIndex = 9;
            this.label2.Text = "API Token: ";
            // 
            // sicCodelength
            // 
            this.sicCodelength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sicCodelength.FormattingEnabled = true;
            this.sicCodelength.Items.AddRange(new object[] {
            "2",
            "3",
            "4"});
            this.sicCodelength.Location = new System.Drawing.Point(446, 32);
            this.sicCodelength.Name = "sicCodelength";
            this.sicCodelength.Size = new System.Drawing.Size(57, 24);
            this.sicCodelength.TabIndex = 10;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(443, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(118, 17);
            this.label3.TabIndex = 11;
            this.label3.Text = "SIC Code Length:";
            // 
            // btnSaveapi
            // 
            this.btnSaveapi.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(42)))), ((int)(((byte)(64)))));
            this.btnSaveapi.FlatAppearance.BorderSize = 0;
            this.btnSaveapi.Location = new System.Drawing.Point(658, 109);
            this.btnSaveapi.Name = "btnSaveapi";
            this.btnSaveapi.Size = new System.Drawing.Size(55, 24);
            this.btnSaveapi.TabIndex = 12;
            this.btnSaveapi.Text = "Save";
            this.btnSaveapi.UseVisualStyleBackColor = true;
            this.btnSaveapi.Click += new System.EventHandler(this.btnSaveapi_Click);
            // 
            // lblcredits_remaining
            // 
            this.lblcredits_remaining.AutoSize = true;
            this.lblcredits_remaining.ForeColor = System.Drawing.Color.White;
            this.lblcredits_remaining.Location = new System.Drawing.Point(460, 87);
            this.lblcredits_remaining.Name = "lblcredits_remaining";
            this.lblcredits_remaining.Size = new System.Drawing.Size(154, 17);
            this.lblcredits_remaining.TabIndex = 13;
            this.lblcredits_remaining.Text = "Credits Remaining:  NA";
            // 
            // byindustry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(51)))), ((int)(((byte)(73)))));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(1185, 593);
            this.Controls.Add(this.lblcredits_remaining);
            this.Controls.Add(this.btnSaveapi);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.sicCodelength);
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
            this.Name = "byindustry";
            this.Text = "frmAnalytics";
            this.Load += new System.EventHandler(this.byindustry_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvItems)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.DataGridView dgvItems;
        private System.Windows.Forms.Button btnstart;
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
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn siccode;
        private System.Windows.Forms.DataGridViewTextBoxColumn industry_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn no_of_companies;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.ComboBox sicCodelength;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnSaveapi;
        private System.Windows.Forms.Label lblcredits_remaining;
    }
}
