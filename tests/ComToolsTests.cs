/*
 * Checks that each port name GetComInterfaces returns is a path File.Exists finds; an empty list
 * passes.
 */
using System.IO;
using Xunit;

namespace WelriRa.Dalnenor.BaseLib.Tests
{
	public class ComToolsTests
	{
		[Fact]
		public void GetComInterfaces_NamesExistingDevices()
		{
			_ComTools tools = new ComTools();
			Assert.All(tools.GetComInterfaces(), name => Assert.True(File.Exists(name), name));
		}
	}
}
