/*
 * Pins down DateTimeUtils' string formats: month/day/year dates, year-month-day dates whose month
 * is stored zero-based, and unpadded hour:minute times. It also covers display text built from a
 * date and a time, and what each parser returns when its input does not split into the expected
 * parts. A final test round-trips a Base64 encoding.
 */
using System;
using TelvaRix.Utilities;
using Xunit;

namespace TelvaRix.Tests
{
    public class UtilitiesTests
    {
        [Fact]
        public void CheckmarkDateIsMonthDayYearBothWays()
        {
            Assert.Equal("3/24/2006", DateTimeUtils.ConvertToCheckmarkDateFormat(new DateTime(2006, 3, 24)));
            Assert.Equal(new DateTime(2006, 3, 24), DateTimeUtils.ConvertFromCheckmarkDateFormat("3/24/2006"));
        }

        [Fact]
        public void DetailDateKeepsItsZeroBasedMonthBothWays()
        {
            // March, month 3, is written as 2 because the month is zero-based, while the day stays
            // 24.
            Assert.Equal("2006-2-24", DateTimeUtils.ConvertToDateFormatDetail(new DateTime(2006, 3, 24)));
            Assert.Equal(new DateTime(2006, 3, 24), DateTimeUtils.ConvertFromDateFormatDetail("2006-2-24"));
            // January becomes month 0 and must parse back to January.
            Assert.Equal(new DateTime(2006, 1, 5), DateTimeUtils.ConvertFromDateFormatDetail(DateTimeUtils.ConvertToDateFormatDetail(new DateTime(2006, 1, 5))));
        }

        [Fact]
        public void TimeIsUnpaddedAndFallsOnToday()
        {
            // Neither hours nor minutes are zero-padded, so 9:05 becomes "9:5".
            Assert.Equal("9:5", DateTimeUtils.ConvertToTimeFormatDetail(new DateTime(2006, 3, 24, 9, 5, 0)));
            // The parsed time is placed on today's date.
            Assert.Equal(DateTime.Today.AddHours(9).AddMinutes(5), DateTimeUtils.ConvertFromTimeFormatDetail("9:5"));
        }

        [Fact]
        public void DisplayTextJoinsDateAndTime()
        {
            DateTime expected = new DateTime(2006, 3, 24, 9, 5, 0);
            // The display text uses the current culture's short date and time formats.
            Assert.Equal(expected.ToShortDateString() + " " + expected.ToShortTimeString(), DateTimeUtils.GetDateTimeForDisplay("2006-2-24", "9:5"));
            Assert.Equal(expected.ToShortDateString(), DateTimeUtils.GetDateTimeForDisplay("2006-2-24", null));
            // A missing time, or one without two parts, yields the date alone.
            Assert.Equal(expected.ToShortDateString(), DateTimeUtils.GetDateTimeForDisplay("2006-2-24", "9"));
            Assert.Equal(string.Empty, DateTimeUtils.GetDateTimeForDisplay(null, "9:5"));
            // A null date, or one with only two parts, yields an empty string.
            Assert.Equal(string.Empty, DateTimeUtils.GetDateTimeForDisplay("2006-2", "9:5"));
        }

        [Fact]
        public void InputThatDoesNotSplitInThreeFallsBack()
        {
            // The detail-date parser falls back to today at midnight.
            Assert.Equal(DateTime.Today, DateTimeUtils.ConvertFromDateFormatDetail("2006-2"));
            // Capturing the time first lets the range check show that both parsers fell back to
            // the current time.
            DateTime before = DateTime.Now;
            DateTime fromCheckmark = DateTimeUtils.ConvertFromCheckmarkDateFormat("24.3.2006");
            DateTime fromTime = DateTimeUtils.ConvertFromTimeFormatDetail("9");
            Assert.InRange(fromCheckmark, before, DateTime.Now);
            Assert.InRange(fromTime, before, DateTime.Now);
        }

        [Fact]
        public void Base64RoundTripsAscii()
        {
            Assert.Equal("VGVsdmFSaXg=", Base64Utils.EncodeTo64("TelvaRix"));
            Assert.Equal("TelvaRix", Base64Utils.DecodeFrom64(Base64Utils.EncodeTo64("TelvaRix")));
        }
    }
}
