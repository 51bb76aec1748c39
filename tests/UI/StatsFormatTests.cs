/*
 * Pins the shortened text for stats and thousands separators for whole numbers.
 */
using Xunit;

namespace Tests.UI
{
    using Assert = Xunit.Assert;

    public class StatsFormatTests
    {
        [Fact]
        public void Stats_shorten_to_millions_thousands_whole_hundreds_and_trimmed_decimals()
        {
            Assert.Equal("1.23M", UIUtility.StatsFormat(1234567f));
            Assert.Equal("45K", UIUtility.StatsFormat(45000f));
            // 123.7 gives 123, not 124: values from hundreds to thousands lose their fraction
            // rather than round.
            Assert.Equal("123", UIUtility.StatsFormat(123.7f));
            // The minus sign is dropped.
            Assert.Equal("12.3", UIUtility.StatsFormat(-12.34f));
            Assert.Equal("0.5", UIUtility.StatsFormat(0.5f));
            Assert.Equal("1,234,567", UIUtility.NumFormat(1234567));
        }
    }
}
