/*
 * xUnit tests that call DalnenorBase through its _DalnenorBase interface, one group of methods per
 * test. Fixed dates pin calendar results. Dates built from DateTime.Today keep the named-day
 * checks valid on any run.
 */
using System;
using System.Globalization;
using System.IO;
using Xunit;

namespace WelriRa.Dalnenor.BaseLib.Tests
{
	public class DalnenorBaseTests
	{
		private readonly _DalnenorBase b = new DalnenorBase();

		public DalnenorBaseTests()
		{
			// xUnit builds a new instance for every test, so each test runs with de-DE parsing and
			// formatting.
			CultureInfo.CurrentCulture = new CultureInfo("de-DE");
		}

		[Fact]
		public void Hex2Ascii_FormatsHexText()
		{
			// With default arguments the result is one hex digit: "f" for 255.
			Assert.Equal("f", b.Hex2Ascii(255));
			Assert.Equal("0x00ff", b.Hex2Ascii(255, 4, true));
			// For -1 with width 2, only the low two hex digits "ff" remain.
			Assert.Equal("ff", b.Hex2Ascii(-1, 2));
		}

		[Fact]
		public void INC_DEC_KeepTheVB6Type()
		{
			// Assert.Equal on boxed values also compares types, so these checks prove INC keeps
			// short, int and byte.
			object integer = (short) 5;
			b.INC(ref integer);
			Assert.Equal((short) 6, integer);

			object lng = 41;
			b.INC(ref lng);
			Assert.Equal(42, lng);

			object byt = (byte) 254;
			b.INC(ref byt);
			Assert.Equal((byte) 255, byt);

			object dec = 7;
			b.DEC(ref dec, 2);
			Assert.Equal(5, dec);
		}

		[Fact]
		public void WeekAndMonthInterval()
		{
			DateTime first, last;
			// 16.12.2026 is a Wednesday. The week runs from Monday the 14th at midnight to the
			// last tick before Monday the 21st.
			b.GetWeekInterval(new DateTime(2026, 12, 16, 15, 30, 0), out first, out last);
			Assert.Equal(new DateTime(2026, 12, 14), first);
			Assert.Equal(new DateTime(2026, 12, 21).AddTicks(-1), last);

			// Sunday 23:00 still falls in the week that began on Monday the 14th, so weeks start
			// on Monday.
			b.GetWeekInterval(new DateTime(2026, 12, 20, 23, 0, 0), out first, out last);
			Assert.Equal(new DateTime(2026, 12, 14), first);

			b.GetMonthInterval(new DateTime(2024, 2, 10, 8, 0, 0), out first, out last);
			Assert.Equal(new DateTime(2024, 2, 1), first);
			// 2024 is a leap year, so the interval ends at the last tick of 29 February.
			Assert.Equal(new DateTime(2024, 2, 29, 23, 59, 59).AddTicks(9999999), last);
		}

		[Fact]
		public void GgT_KgV()
		{
			Assert.Equal(6, b.ggT(12, 18));
			Assert.Equal(6, b.ggT(18, 12));
			Assert.Equal(12, b.kgV(4, 6));
			// A zero operand gives the other number, a negative one gives a positive result, and
			// kgV with zero is 0.
			Assert.Equal(6, b.ggT(0, 6));
			Assert.Equal(6, b.ggT(-12, 18));
			Assert.Equal(0, b.kgV(0, 6));
		}

		[Fact]
		public void Rounding()
		{
			// Halves round away from zero: 2.5 gives 3 and -2.5 gives -3.
			Assert.Equal(3.0, b.Old_Round(2.5m, 0));
			Assert.Equal(-3.0, b.Old_Round(-2.5m, 0));
			Assert.Equal(1.235, b.Old_Round(1.2345m, 3));
			Assert.Equal(2m, b.RoundUp(1.2m));
			// 1.25 is the next multiple of 0.05 at or above 1.234.
			Assert.Equal(1.25, b.RoundUpMod(1.234m, 5));
		}

		[Fact]
		public void FormatNamedDate_NamesNearDays()
		{
			DateTime today = DateTime.Today;
			// With the default argument, the day name is followed by HH:mm; passing false drops
			// the time.
			Assert.Equal("Morgen 14:05", b.FormatNamedDate(today.AddDays(1).AddHours(14).AddMinutes(5)));
			Assert.Equal("Übermorgen", b.FormatNamedDate(today.AddDays(2), false));
			Assert.Equal("Gestern", b.FormatNamedDate(today.AddDays(-1), false));
			Assert.Equal("Vorgestern 00:00", b.FormatNamedDate(today.AddDays(-2)));
			Assert.Equal("09:07", b.FormatNamedDate(today.AddHours(9).AddMinutes(7)));
			Assert.Equal("", b.FormatNamedDate(today, false));
			// Days outside the named range show as dd.MM.yy HH:mm.
			Assert.Equal("05.03.20 10:00", b.FormatNamedDate(new DateTime(2020, 3, 5, 10, 0, 0)));
		}

		[Fact]
		public void FormatDuration_EachFormat()
		{
			Assert.Equal("3725", b.FormatDuration(3725, fdtFormat.fdtSeconds));
			// The default format is minutes:seconds: 3725 s = 62 min 5 s.
			Assert.Equal("62:05", b.FormatDuration(3725));
			Assert.Equal("1:02:05", b.FormatDuration(3725, fdtFormat.fdtHours));
			Assert.Equal("0:59", b.FormatDuration(59, fdtFormat.fdtHours));
			// fdtHours does not wrap into days: 86459 s = 24 h 0 min 59 s.
			Assert.Equal("24:00:59", b.FormatDuration(86459, fdtFormat.fdtHours));
			// 90061 s = 1 d 1 h 1 min 1 s. Below one day, fdtDays gives the same text as fdtHours.
			Assert.Equal("1d 01:01:01", b.FormatDuration(90061, fdtFormat.fdtDays));
			Assert.Equal("1:02:05", b.FormatDuration(3725, fdtFormat.fdtDays));
			Assert.Equal("0:59", b.FormatDuration(59, fdtFormat.fdtDays));
		}

		[Fact]
		public void ConvDateAndTime_FromDoubleDateTimeAndString()
		{
			DateTime date = new DateTime(2026, 12, 13, 14, 5, 6);
			// OLE Automation date doubles and DateTime values both come out month/day/year. The
			// SQL variants wrap that text in #.
			Assert.Equal("12/13/2026", b.ConvDate(date.ToOADate()));
			Assert.Equal("#12/13/2026#", b.ConvSQLDate(date));
			Assert.Equal("14:05:06", b.ConvTime("13.12.2026 14:05:06"));
			Assert.Equal("#14:05:06#", b.ConvSQLTime(date));
			Assert.Equal("#12/13/2026 14:05:06#", b.ConvSQLDateTime("13.12.2026 14:05:06"));
			// An OADate written with a dot decimal also parses; the .5 fraction is noon.
			Assert.Equal("#12/13/2026 12:00:00#", b.ConvSQLDateTime(date.Date.AddHours(12).ToOADate().ToString(CultureInfo.InvariantCulture)));
		}

		[Fact]
		public void FileMD5_And_ByteArrayToFile()
		{
			string path = Path.GetTempFileName();
			try
			{
				byte[] buffer = { 0xff, 0xfe, (byte) 'a', (byte) 'b', (byte) 'c' };
				Assert.True(b.ByteArrayToFile(ref buffer, path, 2));
				Assert.Equal("abc", File.ReadAllText(path));
				// The lowercase hex MD5 of the three bytes "abc".
				Assert.Equal("900150983cd24fb0d6963f7d28e17f72", b.FileMD5(path));
			}
			finally
			{
				File.Delete(path);
			}
		}

		[Fact]
		public void ErrorPaths()
		{
			Assert.Throws<ArgumentOutOfRangeException>(() => b.Hex2Ascii(255, 0));
			Assert.Throws<ArgumentOutOfRangeException>(() => b.RoundUpMod(1m, 0));
			object text = "1";
			Assert.Throws<ArgumentException>(() => b.INC(ref text));
			// 5 passed as an int is rejected, unlike the double from ToOADate above.
			Assert.Throws<ArgumentException>(() => b.ConvDate(5));
			// A file named by a new Guid does not exist, and that yields an empty string rather
			// than an exception.
			Assert.Equal("", b.FileMD5(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())));
			// An undefined enum value returns the marker text instead of throwing.
			Assert.Equal("{error?!}", b.FormatDuration(60, (fdtFormat) 9));

			string path = Path.GetTempFileName();
			try
			{
				byte[] buffer = { 1, 2, 3 };
				// GetTempFileName has already made the file, so false comes from offset 4 lying
				// past the 3-byte buffer.
				Assert.False(b.ByteArrayToFile(ref buffer, path, 4));
			}
			finally
			{
				File.Delete(path);
			}
		}
	}
}
