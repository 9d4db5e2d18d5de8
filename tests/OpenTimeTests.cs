/*
 * Checks two time-based scripts on made minute bars. LANVEMEX_Open marks each 09:30 bar with a
 * vertical line and joins consecutive opens, the same at 1 and 5 minutes. LANVEMEX_Time shades
 * one-minute slots of the day on a one-minute chart only.
 */
using System;
using System.Linq;
using NinjaTrader.Data;
using NinjaTrader.NinjaScript.DrawingTools;
using NinjaTrader.NinjaScript.Indicators.LANVEMEX;
using Xunit;
using Brushes = System.Windows.Media.Brushes;

namespace NinjaTrader.Custom.Tests
{
	public class OpenTimeTests
	{
		private static Bars MinuteBars(params (string Time, double Close)[] bars)
		{
			Bars made = new Bars(1);
			foreach ((string time, double close) in bars)
				made.Add(DateTime.Parse(time), close, close, close, close, 100);
			return made;
		}

		[Theory]
		[InlineData(1)]
		[InlineData(5)]
		public void OpenMarksEachSessionsNineThirtyAndJoinsItToThePreviousOne(int minutes)
		{
			Bars minuteBars = MinuteBars(("2026-12-10 09:28", 100), ("2026-12-10 09:29", 101), ("2026-12-10 09:30", 102), ("2026-12-10 09:31", 103), ("2026-12-10 09:32", 104),
				("2026-12-11 09:29", 110), ("2026-12-11 09:30", 111), ("2026-12-11 09:31", 112),
				// The third session has no bar stamped 09:30:00.
				("2026-12-12 09:29", 120), ("2026-12-12 09:31", 121));
			// The same minute bars are grouped into 1- or 5-minute bars, and the tags, times and
			// prices expected below are identical for both.
			LANVEMEX_Open open = Made.Run(Bars.FromMinuteBars(minuteBars, minutes), new LANVEMEX_Open());

			DateTime firstOpen = new DateTime(2026, 12, 10, 9, 30, 0), secondOpen = new DateTime(2026, 12, 11, 9, 30, 0);
			// Ordinal order puts HLOpen2 before HlineTmp because 'L' sorts before 'l'; a
			// culture-aware comparer need not.
			Assert.Equal(new[] { "HLOpen2", "HlineTmp", "VLOpen1", "VLOpen2" }, open.DrawObjects.Keys.OrderBy(tag => tag, StringComparer.Ordinal));
			AssertLine(open, "VLOpen1", firstOpen, 104, firstOpen, 100);
			// The second open's line runs from the first session's 09:30 close, 102, to this
			// session's, 111.
			AssertLine(open, "VLOpen2", secondOpen, 102, secondOpen, 111);
			AssertLine(open, "HLOpen2", firstOpen, 102, secondOpen, 102);
			// With no 09:30 bar on the third day there is no third open, so the temporary line
			// carries 111 from the last open to the last bar at 09:31.
			AssertLine(open, "HlineTmp", secondOpen, 111, new DateTime(2026, 12, 12, 9, 31, 0), 111);
		}

		private static void AssertLine(LANVEMEX_Open open, string tag, DateTime startTime, double startY, DateTime endTime, double endY)
		{
			Line line = (Line)open.DrawObjects[tag];
			Assert.Equal((startTime, startY, endTime, endY), (line.StartTime, line.StartY, line.EndTime, line.EndY));
			Assert.Equal((Brushes.DarkCyan, NinjaTrader.Gui.DashStyleHelper.Solid, 1f), (line.Stroke.Brush, line.Stroke.DashStyleHelper, line.Stroke.Width));
		}

		[Fact]
		public void TimeShadesTheSlotsThatHoldTheCurrentMinuteOnAOneMinuteChartOnly()
		{
			// 545 one-minute bars run from 09:00 to 18:04, so every slot checked below (minutes
			// 569, 599 and 1079 of the day, that is 09:29, 09:59 and 17:59) falls inside the data.
			Bars minuteBars = Made.Closes(Enumerable.Repeat(100.0, 545).ToArray());
			DateTime day = Made.Start.Date;

			LANVEMEX_Time time = Made.Run(minuteBars, new LANVEMEX_Time());
			RegionHighlightX first = (RegionHighlightX)time.DrawObjects["tag1" + day];
			Assert.Equal((day.AddMinutes(569), day.AddMinutes(570), Brushes.SeaGreen, Brushes.SeaGreen, 50),
				(first.StartTime, first.EndTime, first.OutlineBrush, first.AreaBrush, first.AreaOpacity));
			RegionHighlightX second = (RegionHighlightX)time.DrawObjects["tag2" + day];
			Assert.Equal((day.AddMinutes(599), day.AddMinutes(600), Brushes.DimGray, 50), (second.StartTime, second.EndTime, second.AreaBrush, second.AreaOpacity));
			RegionHighlightX fifth = (RegionHighlightX)time.DrawObjects["tag5" + day];
			Assert.Equal((day.AddMinutes(1079), day.AddMinutes(1080), Brushes.DarkOliveGreen, 50), (fifth.StartTime, fifth.EndTime, fifth.AreaBrush, fifth.AreaOpacity));

			// Nothing is drawn before both series have BarsRequiredToPlot (20) bars.
			LANVEMEX_Time early = Made.Run(minuteBars, new LANVEMEX_Time { SlotStartMinute1 = 5, SlotStopMinute1 = 6 });
			Assert.DoesNotContain("tag1" + day, early.DrawObjects.Keys);

			Assert.Empty(Made.Run(Bars.FromMinuteBars(minuteBars, 5), new LANVEMEX_Time()).DrawObjects);
		}
	}
}
