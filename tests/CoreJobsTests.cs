/*
 * Runs EMA, SUM and the licensed Marshal through Chart.Add on close-only made bars. It checks the
 * bar-by-bar values of the first two, and for Marshal the printed licence refusal and a script
 * left without plots or bars.
 */
using System;
using System.IO;
using System.Linq;
using NinjaTrader.Gui.Chart;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.Indicators;
using NinjaTrader.NinjaScript.Indicators.LANVEMEX;
using Xunit;

namespace NinjaTrader.Custom.Tests
{
	public class CoreJobsTests
	{
		[Fact]
		public void EmaSeedsWithTheFirstInputThenWeightsByTwoOverPeriodPlusOne()
		{
			EMA ema = new EMA { Period = 4 };
			new Chart(Made.Closes(10, 12, 11, 15)).Add(ema);

			// 2/(4+1) = 0.4 on the input and 0.6 on the previous value.
			double[] expected = { 10, 10.8, 10.88, 12.528 };
			// Each value is 0.4 of the close plus 0.6 of the value before: bar 2 gives 4.4 + 6.48
			// = 10.88 and bar 3 gives 6 + 6.528 = 12.528; the 9 is the number of decimal places
			// compared.
			for (int bar = 0; bar < expected.Length; bar++)
				Assert.Equal(expected[bar], ema.Value.GetValueAt(bar), 9);
		}

		[Fact]
		public void SumAddsTheLastPeriodInputs()
		{
			SUM sum = new SUM { Period = 3 };
			new Chart(Made.Closes(1, 2, 3, 4)).Add(sum);

			// The first two bars have fewer than 3 inputs and sum what there is (1, then 1+2), and
			// bar 3 drops the first: 2+3+4 = 9.
			Assert.Equal(new double[] { 1, 3, 6, 9 }, Enumerable.Range(0, 4).Select(bar => sum.Value.GetValueAt(bar)));
		}

		[Fact]
		public void ChartAddPrintsTheLicenceRefusalAndRunsNoneOfTheScript()
		{
			LANVEMEX_Marshal marshal = new LANVEMEX_Marshal();
			StringWriter printed = new StringWriter();
			TextWriter console = Console.Out;
			Console.SetOut(printed);
			try
			{
				new Chart(Made.Closes(1, 2, 3)).Add(marshal);
			}
			finally
			{
				// Restoring in finally puts the real console back even when Add throws.
				Console.SetOut(console);
			}

			Assert.Contains(nsLANVEMEX.SecRec.vName, printed.ToString());
			Assert.Contains(nsLANVEMEX.SecRec.prodModule, printed.ToString());
			Assert.Contains(nsLANVEMEX.SecRec.eMail, printed.ToString());
			Assert.Equal(State.SetDefaults, marshal.State);
			Assert.Empty(marshal.Plots);
			Assert.Null(marshal.CurrentBars);
		}
	}
}
