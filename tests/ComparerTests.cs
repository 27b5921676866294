/*
 * Checks Module1.ListViewItemComparer directly: the Price column puts 9 before 10 numerically,
 * column 0 orders by text, mode 2 reverses mode 1, and mode 0 reports the pair as equal.
 */
using System.Windows.Forms;
using PrinoMex;
using Xunit;

namespace PrinoMex.Tests
{
	public class ComparerTests
	{
		[Fact]
		public void PriceColumnComparesAsNumbersOtherColumnsAsTextModeZeroKeepsOrder()
		{
			ListViewItem nine = new ListViewItem(new[] { "b", "", "9" });
			ListViewItem ten = new ListViewItem(new[] { "a", "", "10" });

			Assert.True(new Module1.ListViewItemComparer(2, 1).Compare(nine, ten) < 0);
			Assert.True(new Module1.ListViewItemComparer(2, 2).Compare(nine, ten) > 0);
			Assert.Equal(0, new Module1.ListViewItemComparer(2, 0).Compare(nine, ten));
			Assert.True(new Module1.ListViewItemComparer(0, 1).Compare(nine, ten) > 0);
			Assert.True(new Module1.ListViewItemComparer(0, 2).Compare(nine, ten) < 0);
		}
	}
}
