/*
 * Each bar, this reads a stop distance and a target distance in ticks from
 * nsLANVEMEX.QC.Sl_Pt_Vec, using the row chosen by BrickSize. It converts both to prices with
 * TickSize and draws a target line and a stop line on opposite sides of the close, each with a
 * price label. Lines and labels are drawn under fixed tags, so each bar replaces the previous
 * drawing and only the levels of the most recently processed bar remain. The label font is built
 * once, in Configure, from FontSize.
 */
#region Using declarations
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Tools;
using NinjaTrader.NinjaScript.DrawingTools;
using Brushes = System.Windows.Media.Brushes;
#endregion

// This namespace holds Indicators in this folder and is required. Do not change it. 
namespace NinjaTrader.NinjaScript.Indicators.LANVEMEX
{
	/// <summary>
	/// A profit-target line and a stop line at the brick size's distances from the close, each
	/// with a label, moved every bar.
	/// </summary>
	public class LANVEMEX_TargetLine : Indicator
	{
		private SimpleFont labelFont;

		public LANVEMEX_TargetLine()
		{
			VendorLicense(nsLANVEMEX.SecRec.vName, nsLANVEMEX.SecRec.ProdModuleTGTLIN, nsLANVEMEX.SecRec.URL, nsLANVEMEX.SecRec.eMail);
		}

		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Description									= @"";
				Name										= "LANVEMEX_TargetLine";
				IsOverlay									= true;
				FontSize									= 12;
				LabelSide									= eLeftRight.Right;
				LabelArea									= eAboveBelow.Above;
				BrickSize									= nsLANVEMEX.eBrickSizeType.b4;
			}
			else if (State == State.Configure)
			{
				// The font size is fixed here. Each bar only re-reads FontSize for the label's
				// pixel offset, not for the font itself.
				labelFont = new SimpleFont("Arial", FontSize);
			}
		}

		protected override void OnBarUpdate()
		{
			// Stop and target distances in ticks; an up or flat bar puts the target above the close.
			int stopTicks	= nsLANVEMEX.QC.Sl_Pt_Vec[(int)BrickSize, 0];
			int targetTicks	= nsLANVEMEX.QC.Sl_Pt_Vec[(int)BrickSize, 1];
			int direction	= Close[0] >= Open[0] ? 1 : -1;
			// Worked example with a stop of 8 ticks, a target of 16 and TickSize 0.25: on an up
			// bar closing at 4500, the target is 4504 and the stop 4498. On a down bar the signs
			// flip, giving a target of 4496 and a stop of 4502.
			double target	= Close[0] + direction * targetTicks * TickSize;
			double stop		= Close[0] - direction * stopTicks * TickSize;

			// Because the tags "Target" and "Stop" never change, each bar's call replaces the line
			// drawn on the previous bar.
			Draw.HorizontalLine(this, "Target", target, Brushes.LimeGreen, DashStyleHelper.Dash, 1, true);
			Draw.HorizontalLine(this, "Stop", stop, Brushes.Red, DashStyleHelper.Dash, 1, true);

			// Right puts the labels at the current bar and Left at the chart's first bar.
			int barsAgo	= LabelSide == eLeftRight.Right ? 0 : CurrentBar;
			// The sign is chosen first and then truncated by the int cast. A FontSize of 12.5
			// gives an offset of 12 for Above and -12 for Below.
			int offset	= (int)(LabelArea == eAboveBelow.Above ? FontSize : -FontSize);
			// Both labels share barsAgo and offset, so they sit at the same bar, each at its own
			// line's price. Their fixed tags replace the previous bar's labels.
			Draw.Text(this, "TargetLabel", false, "PT " + target.ToString(nsLANVEMEX.QC.dMsk), barsAgo, target, offset, Brushes.LimeGreen, labelFont, TextAlignment.Center, null, null, 0);
			Draw.Text(this, "StopLabel", false, "SL " + stop.ToString(nsLANVEMEX.QC.dMsk), barsAgo, stop, offset, Brushes.Red, labelFont, TextAlignment.Center, null, null, 0);
		}

		#region Properties
		/// <summary>
		/// FontSize has no [Range], so Program.Set accepts zero or a negative size here.
		/// </summary>
		[NinjaScriptProperty]
		[Display(Name = "Font Size", GroupName = "Parameters", Order = 0)]
		public float FontSize
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name = "Label Side", GroupName = "Parameters", Order = 1)]
		public eLeftRight LabelSide
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name = "Label Area", GroupName = "Parameters", Order = 2)]
		public eAboveBelow LabelArea
		{ get; set; }

		/// <summary>
		/// BrickSize carries no [NinjaScriptProperty] and is not a parameter of the factory methods
		/// below. Those methods therefore cannot set it, and their cache lookup does not compare
		/// it.
		/// </summary>
		[Display(Name = "Brick Size", GroupName = "Parameters", Order = 3)]
		public nsLANVEMEX.eBrickSizeType BrickSize
		{ get; set; }
		#endregion
	}
}

#region NinjaScript generated code. Neither change nor remove.

namespace NinjaTrader.NinjaScript.Indicators
{
	public partial class Indicator : NinjaTrader.Gui.NinjaScript.IndicatorRenderBase
	{
		private LANVEMEX.LANVEMEX_TargetLine[] cacheLANVEMEX_TargetLine;
		public LANVEMEX.LANVEMEX_TargetLine LANVEMEX_TargetLine(float fontSize, global::eLeftRight labelSide, global::eAboveBelow labelArea)
		{
			return LANVEMEX_TargetLine(Input, fontSize, labelSide, labelArea);
		}

		public LANVEMEX.LANVEMEX_TargetLine LANVEMEX_TargetLine(ISeries<double> input, float fontSize, global::eLeftRight labelSide, global::eAboveBelow labelArea)
		{
			// An existing instance is returned when FontSize, LabelSide, LabelArea and the input
			// all match. Otherwise CacheIndicator is handed a new instance carrying those three
			// values.
			if (cacheLANVEMEX_TargetLine != null)
				for (int idx = 0; idx < cacheLANVEMEX_TargetLine.Length; idx++)
					if (cacheLANVEMEX_TargetLine[idx] != null && cacheLANVEMEX_TargetLine[idx].FontSize == fontSize && cacheLANVEMEX_TargetLine[idx].LabelSide == labelSide && cacheLANVEMEX_TargetLine[idx].LabelArea == labelArea && cacheLANVEMEX_TargetLine[idx].EqualsInput(input))
						return cacheLANVEMEX_TargetLine[idx];
			return CacheIndicator<LANVEMEX.LANVEMEX_TargetLine>(new LANVEMEX.LANVEMEX_TargetLine(){ FontSize = fontSize, LabelSide = labelSide, LabelArea = labelArea }, input, ref cacheLANVEMEX_TargetLine);
		}
	}
}

namespace NinjaTrader.NinjaScript.Strategies
{
	public partial class Strategy : NinjaTrader.Gui.NinjaScript.StrategyRenderBase
	{
		public Indicators.LANVEMEX.LANVEMEX_TargetLine LANVEMEX_TargetLine(float fontSize, global::eLeftRight labelSide, global::eAboveBelow labelArea)
		{
			// The Strategy overloads forward to the helper indicator field, so strategies share
			// the same cache as indicators.
			return indicator.LANVEMEX_TargetLine(Input, fontSize, labelSide, labelArea);
		}

		public Indicators.LANVEMEX.LANVEMEX_TargetLine LANVEMEX_TargetLine(ISeries<double> input , float fontSize, global::eLeftRight labelSide, global::eAboveBelow labelArea)
		{
			return indicator.LANVEMEX_TargetLine(input, fontSize, labelSide, labelArea);
		}
	}
}

#endregion
