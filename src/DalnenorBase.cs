using System;
using System.Runtime.InteropServices;
using System.IO;
using System.Text;
using System.Security.Cryptography;
using System.Globalization;
using System.ComponentModel;

namespace WelriRa.Dalnenor.BaseLib
{
	/// <summary>
	/// ComVisible Class, which is the default interface for this DLL
	/// </summary>
	[Guid("F0FE0621-A394-4035-B1A8-AF1188165420"), ClassInterface(ClassInterfaceType.None), ComDefaultInterface(typeof (_DalnenorBase)), ProgId("QualeFen.DalnenorBase")]
	[Description("First and therefore base class of Callshop Manager")]
	[ComVisible(true)]
	public class DalnenorBase : _DalnenorBase
	{
		/// <summary>
		/// Converts numerical value into a hex ascii string
		/// </summary>
		/// <param name="Value">Numeric Value, to convert</param>
		/// <param name="Digits">Digits of the Conversion</param>
		/// <returns></returns>
		public string Hex2Ascii(int Value, short Digits = 1, bool Prefix0x = false)
		{
			// Digits is a count of hex nibbles; values below 1 would make the mask and the "x"
			// format meaningless.
			if (Digits < 1)
				throw(new ArgumentOutOfRangeException("Digits", "Digits darf nicht kleiner als 1 sein"));

			StringBuilder sb = new StringBuilder(32);
			// Masking keeps only the low Digits*4 bits, so -1 with Digits=2 gives "ff" instead of
			// "ffffffff". At 8 or more digits the shift would reach 32 bits, so the full value is
			// kept.
			if (Digits < 8)
				Value &= (1 << (Digits*4)) - 1;
			if (Prefix0x)
				sb.Append("0x");
			// "x"+Digits pads with leading zeros to at least Digits characters; a longer value is
			// never cut off, but the mask above already removed the excess bits.
			sb.Append(Value.ToString("x" + Digits));
			return sb.ToString();
		}

		/// <summary>
		/// Increase a Value by Value
		/// </summary>
		/// <param name="aVariable">Variable to increment</param>
		/// <param name="Value">primary increment value, default 1</param>
		public void INC(ref object aVariable, int Value = 1)
		{
			// A boxed Byte, Int16 or Int32 (VB6 Byte, Integer, Long) is accepted and keeps its
			// type; any other type is rejected. A null variable throws NullReferenceException here.
			if (aVariable.GetType().Name.Equals("Int16"))
			{
				// The sum is computed as int and cast back, so in an unchecked build 32767 + 1
				// wraps to -32768.
				aVariable = (Int16)((Int16)aVariable + Value);
			}
			else if (aVariable.GetType().Name.Equals("Byte"))
			{
				aVariable = (Byte)((Byte)aVariable + Value);
			}
			else if (aVariable.GetType().Name.Equals("Int32"))
			{
				aVariable = (Int32)aVariable + Value;
			}
			else
			{
				throw(new ArgumentException("Variable must be an VB6 Integer type (Byte, Integer, Long)"));
			}
		}

		/// <summary>
		/// Decrease a Value by Value
		/// </summary>
		/// <param name="aVariable">Variable to decrement</param>
		/// <param name="Value">decrement value, default 1</param>
		public void DEC(ref object aVariable, int Value = 1)
		{
			// Delegates with the negated amount, so DEC accepts exactly the same types as INC.
			INC(ref aVariable, -Value);
		}

		/// <summary>
		/// Default time by gregorian calender CalendarWeek week.
		/// </summary>
		/// <param name="DayInWeek">Day in the querried week</param>
		/// <param name="FirstDay">Monday 0:00 of the queried week</param>
		/// <param name="LastDay">Last second/Tick of the querried week - Sunday 23:59:59.9999999</param>
		/// <returns>First and Last DateTime of one week</returns>
		public void GetWeekInterval(DateTime DayInWeek, out DateTime FirstDay, out DateTime LastDay)
		{
			// Strips the time of day so FirstDay starts at 0:00.
			FirstDay = new DateTime(DayInWeek.Year, DayInWeek.Month, DayInWeek.Day);
			// Maps Sunday..Saturday (0..6) to days since Monday: Monday gives 0, Sunday gives -6.
			// Example: Wednesday is 3, so (3-1+7)%7 = 2 and the date moves back two days.
			int MondayOffset = -(((int) DayInWeek.DayOfWeek - 1 + 7)%7);
			FirstDay = FirstDay.AddDays(MondayOffset);
			// One tick before the next Monday, so the interval is closed and covers the whole
			// Sunday.
			LastDay = FirstDay.AddDays(7).AddTicks(-1);
		}

		/// <summary>
		/// Default time by gregorian calender month [month].
		/// </summary>
		/// <param name="DayInMonth">Day in the querried month</param>
		/// <param name="FirstDay">First day 0:00 of the queried month</param>
		/// <param name="LastDay">Last second/Tick of the querried month</param>
		/// <returns>First and Last DateTime of one month</returns>
		public void GetMonthInterval(DateTime DayInMonth, out DateTime FirstDay, out DateTime LastDay)
		{
			// Day 1 of the same month; the month's length comes from AddMonths below, so February
			// and leap years need no special case.
			FirstDay = new DateTime(DayInMonth.Year, DayInMonth.Month, 1);
			LastDay = FirstDay.AddMonths(1).AddTicks(-1);
		}

		/// <summary>
		/// Searches the Greatest Common Divisor.
		/// </summary>
		/// <param name="zahl1">First number</param>
		/// <param name="zahl2">Second number</param>
		/// <returns>GreatestCommonDivisor of zahl1,zahl2</returns>
		public int ggT(int zahl1, int zahl2)
		{
			// Subtraction-based Euclid: the inner loop reduces zahl2 while it exceeds zahl1, then
			// the pair is swapped. Signs are dropped first, and a zero argument yields the other
			// number, since subtracting zero would never end the loop.
			zahl1 = Math.Abs(zahl1);
			zahl2 = Math.Abs(zahl2);
			if (zahl1 == 0 || zahl2 == 0)
				return zahl1 + zahl2;
			do
			{
				while (zahl1 < zahl2)
					zahl2 -= zahl1;
				InternalFunctions.Swap(ref zahl1, ref zahl2);
			} while (zahl1 != zahl2);

			return zahl1;
		}

		/// <summary>
		/// Searches the LeastCommonMultiple.
		/// </summary>
		/// <param name="zahl1">First number</param>
		/// <param name="zahl2">Second number</param>
		/// <returns>LeastCommonMultiple of zahl1,zahl2</returns>
		public int kgV(int zahl1, int zahl2)
		{
			// The product is formed before dividing, so it can overflow int even when the LCM
			// itself fits.
			return zahl1*zahl2/ggT(zahl1, zahl2);
		}

		/// <summary>
		/// Simple round-implementation with Midpoint rounding AwayFromZero.
		/// </summary>
		/// <param name="Zahl">Numeric Number</param>
		/// <param name="Stellen"></param>
		/// <returns>Rounded value</returns>
		public double Old_Round(decimal Zahl, short Stellen)
		{
			// AwayFromZero turns 2.5 into 3 and -2.5 into -3, unlike the default banker's
			// rounding. Stellen must be 0..28 or Math.Round throws.
			return (double) Math.Round(Zahl, Stellen, MidpointRounding.AwayFromZero);
		}

		/// <summary>
		/// Rounds the given value up
		/// </summary>
		/// <param name="Zahl">the number</param>
		/// <returns>next integer after converting</returns>
		public decimal RoundUp(decimal Zahl)
		{
			return Math.Ceiling(Zahl);
		}

		/// <summary>
		/// Rundet ab 1% aufwärts. (nur wenn größer als NULL)
		/// Rounds up from 1% (only if greater than ZERO)
		/// </summary>
		/// <param name="Zahl">Value to round</param>
		/// <param name="Teiler">Min.Multiple(Divisor) to round up</param>
		/// <returns>rounded value</returns>
		public double RoundUpMod(decimal Zahl, short Teiler)
		{
			if (Teiler <= 0)
				throw(new ArgumentOutOfRangeException("Teiler", "Teiler muss größer 0 sein!"));

			// Works in hundredths: the value is scaled to cents, rounded up to a multiple of
			// Teiler, then scaled back.
			Zahl = Zahl*100;
			// The int cast truncates the fraction of a cent first. Example: 1.234 with Teiler 5
			// becomes 123, (123+4)/5*5 = 125, so 1.25 is returned. For negative amounts the
			// integer division truncates toward zero instead of rounding up.
			Zahl = ((int) Zahl + Teiler - 1)/Teiler*Teiler;
			return (double) Zahl/100;
		}

		/// <summary>
		/// Formats the given DateTime to a friendly named string or def. string
		/// </summary>
		/// <param name="Datum">datetime to format</param>
		/// <param name="FormatTime">if false, it formats only the Date.</param>
		/// <returns>Named Datestring</returns>
		public string FormatNamedDate(DateTime Datum, bool FormatTime = true)
		{
			DateTime dtNow = DateTime.Today;
			string sResult = string.Empty;
			// Compares dates only, so the distance is in whole calendar days relative to today on
			// the local clock.
			switch (Datum.Date.Subtract(dtNow).Days)
			{
				case 0:
					// Today has no name; only the time (if requested) is shown, and Trim removes
					// the leading space.
					sResult = string.Empty;
					break;
				case 1:
					sResult = "Morgen";
					break;
				case 2:
					sResult = "Übermorgen";
					break;
				case -1:
					sResult = "Gestern";
					break;
				case -2:
					sResult = "Vorgestern";
					break;
				default:
					// Dates further away than two days fall back to a short numeric date.
					sResult = Datum.ToString("dd.MM.yy");
					break;
			}
			//For Time
			if (FormatTime)
				sResult += Datum.ToString(" HH:mm");

			// Trim removes the leading blank that the time format adds when the date part is
			// empty.
			return sResult.Trim();
		}

		/// <summary>
		/// Gibt ein Datum in einem anwendereigenen Format aus (ähnlich StrFTime in C)
		/// Returns an user-defined datum format
		/// </summary>
		/// <param name="Dauer">Duration in seconds</param>
		/// <param name="myFormat">what value should be returned, see <see cref="fdtFormat"/></param>
		/// <returns>Formatted duration</returns>
		public string FormatDuration(int Dauer, [MarshalAs(UnmanagedType.I2)] fdtFormat myFormat = fdtFormat.fdtMinutes)
		{
			DateTime tmpDate = default(DateTime);
			TimeSpan aTimespan;
			string Result;

			// A negative Dauer gives a negative span, and tmpDate.Add then throws because it would
			// fall before DateTime.MinValue.
			aTimespan = new TimeSpan(0, 0, Dauer);
			// Adds the duration to DateTime.MinValue so the span can be printed with date/time
			// format strings. This only covers the part below one day; whole days come from the
			// TimeSpan itself.
			tmpDate = tmpDate.Add(aTimespan);

			switch (myFormat)
			{
				case fdtFormat.fdtDays:
					if (aTimespan.Days > 0)
						Result = (int) aTimespan.TotalDays + "d " + tmpDate.ToString("HH:mm:ss");
					else if (aTimespan.Hours > 0)
						Result = tmpDate.ToString("H:mm:ss");
					else
						Result = tmpDate.ToString("m:ss");

					break;
				case fdtFormat.fdtHours:
					if (aTimespan.TotalHours >= 1)
						Result = (int) aTimespan.TotalHours + tmpDate.ToString(":mm:ss");
					else
						Result = tmpDate.ToString("m:ss");

					break;
				case fdtFormat.fdtMinutes:
					// Minutes are not capped, so 3725 s becomes "62:05".
					Result = (int) aTimespan.TotalMinutes + tmpDate.ToString(":ss");
					break;
				case fdtFormat.fdtSeconds:
					Result = ((int) aTimespan.TotalSeconds).ToString();
					break;
				default:
					Result = "{error?!}";
					break;
			}
			return Result;
		}

		///Converts a compatible string or expression into a valid DateTime
		private DateTime ParseStringDateTime(object Datestring)
		{
			DateTime msDate;
			// A double is taken as an OLE Automation date, the VB6 Date numeric form.
			if (Datestring is double)
				msDate = DateTime.FromOADate((Double) Datestring); //Oldstyle Double->Time
			else if (Datestring.GetType() == typeof (DateTime))
				msDate = (DateTime) Datestring;
			else if (Datestring.GetType() == typeof (string)) // If Datestring Is String Then
			{
				double OldNumber;
				// Numeric text is read with invariant culture as an OA date before any
				// culture-specific date parsing is tried.
				if (double.TryParse((string) Datestring, NumberStyles.Any, NumberFormatInfo.InvariantInfo, out OldNumber))
				{
					msDate = DateTime.FromOADate(OldNumber);
				}
				else
				{
					// Other text is parsed with the current culture and throws FormatException if
					// it cannot be read.
					msDate = DateTime.Parse((string) Datestring);
				}
			}
			else
				throw(new ArgumentException("Datestring must be Double, Date or String", "Datestring"));

			return msDate;
		}

		/// <summary>
		/// returns a ASP-usefull formatted datestring
		/// </summary>
		/// <param name="Datestring">datestring to convert</param>
		/// <returns>ASP formatted string</returns>
		public string ConvDate(object Datestring)
		{
			// The escaped slashes are literal, so the output is always MM/dd/yyyy no matter what
			// date separator the culture uses.
			return ParseStringDateTime(Datestring).ToString("MM\\/dd\\/yyyy");
		}

		/// <summary>
		/// returns a SQL-usefull formatted datestring (ACCESS FORMAT)
		/// </summary>
		/// <param name="Datestring">datestring to convert</param>
		/// <returns>SQL (MS Access flavoured) formatted string</returns>
		public string ConvSQLDate(object Datestring)
		{
			// Access date literals are delimited by # and read as month/day/year.
			return "#" + ConvDate(Datestring) + "#";
		}

		/// <summary>
		/// returns a clock-usefull formatted timestring
		/// </summary>
		/// <param name="Datestring">time/datestring to convert</param>
		/// <returns>Clock formatted string</returns>
		public string ConvTime(object Datestring)
		{
			return ParseStringDateTime(Datestring).ToString("HH:mm:ss");
		}

		/// <summary>
		/// returns a SQL-usefull formatted timestring (ACCESS FORMAT)
		/// </summary>
		/// <param name="Datestring">time/datestring to convert</param>
		/// <returns>SQL (MS Access flavoured) formatted string</returns>
		public string ConvSQLTime(object Datestring)
		{
			return "#" + ConvTime(Datestring) + "#";
		}

		/// <summary>
		/// returns a SQL-usefull formatted datetimestring (ACCESS FORMAT)
		/// </summary>
		/// <param name="Datestring">date/timestring to convert</param>
		/// <returns>SQL (MS Access flavoured) formatted string</returns>
		public string ConvSQLDateTime(object Datestring)
		{
			// Combines both parts into one # literal; HH gives 24-hour time.
			return "#" + ParseStringDateTime(Datestring).ToString("MM\\/dd\\/yyyy HH:mm:ss") + "#";
		}

		/// <summary>
		/// Generates a MD5 checksum of a file
		/// </summary>
		/// <param name="FilePath">path to file</param>
		/// <returns>MD5 sum of file. If there is trouble it returns an empty string</returns>
		public string FileMD5(string FilePath)
		{
			try
			{
				// A missing file gives an empty string instead of an exception; callers have to
				// test for that.
				if (File.Exists(FilePath))
				{
					using (var fstream = new FileStream(FilePath, FileMode.Open, FileAccess.Read))
					{
						byte[] hash = MD5.Create().ComputeHash(fstream);
						var sb = new StringBuilder();
						for (int i = 0; i < hash.Length; i++)
							sb.Append(string.Format("{0:x2}", hash[i]));
						return sb.ToString();
					}
				}
				return string.Empty;
			}
			catch
			{
				// Any I/O or access error also gives an empty string, so it cannot be told apart
				// from a missing file.
				return string.Empty;
			}
		}

		/// <summary>
		/// Writes a binary Array to a file, optionally skipping x-Bytes (Header-XX Bytes, RAW-0 Bytes)
		/// </summary>
		/// <param name="buffer">binary data buffer</param>
		/// <param name="FileName">path and filename of the destination file</param>
		/// <param name="skip">Skip x-Bytes in the output array</param>
		/// <returns></returns>
		public bool ByteArrayToFile(ref byte[] buffer, string FileName, int skip)
		{
			bool bResult = false;
			try
			{
				// FileMode.Create replaces an existing file.
				using (Stream destStream = new FileStream(FileName, FileMode.Create, FileAccess.Write))
				{
					// skip must be between 0 and buffer.Length; outside that range Write throws
					// and the method returns false.
					destStream.Write(buffer, skip, buffer.Length - skip);
				}
				bResult = true;
			}
			catch
			{
			}
			return bResult;
		}
	}
}
