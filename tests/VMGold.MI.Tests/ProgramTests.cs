/*
 * Checks that Program.Main returns 1 and prints the usage line to standard error for an unknown
 * screen name, no arguments, or a known screen given extra arguments.
 */
using System;
using System.IO;
using Bralerio.Windows.Forms.VMGold.MI;
using Xunit;

namespace VMGold.MI.Tests
{
	public class ProgramTests
	{
		[Fact]
		public void AMissingOrUnknownScreenNamePrintsTheUsage()
		{
			TextWriter error = Console.Error;
			StringWriter printed = new StringWriter();
			Console.SetError(printed);
			try
			{
				Assert.Equal(1, Program.Main(new string[] { "Nothing" }));
				Assert.Equal(1, Program.Main(new string[0]));
				Assert.Equal(1, Program.Main(new string[] { "Rider", "9", "1", "2026-12-01" }));
			}
			finally
			{
				// Restored in finally so a failed assertion cannot leave later tests writing into
				// this StringWriter.
				Console.SetError(error);
			}
			Assert.StartsWith("Usage: VMGold.MI.exe <Agency|CommissionBill|NAVEntry|Rider|ULIPFundMaster>", printed.ToString());
		}
	}
}
