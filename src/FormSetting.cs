/*
 * Output-folder dialog. The constructor fills the text box from setting.ini in the current working
 * directory, and Browse replaces the text through a folder picker. OK writes the text back to that
 * file before closing; closing without OK leaves both the field and the file untouched.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
namespace qqcut
{
	/// <summary>
	/// Sets the output folder. It opens on the folder in force (the first line of setting.ini,
	/// else the program's folder); OK keeps the folder in the text box and writes it to
	/// setting.ini, so the next start uses it.
	/// </summary>
	public class FormSetting : Form
	{
		public string outputFolder = Application.StartupPath;
		private IContainer components = null;
		private Label label1;
		private TextBox textBoxFolder;
		private Button buttonBrowse;
		private Button buttonOK;
		public FormSetting()
		{
			InitializeComponent();
			try
			{
				// The relative name resolves against the working directory, not the program
				// folder; the tests rely on this by switching the working directory.
				StreamReader sr = new StreamReader("setting.ini");
				String line;
				// Only the first line counts. An empty file returns null here and keeps the
				// startup-path default, while a blank first line is taken as an empty folder.
				if ((line = sr.ReadLine()) != null)
				{
					outputFolder = line;
				}
				sr.Close();
			}
			catch (Exception e) { }
			this.textBoxFolder.Text = outputFolder;
		}
		private void buttonBrowse_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
			folderBrowserDialog.SelectedPath = this.textBoxFolder.Text;
			if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
			{
				this.textBoxFolder.Text = folderBrowserDialog.SelectedPath;
			}
		}
		private void buttonOK_Click(object sender, EventArgs e)
		{
			this.outputFolder = this.textBoxFolder.Text;
			StreamWriter sw = new StreamWriter("setting.ini");
			sw.WriteLine(this.outputFolder);
			sw.Close();
			this.Close();
		}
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
			this.label1 = new System.Windows.Forms.Label();
			this.textBoxFolder = new System.Windows.Forms.TextBox();
			this.buttonBrowse = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(67, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "输出目录：";
			// 
			// textBoxFolder
			// 
			this.textBoxFolder.Location = new System.Drawing.Point(85, 12);
			this.textBoxFolder.Name = "textBoxFolder";
			this.textBoxFolder.Size = new System.Drawing.Size(300, 20);
			this.textBoxFolder.TabIndex = 1;
			// 
			// buttonBrowse
			// 
			this.buttonBrowse.Location = new System.Drawing.Point(391, 10);
			this.buttonBrowse.Name = "buttonBrowse";
			this.buttonBrowse.Size = new System.Drawing.Size(60, 23);
			this.buttonBrowse.TabIndex = 2;
			this.buttonBrowse.Text = "浏览...";
			this.buttonBrowse.UseVisualStyleBackColor = true;
			this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(190, 45);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(90, 28);
			this.buttonOK.TabIndex = 3;
			this.buttonOK.Text = "确定";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// FormSetting
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(465, 85);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonBrowse);
			this.Controls.Add(this.textBoxFolder);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "FormSetting";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "其他设置";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
