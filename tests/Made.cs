using System;
using System.Linq;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;
using NinjaTrader.NinjaScript;

namespace NinjaTrader.Custom.Tests
{
	/// <summary>Made bars, and a run of a script on them by the stand-in chart behind the licence check.</summary>
	internal static class Made
	{
		internal static readonly DateTime Start = new DateTime(2026, 12, 10, 9, 0, 0);

		/// <summary>1-minute bars from Start whose open, high, low and close are all the given close.</summary>
		internal static Bars Closes(params double[] closes)
		{
			return Bars(Start, closes.Select(close => (close, close, close, close)).ToArray());
		}

		internal static Bars Bars(DateTime start, params (double Open, double High, double Low, double Close)[] bars)
		{
			Bars made = new Bars(1);
			for (int i = 0; i < bars.Length; i++)
				made.Add(start.AddMinutes(i), bars[i].Open, bars[i].High, bars[i].Low, bars[i].Close, 100);
			return made;
		}

		/// <summary>The EMA of the values, seeded with the first, at 2/(period+1).</summary>
		internal static double[] Ema(double[] values, int period)
		{
			double[] ema = new double[values.Length];
			for (int bar = 0; bar < values.Length; bar++)
				ema[bar] = bar == 0 ? values[0] : values[bar] * (2.0 / (period + 1)) + ema[bar - 1] * (1 - 2.0 / (period + 1));
			return ema;
		}

		internal static T Run<T>(Bars bars, T script) where T : NinjaScriptBase
		{
			new Chart(bars).Run(script);
			return script;
		}
	}
}
