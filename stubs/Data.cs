// Stand-in for the charting host's bar data (NinjaTrader.Data): the bars of one series, loaded
// in full before bar 0 is processed, as the host does for history. See ../shared/HOST.md.
using System;
using System.Collections.Generic;

namespace NinjaTrader.Data
{
	public enum BarsPeriodType { Minute }

	public class BarsPeriod
	{
		public BarsPeriodType BarsPeriodType { get; set; }
		public int Value { get; set; }
	}

	/// <summary>The host's trading-hours template; nothing here reads it.</summary>
	public class TradingHours
	{
	}

	/// <summary>Bars are stamped at their close: a 1-minute bar stamped 09:30 covers 09:29 to 09:30.</summary>
	public class Bars
	{
		private readonly List<DateTime> times = new List<DateTime>();
		private readonly List<double> opens = new List<double>(), highs = new List<double>(), lows = new List<double>(), closes = new List<double>(), volumes = new List<double>();

		public Bars(int minutes)
		{
			BarsPeriod = new BarsPeriod { BarsPeriodType = BarsPeriodType.Minute, Value = minutes };
			MinuteBars = this;
		}

		public BarsPeriod BarsPeriod { get; private set; }
		public int Count { get { return times.Count; } }
		public object Instrument { get; } = new object();
		public double TickSize { get; set; } = 0.25;

		/// <summary>The 1-minute bars that these were built from, which AddDataSeries(Minute, 1) gets.</summary>
		public Bars MinuteBars { get; private set; }

		/// <summary>The bar that the chart is processing in this series.</summary>
		internal int CurrentIndex { get; set; }

		public bool IsFirstBarOfSession
		{
			get { return CurrentIndex == 0 || times[CurrentIndex].Date != times[CurrentIndex - 1].Date; }
		}

		public void Add(DateTime time, double open, double high, double low, double close, double volume)
		{
			times.Add(time);
			opens.Add(open);
			highs.Add(high);
			lows.Add(low);
			closes.Add(close);
			volumes.Add(volume);
		}

		public DateTime GetTime(int index) { return times[index]; }
		public double GetOpen(int index) { return opens[index]; }
		public double GetHigh(int index) { return highs[index]; }
		public double GetLow(int index) { return lows[index]; }
		public double GetClose(int index) { return closes[index]; }
		public double GetVolume(int index) { return volumes[index]; }

		/// <summary>The bar stamped at time, else the first bar after it; the last bar when none is after it.</summary>
		public int GetBar(DateTime time)
		{
			int index = times.BinarySearch(time);
			return Math.Min(index >= 0 ? index : ~index, Count - 1);
		}

		/// <summary>Builds N-minute bars from 1-minute ones, each stamped at the end of its N-minute block.</summary>
		public static Bars FromMinuteBars(Bars minuteBars, int minutes)
		{
			if (minutes == 1)
				return minuteBars;
			Bars bars = new Bars(minutes) { MinuteBars = minuteBars, TickSize = minuteBars.TickSize };
			for (int i = 0; i < minuteBars.Count; i++)
			{
				DateTime time = minuteBars.times[i];
				DateTime end = time.Date.AddMinutes(Math.Ceiling(time.TimeOfDay.TotalMinutes / minutes) * minutes);
				int last = bars.Count - 1;
				if (last >= 0 && bars.times[last] == end)
				{
					bars.highs[last] = Math.Max(bars.highs[last], minuteBars.highs[i]);
					bars.lows[last] = Math.Min(bars.lows[last], minuteBars.lows[i]);
					bars.closes[last] = minuteBars.closes[i];
					bars.volumes[last] += minuteBars.volumes[i];
				}
				else
					bars.Add(end, minuteBars.opens[i], minuteBars.highs[i], minuteBars.lows[i], minuteBars.closes[i], minuteBars.volumes[i]);
			}
			return bars;
		}
	}
}

namespace NinjaTrader.Cbi
{
}
