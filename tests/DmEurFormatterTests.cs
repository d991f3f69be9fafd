/*
 * Checks DmEurFormatter's currency texts under de-DE. DM and euro amounts show two decimals,
 * Pfennig and cent amounts one. Converting between the two uses 1.95583 DM per euro. The mixed
 * formatters pick DM before 1 January 2002, 04:00 and euro from that tick on; with no date they
 * choose euro.
 */
using System;
using System.Globalization;
using Xunit;

namespace WelriRa.Dalnenor.BaseLib.Tests
{
	public class DmEurFormatterTests
	{
		private readonly _DmEurFormatter f = new DmEurFormatter();
		/// <summary>
		/// The last tick still in DM; the tick after it is the first in euro.
		/// </summary>
		private static readonly DateTime LastDmTick = new DateTime(2002, 1, 1, 4, 0, 0).AddTicks(-1);
		private static readonly DateTime FirstEurTick = new DateTime(2002, 1, 1, 4, 0, 0);

		public DmEurFormatterTests()
		{
			CultureInfo.CurrentCulture = new CultureInfo("de-DE");
		}

		[Fact]
		public void DmAndEurTexts()
		{
			// Rounded to two decimals and grouped in thousands: 1234567.891 gives 1.234.567,89.
			Assert.Equal("1.234.567,89 DM", f.FormatDM(1234567.891m));
			Assert.Equal("941,75 €", f.FormatEUR(941.75m));
			Assert.Equal("100,00 €", f.FormatDM2EUR(195.583m));
			Assert.Equal("1,96 DM", f.FormatEUR2DM(1m));
			Assert.Equal("10,00 DM", f.FormatDMEUR(10m, new DateTime(2001, 6, 1)));
			Assert.Equal("10,00 €", f.FormatDMEUR(10m));
		}

		[Fact]
		public void PfAndCtTexts()
		{
			// Input is in DM or euro and is shown times 100: 12.345 DM gives 1.234,5 Pf.
			Assert.Equal("1.234,5 Pf", f.FormatPf(12.345m));
			Assert.Equal("50,0 Ct", f.FormatCt(0.5m));
			Assert.Equal("100,0 Ct", f.FormatDM2Ct(1.95583m));
			// 1 € = 195.583 Pf, which shows as 195,6 with one decimal.
			Assert.Equal("195,6 Pf", f.FormatEUR2Pf(1m));
			Assert.Equal("50,0 Pf", f.FormatPfCt(0.5m, new DateTime(2001, 6, 1)));
			Assert.Equal("50,0 Ct", f.FormatPfCt(0.5m));
		}

		[Fact]
		public void EuroBoundaryAt1Jan2002_0400()
		{
			Assert.Equal("1,00 DM", f.FormatDMEUR(1m, LastDmTick));
			Assert.Equal("1,00 €", f.FormatDMEUR(1m, FirstEurTick));
			Assert.Equal("100,0 Pf", f.FormatPfCt(1m, LastDmTick));
			Assert.Equal("100,0 Ct", f.FormatPfCt(1m, FirstEurTick));
		}
	}
}
