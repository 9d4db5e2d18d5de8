/*
 * Computes an oscillator as the fast exponential average of the input minus the slow one, plus a
 * second plot that exponentially smooths that difference, drawn in its own panel around a zero
 * line. OnStateChange runs setup in order: SetDefaults registers both plots and the zero-line
 * defaults, Configure adds the zero line and turns the three periods into smoothing weights, and
 * DataLoaded creates the two series that carry each average from bar to bar. OnBarUpdate reads
 * only the previous bar's stored values, so recalculating on every tick overwrites the current
 * slot instead of compounding. The generated partial classes hand other scripts a cached instance.
 */
#region Using Declarations
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.NinjaScript;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Gui.Tools;
using Brushes = System.Windows.Media.Brushes;
#endregion

namespace NinjaTrader.NinjaScript.Indicators.LANVEMEX
{
	public class LANVEMEX_Energizer : Indicator
	{
        /// <summary>
        /// Periods come from the shared QC values and are private, so they are not user inputs;
        /// they are read when the instance is constructed and turned into weights in Configure.
        /// </summary>
        private int Fast { get; set; } = nsLANVEMEX.QC.Energizer_Period_E;				//The 'E' value	in the Energizer indicator
        private int Slow { get; set; } = nsLANVEMEX.QC.Energizer_Period_A;				//The 'A' value	in the Energizer indicator
        private int Smooth { get; set; } = nsLANVEMEX.QC.Energizer_Period_D;			//The 'D' value	in the Energizer indicator
		private NinjaTrader.NinjaScript.Series<double> fastEma;
		private NinjaTrader.NinjaScript.Series<double> slowEma;
		/// <summary>
		/// Smoothing weights in pairs: the odd one is 2/(1+period) for the new value and the even
		/// one is its complement for the previous average; with Fast 12, constant1 = 2/13 ≈ 0.1538
		/// and constant2 ≈ 0.8462.
		/// </summary>
		private double constant1,constant2,constant3,constant4,
							constant5,constant6;
		#region Plot Styles
		private System.Windows.Media.Brush ColorE { get; set; } = Brushes.Orange;
		private System.Windows.Media.Brush ColorA { get; set; } = Brushes.Red;
		private int			EWidth { get; set; } = 2;
		private NinjaTrader.NinjaScript.PlotStyle	EPltStyle {get;set;} = NinjaTrader.NinjaScript.PlotStyle.Line;
		/// <summary>
		/// Has no initializer, so the first plot's dash style is the enum's default value.
		/// </summary>
		private DashStyleHelper	EDshStyle {get;set;}
		private int AWidth { get; set; } = 2;

		private NinjaTrader.NinjaScript.PlotStyle APltStyle {get; set;} = NinjaTrader.NinjaScript.PlotStyle.Line;

		private DashStyleHelper ADshStyle {get;set;} = DashStyleHelper.DashDotDot;

		#endregion
		public LANVEMEX_Energizer()
		{
            	base.VendorLicense(nsLANVEMEX.SecRec.vName, nsLANVEMEX.SecRec.prodModule, nsLANVEMEX.SecRec.URL, nsLANVEMEX.SecRec.eMail);
        }
		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Description									= @"";
				Name										= "LANVEMEX_Energizer";
				IsSuspendedWhileInactive										= true;
				Calculate									= Calculate.OnEachTick;
				PaintPriceMarkers							= false;

				// Plot order fixes the indices: Values[0] holds the difference, exposed as
				// Default, and Values[1] its smoothing, exposed as Avg.
				AddPlot(new Stroke(ColorE, EDshStyle, EWidth), EPltStyle, "Energizer");
				AddPlot(new Stroke(ColorA, ADshStyle, AWidth), APltStyle, "Base");

				Color0 = Brushes.CornflowerBlue;
				Width0 = 1;
				DshStyle0 = DashStyleHelper.Dot;
			}
			else if (State == State.Configure)
		    {
				// Added here rather than in SetDefaults so the line uses Color0, Width0 and
				// DshStyle0 after any user values have been applied.
				AddLine(new Stroke(Color0, DshStyle0, Width0), 0, Custom.Resource.NinjaScriptIndicatorZeroLine);		// zero draw 

				constant1 = (2.0 / (1 + Fast));
				constant2 = (1- (2.0 / (1 + Fast)));
				constant3 = (2.0 / (1 + Slow));
				constant4 = (1 - (2.0 / (1 + Slow)));
				constant5 = (2.0 / (1 + Smooth));
				constant6 = (1 - (2.0 / (1 + Smooth)));
		    }
			else if(State == State.DataLoaded)
			{				
				// Both series follow this indicator's bars, so fastEma[1] and slowEma[1] are the
				// averages stored on the previous bar.
				fastEma = new NinjaTrader.NinjaScript.Series<double>(this);
				slowEma = new NinjaTrader.NinjaScript.Series<double>(this);
			}
		}

		protected override void OnBarUpdate()
		{
			double price = Input[0];
			
			// The first bar has no previous averages, so both are seeded with the price and both
			// plots start at zero.
			if (CurrentBar == 0)
			{
				fastEma[0]	= price;
				slowEma[0]	= price;
				Value[0]	= 0;
				Avg[0]		= 0;
				return;
			}
			
			// Example with prices 100 then 101: fVal = 0.1538*101 + 0.8462*100 ≈ 100.154, sVal =
			// (2/61)*101 + (59/61)*100 ≈ 100.033, diff ≈ 0.121, and avgVal = (2/21)*0.121 +
			// (19/21)*0 ≈ 0.0115.
			double	fVal	= (constant1 * price) 	+ (constant2 * fastEma[1]),
					sVal	= (constant3 * price) 	+ (constant4 * slowEma[1]),
					diff	= fVal - sVal,
					avgVal	= (constant5 * diff) 	+ (constant6 * Avg[1]); 

			fastEma[0]	= fVal;
			slowEma[0]	= sVal;
			Value[0]	= diff;
			Avg[0]		= avgVal;
		}
		#region Plot Output NinjaTrader.NinjaScript.Series<double>

		/// <summary>
		/// Gets the average values
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public Series<double> Avg
		{
			get { return Values[1]; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> Default
		{
			get { return Values[0]; }
		}
		#endregion

		#region Zeroline
		[Display(ResourceType = typeof(Custom.Resource), Name="Color", GroupName="Zeroline", Order=0)]
		[NinjaScriptPropertyAttribute]
		[XmlIgnore]
		public System.Windows.Media.Brush Color0
		{ get; set; }

		/// <summary>
		/// Color0 is excluded from XML, so the brush is saved and restored through this string form
		/// instead.
		/// </summary>
		[Browsable(false)]
		public string ZeroLineColorSerializable
		{
			get { return Serialize.BrushToString(Color0); }
			set { Color0 = Serialize.StringToBrush(value); }
		}

		[Display(ResourceType = typeof(Custom.Resource), Name="Width", GroupName="Zeroline", Order=1)]
		[NinjaScriptPropertyAttribute]
		public int Width0
		{ get; set; }
		
		[Display(ResourceType = typeof(Custom.Resource), Name="Dashstyle", GroupName="Zeroline", Order=2)]
		[NinjaScriptPropertyAttribute]
		public DashStyleHelper DshStyle0
		{ get; set; }
		#endregion
	}
}

#region NinjaScript generated code. Neither change nor remove.

namespace NinjaTrader.NinjaScript.Indicators
{
	public partial class Indicator : NinjaTrader.Gui.NinjaScript.IndicatorRenderBase
	{
		private LANVEMEX.LANVEMEX_Energizer[] cacheLANVEMEX_Energizer;
		public LANVEMEX.LANVEMEX_Energizer LANVEMEX_Energizer(System.Windows.Media.Brush color0, int width0, NinjaTrader.Gui.DashStyleHelper dshStyle0)
		{
			return LANVEMEX_Energizer(Input, color0, width0, dshStyle0);
		}

		public LANVEMEX.LANVEMEX_Energizer LANVEMEX_Energizer(ISeries<double> input, System.Windows.Media.Brush color0, int width0, NinjaTrader.Gui.DashStyleHelper dshStyle0)
		{
			// Returns an existing instance only when the zero-line color, width, dash style and
			// input all match; otherwise CacheIndicator builds one with these values and records
			// it in the cache array.
			if (cacheLANVEMEX_Energizer != null)
				for (int idx = 0; idx < cacheLANVEMEX_Energizer.Length; idx++)
					if (cacheLANVEMEX_Energizer[idx] != null && cacheLANVEMEX_Energizer[idx].Color0 == color0 && cacheLANVEMEX_Energizer[idx].Width0 == width0 && cacheLANVEMEX_Energizer[idx].DshStyle0 == dshStyle0 && cacheLANVEMEX_Energizer[idx].EqualsInput(input))
						return cacheLANVEMEX_Energizer[idx];
			return CacheIndicator<LANVEMEX.LANVEMEX_Energizer>(new LANVEMEX.LANVEMEX_Energizer(){ Color0 = color0, Width0 = width0, DshStyle0 = dshStyle0 }, input, ref cacheLANVEMEX_Energizer);
		}
	}
}

namespace NinjaTrader.NinjaScript.Strategies
{
	public partial class Strategy : NinjaTrader.Gui.NinjaScript.StrategyRenderBase
	{
		/// <summary>
		/// Strategies delegate to the hosting indicator's cached lookup, using the strategy's
		/// current Input.
		/// </summary>
		public Indicators.LANVEMEX.LANVEMEX_Energizer LANVEMEX_Energizer(System.Windows.Media.Brush color0, int width0, NinjaTrader.Gui.DashStyleHelper dshStyle0)
		{
			return indicator.LANVEMEX_Energizer(Input, color0, width0, dshStyle0);
		}

		public Indicators.LANVEMEX.LANVEMEX_Energizer LANVEMEX_Energizer(ISeries<double> input , System.Windows.Media.Brush color0, int width0, NinjaTrader.Gui.DashStyleHelper dshStyle0)
		{
			return indicator.LANVEMEX_Energizer(input, color0, width0, dshStyle0);
		}
	}
}

#endregion
