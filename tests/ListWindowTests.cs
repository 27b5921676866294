/*
 * Runs the list window and the Add/Edit dialog end to end through the default form instances in
 * MyProject.Forms, seeding shop.ini before the list is shown and reading it back afterwards. Every
 * test shares the same file and form instances, so parallel runs are turned off, and each test
 * starts and ends with no shop.ini and both forms closed.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PrinoMex;
using PrinoMex.My;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PrinoMex.Tests
{
	/// <summary>
	/// Drives the list window and the Add/Edit dialog as a user does, against the shop.ini beside
	/// the test host (Application.StartupPath, as the program uses it).
	/// </summary>
	public class ListWindowTests : IDisposable
	{
		private static readonly string ShopIni = Path.Combine(Application.StartupPath, "shop.ini");
		/// <summary>
		/// Built with the current culture's short date format, so the expected strings match the
		/// date text the dialog writes under whatever culture the tests run in.
		/// </summary>
		private static readonly string Date1 = new DateTime(2026, 1, 2).ToShortDateString();
		private static readonly string Date2 = new DateTime(2026, 3, 4).ToShortDateString();

		public ListWindowTests()
		{
			File.Delete(ShopIni);
		}

		public void Dispose()
		{
			// Closing both default instances means the next test's access to MyProject.Forms gets
			// fresh forms instead of the ones left open here.
			MyProject.Forms.Form3.Close();
			MyProject.Forms.Form2.Close();
			File.Delete(ShopIni);
		}

		private static Form2 ShowList(params string[] lines)
		{
			// The file has to exist before Show, because Form2_Load reads it only once, when the
			// form first loads.
			File.WriteAllLines(ShopIni, lines);
			Form2 list = MyProject.Forms.Form2;
			list.Show();
			return list;
		}

		private static string[] Row(ListViewItem itm)
		{
			return new[] { itm.Text, itm.SubItems[1].Text, itm.SubItems[2].Text };
		}

		[Fact]
		public void ListWindowShowsTheRowsOfShopIni()
		{
			Form2 list = ShowList("Bread", Date1, "3", "*** *** ***", "Milk", Date2, "2", "*** *** ***");

			Assert.Equal(2, list.ListView1.Items.Count);
			Assert.Equal(new[] { "Bread", Date1, "3" }, Row(list.ListView1.Items[0]));
			Assert.Equal(new[] { "Milk", Date2, "2" }, Row(list.ListView1.Items[1]));
		}

		[Fact]
		public void AddPutsTheTypedRowIntoTheListAndShopIni()
		{
			Form2 list = MyProject.Forms.Form2;
			list.Show();
			Assert.Empty(list.ListView1.Items);

			list.Button1.PerformClick();
			Form3 dialog = MyProject.Forms.Form3;
			// While the dialog is open the list stays disabled; OK then disposes the dialog,
			// re-enables the list and writes the one record plus its separator.
			Assert.False(list.Enabled);
			dialog.TextBox1.Text = "Cheese";
			dialog.DateTimePicker1.Value = new DateTime(2026, 3, 4);
			dialog.NumericUpDown1.Value = 12;
			dialog.Button1.PerformClick();

			Assert.True(dialog.IsDisposed);
			Assert.True(list.Enabled);
			Assert.Equal(new[] { "Cheese", Date2, "12" }, Row(list.ListView1.Items[0]));
			Assert.Equal(new[] { "Cheese", Date2, "12", "*** *** ***" }, File.ReadAllLines(ShopIni));
		}

		[Fact]
		public void EditShowsTheSelectedRowAndSavesTheNewValues()
		{
			Form2 list = ShowList("Bread", Date1, "3", "*** *** ***", "Milk", Date1, "2", "*** *** ***");

			list.ListView1.Items[1].Selected = true;
			list.Button2.PerformClick();
			Form3 dialog = MyProject.Forms.Form3;
			Assert.Equal("Milk", dialog.TextBox1.Text);
			Assert.Equal(new DateTime(2026, 1, 2), dialog.DateTimePicker1.Value.Date);
			Assert.Equal(2m, dialog.NumericUpDown1.Value);

			dialog.TextBox1.Text = "Butter";
			dialog.DateTimePicker1.Value = new DateTime(2026, 3, 4);
			dialog.NumericUpDown1.Value = 5;
			dialog.Button1.PerformClick();

			Assert.True(list.Enabled);
			Assert.Equal(new[] { "Butter", Date2, "5" }, Row(list.ListView1.Items[1]));
			Assert.Equal(new[] { "Bread", Date1, "3", "*** *** ***", "Butter", Date2, "5", "*** *** ***" }, File.ReadAllLines(ShopIni));
		}

		[Fact]
		public void CancelAndEditWithoutSelectionChangeNothing()
		{
			Form2 list = ShowList("Bread", Date1, "3", "*** *** ***");

			// No row is selected, so Edit returns without opening the dialog and the list stays
			// enabled.
			list.Button2.PerformClick();
			Assert.True(list.Enabled);

			list.Button1.PerformClick();
			Form3 dialog = MyProject.Forms.Form3;
			dialog.TextBox1.Text = "Cheese";
			dialog.Button2.PerformClick();

			Assert.True(dialog.IsDisposed);
			Assert.True(list.Enabled);
			Assert.Single(list.ListView1.Items);
			Assert.Equal(new[] { "Bread", Date1, "3", "*** *** ***" }, File.ReadAllLines(ShopIni));
		}

		[Fact]
		public void ColumnClickSortsAscendingThenReverses()
		{
			Form2 list = ShowList("b", Date1, "10", "*** *** ***", "a", Date1, "9", "*** *** ***", "c", Date1, "100", "*** *** ***");
			// OnColumnClick is protected, so it is called through reflection to raise ColumnClick
			// the way a header click does.
			MethodInfo onColumnClick = typeof(ListView).GetMethod("OnColumnClick", BindingFlags.NonPublic | BindingFlags.Instance);

			// As text the prices 10, 9, 100 would sort as 10, 100, 9, but numeric order gives a
			// (9), b (10), c (100), and the second click reverses it.
			onColumnClick.Invoke(list.ListView1, new object[] { new ColumnClickEventArgs(2) });
			Assert.Equal(new[] { "a", "b", "c" }, list.ListView1.Items.Cast<ListViewItem>().Select(itm => itm.Text));
			onColumnClick.Invoke(list.ListView1, new object[] { new ColumnClickEventArgs(2) });
			Assert.Equal(new[] { "c", "b", "a" }, list.ListView1.Items.Cast<ListViewItem>().Select(itm => itm.Text));
		}
	}
}
