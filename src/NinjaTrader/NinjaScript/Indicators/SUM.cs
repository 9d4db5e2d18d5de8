/*
 * Rolling sum of the last Period inputs, updated in constant time per bar: the newest input is
 * added and the one that leaves the window is dropped. The generated factories below cache one
 * instance per period and input.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using NinjaTrader.Data;
using NinjaTrader.Gui.Tools;

namespace NinjaTrader.NinjaScript.Indicators
{
    public class SUM : Indicator
    {
        protected override void OnStateChange()
        {
            if (State == State.SetDefaults)
            {
                Description					= NinjaTrader.Custom.Resource.NinjaScriptIndicatorDescriptionSUM;
                Name 						= NinjaTrader.Custom.Resource.NinjaScriptIndicatorNameSUM;
                IsSuspendedWhileInactive	= true;
                Period						= 14;
                AddPlot(System.Windows.Media.Brushes.DarkCyan, NinjaTrader.Custom.Resource.NinjaScriptIndicatorNameSUM);
            }
        }

        /// <summary>
        /// Until Period bars exist, the value is the sum of all bars so far. For example, with
        /// Period 3 and inputs 1, 2, 3, 4: bar 0 gives 1, bar 1 gives 3, bar 2 gives 6, and bar 3
        /// gives 6 + 4 - 1 = 9, the sum of 2, 3 and 4.
        /// </summary>
        protected override void OnBarUpdate()
        {
            Value[0]	= Input[0]
                        + (CurrentBar > 0 ? Value[1] : 0)
                        - (CurrentBar >= Period ? Input[Period] : 0);
        }

        #region Properties
        /// <summary>
        /// Range keeps Period at 1 or more; as a NinjaScriptProperty it is the factory parameter
        /// and the cache key.
        /// </summary>
        [NinjaScriptProperty]
        [Display(ResourceType = typeof(NinjaTrader.Custom.Resource), Name = "Period", GroupName = "NinjaScriptParameters", Order = 0)]
        [Range(1, int.MaxValue)]
        public int Period { get; set; }
        #endregion
    }
}

#region NinjaScript generated code. Neither change nor remove.

namespace NinjaTrader.NinjaScript.Indicators
{
	public partial class Indicator : NinjaTrader.Gui.NinjaScript.IndicatorRenderBase
	{
		private SUM[] cacheSUM;
		public SUM SUM(int period)
		{
			return SUM(Input, period);
		}

		public SUM SUM(ISeries<double> input, int period)
		{
			// Reuses the instance with the same Period and input; otherwise CacheIndicator creates
			// one and adds it to cacheSUM.
			if (cacheSUM != null)
				for (int idx = 0; idx < cacheSUM.Length; idx++)
					if (cacheSUM[idx] != null && cacheSUM[idx].Period == period && cacheSUM[idx].EqualsInput(input))
						return cacheSUM[idx];
			return CacheIndicator<SUM>(new SUM(){ Period = period }, input, ref cacheSUM);
		}
	}
}

namespace NinjaTrader.NinjaScript.MarketAnalyzerColumns
{
	public partial class MarketAnalyzerColumn : MarketAnalyzerColumnBase
	{
		public Indicators.SUM SUM(int period)
		{
			return indicator.SUM(Input, period);
		}

		public Indicators.SUM SUM(ISeries<double> input , int period)
		{
			return indicator.SUM(input, period);
		}
	}
}

namespace NinjaTrader.NinjaScript.Strategies
{
	public partial class Strategy : NinjaTrader.Gui.NinjaScript.StrategyRenderBase
	{
		public Indicators.SUM SUM(int period)
		{
			return indicator.SUM(Input, period);
		}

		public Indicators.SUM SUM(ISeries<double> input , int period)
		{
			return indicator.SUM(input, period);
		}
	}
}

#endregion
