/*
 * Marks each session's 09:30 opening on the price panel, using a secondary one-minute series. When
 * that series' bar time falls in the first second of 09:30, it draws a vertical line at that bar.
 * From the second such open onward, it also draws a horizontal line that carries the previous open
 * price over to the new one. PrevOpenDT and PrevOpenPrice carry the last open across sessions,
 * DoItOnce limits drawing to one open per session, and iVLOcounter gives each day's tags a unique
 * suffix so earlier lines stay on the chart. Once the first open is found, every update redraws
 * one trailing horizontal line from the last open to the current minute.
 */
#region Using declarations
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using System.Windows.Media;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.NinjaScript.DrawingTools;
#endregion

namespace NinjaTrader.NinjaScript.Indicators.LANVEMEX
{
    public class LANVEMEX_Open : Indicator
    {
        /// <summary>
        /// Incremented before each open is drawn, so the first open's tags end in 1; distinct tags
        /// stop Draw.Line from replacing an earlier day's lines.
        /// </summary>
        private int iVLOcounter = 0;
        private DateTime PrevOpenDT;
        /// <summary>
        /// Zero means no open has been seen yet; both the first-open branch and the trailing-line
        /// step test for it.
        /// </summary>
        private double PrevOpenPrice = 0;
        /// <summary>
        /// True until this session's 09:30 open has been drawn.
        /// </summary>
        private bool DoItOnce = true;
        /// <summary>
        /// One fixed tag, so at most one trailing horizontal line exists at a time.
        /// </summary>
        private string HlineTmp = "HlineTmp";
        

        public LANVEMEX_Open()
        {
            VendorLicense(nsLANVEMEX.SecRec.vName, nsLANVEMEX.SecRec.prodModule, nsLANVEMEX.SecRec.URL, nsLANVEMEX.SecRec.eMail);
        }

        protected override void OnStateChange()
        {
            if (State == State.SetDefaults)
            {
                Description								= @"Show the opening tick";
                Name									= "LANVEMEX_Open";
				
				// Passed to every Draw.Line call as the auto-scale argument.
				IsAutoScale=false;
				IsSuspendedWhileInactive				= true;
				DrawOnPricePanel						= true;
				IsOverlay								= true;
				
				HLineWidth								= 1;
				VLineWidth								= 1;
				HLineColor								= Brushes.DarkCyan;
				VLineColor								= Brushes.DarkCyan;
				HLineStyle								= DashStyleHelper.Solid;
				VLineStyle								= DashStyleHelper.Solid;
            }
            else if (State == State.Configure)
            {
				// Index 1 in Times and Closes below refers to this one-minute series, so the open
				// is read from it whatever the chart's own bar type is.
				AddDataSeries(Data.BarsPeriodType.Minute, 1);        			
            }
            else if (State == State.Historical)
            {
            }
			else if (State == State.DataLoaded)
			{
				// A z-order of -1 places the indicator below objects with a higher z-order.
				SetZOrder(-1);
			}

        }

        /// <summary>
        /// BarsInProgress is not checked, so this runs for updates of both the chart series and the
        /// one-minute series; every read uses index 1.
        /// </summary>
        protected override void OnBarUpdate()
        {
            if (Bars.IsFirstBarOfSession)
            {
                DoItOnce = true; //Practically says new session, so reset the use once function
            }

            if (DoItOnce)
            {
                DateTime tDT = this.Times[1][0];
                // The window [09:30:00, 09:30:01) by time of day matches only a minute bar stamped
                // exactly 09:30:00; if no such bar arrives, that session gets no open.
                if (tDT.TimeOfDay >= (new TimeSpan(9, 30, 0)))
                {
                    if (this.Times[1][0].TimeOfDay < (new TimeSpan(9, 30, 1)))
                    {
                        iVLOcounter++;
                        // Example: for a first-ever open with close 4500.25, the marker spans
                        // 4502.25 down to 4498.25 at that bar's time.
                        if (PrevOpenPrice == 0)
                        {
                            Draw.Line(this, "VLOpen" + iVLOcounter, IsAutoScale, this.Times[1][0], this.Closes[1][0]+2, this.Times[1][0], this.Closes[1][0]-2, VLineColor, VLineStyle, VLineWidth);//Draw Vertical line with small dash, since it's the first Open of that particular day
                        }
                        else
                        {
                            // Example: yesterday's open was 4500.25 and today's 09:30 close is
                            // 4510.50. The vertical line spans 4500.25 to 4510.50 at today's time,
                            // and the horizontal line runs at 4500.25 from yesterday's open time
                            // to today's.
                            Draw.Line(this, "VLOpen"+iVLOcounter, IsAutoScale, this.Times[1][0], PrevOpenPrice, this.Times[1][0], this.Closes[1][0], VLineColor, VLineStyle, VLineWidth);//Draw Vertical line dash 
                            Draw.Line(this, "HLOpen"+iVLOcounter, IsAutoScale, PrevOpenDT, PrevOpenPrice, this.Times[1][0], PrevOpenPrice, HLineColor, HLineStyle, HLineWidth);//Draw Horizontal line dash 
                        }
                        // Stored only after drawing, so the lines above still use the previous
                        // open.
                        PrevOpenDT = this.Times[1][0];
                        PrevOpenPrice = this.Closes[1][0];
                        // Blocks further opens until IsFirstBarOfSession sets the flag again.
                        DoItOnce = false;
                    }
                }
            }  
            if(PrevOpenPrice != 0) //Draw a close ended Horizontal line to the last open
            {
                // Removing before redrawing keeps a single trailing line, whose right end follows
                // the latest one-minute bar time.
                RemoveDrawObject( HlineTmp);
                Draw.Line(this, HlineTmp, IsAutoScale, PrevOpenDT, PrevOpenPrice, this.Times[1][0], PrevOpenPrice, HLineColor, HLineStyle, HLineWidth);//Draw Horizontal line dash 
            }
        }

        #region Properties
        /// <summary>
        /// Passed straight to Draw.Line as the horizontal lines' width.
        /// </summary>
        [Range(0, double.MaxValue), NinjaScriptPropertyAttribute]
        [Display(ResourceType = typeof(Custom.Resource), Name = "Horizontal Line Width", GroupName = "Options", Order = 0)]
        public int HLineWidth
        { get; set; }

        [Range(0, double.MaxValue), NinjaScriptPropertyAttribute]
        [Display(ResourceType = typeof(Custom.Resource), Name = "Vertical Line Width", GroupName = "Options", Order = 1)]
        public int VLineWidth
        { get; set; }
        
        
        [NinjaScriptPropertyAttribute]
        [XmlIgnore]
        [Display(Name="Horizontal Line Color", Order=2, GroupName="Options")]
        public Brush HLineColor
        { get; set; }

        /// <summary>
        /// The brush itself is XmlIgnore, so this string form, converted through Serialize, is what
        /// gets saved and restored.
        /// </summary>
        [Browsable(false)]
		public string HLineColorSerializable
		{
			get { return Serialize.BrushToString(HLineColor); }
			set { HLineColor =Serialize.StringToBrush(value); }
		}        
        
        [NinjaScriptPropertyAttribute]
        [XmlIgnore]
        [Display(Name="Vertical Line Color", Order=3, GroupName="Options")]
        public Brush VLineColor
        { get; set; }

        [Browsable(false)]
		public string VLineColorSerializable
		{
			get { return Serialize.BrushToString(VLineColor); }
			set { VLineColor =Serialize.StringToBrush(value); }
		}

        [NinjaScriptPropertyAttribute]
        [Display(Name = "Horizontal Line Style", GroupName = "Options", Order = 4)]
        public DashStyleHelper HLineStyle
        { get; set; }
        
        [NinjaScriptPropertyAttribute]
        [Display(Name = "Vertical Line Style", GroupName = "Options", Order = 5)]
        public DashStyleHelper VLineStyle
        { get; set; }
        #endregion
    }
}

#region NinjaScript generated code. Neither change nor remove.

namespace NinjaTrader.NinjaScript.Indicators
{
	public partial class Indicator : NinjaTrader.Gui.NinjaScript.IndicatorRenderBase
	{
		/// <summary>
		/// Holds one instance per distinct parameter set and input.
		/// </summary>
		private LANVEMEX.LANVEMEX_Open[] cacheLANVEMEX_Open;
		public LANVEMEX.LANVEMEX_Open LANVEMEX_Open(int hLineWidth, int vLineWidth, System.Windows.Media.Brush hLineColor, System.Windows.Media.Brush vLineColor, NinjaTrader.Gui.DashStyleHelper hLineStyle, NinjaTrader.Gui.DashStyleHelper vLineStyle)
		{
			return LANVEMEX_Open(Input, hLineWidth, vLineWidth, hLineColor, vLineColor, hLineStyle, vLineStyle);
		}

		public LANVEMEX.LANVEMEX_Open LANVEMEX_Open(ISeries<double> input, int hLineWidth, int vLineWidth, System.Windows.Media.Brush hLineColor, System.Windows.Media.Brush vLineColor, NinjaTrader.Gui.DashStyleHelper hLineStyle, NinjaTrader.Gui.DashStyleHelper vLineStyle)
		{
			// Linear search that returns the first cached instance whose six parameters and input
			// all match.
			if (cacheLANVEMEX_Open != null)
				for (int idx = 0; idx < cacheLANVEMEX_Open.Length; idx++)
					if (cacheLANVEMEX_Open[idx] != null && cacheLANVEMEX_Open[idx].HLineWidth == hLineWidth && cacheLANVEMEX_Open[idx].VLineWidth == vLineWidth && cacheLANVEMEX_Open[idx].HLineColor == hLineColor && cacheLANVEMEX_Open[idx].VLineColor == vLineColor && cacheLANVEMEX_Open[idx].HLineStyle == hLineStyle && cacheLANVEMEX_Open[idx].VLineStyle == vLineStyle && cacheLANVEMEX_Open[idx].EqualsInput(input))
						return cacheLANVEMEX_Open[idx];
			// With no match, a new instance is built with the given settings and CacheIndicator
			// adds it to the array.
			return CacheIndicator<LANVEMEX.LANVEMEX_Open>(new LANVEMEX.LANVEMEX_Open(){ HLineWidth = hLineWidth, VLineWidth = vLineWidth, HLineColor = hLineColor, VLineColor = vLineColor, HLineStyle = hLineStyle, VLineStyle = vLineStyle }, input, ref cacheLANVEMEX_Open);
		}
	}
}

namespace NinjaTrader.NinjaScript.Strategies
{
	public partial class Strategy : NinjaTrader.Gui.NinjaScript.StrategyRenderBase
	{
		public Indicators.LANVEMEX.LANVEMEX_Open LANVEMEX_Open(int hLineWidth, int vLineWidth, System.Windows.Media.Brush hLineColor, System.Windows.Media.Brush vLineColor, NinjaTrader.Gui.DashStyleHelper hLineStyle, NinjaTrader.Gui.DashStyleHelper vLineStyle)
		{
			// Strategies forward to their hosted indicator instance, so they use that instance's
			// cache.
			return indicator.LANVEMEX_Open(Input, hLineWidth, vLineWidth, hLineColor, vLineColor, hLineStyle, vLineStyle);
		}

		public Indicators.LANVEMEX.LANVEMEX_Open LANVEMEX_Open(ISeries<double> input , int hLineWidth, int vLineWidth, System.Windows.Media.Brush hLineColor, System.Windows.Media.Brush vLineColor, NinjaTrader.Gui.DashStyleHelper hLineStyle, NinjaTrader.Gui.DashStyleHelper vLineStyle)
		{
			return indicator.LANVEMEX_Open(input, hLineWidth, vLineWidth, hLineColor, vLineColor, hLineStyle, vLineStyle);
		}
	}
}

#endregion
