/*
 * Provides the add/edit dialog for one row of Form2's list, which holds a name, a date and a
 * price. Before the form loads, Module1.newedit must be set, and in edit mode Module1.it must be
 * the index of the row. On load in edit mode, the row's columns are copied into the controls and
 * the row is kept in itmx. Save either appends a new row or writes the controls back into itmx,
 * then persists the whole list through Module1.saveprod. Both Save and Cancel re-enable Form2 and
 * close this dialog.
 */
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace PrinoMex
{
	[DesignerGenerated()]
	public partial class Form3 : Form
	{
		/// <summary>
		/// Holds the row being edited between load and save. In edit mode it is set only by
		/// Form3_Load, so the else branch of Button1_Click depends on Load having run in edit mode.
		/// In new mode it is replaced by the row that Save appends.
		/// </summary>
		private ListViewItem itmx;

		[DebuggerNonUserCode()]
		public Form3()
		{
			// The handler is attached before the controls exist, but Load fires only when the form
			// is shown, which is after InitializeComponent has built them.
			Load += Form3_Load;
			InitializeComponent();
		}

		//Form overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && components != null)
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		//Required by the Windows Form Designer
		private IContainer components;
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form3));
			this._DateTimePicker1 = new System.Windows.Forms.DateTimePicker();
			this._TextBox1 = new System.Windows.Forms.TextBox();
			this._Label1 = new System.Windows.Forms.Label();
			this._Label2 = new System.Windows.Forms.Label();
			this._NumericUpDown1 = new System.Windows.Forms.NumericUpDown();
			this._Button1 = new System.Windows.Forms.Button();
			this._Button1.Click += new System.EventHandler(this.Button1_Click);
			this._Button2 = new System.Windows.Forms.Button();
			this._Button2.Click += new System.EventHandler(this.Button2_Click);
			((System.ComponentModel.ISupportInitialize)this._NumericUpDown1).BeginInit();
			this.SuspendLayout();
			// 
			// DateTimePicker1
			// 
			this.DateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.DateTimePicker1.Location = new System.Drawing.Point(97, 38);
			this.DateTimePicker1.Name = "DateTimePicker1";
			this.DateTimePicker1.Size = new System.Drawing.Size(115, 20);
			this.DateTimePicker1.TabIndex = 0;
			// 
			// TextBox1
			// 
			this.TextBox1.Location = new System.Drawing.Point(12, 12);
			this.TextBox1.Name = "TextBox1";
			this.TextBox1.Size = new System.Drawing.Size(200, 20);
			this.TextBox1.TabIndex = 1;
			// 
			// Label1
			// 
			this.Label1.AutoSize = true;
			this.Label1.Location = new System.Drawing.Point(61, 41);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(30, 13);
			this.Label1.TabIndex = 2;
			this.Label1.Text = "Date";
			// 
			// Label2
			// 
			this.Label2.AutoSize = true;
			this.Label2.Location = new System.Drawing.Point(108, 66);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(31, 13);
			this.Label2.TabIndex = 3;
			this.Label2.Text = "Price";
			// 
			// NumericUpDown1
			// 
			this.NumericUpDown1.DecimalPlaces = 2;
			this.NumericUpDown1.Increment = new decimal(new int[] {
	1,
	0,
	0,
	131072
});
			this.NumericUpDown1.Location = new System.Drawing.Point(145, 64);
			this.NumericUpDown1.Maximum = new decimal(new int[] {
	99999,
	0,
	0,
	0
});
			this.NumericUpDown1.Name = "NumericUpDown1";
			this.NumericUpDown1.Size = new System.Drawing.Size(67, 20);
			this.NumericUpDown1.TabIndex = 4;
			this.NumericUpDown1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// Button1
			// 
			this.Button1.Location = new System.Drawing.Point(92, 90);
			this.Button1.Name = "Button1";
			this.Button1.Size = new System.Drawing.Size(57, 26);
			this.Button1.TabIndex = 5;
			this.Button1.Text = "Save";
			this.Button1.UseVisualStyleBackColor = true;
			// 
			// Button2
			// 
			this.Button2.Location = new System.Drawing.Point(155, 90);
			this.Button2.Name = "Button2";
			this.Button2.Size = new System.Drawing.Size(57, 26);
			this.Button2.TabIndex = 6;
			this.Button2.Text = "Cancel";
			this.Button2.UseVisualStyleBackColor = true;
			// 
			// Form3
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(226, 128);
			this.Controls.Add(this.Button2);
			this.Controls.Add(this.Button1);
			this.Controls.Add(this.NumericUpDown1);
			this.Controls.Add(this.Label2);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.TextBox1);
			this.Controls.Add(this.DateTimePicker1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Form3";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Add/Edit";
			((System.ComponentModel.ISupportInitialize)this._NumericUpDown1).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		private DateTimePicker _DateTimePicker1;

		internal virtual DateTimePicker DateTimePicker1
		{
			[DebuggerNonUserCode()]
			get
			{
				return _DateTimePicker1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			[DebuggerNonUserCode()]
			set
			{
				_DateTimePicker1 = value;
			}
		}
		private TextBox _TextBox1;

		internal virtual TextBox TextBox1
		{
			[DebuggerNonUserCode()]
			get
			{
				return _TextBox1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			[DebuggerNonUserCode()]
			set
			{
				_TextBox1 = value;
			}
		}
		private Label _Label1;

		internal virtual Label Label1
		{
			[DebuggerNonUserCode()]
			get
			{
				return _Label1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			[DebuggerNonUserCode()]
			set
			{
				_Label1 = value;
			}
		}
		private Label _Label2;

		internal virtual Label Label2
		{
			[DebuggerNonUserCode()]
			get
			{
				return _Label2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			[DebuggerNonUserCode()]
			set
			{
				_Label2 = value;
			}
		}
		private NumericUpDown _NumericUpDown1;

		internal virtual NumericUpDown NumericUpDown1
		{
			[DebuggerNonUserCode()]
			get
			{
				return _NumericUpDown1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			[DebuggerNonUserCode()]
			set
			{
				_NumericUpDown1 = value;
			}
		}
		private Button _Button1;

		internal virtual Button Button1
		{
			[DebuggerNonUserCode()]
			get
			{
				return _Button1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			[DebuggerNonUserCode()]
			set
			{
				// Moves the Click handler from the old button to the new one, so swapping the
				// control keeps a single subscription. InitializeComponent assigns the field
				// directly and hooks the handler itself.
				EventHandler value1 = Button1_Click;
				if (_Button1 != null)
				{
					_Button1.Click -= value1;
				}
				_Button1 = value;
				if (_Button1 != null)
				{
					_Button1.Click += value1;
				}
			}
		}
		private Button _Button2;

		internal virtual Button Button2
		{
			[DebuggerNonUserCode()]
			get
			{
				return _Button2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			[DebuggerNonUserCode()]
			set
			{
				EventHandler value1 = Button2_Click;
				if (_Button2 != null)
				{
					_Button2.Click -= value1;
				}
				_Button2 = value;
				if (_Button2 != null)
				{
					_Button2.Click += value1;
				}
			}
		}

		/// <summary>
		/// In "edit" mode the fields show row Module1.it of the list; in "new" mode they keep their
		/// defaults.
		/// </summary>
		private void Form3_Load(System.Object sender, System.EventArgs e)
		{
			if (Module1.newedit == "edit")
			{
				itmx = My.MyProject.Forms.Form2.ListView1.Items[Module1.it];
				TextBox1.Text = itmx.Text;
				// The parse throws if the date or price column text cannot be converted. Setting a
				// price outside the spinner's 0 to 99999 range also throws.
				DateTimePicker1.Value = Conversions.ToDate(itmx.SubItems[1].Text);
				NumericUpDown1.Value = Conversions.ToDecimal(itmx.SubItems[2].Text);
			}
		}

		/// <summary>
		/// Save adds a row ("new") or changes row Module1.it ("edit"), writes shop.ini and
		/// enables the list window again.
		/// </summary>
		private void Button1_Click(System.Object sender, System.EventArgs e)
		{
			if (Module1.newedit == "new")
			{
				// Items.Add returns the new item with the name as column 0. The two SubItems.Add
				// calls append columns 1 and 2, the same order that Load reads and saveprod
				// writes.
				itmx = My.MyProject.Forms.Form2.ListView1.Items.Add(TextBox1.Text);
				itmx.SubItems.Add(DateTimePicker1.Value.ToShortDateString());
				itmx.SubItems.Add(Conversions.ToString(NumericUpDown1.Value));
			}
			else
			{
				itmx.Text = TextBox1.Text;
				itmx.SubItems[1].Text = DateTimePicker1.Value.ToShortDateString();
				itmx.SubItems[2].Text = Conversions.ToString(NumericUpDown1.Value);
			}
			// The list is saved only after the row has changed, so the file includes this edit.
			Module1.saveprod();
			My.MyProject.Forms.Form2.Enabled = true;
			Close();
		}

		private void Button2_Click(System.Object sender, System.EventArgs e)
		{
			// Closes without touching the list or the file, so any edits in the controls are
			// discarded.
			My.MyProject.Forms.Form2.Enabled = true;
			Close();
		}
	}
}
