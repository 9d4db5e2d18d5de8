/*
 * Shades up to five daily time windows on a one-minute chart by drawing a vertical region
 * highlight for each. Each window has a start and stop hour and minute, a brush and an opacity,
 * all set as properties with defaults in SetDefaults. Configure adds a one-minute secondary
 * series, and Historical sends the indicator to the lowest z-order. OnBarUpdate compares the
 * secondary series' current bar index with the bar indexes of each window's start and stop on the
 * previous bar's date. The windows are checked in an else chain, so each update draws at most one
 * window.
 */
#region Using declarations
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Tools;
using NinjaTrader.NinjaScript.DrawingTools;

#endregion

namespace NinjaTrader.NinjaScript.Indicators.LANVEMEX
{
	/// <summary>
	/// CategoryOrder sorts the five property groups, named 1st to 5th, in slot order in the
	/// property grid.
	/// </summary>
	[CategoryOrder("1st", 1)]
	[CategoryOrder("2nd", 2)]
	[CategoryOrder("3rd", 3)]
	[CategoryOrder("4th", 4)]
	[CategoryOrder("5th", 5)]
	public class LANVEMEX_Time : Indicator
	{
		#region Classes & Enums


		#endregion

		#region Variables
		private SimpleFont myFont = new SimpleFont("Arial", 10) { Size = 10, Bold = false, };
		/// <summary>
		/// Backing fields for the five slot brushes. SetDefaults does not set colors, so these
		/// initial brushes stay in use until the user or a saved workspace sets others.
		/// </summary>
		private System.Windows.Media.Brush slotcolor1 = System.Windows.Media.Brushes.SeaGreen;
		private System.Windows.Media.Brush slotcolor2 = System.Windows.Media.Brushes.DimGray;
		private System.Windows.Media.Brush slotcolor3 = System.Windows.Media.Brushes.DarkSlateGray;
		private System.Windows.Media.Brush slotcolor4 = System.Windows.Media.Brushes.Firebrick;
		private System.Windows.Media.Brush slotcolor5 = System.Windows.Media.Brushes.DarkOliveGreen;
		private double opacity1 = 40;
		private double opacity2 = 40;
		private double opacity3 = 40;
		private double opacity4 = 40;
		private double opacity5 = 40;
		private bool colorbackgroundall;
		#endregion

		#region Properties

		#region Category 1st

		/// <summary>
		/// NinjaScriptProperty makes this a parameter of the generated LANVEMEX_Time factory and
		/// part of its cache match. The value becomes the hour of a DateTime on the bar's date, so
		/// it must be 0 to 23, or the DateTime constructor throws in OnBarUpdate.
		/// </summary>
		[NinjaScriptProperty]
		[Range(0, int.MaxValue)]
		[Display(Name = "StartHour", Description = "Hour of Slot Start", Order = 3, GroupName = "1st")]
		public int SlotStartHour1
		{ get; set; }

		/// <summary>
		/// Becomes the minute of the start DateTime. The Range attribute allows larger values, but
		/// the minute must be 0 to 59 or the DateTime constructor throws in OnBarUpdate. Like the
		/// hour, it is a factory parameter and is compared in the cache match.
		/// </summary>
		[NinjaScriptProperty]
		[Range(0, int.MaxValue)]
		[Display(Name = "StartMinute", Description = "Minute of Slot Stop", Order = 4, GroupName = "1st")]
		public int SlotStartMinute1
		{ get; set; }

		/// <summary>
		/// Hour of the stop DateTime, 0 to 23 for the same reason. Bar indexes grow with time, so a
		/// stop earlier than the start on the same date gives a stop index below the start index,
		/// and the check in OnBarUpdate can never pass; a window cannot cross midnight.
		/// </summary>
		[NinjaScriptProperty]
		[Range(0, int.MaxValue)]
		[Display(Name = "StopHour", Description = "Hour of Slot Stop", Order = 5, GroupName = "1st")]
		public int SlotStopHour1
		{ get; set; }

		/// <summary>
		/// Minute of the stop time, 0 to 59. The stop bar itself counts as inside the window,
		/// because the test in OnBarUpdate uses slotNb &lt;= 0.
		/// </summary>
		[NinjaScriptProperty]
		[Range(0, int.MaxValue)]
		[Display(Name = "StopMinute", Description = "Minute of Slot Stop", Order = 6, GroupName = "1st")]
		public int SlotStopMinute1
		{ get; set; }

		/// <summary>
		/// Brush for the first window. XmlIgnore keeps the Brush object out of XML serialization,
		/// which goes through slotcolor1Serialize instead. It is not a NinjaScriptProperty, so it
		/// is neither a factory parameter nor part of the cache match.
		/// </summary>
		[XmlIgnore()]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Color", Description = "Slot Color", Order = 7, GroupName = "1st")]
		public System.Windows.Media.Brush SlotColor1
		{
			get { return slotcolor1; }
			set { slotcolor1 = value; }
		}
		/// <summary>
		/// String form of SlotColor1 used for saving and loading. The getter converts with
		/// Serialize.BrushToString and the setter rebuilds the brush with Serialize.StringToBrush;
		/// Browsable(false) hides it from the property grid.
		/// </summary>
		[Browsable(false)]
		public string slotcolor1Serialize
		{
			get { return Serialize.BrushToString(slotcolor1); }
			set { slotcolor1 = Serialize.StringToBrush(value); }
		}
		/// <summary>
		/// Opacity passed to Draw.RegionHighlightX when this window is drawn; SetDefaults sets it
		/// to 50.
		/// </summary>
		[NinjaScriptProperty]
		[Range(0, int.MaxValue)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Opacity", Description = "Slot Opacity", Order = 8, GroupName = "1st")]
		public int Opacity1
		{ get; set; }
		#endregion

		#region Category 2nd

		/// <summary>
		/// Second window, with the same rules as the first: hours 0 to 23 and minutes 0 to 59. Its
		/// defaults run from 09:59 to 10:00, crossing the hour.
		/// </summary>
		[NinjaScriptProperty]
		[Range(0, int.MaxValue)]
		[Display(Name = "StartHour", Description = "Hour of Slot Start", Order = 3, GroupName = "2nd")]
		public int SlotStartHour2
		{ get; set; }

		[NinjaScriptProperty]
		[Range(0, int.MaxValue)]
		[Display(Name = "StartMinute", Description = "Minute of Slot Stop", Order = 4, GroupName = "2nd")]
		public int SlotStartMinute2
		{ get; set; }

		[NinjaScriptProperty]
		[Range(0, int.MaxValue)]

		[Display(Name = "StopHour", Description = "Hour of Slot Stop", Order = 5, GroupName = "2nd")]
		public int SlotStopHour2
		{ get; set; }

		[NinjaScriptProperty]
		[Range(0, int.MaxValue)]
		[Display(Name = "StopMinute", Description = "Minute of Slot Stop", Order = 6, GroupName = "2nd")]
		public int SlotStopMinute2
		{ get; set; }

		/// <summary>
		/// As with the first window, this brush is saved through its string Serialize property
		/// below and is not compared in the cache match.
		/// </summary>
		[XmlIgnore()]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Color", Description = "Slot Color", Order = 7, GroupName = "2nd")]
		public System.Windows.Media.Brush SlotColor2
		{
			get { return slotcolor2; }
			set { slotcolor2 = value; }
		}
		[Browsable(false)]
		public string slotcolor2Serialize
		{
			get { return Serialize.BrushToString(slotcolor2); }
			set { slotcolor2 = Serialize.StringToBrush(value); }
		}
		[NinjaScriptProperty]
		[Range(0, int.MaxValue)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Opacity", Description = "Slot Opacity", Order = 8, GroupName = "2nd")]
		public int Opacity2
		{ get; set; }

		#endregion

		#region Category 3rd
		/// <summary>
		/// Third window; its defaults run from 10:59 to 11:00.
		/// </summary>
		[NinjaScriptProperty]
		[Range(0, int.MaxValue)]
		[Display(Name = "StartHour", Description = "Hour of Slot Start", Order = 3, GroupName = "3rd")]
		public int SlotStartHour3
		{ get; set; }

		[NinjaScriptProperty]
		[Range(0, int.MaxValue)]
		[Display(Name = "StartMinute", Description = "Minute of Slot Stop", Order = 4, GroupName = "3rd")]
		public int SlotStartMinute3
		{ get; set; }

		[NinjaScriptProperty]
		[Range(0, int.MaxValue)]

		[Display(Name = "StopHour", Description = "Hour of Slot Stop", Order = 5, GroupName = "3rd")]
		public int SlotStopHour3
		{ get; set; }

		[NinjaScriptProperty]
		[Range(0, int.MaxValue)]
		[Display(Name = "StopMinute", Description = "Minute of Slot Stop", Order = 6, GroupName = "3rd")]
		public int SlotStopMinute3
		{ get; set; }

		[XmlIgnore()]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Color", Description = "Slot Color", Order = 7, GroupName = "3rd")]
		public System.Windows.Media.Brush SlotColor3
		{
			get { return slotcolor3; }
			set { slotcolor3 = value; }
		}
		[Browsable(false)]
		public string slotcolor3Serialize
		{
			get { return Serialize.BrushToString(slotcolor3); }
			set { slotcolor3 = Serialize.StringToBrush(value); }
		}
		[NinjaScriptProperty]
		[Range(0, int.MaxValue)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Opacity", Description = "Slot Opacity", Order = 8, GroupName = "3rd")]
		public int Opacity3
		{ get; set; }
		#endregion

		#region Category 4th
		/// <summary>
		/// Fourth window; its defaults run from 15:13 to 15:15, the only default window longer than
		/// one minute.
		/// </summary>
		[NinjaScriptProperty]
		[Range(0, int.MaxValue)]
		[Display(Name = "StartHour", Description = "Hour of Slot Start", Order = 3, GroupName = "4th")]
		public int SlotStartHour4
		{ get; set; }

		[NinjaScriptProperty]
		[Range(0, int.MaxValue)]
		[Display(Name = "StartMinute", Description = "Minute of Slot Stop", Order = 4, GroupName = "4th")]
		public int SlotStartMinute4
		{ get; set; }

		[NinjaScriptProperty]
		[Range(0, int.MaxValue)]

		[Display(Name = "StopHour", Description = "Hour of Slot Stop", Order = 5, GroupName = "4th")]
		public int SlotStopHour4
		{ get; set; }

		[NinjaScriptProperty]
		[Range(0, int.MaxValue)]
		[Display(Name = "StopMinute", Description = "Minute of Slot Stop", Order = 6, GroupName = "4th")]
		public int SlotStopMinute4
		{ get; set; }

		[XmlIgnore()]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Color", Description = "Slot Color", Order = 7, GroupName = "4th")]
		public System.Windows.Media.Brush SlotColor4
		{
			get { return slotcolor4; }
			set { slotcolor4 = value; }
		}
		[Browsable(false)]
		public string slotcolor4Serialize
		{
			get { return Serialize.BrushToString(slotcolor4); }
			set { slotcolor4 = Serialize.StringToBrush(value); }
		}
		[NinjaScriptProperty]
		[Range(0, int.MaxValue)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Opacity", Description = "Slot Opacity", Order = 8, GroupName = "4th")]
		public int Opacity4
		{ get; set; }
		#endregion

		#region Category 5th
		/// <summary>
		/// Fifth window; its defaults run from 17:59 to 18:00. The chain in OnBarUpdate stops at
		/// the first match, so this window is drawn only when none of the other four matches on
		/// that update.
		/// </summary>
		[NinjaScriptProperty]
		[Range(0, int.MaxValue)]
		[Display(Name = "StartHour", Description = "Hour of Slot Start", Order = 3, GroupName = "5th")]
		public int SlotStartHour5
		{ get; set; }

		[NinjaScriptProperty]
		[Range(0, int.MaxValue)]
		[Display(Name = "StartMinute", Description = "Minute of Slot Stop", Order = 4, GroupName = "5th")]
		public int SlotStartMinute5
		{ get; set; }

		[NinjaScriptProperty]
		[Range(0, int.MaxValue)]

		[Display(Name = "StopHour", Description = "Hour of Slot Stop", Order = 5, GroupName = "5th")]
		public int SlotStopHour5
		{ get; set; }

		[NinjaScriptProperty]
		[Range(0, int.MaxValue)]
		[Display(Name = "StopMinute", Description = "Minute of Slot Stop", Order = 6, GroupName = "5th")]
		public int SlotStopMinute5
		{ get; set; }

		[XmlIgnore()]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Color", Description = "Slot Color", Order = 7, GroupName = "5th")]
		public System.Windows.Media.Brush SlotColor5
		{
			get { return slotcolor5; }
			set { slotcolor5 = value; }
		}
		[Browsable(false)]
		public string slotcolor5Serialize
		{
			get { return Serialize.BrushToString(slotcolor5); }
			set { slotcolor5 = Serialize.StringToBrush(value); }
		}
		[NinjaScriptProperty]
		[Range(0, int.MaxValue)]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Opacity", Description = "Slot Opacity", Order = 8, GroupName = "5th")]
		public int Opacity5
		{ get; set; }
		#endregion

		#endregion

		#region Primary indicator functions

		//Name this string with whatever you wish the text displayed in this indicator's data box to look like
		public override string FormatPriceMarker(double price) { return price.ToString("N4"); }
		#endregion

		#region NinjaScript Engine Functions

		/// <summary>
		/// VendorLicense is called in the constructor, before any state change runs. The vendor
		/// details come from nsLANVEMEX.SecRec.
		/// </summary>
		public LANVEMEX_Time()
		{
			VendorLicense(nsLANVEMEX.SecRec.vName, nsLANVEMEX.SecRec.prodModule, nsLANVEMEX.SecRec.URL, nsLANVEMEX.SecRec.eMail, null);
		}

		/// <summary>
		/// SetDefaults fills in names, flags and the five default windows. Configure adds the
		/// one-minute series that CurrentBars[1] counts, and Historical sets the z-order before
		/// historical bars are processed.
		/// </summary>
		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Description = @"";
				Name = "LANVEMEX_Time";
				// With OnBarClose, OnBarUpdate runs once per closed bar rather than per tick, so a
				// window shows up after the bar that enters it has closed.
				Calculate = NinjaTrader.NinjaScript.Calculate.OnBarClose;
				IsOverlay = true;
				DisplayInDataBox = true;
				DrawOnPricePanel = true;
				PaintPriceMarkers = true;
				IsSuspendedWhileInactive = true;
				// Each default window spans a minute or two, such as 09:29 to 09:30, and all five
				// use opacity 50.
				SlotStartHour1 = 9;
				SlotStartMinute1 = 29;
				SlotStopHour1 = 9;
				SlotStopMinute1 = 30;
				Opacity1 = 50;
				SlotStartHour2 = 9;
				SlotStartMinute2 = 59;
				SlotStopHour2 = 10;
				SlotStopMinute2 = 0;
				Opacity2 = 50;
				SlotStartHour3 = 10;
				SlotStartMinute3 = 59;
				SlotStopHour3 = 11;
				SlotStopMinute3 = 0;
				Opacity3 = 50;
				SlotStartHour4 = 15;
				SlotStartMinute4 = 13;
				SlotStopHour4 = 15;
				SlotStopMinute4 = 15;
				Opacity4 = 50;
				SlotStartHour5 = 17;
				SlotStartMinute5 = 59;
				SlotStopHour5 = 18;
				SlotStopMinute5 = 0;
				Opacity5 = 50;
			}
			else if (State == State.Configure)
			{
				// Secondary series at index 1. OnBarUpdate has no BarsInProgress check, so it runs
				// for updates of both the primary and this series.
				AddDataSeries(BarsPeriodType.Minute, 1);
			}

			else if (State == State.Historical)
			{
				// int.MinValue is the lowest possible z-order, so the shading is drawn beneath
				// chart objects with a higher z-order.
				SetZOrder(int.MinValue);
			}
		}

		protected override void OnBarUpdate()
		{
			// Waits until both the primary and the one-minute series have at least
			// BarsRequiredToPlot bars. As long as BarsRequiredToPlot is at least 1, this also
			// keeps the one-bar-back reads Time[1] and Times[0][1] off a series' first bar.
			if (CurrentBars[0] < BarsRequiredToPlot || CurrentBars[1] < BarsRequiredToPlot)
				return;
			// The as cast yields null when a slot brush is not a SolidColorBrush, and that null
			// value is what gets passed to Draw.RegionHighlightX.
			System.Windows.Media.SolidColorBrush scb1 = SlotColor1 as System.Windows.Media.SolidColorBrush;
			System.Windows.Media.SolidColorBrush scb2 = SlotColor2 as System.Windows.Media.SolidColorBrush;
			System.Windows.Media.SolidColorBrush scb3 = SlotColor3 as System.Windows.Media.SolidColorBrush;
			System.Windows.Media.SolidColorBrush scb4 = SlotColor4 as System.Windows.Media.SolidColorBrush;
			System.Windows.Media.SolidColorBrush scb5 = SlotColor5 as System.Windows.Media.SolidColorBrush;

			// Returns unless BarsPeriod is Minute with a value of 1; a Minute 5 period, for
			// example, returns here before anything is drawn.
			if ((BarsPeriod.BarsPeriodType == BarsPeriodType.Minute) && (BarsPeriod.Value == 1)) { }
			//do nothing
			else
			{ return; }         //only display for minute charts period 1

			// The date comes from the previous bar of the series being updated. Every window's
			// start and stop DateTime is built on this date, so the windows are looked up for that
			// bar's day.
			int thisday = Time[1].Day, thismonth = Time[1].Month, thisyear = Time[1].Year;

			// slotN is how far the one-minute series' current index lies past the bar index
			// Bars.GetBar returns for the start time, and slotNb is the same measure for the stop
			// time. For example, if GetBar gives 500 for 09:29 and 501 for 09:30, a CurrentBars[1]
			// of 500 gives slot1 = 0 and slot1b = -1, which is inside; 502 gives 2 and 1, which is
			// outside.
			int slot1, slot1b;
			{
				slot1 = CurrentBars[1] - Bars.GetBar(new DateTime(thisyear, thismonth, thisday, SlotStartHour1, SlotStartMinute1, 0)); slot1b = CurrentBars[1] - Bars.GetBar(new DateTime(thisyear, thismonth, thisday, SlotStopHour1, SlotStopMinute1, 0));
				// Inside means at or after the start bar and at or before the stop bar. The tag
				// joins the slot number with the date of the primary series' previous bar, so
				// every bar of one day names the same drawing for that slot, and a new day gets a
				// new tag.
				if (slot1 >= 0 && slot1b <= 0)
				{ Draw.RegionHighlightX(this, "tag1" + Times[0][1].Date, new DateTime(thisyear, thismonth, thisday, SlotStartHour1, SlotStartMinute1, 0), new DateTime(thisyear, thismonth, thisday, SlotStopHour1, SlotStopMinute1, 0), scb1, scb1, Opacity1); }
				else
				{
					// Reached only when window 1 does not match, so where windows overlap, the
					// lower-numbered one is drawn for that update.
					int slot2, slot2b; slot2 = CurrentBars[1] - Bars.GetBar(new DateTime(thisyear, thismonth, thisday, SlotStartHour2, SlotStartMinute2, 0)); slot2b = CurrentBars[1] - Bars.GetBar(new DateTime(thisyear, thismonth, thisday, SlotStopHour2, SlotStopMinute2, 0));
					if (slot2 >= 0 && slot2b <= 0)
					{ Draw.RegionHighlightX(this, "tag2" + Times[0][1].Date, new DateTime(thisyear, thismonth, thisday, SlotStartHour2, SlotStartMinute2, 0), new DateTime(thisyear, thismonth, thisday, SlotStopHour2, SlotStopMinute2, 0), scb2, scb2, Opacity2); }
					else
					{
						int slot3, slot3b; slot3 = CurrentBars[1] - Bars.GetBar(new DateTime(thisyear, thismonth, thisday, SlotStartHour3, SlotStartMinute3, 0)); slot3b = CurrentBars[1] - Bars.GetBar(new DateTime(thisyear, thismonth, thisday, SlotStopHour3, SlotStopMinute3, 0));
						if (slot3 >= 0 && slot3b <= 0)
						{ Draw.RegionHighlightX(this, "tag3" + Times[0][1].Date, new DateTime(thisyear, thismonth, thisday, SlotStartHour3, SlotStartMinute3, 0), new DateTime(thisyear, thismonth, thisday, SlotStopHour3, SlotStopMinute3, 0), scb3, scb3, Opacity3); }
						else
						{
							int slot4, slot4b; slot4 = CurrentBars[1] - Bars.GetBar(new DateTime(thisyear, thismonth, thisday, SlotStartHour4, SlotStartMinute4, 0)); slot4b = CurrentBars[1] - Bars.GetBar(new DateTime(thisyear, thismonth, thisday, SlotStopHour4, SlotStopMinute4, 0));
							if (slot4 >= 0 && slot4b <= 0)
							{ Draw.RegionHighlightX(this, "tag4" + Times[0][1].Date, new DateTime(thisyear, thismonth, thisday, SlotStartHour4, SlotStartMinute4, 0), new DateTime(thisyear, thismonth, thisday, SlotStopHour4, SlotStopMinute4, 0), scb4, scb4, Opacity4); }
							else
							{
								// Last link of the chain; when none of the five windows matches,
								// nothing is drawn on this update.
								int slot5, slot5b; slot5 = CurrentBars[1] - Bars.GetBar(new DateTime(thisyear, thismonth, thisday, SlotStartHour5, SlotStartMinute5, 0)); slot5b = CurrentBars[1] - Bars.GetBar(new DateTime(thisyear, thismonth, thisday, SlotStopHour5, SlotStopMinute5, 0));
								if (slot5 >= 0 && slot5b <= 0)
								{ Draw.RegionHighlightX(this, "tag5" + Times[0][1].Date, new DateTime(thisyear, thismonth, thisday, SlotStartHour5, SlotStartMinute5, 0), new DateTime(thisyear, thismonth, thisday, SlotStopHour5, SlotStopMinute5, 0), scb5, scb5, Opacity5); }
							}
						}
					}
				}
			}
		}

		#endregion
	}

}

#region NinjaScript generated code. Neither change nor remove.

namespace NinjaTrader.NinjaScript.Indicators
{
	public partial class Indicator : NinjaTrader.Gui.NinjaScript.IndicatorRenderBase
	{
		/// <summary>
		/// Holds instances created by the factory below, which are reused when all 25 integer
		/// properties and the input match.
		/// </summary>
		private LANVEMEX.LANVEMEX_Time[] cacheLANVEMEX_Time;
		public LANVEMEX.LANVEMEX_Time LANVEMEX_Time(int slotStartHour1, int slotStartMinute1, int slotStopHour1, int slotStopMinute1, int opacity1, int slotStartHour2, int slotStartMinute2, int slotStopHour2, int slotStopMinute2, int opacity2, int slotStartHour3, int slotStartMinute3, int slotStopHour3, int slotStopMinute3, int opacity3, int slotStartHour4, int slotStartMinute4, int slotStopHour4, int slotStopMinute4, int opacity4, int slotStartHour5, int slotStartMinute5, int slotStopHour5, int slotStopMinute5, int opacity5)
		{
			return LANVEMEX_Time(Input, slotStartHour1, slotStartMinute1, slotStopHour1, slotStopMinute1, opacity1, slotStartHour2, slotStartMinute2, slotStopHour2, slotStopMinute2, opacity2, slotStartHour3, slotStartMinute3, slotStopHour3, slotStopMinute3, opacity3, slotStartHour4, slotStartMinute4, slotStopHour4, slotStopMinute4, opacity4, slotStartHour5, slotStartMinute5, slotStopHour5, slotStopMinute5, opacity5);
		}

		public LANVEMEX.LANVEMEX_Time LANVEMEX_Time(ISeries<double> input, int slotStartHour1, int slotStartMinute1, int slotStopHour1, int slotStopMinute1, int opacity1, int slotStartHour2, int slotStartMinute2, int slotStopHour2, int slotStopMinute2, int opacity2, int slotStartHour3, int slotStartMinute3, int slotStopHour3, int slotStopMinute3, int opacity3, int slotStartHour4, int slotStartMinute4, int slotStopHour4, int slotStopMinute4, int opacity4, int slotStartHour5, int slotStartMinute5, int slotStopHour5, int slotStopMinute5, int opacity5)
		{
			// Linear scan that compares every NinjaScriptProperty and the input. The brushes are
			// not compared, so two requests that differ only in color get the same instance.
			if (cacheLANVEMEX_Time != null)
				for (int idx = 0; idx < cacheLANVEMEX_Time.Length; idx++)
					if (cacheLANVEMEX_Time[idx] != null && cacheLANVEMEX_Time[idx].SlotStartHour1 == slotStartHour1 && cacheLANVEMEX_Time[idx].SlotStartMinute1 == slotStartMinute1 && cacheLANVEMEX_Time[idx].SlotStopHour1 == slotStopHour1 && cacheLANVEMEX_Time[idx].SlotStopMinute1 == slotStopMinute1 && cacheLANVEMEX_Time[idx].Opacity1 == opacity1 && cacheLANVEMEX_Time[idx].SlotStartHour2 == slotStartHour2 && cacheLANVEMEX_Time[idx].SlotStartMinute2 == slotStartMinute2 && cacheLANVEMEX_Time[idx].SlotStopHour2 == slotStopHour2 && cacheLANVEMEX_Time[idx].SlotStopMinute2 == slotStopMinute2 && cacheLANVEMEX_Time[idx].Opacity2 == opacity2 && cacheLANVEMEX_Time[idx].SlotStartHour3 == slotStartHour3 && cacheLANVEMEX_Time[idx].SlotStartMinute3 == slotStartMinute3 && cacheLANVEMEX_Time[idx].SlotStopHour3 == slotStopHour3 && cacheLANVEMEX_Time[idx].SlotStopMinute3 == slotStopMinute3 && cacheLANVEMEX_Time[idx].Opacity3 == opacity3 && cacheLANVEMEX_Time[idx].SlotStartHour4 == slotStartHour4 && cacheLANVEMEX_Time[idx].SlotStartMinute4 == slotStartMinute4 && cacheLANVEMEX_Time[idx].SlotStopHour4 == slotStopHour4 && cacheLANVEMEX_Time[idx].SlotStopMinute4 == slotStopMinute4 && cacheLANVEMEX_Time[idx].Opacity4 == opacity4 && cacheLANVEMEX_Time[idx].SlotStartHour5 == slotStartHour5 && cacheLANVEMEX_Time[idx].SlotStartMinute5 == slotStartMinute5 && cacheLANVEMEX_Time[idx].SlotStopHour5 == slotStopHour5 && cacheLANVEMEX_Time[idx].SlotStopMinute5 == slotStopMinute5 && cacheLANVEMEX_Time[idx].Opacity5 == opacity5 && cacheLANVEMEX_Time[idx].EqualsInput(input))
						return cacheLANVEMEX_Time[idx];
			// When nothing matches, a new instance is created with these values and stored in
			// cacheLANVEMEX_Time.
			return CacheIndicator<LANVEMEX.LANVEMEX_Time>(new LANVEMEX.LANVEMEX_Time(){ SlotStartHour1 = slotStartHour1, SlotStartMinute1 = slotStartMinute1, SlotStopHour1 = slotStopHour1, SlotStopMinute1 = slotStopMinute1, Opacity1 = opacity1, SlotStartHour2 = slotStartHour2, SlotStartMinute2 = slotStartMinute2, SlotStopHour2 = slotStopHour2, SlotStopMinute2 = slotStopMinute2, Opacity2 = opacity2, SlotStartHour3 = slotStartHour3, SlotStartMinute3 = slotStartMinute3, SlotStopHour3 = slotStopHour3, SlotStopMinute3 = slotStopMinute3, Opacity3 = opacity3, SlotStartHour4 = slotStartHour4, SlotStartMinute4 = slotStartMinute4, SlotStopHour4 = slotStopHour4, SlotStopMinute4 = slotStopMinute4, Opacity4 = opacity4, SlotStartHour5 = slotStartHour5, SlotStartMinute5 = slotStartMinute5, SlotStopHour5 = slotStopHour5, SlotStopMinute5 = slotStopMinute5, Opacity5 = opacity5 }, input, ref cacheLANVEMEX_Time);
		}
	}
}

namespace NinjaTrader.NinjaScript.MarketAnalyzerColumns
{
	public partial class MarketAnalyzerColumn : MarketAnalyzerColumnBase
	{
		/// <summary>
		/// Market Analyzer column wrappers forward to the hosted indicator's factory, using the
		/// column's Input when no series is given.
		/// </summary>
		public Indicators.LANVEMEX.LANVEMEX_Time LANVEMEX_Time(int slotStartHour1, int slotStartMinute1, int slotStopHour1, int slotStopMinute1, int opacity1, int slotStartHour2, int slotStartMinute2, int slotStopHour2, int slotStopMinute2, int opacity2, int slotStartHour3, int slotStartMinute3, int slotStopHour3, int slotStopMinute3, int opacity3, int slotStartHour4, int slotStartMinute4, int slotStopHour4, int slotStopMinute4, int opacity4, int slotStartHour5, int slotStartMinute5, int slotStopHour5, int slotStopMinute5, int opacity5)
		{
			return indicator.LANVEMEX_Time(Input, slotStartHour1, slotStartMinute1, slotStopHour1, slotStopMinute1, opacity1, slotStartHour2, slotStartMinute2, slotStopHour2, slotStopMinute2, opacity2, slotStartHour3, slotStartMinute3, slotStopHour3, slotStopMinute3, opacity3, slotStartHour4, slotStartMinute4, slotStopHour4, slotStopMinute4, opacity4, slotStartHour5, slotStartMinute5, slotStopHour5, slotStopMinute5, opacity5);
		}

		public Indicators.LANVEMEX.LANVEMEX_Time LANVEMEX_Time(ISeries<double> input , int slotStartHour1, int slotStartMinute1, int slotStopHour1, int slotStopMinute1, int opacity1, int slotStartHour2, int slotStartMinute2, int slotStopHour2, int slotStopMinute2, int opacity2, int slotStartHour3, int slotStartMinute3, int slotStopHour3, int slotStopMinute3, int opacity3, int slotStartHour4, int slotStartMinute4, int slotStopHour4, int slotStopMinute4, int opacity4, int slotStartHour5, int slotStartMinute5, int slotStopHour5, int slotStopMinute5, int opacity5)
		{
			return indicator.LANVEMEX_Time(input, slotStartHour1, slotStartMinute1, slotStopHour1, slotStopMinute1, opacity1, slotStartHour2, slotStartMinute2, slotStopHour2, slotStopMinute2, opacity2, slotStartHour3, slotStartMinute3, slotStopHour3, slotStopMinute3, opacity3, slotStartHour4, slotStartMinute4, slotStopHour4, slotStopMinute4, opacity4, slotStartHour5, slotStartMinute5, slotStopHour5, slotStopMinute5, opacity5);
		}
	}
}

namespace NinjaTrader.NinjaScript.Strategies
{
	public partial class Strategy : NinjaTrader.Gui.NinjaScript.StrategyRenderBase
	{
		/// <summary>
		/// Strategy wrappers forward the same way, through the strategy's indicator, to the same
		/// factory and its cache.
		/// </summary>
		public Indicators.LANVEMEX.LANVEMEX_Time LANVEMEX_Time(int slotStartHour1, int slotStartMinute1, int slotStopHour1, int slotStopMinute1, int opacity1, int slotStartHour2, int slotStartMinute2, int slotStopHour2, int slotStopMinute2, int opacity2, int slotStartHour3, int slotStartMinute3, int slotStopHour3, int slotStopMinute3, int opacity3, int slotStartHour4, int slotStartMinute4, int slotStopHour4, int slotStopMinute4, int opacity4, int slotStartHour5, int slotStartMinute5, int slotStopHour5, int slotStopMinute5, int opacity5)
		{
			return indicator.LANVEMEX_Time(Input, slotStartHour1, slotStartMinute1, slotStopHour1, slotStopMinute1, opacity1, slotStartHour2, slotStartMinute2, slotStopHour2, slotStopMinute2, opacity2, slotStartHour3, slotStartMinute3, slotStopHour3, slotStopMinute3, opacity3, slotStartHour4, slotStartMinute4, slotStopHour4, slotStopMinute4, opacity4, slotStartHour5, slotStartMinute5, slotStopHour5, slotStopMinute5, opacity5);
		}

		public Indicators.LANVEMEX.LANVEMEX_Time LANVEMEX_Time(ISeries<double> input , int slotStartHour1, int slotStartMinute1, int slotStopHour1, int slotStopMinute1, int opacity1, int slotStartHour2, int slotStartMinute2, int slotStopHour2, int slotStopMinute2, int opacity2, int slotStartHour3, int slotStartMinute3, int slotStopHour3, int slotStopMinute3, int opacity3, int slotStartHour4, int slotStartMinute4, int slotStopHour4, int slotStopMinute4, int opacity4, int slotStartHour5, int slotStartMinute5, int slotStopHour5, int slotStopMinute5, int opacity5)
		{
			return indicator.LANVEMEX_Time(input, slotStartHour1, slotStartMinute1, slotStopHour1, slotStopMinute1, opacity1, slotStartHour2, slotStartMinute2, slotStopHour2, slotStopMinute2, opacity2, slotStartHour3, slotStartMinute3, slotStopHour3, slotStopMinute3, opacity3, slotStartHour4, slotStartMinute4, slotStopHour4, slotStopMinute4, opacity4, slotStartHour5, slotStartMinute5, slotStopHour5, slotStopMinute5, opacity5);
		}
	}
}

#endregion
