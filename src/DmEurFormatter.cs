using System.ComponentModel;
using System.Runtime.InteropServices;

namespace WelriRa.Dalnenor.BaseLib
{
	/// <summary>
	/// Klasse des DM-EUR-Formatters
	/// </summary>
	[Guid("F0FE0621-A394-4035-B1A8-AF1188165460"), ClassInterface(ClassInterfaceType.None), ComDefaultInterface(typeof (_DmEurFormatter)), ProgId("QualeFen.DmEurFormatter")]
	[Description("Class for old DeutschMark and Euro Formatters")]
	[ComVisible(true)]
	public class DmEurFormatter : _DmEurFormatter
	{
		/// <summary>
		/// formats a currency as DM
		/// </summary>
		/// <param name="Wert">Currency value to format</param>
		/// <returns>Formatted DM-Currency (941,75 DM)</returns>
		public string FormatDM([MarshalAs(UnmanagedType.Currency)] decimal Wert)
		{
			// The format has no culture given, so the group and decimal separators come from the
			// current culture; "941,75 DM" assumes a German one.
			return Wert.ToString("###,###,###,##0.00 DM");
		}

		/// <summary>
		/// formats a currency as EUR
		/// </summary>
		/// <param name="Wert">Currency value to format</param>
		/// <returns>Formatted €-Currency (941,75 €)</returns>
		public string FormatEUR([MarshalAs(UnmanagedType.Currency)] decimal Wert)
		{
			return Wert.ToString("###,###,###,##0.00 €");
		}

		/// <summary>
		/// formats a currency as DM and returns it as an EUR amount
		/// </summary>
		/// <param name="Wert">Currency value to format</param>
		/// <returns>Formatted €-Currency (941,75 €)</returns>
		public string FormatDM2EUR([MarshalAs(UnmanagedType.Currency)] decimal Wert)
		{
			// 1.95583 DM per euro. The value goes through double, so rounding happens in binary
			// floating point before it is formatted to two places.
			return ((double) Wert/1.95583).ToString("###,###,###,##0.00 €");
		}

		/// <summary>
		/// formats a currency as EUR and returns it as an DM amount
		/// </summary>
		/// <param name="Wert">Currency value to format</param>
		/// <returns>Formatted DM-Currency (941,75 DM)</returns>
		public string FormatEUR2DM([MarshalAs(UnmanagedType.Currency)] decimal Wert)
		{
			// Inverse of FormatDM2EUR, using the same factor.
			return ((double) Wert*1.95583).ToString("###,###,###,##0.00 DM");
		}

		/// <summary>
		/// formats a currency as DM or EUR by comparing Datum with the euro time limit
		/// </summary>
		/// <param name="Wert">Currency value to format</param>
		/// <param name="Datum">given TimeStamp to compare</param>
		/// <returns>Formatted €-Currency (941,75 €) or (941,75 DM)</returns>
		public string FormatDMEUR([MarshalAs(UnmanagedType.Currency)] decimal Wert, object Datum = null)
		{
			// Datum decides the currency label only; the amount is not converted.
			if (InternalFunctions.DeutschMarkEra(Datum))
				return FormatDM(Wert);
			else
				return FormatEUR(Wert);
		}

		/// <summary>
		/// formats a currency as Pf (100*DM)
		/// </summary>
		/// <param name="Wert">Currency value to format</param>
		/// <returns>Formatted (941,75 Pf)</returns>
		public string FormatPf([MarshalAs(UnmanagedType.Currency)] decimal Wert)
		{
			// One decimal place remains for fractions of a Pfennig.
			return ((double) Wert*100).ToString("###,###,###,##0.0 Pf");
		}

		/// <summary>
		/// formats a currency as Ct (100*EUR)
		/// </summary>
		/// <param name="Wert">Currency value to format</param>
		/// <returns>Formatted (941,75 Ct)</returns>
		public string FormatCt([MarshalAs(UnmanagedType.Currency)] decimal Wert)
		{
			return ((double) Wert*100).ToString("###,###,###,##0.0 Ct");
		}

		/// <summary>
		/// formats a currency as DM and returns it as an EUR Ct amount
		/// </summary>
		/// <param name="Wert">Currency value to format</param>
		/// <returns>Formatted €-Currency (941,75 Ct)</returns>
		public string FormatDM2Ct([MarshalAs(UnmanagedType.Currency)] decimal Wert)
		{
			// Multiplies by 100 before dividing, so the result is in euro cents.
			return ((double) Wert*100/1.95583).ToString("###,###,###,##0.0 Ct");
		}

		/// <summary>
		/// formats a currency as EUR and returns it as an DM Pf amount
		/// </summary>
		/// <param name="Wert">Currency value to format</param>
		/// <returns>Formatted DM-Currency (941,75 Pf)</returns>
		public string FormatEUR2Pf([MarshalAs(UnmanagedType.Currency)] decimal Wert)
		{
			return ((double) Wert*100*1.95583).ToString("###,###,###,##0.0 Pf");
		}

		/// <summary>
		/// formats a currency as Ct or Pf by comparing Datum with the euro time limit
		/// </summary>
		/// <param name="Wert">Currency value to format</param>
		/// <param name="Datum">given TimeStamp to compare</param>
		/// <returns>Formatted €-Currency (941,75 Ct) or (941,75 Pf)</returns>
		public string FormatPfCt([MarshalAs(UnmanagedType.Currency)] decimal Wert, object Datum = null)
		{
			// Like FormatDMEUR, Datum only chooses the unit name.
			if (InternalFunctions.DeutschMarkEra(Datum))
				return FormatPf(Wert);
			else
				return FormatCt(Wert);
		}
	}
}
