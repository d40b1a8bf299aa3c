/*
 * Checks two rules: FormatPhone leaves a phone untouched when no format is chosen, and GetBetween
 * gives "" unless both markers are found in order.
 */
using Obsalin;
using Xunit;

namespace Tests
{
    public class RulesTests
    {
        [Fact]
        public void PhoneStaysAsGivenWithNoFormatChosen()
        {
            Assert.Equal("0812 1111 2222", FrmKktcarabamComX.FormatPhone("0812 1111 2222", ""));
        }

        [Fact]
        public void GetBetweenGivesEmptyWhenADelimiterIsMissing()
        {
            Assert.Equal("b", StringHelper.GetBetween("a[b]c", "[", "]"));
            Assert.Equal("", StringHelper.GetBetween("a[b", "[", "]"));
            Assert.Equal("", StringHelper.GetBetween("ab]", "[", "]"));
        }
    }
}
