#region Using declarations
using NinjaTrader.NinjaScript.Indicators;
#endregion

// This namespace holds Strategies in this folder and is required. Do not change it. 
namespace NinjaTrader.NinjaScript.Strategies
{
	/// <summary>
	/// Gives strategies the indicator factory methods that indicators have. Every call is forwarded
	/// to the single helper indicator, as MarketAnalyzerColumn does for scanner columns.
	/// </summary>
	public partial class Strategy : NinjaTrader.Gui.NinjaScript.StrategyRenderBase
	{
		private Indicator indicator;

		public Strategy()
		{
			lock (NinjaScripts)
			{
				NinjaScripts.Add(indicator = new Indicator
				{
					IsDataSeriesRequired = IsDataSeriesRequired,
					Parent               = this,
				});
			}
		}
	}
}
