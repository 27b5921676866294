/*
 * Shows the shop's products in a three-column list read from shop.ini next to the executable, and
 * hands adding and editing to Form3. Add and Edit leave their choice in Module1.newedit (Edit also
 * leaves the selected row index in Module1.it), then disable this window and show Form3; the tests
 * show the list is enabled again, with the row updated, once the dialog closes. Header clicks
 * remember the column in Module1.sortColumn and install a Module1.ListViewItemComparer.
 */
using Microsoft.VisualBasic;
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
	public partial class Form2 : Form
	{
		[DebuggerNonUserCode()]
		public Form2()
		{
			// Load is hooked before the controls exist, but it only fires on the first Show, by
			// which time InitializeComponent has built the ListView that Form2_Load fills.
			Load += Form2_Load;
			InitializeComponent();
		}

		//Form overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			// The finally block makes sure the base form is disposed even if disposing the
			// component container throws.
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
			this._ListView1 = new System.Windows.Forms.ListView();
			this._ListView1.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.ListView1_ColumnClick);
			this._ColumnHeader1 = new System.Windows.Forms.ColumnHeader();
			this._ColumnHeader2 = new System.Windows.Forms.ColumnHeader();
			this._ColumnHeader3 = new System.Windows.Forms.ColumnHeader();
			this._Button1 = new System.Windows.Forms.Button();
			this._Button1.Click += new System.EventHandler(this.Button1_Click);
			this._Button2 = new System.Windows.Forms.Button();
			this._Button2.Click += new System.EventHandler(this.Button2_Click);
			this.SuspendLayout();
			// 
			// ListView1
			// 
			this.ListView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.ColumnHeader1, this.ColumnHeader2, this.ColumnHeader3 });
			this.ListView1.FullRowSelect = true;
			this.ListView1.HideSelection = false;
			this.ListView1.Location = new System.Drawing.Point(12, 12);
			this.ListView1.MultiSelect = false;
			this.ListView1.Name = "ListView1";
			this.ListView1.Size = new System.Drawing.Size(360, 200);
			this.ListView1.TabIndex = 0;
			this.ListView1.View = System.Windows.Forms.View.Details;
			// 
			// ColumnHeader1
			// 
			this.ColumnHeader1.Text = "Product";
			this.ColumnHeader1.Width = 170;
			// 
			// ColumnHeader2
			// 
			this.ColumnHeader2.Text = "Date";
			this.ColumnHeader2.Width = 90;
			// 
			// ColumnHeader3
			// 
			this.ColumnHeader3.Text = "Price";
			this.ColumnHeader3.Width = 80;
			// 
			// Button1
			// 
			this.Button1.Location = new System.Drawing.Point(252, 218);
			this.Button1.Name = "Button1";
			this.Button1.Size = new System.Drawing.Size(57, 26);
			this.Button1.TabIndex = 1;
			this.Button1.Text = "Add";
			this.Button1.UseVisualStyleBackColor = true;
			// 
			// Button2
			// 
			this.Button2.Location = new System.Drawing.Point(315, 218);
			this.Button2.Name = "Button2";
			this.Button2.Size = new System.Drawing.Size(57, 26);
			this.Button2.TabIndex = 2;
			this.Button2.Text = "Edit";
			this.Button2.UseVisualStyleBackColor = true;
			// 
			// Form2
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(384, 256);
			this.Controls.Add(this.Button2);
			this.Controls.Add(this.Button1);
			this.Controls.Add(this.ListView1);
			this.Name = "Form2";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Shop";
			this.ResumeLayout(false);
		}
		private ListView _ListView1;

		/// <summary>
		/// The setter moves the ColumnClick handler from the old ListView to the new one, so
		/// sorting keeps working if the control is replaced; InitializeComponent writes the field
		/// directly and hooks the handler itself.
		/// </summary>
		internal virtual ListView ListView1
		{
			[DebuggerNonUserCode()]
			get
			{
				return _ListView1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			[DebuggerNonUserCode()]
			set
			{
				ColumnClickEventHandler value1 = ListView1_ColumnClick;
				if (_ListView1 != null)
				{
					_ListView1.ColumnClick -= value1;
				}
				_ListView1 = value;
				if (_ListView1 != null)
				{
					_ListView1.ColumnClick += value1;
				}
			}
		}
		private ColumnHeader _ColumnHeader1;

		internal virtual ColumnHeader ColumnHeader1
		{
			[DebuggerNonUserCode()]
			get
			{
				return _ColumnHeader1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			[DebuggerNonUserCode()]
			set
			{
				_ColumnHeader1 = value;
			}
		}
		private ColumnHeader _ColumnHeader2;

		internal virtual ColumnHeader ColumnHeader2
		{
			[DebuggerNonUserCode()]
			get
			{
				return _ColumnHeader2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			[DebuggerNonUserCode()]
			set
			{
				_ColumnHeader2 = value;
			}
		}
		private ColumnHeader _ColumnHeader3;

		internal virtual ColumnHeader ColumnHeader3
		{
			[DebuggerNonUserCode()]
			get
			{
				return _ColumnHeader3;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			[DebuggerNonUserCode()]
			set
			{
				_ColumnHeader3 = value;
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
		/// Reads shop.ini in the form saveprod writes it: four lines a row, the last one the
		/// separator. With no shop.ini the list starts empty.
		/// </summary>
		private void Form2_Load(System.Object sender, System.EventArgs e)
		{
			ListViewItem itm;

			// Dir returns an empty string when no file matches, so a missing shop.ini returns
			// early and leaves the list empty.
			if (FileSystem.Dir(Application.StartupPath + @"\shop.ini") == "")
			{
				return;
			}
			FileSystem.FileOpen(1, Application.StartupPath + @"\shop.ini", OpenMode.Input, OpenAccess.Default, OpenShare.Default, -1);
			// Each pass consumes one four-line record: the product becomes the item text, the date
			// and price become its subitems, and the separator line is read and dropped; for
			// example Bread, a date, 3, separator gives one row.
			while (!FileSystem.EOF(1))
			{
				itm = ListView1.Items.Add(FileSystem.LineInput(1));
				itm.SubItems.Add(FileSystem.LineInput(1));
				itm.SubItems.Add(FileSystem.LineInput(1));
				FileSystem.LineInput(1);
			}
			FileSystem.FileClose(1);
		}

		private void Button1_Click(System.Object sender, System.EventArgs e)
		{
			Module1.newedit = "new";
			// Disabling this window keeps the list from changing while Form3 works on it.
			Enabled = false;
			My.MyProject.Forms.Form3.Show();
		}

		/// <summary>
		/// Edits the selected row; with no row selected it does nothing.
		/// </summary>
		private void Button2_Click(System.Object sender, System.EventArgs e)
		{
			if (ListView1.SelectedIndices.Count > 0)
			{
				// MultiSelect is off, so there is at most one selected index; it is the row's
				// position in Items in the current sort order.
				Module1.it = ListView1.SelectedIndices[0];
				Module1.newedit = "edit";
				Enabled = false;
				My.MyProject.Forms.Form3.Show();
			}
		}

		/// <summary>
		/// A click on a new column sorts it ascending; a click on the same column reverses the order.
		/// </summary>
		private void ListView1_ColumnClick(System.Object sender, ColumnClickEventArgs e)
		{
			// The first click on Price (column 2) sets Ascending, a second click on it flips to
			// Descending and a third goes back to Ascending; clicking another column restarts at
			// Ascending.
			if (e.Column != Module1.sortColumn)
			{
				Module1.sortColumn = e.Column;
				ListView1.Sorting = SortOrder.Ascending;
			}
			else if (ListView1.Sorting == SortOrder.Ascending)
			{
				ListView1.Sorting = SortOrder.Descending;
			}
			else
			{
				ListView1.Sorting = SortOrder.Ascending;
			}
			// The cast passes SortOrder as a number (Ascending 1, Descending 2), and assigning the
			// new sorter re-sorts the items with it.
			ListView1.ListViewItemSorter = new Module1.ListViewItemComparer(e.Column, (int)ListView1.Sorting);
		}
	}
}
