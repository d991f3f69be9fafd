using System;

namespace WelriRa.Dalnenor.BaseLib
{
	internal static class InternalFunctions
	{
		/// <summary>
		/// Generic exchange; ggT relies on it after each reduction step.
		/// </summary>
		internal static void Swap<T>(ref T x, ref T y)
		{
			T tmp = y;
			y = x;
			x = tmp;
		}

		/// <summary>
		/// Determines wheater a datetime is DM or EUR era
		/// </summary>
		/// <param name="Datum"></param>
		/// <returns>true, if it is an DM Flagged Date</returns>
		internal static bool DeutschMarkEra(object Datum)
		{
			// A missing date (the default null) counts as the euro era.
			if (Datum == null)
				return false;
			// Dates before 1 Jan 2002 04:00 count as DM. A non-DateTime object throws
			// InvalidCastException.
			return ((DateTime) Datum).CompareTo(new DateTime(2002, 1, 1, 4, 0, 0)) < 0;
		}
	}
}
