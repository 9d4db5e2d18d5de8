/*
 * Exponential moving average drawn over price. It starts from the first input and then blends each
 * new input into the previous value. OnStateChange sets the defaults and, in Configure, turns
 * Period into two smoothing weights that OnBarUpdate reuses on every bar. The generated factories
 * further down keep one cached instance per period and input.
 */
#region Using declarations
using System;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using NinjaTrader.Data;
using NinjaTrader.Gui.Tools;
#endregion

// This namespace holds Indicators in this folder and is required. Do not change it. 
namespace NinjaTrader.NinjaScript.Indicators
{
	/// <summary>
	/// This indicator displays the Exponential Moving Average
	/// </summary>
	public class EMA : Indicator
	{
		/// <summary>
		/// Weight of the newest input, 2 / (Period + 1); Period 14 gives about 0.1333.
		/// </summary>
		private double constant1;
		/// <summary>
		/// Weight of the previous EMA value, 1 - constant1, about 0.8667 for Period 14; with Period
		/// 1 it is 0 and the EMA equals the input.
		/// </summary>
		private double constant2;

		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Description				= NinjaTrader.Custom.Resource.NinjaScriptIndicatorDescriptionEMA;
				Name						= NinjaTrader.Custom.Resource.NinjaScriptIndicatorNameEMA;
				IsOverlay					= true;
				IsSuspendedWhileInactive	= true;
				Period						= 14;
				AddPlot(System.Windows.Media.Brushes.Goldenrod, NinjaTrader.Custom.Resource.NinjaScriptIndicatorNameEMA);
			}
			else if (State == State.Configure)
			{
				// The weights are computed once here, not per bar, so Period must be final by
				// Configure; the Range attribute keeps Period at 1 or more.
				constant1 = 2.0 / (1 + Period);
				constant2 = 1 - (2.0 / (1 + Period));
			}
		}

		/// <summary>
		/// Calculates the indicator value(s) at the current index.
		/// </summary>
		protected override void OnBarUpdate()
		{
			// The first bar has no previous value, so it copies the input. After that, for example
			// with Period 14, a prior value of 100 and an input of 115: 115 * 0.1333 + 100 *
			// 0.8667 = 102.
			Value[0] = CurrentBar == 0 
				? Input[0] 
				: Input[0] * constant1 + (constant2 * Value[1]);
		}

		#region Properties
		[NinjaScriptProperty]
		[Range(1, int.MaxValue)]
		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), Name = "Period", GroupName = "NinjaScriptParameters", Order = 0)]
		public int Period
		{ get; set; }
		#endregion
	}
}

#region NinjaScript generated code. Neither change nor remove.

namespace NinjaTrader.NinjaScript.Indicators
{
	public partial class Indicator : NinjaTrader.Gui.NinjaScript.IndicatorRenderBase
	{
		private EMA[] cacheEMA;
		public EMA EMA(int period)
		{
			return EMA(Input, period);
		}

		public EMA EMA(ISeries<double> input, int period)
		{
			// Returns an existing instance whose Period and input match; otherwise CacheIndicator
			// builds a new one and stores it in cacheEMA.
			if (cacheEMA != null)
				for (int idx = 0; idx < cacheEMA.Length; idx++)
					if (cacheEMA[idx] != null && cacheEMA[idx].Period == period && cacheEMA[idx].EqualsInput(input))
						return cacheEMA[idx];
			return CacheIndicator<EMA>(new EMA(){ Period = period }, input, ref cacheEMA);
		}
	}
}

namespace NinjaTrader.NinjaScript.MarketAnalyzerColumns
{
	public partial class MarketAnalyzerColumn : MarketAnalyzerColumnBase
	{
		public Indicators.EMA EMA(int period)
		{
			return indicator.EMA(Input, period);
		}

		public Indicators.EMA EMA(ISeries<double> input , int period)
		{
			return indicator.EMA(input, period);
		}
	}
}

namespace NinjaTrader.NinjaScript.Strategies
{
	public partial class Strategy : NinjaTrader.Gui.NinjaScript.StrategyRenderBase
	{
		public Indicators.EMA EMA(int period)
		{
			return indicator.EMA(Input, period);
		}

		public Indicators.EMA EMA(ISeries<double> input , int period)
		{
			return indicator.EMA(input, period);
		}
	}
}

#endregion
