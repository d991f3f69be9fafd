using System.ComponentModel;
using System.IO.Ports;
using System.Runtime.InteropServices;

namespace WelriRa.Dalnenor.BaseLib
{
	/// <summary>
	/// Class Tools for COM interfaces
	/// </summary>
	[Guid("F0FE0621-A394-4035-B1A8-AF1188165480"), ClassInterface(ClassInterfaceType.None), ComDefaultInterface(typeof (_ComTools)), ProgId("QualeFen.ComTools")]
	[Description("Tools for COM interfaces base class")]
	[ComVisible(true)]
	public class ComTools : _ComTools
	{
		/// <summary>
		/// Retrieves a simple StringArray of available COM Ports
		/// </summary>
		/// <returns></returns>
		public string[] GetComInterfaces()
		{
			// The names come from the system; the array is empty when no ports exist, and the
			// order is not guaranteed.
			return SerialPort.GetPortNames();
		}
	}
}
