/*
 * Runs the library end to end under a German culture. It creates the base, formatter and port
 * classes, calls each method through its interface type, and prints the results to the console.
 * State passes from one call to the next: INC's result feeds DEC, and the file that
 * ByteArrayToFile writes is hashed by FileMD5 and then deleted. Those calls must therefore stay in
 * this order.
 */
using System;
using System.Globalization;
using System.IO;
using WelriRa.Dalnenor.BaseLib;

// Does what a VB6 caller does: creates the three classes and calls them through their COM
// interfaces, printing one result of each job a line.
CultureInfo.CurrentCulture = new CultureInfo("de-DE");
_DalnenorBase b = new DalnenorBase();
_DmEurFormatter f = new DmEurFormatter();
_ComTools tools = new ComTools();

Console.WriteLine("Hex2Ascii(255, 4, True): " + b.Hex2Ascii(255, 4, true));

// Boxed as int so INC and DEC can change it through ref: 41 becomes 42, then DEC by 2 gives 40.
object counter = 41;
b.INC(ref counter);
Console.Write("INC(41): " + counter);
b.DEC(ref counter, 2);
Console.WriteLine(", DEC(42, 2): " + counter);

DateTime first, last;
b.GetWeekInterval(DateTime.Today, out first, out last);
Console.Write("GetWeekInterval(today): " + first + " - " + last.ToString("dd.MM.yyyy HH:mm:ss.fffffff"));
b.GetMonthInterval(new DateTime(2024, 2, 10), out first, out last);
Console.WriteLine("; GetMonthInterval(10.02.2024): " + first + " - " + last.ToString("dd.MM.yyyy HH:mm:ss.fffffff"));

Console.WriteLine("ggT(12, 18): " + b.ggT(12, 18) + ", kgV(4, 6): " + b.kgV(4, 6));
Console.WriteLine("Old_Round(2.5, 0): " + b.Old_Round(2.5m, 0) + ", RoundUp(1.2): " + b.RoundUp(1.2m)
	+ ", RoundUpMod(1.234, 5): " + b.RoundUpMod(1.234m, 5));
Console.WriteLine("FormatNamedDate(tomorrow 14:05): " + b.FormatNamedDate(DateTime.Today.AddDays(1).AddHours(14).AddMinutes(5)));
Console.WriteLine("FormatDuration(86459, fdtHours): " + b.FormatDuration(86459, fdtFormat.fdtHours));
Console.WriteLine("ConvSQLDateTime(\"13.12.2026 14:05:06\"): " + b.ConvSQLDateTime("13.12.2026 14:05:06"));

string path = Path.Combine(Path.GetTempPath(), "BaseLibExample.bin");
byte[] buffer = { 0xff, 0xfe, (byte) 'a', (byte) 'b', (byte) 'c' };
// Offset 2 skips the bytes 0xff and 0xfe, so the file holds only "abc".
Console.WriteLine("ByteArrayToFile(skip 2): " + b.ByteArrayToFile(ref buffer, path, 2));
Console.WriteLine("FileMD5: " + b.FileMD5(path));
File.Delete(path);

Console.WriteLine("FormatDMEUR(941.75, 31.12.2001): " + f.FormatDMEUR(941.75m, new DateTime(2001, 12, 31))
	+ ", FormatDM2EUR(195.583): " + f.FormatDM2EUR(195.583m));
Console.WriteLine("FormatPfCt(9.41): " + f.FormatPfCt(9.41m) + ", FormatEUR2Pf(1): " + f.FormatEUR2Pf(1m));
string[] ports = tools.GetComInterfaces();
Console.WriteLine("GetComInterfaces: " + ports.Length + " port(s) " + string.Join(", ", ports));
