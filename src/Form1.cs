/*
 * Form1 is the dashboard's main window: a left panel of three buttons and a content panel that
 * shows one embedded screen at a time. The constructor and each button's Click handler pass a
 * newly created screen form to showScreen, which replaces whatever the content panel held, so the
 * By SIC Code screen is shown at start-up.
 */
using System;
using System.Windows.Forms;

namespace Dashboard
{
    public class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
            showScreen(new bySiccode());
        }

        private void showScreen(Form screen)
        {
            // Clearing first keeps exactly one screen in the panel; without it each click would
            // stack another form on top.
            pnlFormLoader.Controls.Clear();
            // A form must stop being top-level before it can be added to another control's
            // Controls collection; Windows Forms throws otherwise.
            screen.TopLevel = false;
            screen.Dock = DockStyle.Fill;
            pnlFormLoader.Controls.Add(screen);
            // An embedded form stays hidden until Show is called, even after it is added.
            screen.Show();
        }

        private void btnSiccode_Click(object sender, EventArgs e)
        {
            showScreen(new bySiccode());
        }

        private void btnIndustry_Click(object sender, EventArgs e)
        {
            showScreen(new byindustry());
        }

        private void btnCalender_Click(object sender, EventArgs e)
        {
            showScreen(new frmCalender());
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

        private void InitializeComponent()
        {
            this.pnlNav = new System.Windows.Forms.Panel();
            this.btnCalender = new System.Windows.Forms.Button();
            this.btnIndustry = new System.Windows.Forms.Button();
            this.btnSiccode = new System.Windows.Forms.Button();
            this.pnlFormLoader = new System.Windows.Forms.Panel();
            this.pnlNav.SuspendLayout();
            this.SuspendLayout();

            this.pnlNav.Controls.Add(this.btnCalender);
            this.pnlNav.Controls.Add(this.btnIndustry);
            this.pnlNav.Controls.Add(this.btnSiccode);
            this.pnlNav.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlNav.Location = new System.Drawing.Point(0, 0);
            this.pnlNav.Name = "pnlNav";
            this.pnlNav.Size = new System.Drawing.Size(186, 593);
            this.pnlNav.TabIndex = 0;

            this.btnSiccode.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnSiccode.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(42)))), ((int)(((byte)(64)))));
            this.btnSiccode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSiccode.ForeColor = System.Drawing.Color.White;
            this.btnSiccode.Name = "btnSiccode";
            this.btnSiccode.Size = new System.Drawing.Size(186, 50);
            this.btnSiccode.TabIndex = 0;
            this.btnSiccode.Text = "By SIC Code";
            this.btnSiccode.Click += new System.EventHandler(this.btnSiccode_Click);

            this.btnIndustry.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnIndustry.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(42)))), ((int)(((byte)(64)))));
            this.btnIndustry.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnIndustry.ForeColor = System.Drawing.Color.White;
            this.btnIndustry.Name = "btnIndustry";
            this.btnIndustry.Size = new System.Drawing.Size(186, 50);
            this.btnIndustry.TabIndex = 1;
            this.btnIndustry.Text = "By Industry";
            this.btnIndustry.Click += new System.EventHandler(this.btnIndustry_Click);

            this.btnCalender.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnCalender.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(42)))), ((int)(((byte)(64)))));
            this.btnCalender.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCalender.ForeColor = System.Drawing.Color.White;
            this.btnCalender.Name = "btnCalender";
            this.btnCalender.Size = new System.Drawing.Size(186, 50);
            this.btnCalender.TabIndex = 2;
            this.btnCalender.Text = "Calender";
            this.btnCalender.Click += new System.EventHandler(this.btnCalender_Click);

            this.pnlFormLoader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFormLoader.Location = new System.Drawing.Point(186, 0);
            this.pnlFormLoader.Name = "pnlFormLoader";
            this.pnlFormLoader.Size = new System.Drawing.Size(1185, 593);
            this.pnlFormLoader.TabIndex = 1;

            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(51)))), ((int)(((byte)(73)))));
            this.ClientSize = new System.Drawing.Size(1371, 593);
            this.Controls.Add(this.pnlFormLoader);
            this.Controls.Add(this.pnlNav);
            this.Name = "Form1";
            this.Text = "Dashboard";
            this.pnlNav.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlNav;
        private System.Windows.Forms.Button btnSiccode;
        private System.Windows.Forms.Button btnIndustry;
        private System.Windows.Forms.Button btnCalender;
        private System.Windows.Forms.Panel pnlFormLoader;
    }
}
