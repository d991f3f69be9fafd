/*
 * Declares the dual COM interfaces that ComTools, DmEurFormatter and DalnenorBase implement as
 * their default interfaces. They can be called early-bound through the vtable or late-bound by
 * DispId. MarshalAs attributes set the COM types. Decimals cross as Currency, arrays cross as
 * SAFEARRAYs, and fdtFormat, a short, selects the output of FormatDuration.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace WelriRa.Dalnenor.BaseLib
{
	/// <summary>
	/// Interface of the COM tools
	/// </summary>
	[Guid("F0FE0621-A394-4035-B1A8-AF1188165470"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Description("Tools for COM interfaces")]
	[ComVisible(true)]
	public interface _ComTools
	{
		/// <summary>
		/// Port names come back as a SAFEARRAY of BSTRs, so COM clients get an ordinary string
		/// array.
		/// </summary>
		[return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)]
		string[] GetComInterfaces();
	}

	/// <summary>
	/// Interface of the DM-EUR-Formatter
	/// </summary>
	[Guid("F0FE0621-A394-4035-B1A8-AF1188165450"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Description("Interface for old DeutschMark and Euro Formatters")]
	[ComVisible(true)]
	public interface _DmEurFormatter
	{
		/// <summary>
		/// The DispId is the number late-bound callers use to invoke the method, so each one must
		/// stay unique within this interface.
		/// </summary>
		[DispId(201)]
		string FormatDM([MarshalAs(UnmanagedType.Currency)] decimal Wert);

		[DispId(202)]
		string FormatEUR([MarshalAs(UnmanagedType.Currency)] decimal Wert);

		[DispId(203)]
		string FormatDM2EUR([MarshalAs(UnmanagedType.Currency)] decimal Wert);

		[DispId(204)]
		string FormatEUR2DM([MarshalAs(UnmanagedType.Currency)] decimal Wert);

		/// <summary>
		/// Datum defaults to null, and DeutschMarkEra treats null as the euro era, so an omitted
		/// date formats as EUR.
		/// </summary>
		[DispId(205)]
		string FormatDMEUR([MarshalAs(UnmanagedType.Currency)] decimal Wert, object Datum = null);

		[DispId(206)]
		string FormatPf([MarshalAs(UnmanagedType.Currency)] decimal Wert);

		[DispId(207)]
		string FormatCt([MarshalAs(UnmanagedType.Currency)] decimal Wert);

		[DispId(208)]
		string FormatDM2Ct([MarshalAs(UnmanagedType.Currency)] decimal Wert);

		[DispId(209)]
		string FormatEUR2Pf([MarshalAs(UnmanagedType.Currency)] decimal Wert);

		[DispId(210)]
		string FormatPfCt([MarshalAs(UnmanagedType.Currency)] decimal Wert, object Datum = null);
	}

	/// <summary>
	/// Default interface of the base class
	/// </summary>
	[Guid("F0FE0621-A394-4035-B1A8-AF1188165430"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Description("Default Interface for DalnenorBase")]
	[ComVisible(true)]
	public interface _DalnenorBase
	{
		[DispId(101)]
		string Hex2Ascii(int Value, short Digits = 1, bool Prefix0x = false);

		/// <summary>
		/// The value goes by reference as a VARIANT so the caller's variable is updated in place;
		/// only boxed Byte, Int16 and Int32 are accepted.
		/// </summary>
		[DispId(102)]
		void INC(ref object aVariable, int Value = 1);

		[DispId(103)]
		void DEC(ref object aVariable, int Value = 1);

		[DispId(104)]
		void GetWeekInterval(DateTime DayInWeek, out DateTime FirstDay, out DateTime LastDay);

		[DispId(105)]
		void GetMonthInterval(DateTime DayInMonth, out DateTime FirstDay, out DateTime LastDay);

		[DispId(106)]
		int ggT(int zahl1, int zahl2);

		[DispId(107)]
		int kgV(int zahl1, int zahl2);

		/// <summary>
		/// The Currency marshaling means Zahl arrives with at most four decimal places.
		/// </summary>
		[DispId(108)]
		double Old_Round([MarshalAs(UnmanagedType.Currency)] decimal Zahl, short Stellen);

		[DispId(109)]
		[return: MarshalAs(UnmanagedType.Currency)]
		decimal RoundUp([MarshalAs(UnmanagedType.Currency)] decimal Zahl);

		[DispId(110)]
		double RoundUpMod([MarshalAs(UnmanagedType.Currency)] decimal Zahl, short Teiler);

		[DispId(111)]
		string FormatNamedDate(DateTime Datum, bool FormatTime = true);

		[DispId(112)]
		string FormatDuration(int Dauer, fdtFormat myFormat = fdtFormat.fdtMinutes);

		[DispId(113)]
		string ConvDate(object Datestring);

		[DispId(114)]
		string ConvSQLDate(object Datestring);

		[DispId(115)]
		string ConvTime(object Datestring);

		[DispId(116)]
		string ConvSQLTime(object Datestring);

		[DispId(117)]
		string ConvSQLDateTime(object Datestring);

		[DispId(118)]
		string FileMD5(string FilePath);

		/// <summary>
		/// The byte buffer crosses as a SAFEARRAY of unsigned bytes, passed by reference.
		/// </summary>
		[DispId(119)]
		bool ByteArrayToFile([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI1)] ref byte[] buffer, string FileName, int skip);
	}

	/// <summary>
	/// Output formats of FormatDuration
	/// </summary>
	[Guid("F0FE0621-A394-4035-B1A8-AF1188165431")]
	[ComVisible(true)]
	public enum fdtFormat : short
	{
		/// <summary>
		/// These are the values FormatDuration switches on; any other value returns "{error?!}".
		/// </summary>
		fdtSeconds = 0,
		fdtMinutes = 1,
		fdtHours = 2,
		fdtDays = 3,
	}
}
