/*
 * Plots an exponential moving average of the input on the price panel and recolors each bar's
 * point by slope, one color when the average rises and another when it falls. A marshal type
 * selects a preset of colors, width, plot style, dash style and draw order; the preset is applied
 * with the Judge type in SetDefaults and again in Configure with the chosen type, before the plot
 * is added so the plot takes the preset style. DataLoaded then applies the preset's draw order.
 * The generated partial classes return cached instances keyed on every parameter and the input.
 */
#region Using declarations
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.NinjaScript;
using Brushes = System.Windows.Media.Brushes;
#endregion

// This namespace holds Indicators in this folder and is required. Do not change it. 
namespace NinjaTrader.NinjaScript.Indicators.LANVEMEX
{
	public class LANVEMEX_Marshal : Indicator
	{
        /// <summary>
        /// Private and seeded from QC.Trinity_Period, so the length is fixed rather than a user
        /// input; Configure turns it into the smoothing weights.
        /// </summary>
        private int Period { get; set; } = nsLANVEMEX.QC.Trinity_Period;
		private bool ColorSlope { get; set; } = true;
		/// <summary>
		/// Draw order chosen by SetMarshalAttributes and applied in DataLoaded; it stays 0 if no
		/// preset branch ran.
		/// </summary>
		private int MarshalZorder;
		private double constant1,constant2;
		#region Public Interface
		public LANVEMEX_Marshal()
		{
			base.VendorLicense(nsLANVEMEX.SecRec.vName, nsLANVEMEX.SecRec.prodModule, nsLANVEMEX.SecRec.URL, nsLANVEMEX.SecRec.eMail);
		}

		/// <summary>
		/// Writes the preset into the public properties, so it replaces any values already assigned
		/// to them; a type matching neither branch leaves those properties and MarshalZorder
		/// unchanged.
		/// </summary>
		private void SetMarshalAttributes(nsLANVEMEX.eMarshalType mtype)
		{
			if (mtype == nsLANVEMEX.eMarshalType.Judge)
			{
				UpColor = Brushes.RoyalBlue;
				DnColor = Brushes.Red;
				Width = 2;
				PltStyle = PlotStyle.Dot;
				DshStyle = DashStyleHelper.Solid;
				MarshalZorder = -1;
			}
			else if (mtype == nsLANVEMEX.eMarshalType.Referee)
			{
				UpColor = Brushes.LimeGreen;
				DnColor = Brushes.Red;
				Width = 2;
				PltStyle = PlotStyle.PriceBox;
				DshStyle = DashStyleHelper.Dash;
				MarshalZorder = -130000;
			}
		}
		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Description									= @"";
				Name										= "LANVEMEX_Marshal";
				Calculate 									= Calculate.OnEachTick;
				IsOverlay									= true;
				DisplayInDataBox							= true;
				DrawOnPricePanel							= true;
				DrawHorizontalGridLines						= true;
				DrawVerticalGridLines						= true;
				PaintPriceMarkers							= false;
				ScaleJustification							= ScaleJustification.Right;
				//Disable this property if your indicator requires custom values that cumulate with each new market data event. 
				//See Help Guide for additional information.
				IsSuspendedWhileInactive					= true;
				MarshalType = nsLANVEMEX.eMarshalType.Judge;
				SetMarshalAttributes(MarshalType);

			}
			else if (State == State.Configure)
			{
				// Weights for period 35: constant1 = 2/36 ≈ 0.0556 for the new input and constant2
				// ≈ 0.9444 for the previous average.
				constant1	= (2.0 / (1 + Period));
				constant2	= (1 - (2.0 / (1 + Period)));
				// Runs again because MarshalType may have changed since SetDefaults; the preset
				// then overrides UpColor, DnColor, Width, PltStyle and DshStyle before the plot is
				// built from them.
				SetMarshalAttributes(MarshalType);
				// The stroke's DodgerBlue stays on any bar where the slope test below sets no
				// brush.
				AddPlot(new Stroke(Brushes.DodgerBlue, DshStyle, Width), PltStyle, "Marshal");
			}
			else if(State == State.DataLoaded)
			{				
				SetZOrder(MarshalZorder);
			}
		}

		protected override void OnBarUpdate()
		{
			// The first bar has no previous average, so it starts at the input. Example: a
			// previous value of 100 and an input of 106 give 106*0.0556 + 0.9444*100 ≈ 100.33,
			// which counts as rising.
			Value[0] = (CurrentBar == 0) ?  Input[0] : (Input[0] * constant1) + (constant2 * Value[1]);
		
			// IsRising and IsFalling compare the current value with the previous one; when the two
			// are equal neither branch runs and the bar keeps the plot's default brush.
			if ( IsRising(Value) && ColorSlope )
				PlotBrushes[0][0] = UpColor ;
			if ( IsFalling(Value) && ColorSlope )
				PlotBrushes[0][0] = DnColor ;
		}

		#region Marshal Selection Properties
		[NinjaScriptPropertyAttribute()]
		[Display(Name = "Marshal Type", GroupName = "Parameters", Order = 1)]
		public nsLANVEMEX.eMarshalType MarshalType
		{ get; set;}
		#endregion

		#region Plotters
		
		[Display(Name = "Up Color", Description = "Color for rising condition", Order = 2, GroupName = "Parameters")]
		[NinjaScriptPropertyAttribute()]
		[XmlIgnore()]
		public System.Windows.Media.Brush UpColor
		{ get; set; }

		/// <summary>
		/// UpColor is excluded from XML, so it is saved and restored through this string form.
		/// </summary>
		[Browsable(false)]
		public string UpColorSerializable
		{
			get { return Serialize.BrushToString(UpColor); }
			set { UpColor = Serialize.StringToBrush(value); }
		}

		/// <summary>
		/// Gets or sets the DnColor for this EMA.
		/// </summary>
		[Display(Name = "Down Color", Description = "Color for falling condition", Order = 3, GroupName = "Parameters")]
		[NinjaScriptPropertyAttribute()]
		[XmlIgnore()]
		public System.Windows.Media.Brush DnColor
		{ get; set; }

		/// <summary>
		/// Same string round trip for DnColor.
		/// </summary>
		[Browsable(false)]
		public string DnColorSerializable
		{
			get { return Serialize.BrushToString(DnColor); }
			set { DnColor = Serialize.StringToBrush(value); }
		}

		/// <summary>
		/// Exposes the single plotted series, the average itself; the slope colors live in
		/// PlotBrushes, not in these values.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore()]
		public NinjaTrader.NinjaScript.Series<double> EMA_Slope_Color
		{ get { return Values[0]; } }
		#endregion

		#region LANVEMEX_s_Expo
		[NinjaScriptPropertyAttribute()]
		[Display(Name = "Width", GroupName = "Parameters", Order = 4)]
		public int	Width
		{ get; set;}

		[NinjaScriptPropertyAttribute()]
		[Display(Name = "PlotStyle", GroupName = "Parameters", Order = 5)]
		public NinjaTrader.NinjaScript.PlotStyle PltStyle
		{ get; set;}

		[Display(Name = "DashStyle", GroupName = "Parameters", Order = 6)]
		[NinjaScriptPropertyAttribute()]
		public DashStyleHelper DshStyle
		{ get; set; }
		#endregion
		#endregion
	}
}

#region NinjaScript generated code. Neither change nor remove.

namespace NinjaTrader.NinjaScript.Indicators
{
	public partial class Indicator : NinjaTrader.Gui.NinjaScript.IndicatorRenderBase
	{
		private LANVEMEX.LANVEMEX_Marshal[] cacheLANVEMEX_Marshal;
		public LANVEMEX.LANVEMEX_Marshal LANVEMEX_Marshal(nsLANVEMEX.eMarshalType marshalType, System.Windows.Media.Brush upColor, System.Windows.Media.Brush dnColor, int width, PlotStyle pltStyle, NinjaTrader.Gui.DashStyleHelper dshStyle)
		{
			return LANVEMEX_Marshal(Input, marshalType, upColor, dnColor, width, pltStyle, dshStyle);
		}

		public LANVEMEX.LANVEMEX_Marshal LANVEMEX_Marshal(ISeries<double> input, nsLANVEMEX.eMarshalType marshalType, System.Windows.Media.Brush upColor, System.Windows.Media.Brush dnColor, int width, PlotStyle pltStyle, NinjaTrader.Gui.DashStyleHelper dshStyle)
		{
			// Reuses a cached instance only when marshal type, both colors, width, plot style,
			// dash style and input all match; otherwise a new one is created with these values and
			// cached.
			if (cacheLANVEMEX_Marshal != null)
				for (int idx = 0; idx < cacheLANVEMEX_Marshal.Length; idx++)
					if (cacheLANVEMEX_Marshal[idx] != null && cacheLANVEMEX_Marshal[idx].MarshalType == marshalType && cacheLANVEMEX_Marshal[idx].UpColor == upColor && cacheLANVEMEX_Marshal[idx].DnColor == dnColor && cacheLANVEMEX_Marshal[idx].Width == width && cacheLANVEMEX_Marshal[idx].PltStyle == pltStyle && cacheLANVEMEX_Marshal[idx].DshStyle == dshStyle && cacheLANVEMEX_Marshal[idx].EqualsInput(input))
						return cacheLANVEMEX_Marshal[idx];
			return CacheIndicator<LANVEMEX.LANVEMEX_Marshal>(new LANVEMEX.LANVEMEX_Marshal(){ MarshalType = marshalType, UpColor = upColor, DnColor = dnColor, Width = width, PltStyle = pltStyle, DshStyle = dshStyle }, input, ref cacheLANVEMEX_Marshal);
		}
	}
}

namespace NinjaTrader.NinjaScript.Strategies
{
	public partial class Strategy : NinjaTrader.Gui.NinjaScript.StrategyRenderBase
	{
		/// <summary>
		/// Strategies delegate to the hosting indicator's cached lookup, passing their current
		/// Input.
		/// </summary>
		public Indicators.LANVEMEX.LANVEMEX_Marshal LANVEMEX_Marshal(nsLANVEMEX.eMarshalType marshalType, System.Windows.Media.Brush upColor, System.Windows.Media.Brush dnColor, int width, PlotStyle pltStyle, NinjaTrader.Gui.DashStyleHelper dshStyle)
		{
			return indicator.LANVEMEX_Marshal(Input, marshalType, upColor, dnColor, width, pltStyle, dshStyle);
		}

		public Indicators.LANVEMEX.LANVEMEX_Marshal LANVEMEX_Marshal(ISeries<double> input , nsLANVEMEX.eMarshalType marshalType, System.Windows.Media.Brush upColor, System.Windows.Media.Brush dnColor, int width, PlotStyle pltStyle, NinjaTrader.Gui.DashStyleHelper dshStyle)
		{
			return indicator.LANVEMEX_Marshal(input, marshalType, upColor, dnColor, width, pltStyle, dshStyle);
		}
	}
}

#endregion
