#region Using declarations
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using NinjaTrader.Gui;
using NinjaTrader.NinjaScript.DrawingTools;
using Brushes = System.Windows.Media.Brushes;
#endregion

// This namespace holds Indicators in this folder and is required. Do not change it. 
namespace NinjaTrader.NinjaScript.Indicators.LANVEMEX
{
	/// <summary>
	/// Roads along swing highs and lows. HiRoad holds the High of the latest swing high and LoRoad
	/// the Low of the latest swing low; each swing opens a shaded road that stretches until the next.
	/// </summary>
	public class LANVEMEX_Roads : Indicator
	{
		/// <summary>
		/// The bars that confirmed the latest swing high and swing low; -1 until the first one.
		/// </summary>
		private int hiStart, loStart;

		public LANVEMEX_Roads()
		{
			VendorLicense(nsLANVEMEX.SecRec.vName, nsLANVEMEX.SecRec.prodModule, nsLANVEMEX.SecRec.URL, nsLANVEMEX.SecRec.eMail);
		}

		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Description									= @"";
				Name										= "LANVEMEX_Roads";
				IsOverlay									= true;
				Strength									= 5;
				HiOpacity									= 40;
				LoOpacity									= 40;
			}
			else if (State == State.Configure)
			{
				// The order of the plots sets the Values index behind HiRoad and LoRoad.
				AddPlot(Brushes.Red, "HiRoad");
				AddPlot(Brushes.LimeGreen, "LoRoad");
				hiStart = -1;
				loStart = -1;
			}
		}

		/// <summary>
		/// The bar Strength bars ago is a swing when its price is beyond the price of each of the
		/// Strength bars before it and after it: above for a high (sign 1), below for a low (sign -1).
		/// </summary>
		private bool IsSwing(ISeries<double> price, int sign)
		{
			if (CurrentBar < 2 * Strength)
				return false;
			for (int i = 1; i <= Strength; i++)
				if (sign * (price[Strength] - price[Strength + i]) <= 0 || sign * (price[Strength] - price[Strength - i]) <= 0)
					return false;
			return true;
		}

		protected override void OnBarUpdate()
		{
			// Before the first swing each road holds the bar's own High or Low.
			if (IsSwing(High, 1))
				hiStart = CurrentBar;
			HiRoad[0] = hiStart == CurrentBar ? High[Strength] : hiStart < 0 ? High[0] : HiRoad[1];

			if (IsSwing(Low, -1))
				loStart = CurrentBar;
			LoRoad[0] = loStart == CurrentBar ? Low[Strength] : loStart < 0 ? Low[0] : LoRoad[1];

			// Drawn again each bar under the tag of the bar that confirmed the swing, so the road
			// stretches to the current bar until the next swing opens a new one.
			if (hiStart >= 0)
				Draw.Region(this, "HiRoad" + hiStart, CurrentBar - hiStart, 0, HiRoad, High, null, Brushes.Red, HiOpacity, 0);
			if (loStart >= 0)
				Draw.Region(this, "LoRoad" + loStart, CurrentBar - loStart, 0, LoRoad, Low, null, Brushes.LimeGreen, LoOpacity, 0);
		}

		#region Properties
		[NinjaScriptProperty]
		[Range(1, int.MaxValue)]
		[Display(Name = "Strength", GroupName = "Parameters", Order = 0)]
		public int Strength
		{ get; set; }

		[NinjaScriptProperty]
		[Range(0, 100)]
		[Display(Name = "High Road Opacity", GroupName = "Parameters", Order = 1)]
		public int HiOpacity
		{ get; set; }

		[NinjaScriptProperty]
		[Range(0, 100)]
		[Display(Name = "Low Road Opacity", GroupName = "Parameters", Order = 2)]
		public int LoOpacity
		{ get; set; }

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> HiRoad
		{ get { return Values[0]; } }

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> LoRoad
		{ get { return Values[1]; } }
		#endregion
	}
}

#region NinjaScript generated code. Neither change nor remove.

namespace NinjaTrader.NinjaScript.Indicators
{
	public partial class Indicator : NinjaTrader.Gui.NinjaScript.IndicatorRenderBase
	{
		private LANVEMEX.LANVEMEX_Roads[] cacheLANVEMEX_Roads;
		public LANVEMEX.LANVEMEX_Roads LANVEMEX_Roads(int strength, int hiOpacity, int loOpacity)
		{
			return LANVEMEX_Roads(Input, strength, hiOpacity, loOpacity);
		}

		public LANVEMEX.LANVEMEX_Roads LANVEMEX_Roads(ISeries<double> input, int strength, int hiOpacity, int loOpacity)
		{
			if (cacheLANVEMEX_Roads != null)
				for (int idx = 0; idx < cacheLANVEMEX_Roads.Length; idx++)
					if (cacheLANVEMEX_Roads[idx] != null && cacheLANVEMEX_Roads[idx].Strength == strength && cacheLANVEMEX_Roads[idx].HiOpacity == hiOpacity && cacheLANVEMEX_Roads[idx].LoOpacity == loOpacity && cacheLANVEMEX_Roads[idx].EqualsInput(input))
						return cacheLANVEMEX_Roads[idx];
			return CacheIndicator<LANVEMEX.LANVEMEX_Roads>(new LANVEMEX.LANVEMEX_Roads(){ Strength = strength, HiOpacity = hiOpacity, LoOpacity = loOpacity }, input, ref cacheLANVEMEX_Roads);
		}
	}
}

namespace NinjaTrader.NinjaScript.Strategies
{
	public partial class Strategy : NinjaTrader.Gui.NinjaScript.StrategyRenderBase
	{
		public Indicators.LANVEMEX.LANVEMEX_Roads LANVEMEX_Roads(int strength, int hiOpacity, int loOpacity)
		{
			return indicator.LANVEMEX_Roads(Input, strength, hiOpacity, loOpacity);
		}

		public Indicators.LANVEMEX.LANVEMEX_Roads LANVEMEX_Roads(ISeries<double> input , int strength, int hiOpacity, int loOpacity)
		{
			return indicator.LANVEMEX_Roads(input, strength, hiOpacity, loOpacity);
		}
	}
}

#endregion
