/*
 * xUnit tests pinning how Analysis.AnalysisData decodes MURATA and KEC codes into yyyyMMdd dates,
 * and the week-start dates from Analysis.GetDaysOfWeeks. Data strings carry only a last year
 * digit, so expected values are built from DateTime.Now.
 */
using System;
using UAS_特殊解析规则;
using Xunit;

namespace Tests
{
    public class AnalysisTests
    {
        [Fact]
        public void MurataLotNoGivesDate()
        {
            int year = DateTime.Now.Year;

            // Month letter O means October, so in 2025 "AB5O21" must give "20251021".
            Assert.Equal(year + "1021", Analysis.AnalysisData("MURATA", "LOTNO", "AB" + year % 10 + "O21"));
        }

        [Theory]
        [InlineData(0)]
        [InlineData(9)]
        public void KecDateCodeGivesFirstDayOfWeek(int yearsBefore)
        {
            int year = DateTime.Now.Year - yearsBefore;
            DateTime first;

            Analysis.GetDaysOfWeeks(year, 23, out first);

            // Year digit plus two-digit week; nine years back checks that the digit maps into the
            // past.
            Assert.Equal(first.ToString("yyyyMMdd"), Analysis.AnalysisData("KEC", "DATECODE", year % 10 + "23"));
        }

        [Theory]
        [InlineData(1, "20150101")]
        [InlineData(2, "20150104")]
        public void GetDaysOfWeeksGivesFirstDayOfWeek(int week, string expected)
        {
            DateTime first;

            // In 2015, week 1 starts on Thursday 1 January and week 2 on Sunday 4 January.
            Assert.True(Analysis.GetDaysOfWeeks(2015, week, out first));
            Assert.Equal(expected, first.ToString("yyyyMMdd"));
        }

        [Theory]
        [InlineData("5", "05")]
        [InlineData("O", "10")]
        [InlineData("N", "11")]
        [InlineData("D", "12")]
        public void MurataMonthDigitOrLetter(string month, string expected)
        {
            string result = Analysis.AnalysisData("MURATA", "DateCode", "AB0" + month + "07");

            // Year digit 0 maps into the current decade, so in 2025 month O gives "20201007".
            Assert.Equal(DateTime.Now.Year / 10 + "0" + expected + "07", result);
        }

        [Fact]
        public void MurataFutureYearDigitTakesDecadeBefore()
        {
            int now = DateTime.Now.Year;
            // Latest year ending in 9 not after now: 2025 gives 2029, stepped back to 2019.
            int year = now / 10 * 10 + 9;

            if (year > now)
            {
                year -= 10;
            }

            Assert.Equal(year + "1107", Analysis.AnalysisData("MURATA", "lotno", "AB9N07"));
        }

        [Theory]
        [InlineData("MURATA", "QTY")]
        [InlineData("KEC", "QTY")]
        [InlineData("TDK", "LOTNO")]
        public void OtherItemOrBrandGivesEmpty(string brand, string item)
        {
            Assert.Equal("", Analysis.AnalysisData(brand, item, "AB6O21"));
        }

        [Theory]
        [InlineData(1699, 1)]
        [InlineData(10000, 1)]
        [InlineData(2015, 0)]
        [InlineData(2015, 54)]
        public void GetDaysOfWeeksOutOfRangeIsFalse(int year, int week)
        {
            DateTime first;

            // Out-of-range years or weeks return false and leave first at DateTime.MinValue.
            Assert.False(Analysis.GetDaysOfWeeks(year, week, out first));
            Assert.Equal(DateTime.MinValue, first);
        }
    }
}
