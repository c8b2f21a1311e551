/*
 * Modal category picker. OK copies the selected list item into fileCategory, stamps filePrefix,
 * then closes. With no selection, OK just closes, the same as closing the window, and both fields
 * stay empty.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
namespace qqcut
{
	/// <summary>
	/// Asks for the forum category of an export. fileCategory stays "" unless the user picks one
	/// and confirms; filePrefix is the export time, so one export does not overwrite the last.
	/// </summary>
	public class FormCategory : Form
	{
		public string fileCategory = "";
		public string filePrefix = "";
		private IContainer components = null;
		private Label label1;
		private ListBox listBoxCategory;
		private Button buttonOK;
		public FormCategory()
		{
			InitializeComponent();
		}
		private void buttonOK_Click(object sender, EventArgs e)
		{
			if (this.listBoxCategory.SelectedItem != null)
			{
				this.fileCategory = this.listBoxCategory.SelectedItem.ToString();
				// Gives fourteen digits of local time, to the second, plus an underscore; the
				// export test matches this shape with \d{14}_.
				this.filePrefix = DateTime.Now.ToString("yyyyMMddHHmmss_");
			}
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
			this.listBoxCategory = new System.Windows.Forms.ListBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(151, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "请为你的照片墙选一个分类：";
			// 
			// listBoxCategory
			// 
			this.listBoxCategory.FormattingEnabled = true;
			this.listBoxCategory.Items.AddRange(new object[] {
			"风景",
			"美女",
			"帅哥",
			"明星",
			"动漫",
			"其他"});
			this.listBoxCategory.Location = new System.Drawing.Point(15, 30);
			this.listBoxCategory.Name = "listBoxCategory";
			this.listBoxCategory.Size = new System.Drawing.Size(180, 95);
			this.listBoxCategory.TabIndex = 1;
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(60, 135);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(90, 28);
			this.buttonOK.TabIndex = 2;
			this.buttonOK.Text = "确定";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// FormCategory
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(210, 175);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.listBoxCategory);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "FormCategory";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "选择分类";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
