/*
 * Holds static state shared between the forms, including the add/edit mode flag, the selected row
 * index and the sort column. saveprod writes every row of Form2's list to a temporary file and
 * then copies it over shop.ini. ListViewItemComparer orders list rows by one column: column 2
 * numerically and every other column as text.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections;
using System.Windows.Forms;

namespace PrinoMex
{
	[StandardModule()]
	internal sealed class Module1
	{
		public static int movex;
		public static int movey;
		public static MouseEventHandler mmm;
		public static DateTime atunci;
		public static DateTime acum;
		public static int sec;
		public static double zile;
		public static double dolari;
		public static double pretpac;
		public static int tigari;
		public static int tiginpac;
		/// <summary>
		/// Form3 checks for "edit" on load and "new" on save, so any other value skips the load
		/// branch and takes the edit path on save.
		/// </summary>
		public static string newedit;
		public static int it;

		public static void saveprod()
		{
			ListViewItem itm;

			try
			{
				// Each row becomes four lines: name, date, price, and a separator. For example,
				// two rows produce eight lines. shop.ini is only touched after the temporary file
				// has been completely written.
				FileSystem.FileOpen(3, Application.StartupPath + @"\tmp.ini", OpenMode.Output, OpenAccess.Default, OpenShare.Default, -1);
				int loopTo = My.MyProject.Forms.Form2.ListView1.Items.Count - 1;
				for (int i = 0; i <= loopTo; i++)
				{
					itm = My.MyProject.Forms.Form2.ListView1.Items[i];
					FileSystem.PrintLine(3, itm.Text);
					FileSystem.PrintLine(3, itm.SubItems[1].Text);
					FileSystem.PrintLine(3, itm.SubItems[2].Text);
					FileSystem.PrintLine(3, "*** *** ***");
				}
				FileSystem.FileClose(3);
				FileSystem.FileCopy(Application.StartupPath + @"\tmp.ini", Application.StartupPath + @"\shop.ini");
			}
			catch (Exception)
			{
				Interaction.MsgBox("Cannot save: " + Application.StartupPath + @"\shop.ini", MsgBoxStyle.OkOnly, null);
				// Closes file number 3 in case the exception came before the normal FileClose.
				FileSystem.FileClose(3);
				ProjectData.ClearProjectError();
			}
		}

		public static int sortColumn;

		public class ListViewItemComparer : IComparer
		{
			private int col;
			private int ascdesc;
			public ListViewItemComparer()
			{
				col = 0;
				ascdesc = (int)SortOrder.Ascending;
			}
			public ListViewItemComparer(int column, int ascd)
			{
				col = column;
				ascdesc = ascd;
			}
			/// <summary>
			/// Ascending puts smaller values first and Descending puts larger values first, in both
			/// branches.
			/// </summary>
			public int Compare(object x, object y)
			{
				// Price text is converted to double so that 9 sorts before 10; compared as
				// strings, "10" would come first.
				if (col == 2)
				{
					ListViewItem leftItem = (ListViewItem)x;
					ListViewItem rightItem = (ListViewItem)y;
					double leftValue = Conversions.ToDouble(leftItem.SubItems[col].Text);
					double rightValue = Conversions.ToDouble(rightItem.SubItems[col].Text);

					switch (ascdesc)
					{
						case (int)SortOrder.Ascending:
							if (leftValue > rightValue)
							{
								return 1;
							}
							else if (rightValue > leftValue)
							{
								return -1;
							}
							else
							{
								return 0;
							}
						case (int)SortOrder.Descending:
							if (leftValue > rightValue)
							{
								return -1;
							}
							else if (rightValue > leftValue)
							{
								return 1;
							}
							else
							{
								return 0;
							}
						// None treats every pair as equal. Any other mode on the price column
						// also falls through to return 0.
						case (int)SortOrder.None:
							return 0;
						default:
							break;
					}
				}
				else
				{
					// Any mode other than Descending, including None, sorts text columns
					// ascending.
					if (ascdesc == (int)SortOrder.Descending)
					{
						return string.Compare(((ListViewItem)y).SubItems[col].Text, ((ListViewItem)x).SubItems[col].Text);
					}
					else
					{
						return string.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);
					}
				}
				// Reached only when the price column has a sort mode outside the three handled
				// cases.
				return 0;
			}
		}
	}
}
