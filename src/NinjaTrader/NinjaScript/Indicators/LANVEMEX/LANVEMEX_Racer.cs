/*
 * Plots a linear regression of the input and an EMA of that regression as two displaced series.
 * Each bar, both plots are colored from the previous bar's trend flag, and the area between them
 * can be shaded with Draw.Region. OnStateChange applies the RacerType preset, adds the two plots,
 * creates the UpTrend series and sets the warm-up length before OnBarUpdate does any trend work.
 * OnBarUpdate compares Lin with Ave and uses StartIndex and PriorIndex so that one region object
 * per trend run keeps growing until a crossover starts a new one. Separately,
 * OnRenderTargetChanged loads a PNG logo into a Direct2D bitmap that OnRender paints before the
 * plots.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Core;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.DrawingTools;

namespace NinjaTrader.NinjaScript.Indicators.LANVEMEX
{
    /// <summary>
    /// Order 1 for Parameters and 2 for Region puts the Parameters group first in the property
    /// grid.
    /// </summary>
    [CategoryOrder("Region", 2)]
    [CategoryOrder("Parameters", 1)]
    public class LANVEMEX_Racer : Indicator
    {
        /// <summary>
        /// These logo resources are created in OnRenderTargetChanged, disposed there before each
        /// reload, and disposed again on Terminated.
        /// </summary>
        private SharpDX.Direct2D1.Bitmap myBitmap;
		private SharpDX.IO.NativeFileStream fileStream;
		private SharpDX.WIC.BitmapDecoder bitmapDecoder;
		private SharpDX.WIC.FormatConverter converter;
		private SharpDX.WIC.BitmapFrameDecode frame;
		/// <summary>
		/// Chosen by SetRacerAttributes and applied with SetZOrder once data is loaded; Slow and
		/// Crawl get lower values than Fast.
		/// </summary>
		private int RacerZorder;
		/// <summary>
		/// The LinReg lookback comes from a constant rather than a user property, and it counts
		/// toward the warm-up length.
		/// </summary>
		private int		LinPeriod	= nsLANVEMEX.QC.Raptor_Period_LinReg;
		/// <summary>
		/// The bar number where the current shaded run began; its value is the suffix of the region
		/// tag that keeps being redrawn.
		/// </summary>
		private int		StartIndex	= 1;
		/// <summary>
		/// OnBarUpdate skips trend and region work while CurrentBar is below this; OnStartUp raises
		/// it.
		/// </summary>
		private int		MinBarsNeeded	= 1;
		/// <summary>
		/// A copy of StartIndex taken on the first tick of each bar, so repeated updates within one
		/// bar all start from the same run start.
		/// </summary>
		private int		PriorIndex 	= 0;
		/// <summary>
		/// Holds one flag per bar: true once Lin was above Ave, false once below, and carried
		/// forward unchanged when the two are equal.
		/// </summary>
		private Series<bool> upTrend;
		private double				ArrowTickOffset;
		/// <summary>
		/// Registers the vendor license with the platform when the instance is constructed, before
		/// any state change.
		/// </summary>
		public LANVEMEX_Racer(){ VendorLicense( nsLANVEMEX.SecRec.vName, nsLANVEMEX.SecRec.prodModule, nsLANVEMEX.SecRec.URL,
				nsLANVEMEX.SecRec.eMail );}
		/// <summary>
		/// Applies the preset styling, region colors, EMA period and z-order for the given racer
		/// type. Configure calls this again, so the chosen type's preset replaces any values set
		/// earlier for these properties.
		/// </summary>
		private void SetRacerAttributes( nsLANVEMEX.eRacerType rtype)
		{
			if( rtype ==  nsLANVEMEX.eRacerType.Fast )
			{
		    	ColorRegion = true;
				RegionUpColor 	= System.Windows.Media.Brushes.LimeGreen;
				RegionDownColor = System.Windows.Media.Brushes.Purple;
				RegionUpOpacity = 40;
				RegionDownOpacity = 40;
				FrontWidth 	= 2;
				BackWidth 	= 4;
				FrontPltStyle 	= PlotStyle.Dot;
				BackPltStyle 	= PlotStyle.Dot;
				FrontDshStyle 	= DashStyleHelper.Solid;
				BackDshStyle 		= DashStyleHelper.Solid;
				AvePeriod 	= nsLANVEMEX.QC.Raptor_Period_EMA7;
				RacerZorder = -1;
			}
			if( rtype ==  nsLANVEMEX.eRacerType.Slow )
			{
		    	ColorRegion = true;
				RegionUpColor 	= System.Windows.Media.Brushes.DarkCyan;
				RegionDownColor = System.Windows.Media.Brushes.Crimson;
				RegionUpOpacity = 40;
				RegionDownOpacity = 40;
				FrontWidth 	= 2;
				BackWidth 	= 4;
				FrontPltStyle 	= PlotStyle.Dot;
				BackPltStyle 	= PlotStyle.Dot;
				FrontDshStyle 	= DashStyleHelper.Solid;
				BackDshStyle 		= DashStyleHelper.Solid;
				AvePeriod 	= nsLANVEMEX.QC.Raptor_Period_EMA4;
				RacerZorder = -120000;
			}
			if( rtype ==  nsLANVEMEX.eRacerType.Crawl )
			{
		    	ColorRegion = false;
				RegionUpColor 	= System.Windows.Media.Brushes.LightSkyBlue;
				RegionDownColor = System.Windows.Media.Brushes.Goldenrod;
				RegionUpOpacity = 40;
				RegionDownOpacity = 40;
				FrontWidth 	= 1;
				BackWidth 	= 1;
				FrontPltStyle 	= PlotStyle.Line;
				BackPltStyle 	= PlotStyle.Line;
				FrontDshStyle 	= DashStyleHelper.Solid;
				BackDshStyle 		= DashStyleHelper.Solid;
				// A one-bar EMA follows its input, so in this preset Ave matches Lin and
				// OnBarUpdate normally takes the equal branch.
				AvePeriod 	= 1;
				RacerZorder = -140000;
			}
		}
		/// <summary>
		/// A Direct2D bitmap belongs to the render target that created it, so the logo is rebuilt
		/// whenever the target changes. A null or disposed target leaves the old resources
		/// untouched.
		/// </summary>
		public override void OnRenderTargetChanged()
		{
			base.OnRenderTargetChanged();
			if (RenderTarget == null || RenderTarget.IsDisposed)
				return;
			if(myBitmap != null)
				myBitmap.Dispose();
			if(fileStream != null)
				fileStream.Dispose();
			if(bitmapDecoder != null)
				bitmapDecoder.Dispose();
			if(converter != null)
				converter.Dispose();
			if(frame != null)
				frame.Dispose();
			// The logo is read from a fixed path under the platform's user data directory.
			string logofilename = Globals.UserDataDir + @"templates\Chart\LANVEMEX\LANVEMEX_background.png";
			// Without the logo file there is no bitmap, and OnRender skips the logo.
			if (!System.IO.File.Exists(logofilename))
			{
				myBitmap = null;
				return;
			}
			// The file is opened read-only and shared for reading, so other readers of the same
			// template are not blocked.
			fileStream = new SharpDX.IO.NativeFileStream(logofilename,
                                    SharpDX.IO.NativeFileMode.Open,
                                    SharpDX.IO.NativeFileAccess.Read,
                                    SharpDX.IO.NativeFileShare.Read);

			bitmapDecoder = new SharpDX.WIC.BitmapDecoder(Globals.WicImagingFactory, fileStream,
				SharpDX.WIC.DecodeOptions.CacheOnDemand);
			
			// Only the first image frame is used.
			frame = bitmapDecoder.GetFrame(0);
			converter = new SharpDX.WIC.FormatConverter(Globals.WicImagingFactory);
			// The frame is converted to premultiplied 32-bit RGBA so that Direct2D can build a
			// bitmap from the WIC source.
			converter.Initialize(frame, SharpDX.WIC.PixelFormat.Format32bppPRGBA);
			
			myBitmap = SharpDX.Direct2D1.Bitmap.FromWicBitmap(RenderTarget, converter);
		}

		/// <summary>
		/// Paints only the logo and leaves the plots to the base call; it returns early when there
		/// is no bitmap or no instrument.
		/// </summary>
		protected override void OnRender(ChartControl chartControl, ChartScale chartScale)
		{
			if (RenderTarget == null || Bars == null || Bars.Instrument == null || myBitmap == null)
				return;
			// RectangleF takes x, y, width and height, so the logo fills a 110 by 120 area whose
			// corner sits at (10, 45), at full opacity.
			RenderTarget.DrawBitmap(
				myBitmap,
				new SharpDX.RectangleF(10, 45, 100 + 10, 100 + 20),
				 1.0f,
				SharpDX.Direct2D1.BitmapInterpolationMode.Linear);
			// The base call comes after the logo so that the plots are drawn over it.
			base.OnRender(chartControl, chartScale);
		}

		#region Properties
		/// <summary>
		/// Values indexes follow AddPlot order: 0 is Lin and 1 is Ave.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public Series<double> Lin{ get { return Values[0];}}
		[Browsable(false)]
		[XmlIgnore]
		public Series<double> Ave{ get {return Values[1];}}
		/// <summary>
		/// Exposes the per-bar trend flag to callers; it is hidden from the grid and not
		/// serialized.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public Series<bool> UpTrend { get {return upTrend;}}
		#region Parameters
		[NinjaScriptProperty]
		[Display(Name="Racer Type", Order=0, GroupName="Parameters")]
		public nsLANVEMEX.eRacerType RacerType { get; set;}
   	    #region Racer
 		[Range(1, int.MaxValue)]
		[NinjaScriptProperty]
		[Display(Name="Front Width", Order=1, GroupName="Parameters")]
		public int FrontWidth { get; set; }
 		
 		[Range(1, int.MaxValue)]
		[NinjaScriptProperty]
		[Display(Name="Back Width", Order=2, GroupName="Parameters")]
		public int BackWidth { get; set; }

		[NinjaScriptProperty]
		[Display(Name="Front PlotStyle", Order=3, GroupName="Parameters")]
		public PlotStyle FrontPltStyle { get; set; }
		[NinjaScriptProperty]
		[Display(Name="Back PlotStyle", Order=4, GroupName="Parameters")]
		public PlotStyle BackPltStyle { get; set; }

		[NinjaScriptProperty]
		[Display(Name="Front DashStyle", Order=5, GroupName="Parameters")]
		public DashStyleHelper FrontDshStyle { get; set;}
		[NinjaScriptProperty]
		[Display(Name="Back DashStyle", Order=6, GroupName="Parameters")]
		public DashStyleHelper BackDshStyle { get; set;}
		#endregion
		/// <summary>
		/// Labeled Bandwidth in the UI, but this value is the EMA period applied to Lin, and it
		/// adds to the warm-up length.
		/// </summary>
		[Range(1, int.MaxValue)]
		[NinjaScriptProperty]
		[Display(Name="Bandwidth", Order=7, GroupName="Parameters")]
		public int AvePeriod { get; set;}

		#endregion
		#region Region
		[NinjaScriptProperty]
		[Display(Name="ColorRegion", Order=1, GroupName="Region")]
		public bool		ColorRegion { get; set; }
 		
		[NinjaScriptProperty]
		[Display(Name="RegionUpOpacity", Order=2, GroupName="Region")]
		public int RegionUpOpacity { get; set; }
		[NinjaScriptProperty]
		[Display(Name="RegionDownOpacity", Order=3, GroupName="Region")]
		public int RegionDownOpacity { get; set; }
 
		[Display(Name="RegionUpColor", Order=4, GroupName="Region")]
		[XmlIgnore]
		[NinjaScriptProperty]
		public Brush RegionUpColor { get; set; }
		 
		/// <summary>
		/// Brush is excluded from XML, so this string form is what gets saved and restored with the
		/// workspace; the same holds for RegionDownColorSerialize.
		/// </summary>
		[Browsable(false)]
		public string RegionUpColorSerialize
		{
		    get { return Serialize.BrushToString(RegionUpColor); }
		    set { RegionUpColor = Serialize.StringToBrush(value); }
		}
		 
		[Display(Name="RegionDownColor", Order=5, GroupName="Region")]
		[XmlIgnore]
		[NinjaScriptProperty]
		public Brush RegionDownColor { get; set; }
		 
		[Browsable(false)]
		public string RegionDownColorSerialize
		{
		    get { return Serialize.BrushToString(RegionDownColor); }
		    set { RegionDownColor = Serialize.StringToBrush(value); }
		}
		#endregion
		#endregion
        #region OtherMethods
		/// <summary>
		/// Clamps negative bar offsets to zero: -1 becomes 0, and 1 stays 1.
		/// </summary>
		private int GTZ( int ip){ return ( ip < 0 ) ? 0 : ip;}
		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Name										= "LANVEMEX_Racer";
				Description									= @"";
				IsOverlay									= true;
				ArePlotsConfigurable		= true;
            			PaintPriceMarkers							= false;
				Calculate									= Calculate.OnBarClose;
				// Shifts the plots one bar to the right; the PlotBrushes offsets and the
				// Draw.Region calls below are built around this value.
				Displacement = 1;
				DrawOnPricePanel = false;
 		   		RacerType = nsLANVEMEX.eRacerType.Fast;
				// Fills defaults for a new instance from the Fast preset.
				SetRacerAttributes( RacerType );
			}
			else if (State == State.Configure)
			{
	    		SetRacerAttributes( RacerType );
				// Both plots start out LimeGreen; OnBarUpdate recolors each bar through
				// PlotBrushes.
				AddPlot(new Stroke(Brushes.LimeGreen,FrontDshStyle,FrontWidth), FrontPltStyle, "Lin");
            			AddPlot(new Stroke(Brushes.LimeGreen,BackDshStyle, BackWidth),BackPltStyle, "Ave");
	 		}
			else if (State == State.DataLoaded)
			{
				upTrend = new Series<bool>(this);
 				SetZOrder(RacerZorder);
			}
			else if (State == State.Historical)
			{
				// Runs after Configure, so AvePeriod already holds its final preset value when the
				// warm-up length is computed.
				OnStartUp();	
			}
			else if (State == State.Terminated)
			{
				// Releases the logo resources when the indicator is removed.
				if(myBitmap != null)
					myBitmap.Dispose();
				if(fileStream != null)
					fileStream.Dispose();
				if(bitmapDecoder != null)
					bitmapDecoder.Dispose();
				if(converter != null)
					converter.Dispose();
				if(frame != null)
					frame.Dispose();
			}
		}
		/// <summary>
		/// Formats price labels with four decimals and group separators.
		/// </summary>
		public override string FormatPriceMarker(double price) { return price.ToString("N4");}
		private void OnStartUp( )
		{
			// If LinPeriod were 20 and AvePeriod 5, the first 25 bars would get values but no
			// coloring or regions.
			MinBarsNeeded	= Math.Max(MinBarsNeeded, LinPeriod + AvePeriod);
		}
		protected override void OnBarUpdate()
		{
			// Lin and Ave are set on every bar, warm-up included, so that the EMA has history once
			// trend logic starts.
			Lin[0] = LinReg(Input,LinPeriod)[0];
			Ave[0] = EMA(Lin,AvePeriod)[0];
			if( CurrentBar < MinBarsNeeded )
				return;
			// Only a strict rise above Ave counts as up; exact equality falls through to the last
			// branch.
			if ( Lin[0] > Ave[0] )
            	{
			// The bar takes its color from the previous bar's flag; with Displacement 1 the offset
			// is 0, the current bar.
			PlotBrushes[0][-Displacement+1] = UpTrend[1] ? RegionUpColor: RegionDownColor;
			PlotBrushes[1][-Displacement+1] = UpTrend[1] ? RegionUpColor: RegionDownColor;
			if ( ColorRegion ) 
				{
					if( IsFirstTickOfBar ) PriorIndex = StartIndex;
					// The run start in bars ago. With Displacement 1, PriorIndex 50 and CurrentBar
					// 60 this is 10, which is bar 50. The checks below keep this offset no greater
					// than CurrentBar so the region starts within loaded bars.
					int idelta	= CurrentBar-PriorIndex+1-Displacement;
					if ( UpTrend[1] )
					{
						// If this bar had already opened a region of its own, that region is
						// removed before the run tagged by PriorIndex is stretched.
						if( StartIndex == CurrentBar )
							RemoveDrawObject("Region"+CurrentBar);
						// Redraws the region tagged by the run's start bar, now ending at the
						// current bar, so the existing run grows instead of a new object being
						// made.
						if( idelta <= CurrentBar )
							Draw.Region( this, "Region"+PriorIndex,
								CurrentBar-PriorIndex+1-Displacement, this.GTZ(-Displacement),Lin, 
								Ave, null, RegionUpColor, RegionUpOpacity, Displacement );
						StartIndex= PriorIndex;
					}
					else
					{
						// On an upward crossover, the previous down run is drawn one last time in
						// its down color, but only if it still starts at PriorIndex.
						if (idelta <= CurrentBar && StartIndex == PriorIndex)
							Draw.Region( this, "Region"+PriorIndex,
								CurrentBar-PriorIndex+1-Displacement, 
								this.GTZ(1-Displacement),Lin, 
								Ave, null, RegionDownColor, RegionDownOpacity, Displacement );
                            			// Opens a new single-bar up region tagged with the current
                            			// bar number; the next bars stretch it.
                            			Draw.Region( this, "Region"+CurrentBar,
                                	1-Displacement, this.GTZ(-Displacement),Lin, 
								Ave, null, RegionUpColor, RegionUpOpacity, Displacement );
						// The crossover bar becomes the start of the new run.
						StartIndex= CurrentBar;
					}
				}
				UpTrend[0]	= true;
			}
			else 
			{
				// Mirrors the up branch: continuing down stretches the run, and a downward
				// crossover closes the up run and opens a down one.
				if( Lin[0] < Ave[0] )
				{
					PlotBrushes[0][-Displacement+1] = UpTrend[1] ? RegionUpColor: RegionDownColor;
					PlotBrushes[1][-Displacement+1] = UpTrend[1] ? RegionUpColor: RegionDownColor;
					if ( ColorRegion )
					{
						if( IsFirstTickOfBar ) PriorIndex	= StartIndex;
						int idelta	= CurrentBar-PriorIndex+1-Displacement;
						if ( !UpTrend[1] )
						{
							if( StartIndex == CurrentBar )
								RemoveDrawObject("Region"+CurrentBar);
							if( idelta <= CurrentBar )
                        					Draw.Region( this, "Region"+PriorIndex,
                                					CurrentBar-PriorIndex+1-Displacement, 
								this.GTZ(-Displacement),Lin, 
								Ave, null, RegionDownColor, RegionDownOpacity, Displacement );
							StartIndex= PriorIndex;
						}
						else
						{
							if( idelta <= CurrentBar && StartIndex == PriorIndex)
                        					Draw.Region( this, "Region"+PriorIndex,
                                					CurrentBar-PriorIndex+1-Displacement, 
								this.GTZ(1-Displacement),Lin, 
								Ave, null, RegionUpColor, RegionUpOpacity, Displacement );
                        				Draw.Region( this, "Region"+CurrentBar,1-Displacement, 
								this.GTZ(-Displacement),Lin, 
								Ave, null, RegionDownColor, RegionDownOpacity, Displacement );
							StartIndex= CurrentBar;
						}
					}
					UpTrend[0]	= false;
				}
				else 
				{
					// When Lin equals Ave, no crossover happens: the region keeps the prior
					// trend's color and opacity and the flag carries over. Note that the brush
					// offset here is -Displacement, not -Displacement+1.
					PlotBrushes[0][-Displacement] = UpTrend[1] ? RegionUpColor: RegionDownColor;
					PlotBrushes[1][-Displacement] = UpTrend[1] ? RegionUpColor: RegionDownColor;
						if ( ColorRegion )
						{
							if( IsFirstTickOfBar ) PriorIndex	= StartIndex;
							int idelta	= CurrentBar-PriorIndex+1-Displacement;
							if( StartIndex == CurrentBar )
								RemoveDrawObject("Region"+CurrentBar);
							if( idelta <= CurrentBar )
                        					Draw.Region( this, "Region"+PriorIndex,idelta, 
								this.GTZ(-Displacement),Lin, Ave, null, 
								(UpTrend[1]) ? RegionUpColor:RegionDownColor, 
							(UpTrend[1]) ? RegionUpOpacity:RegionDownOpacity, Displacement );
							StartIndex= PriorIndex;
						}
					UpTrend[0]	= UpTrend[1];
				}
			}
		}
		/// <summary>
		/// Brushes of different runtime types compare unequal. Two SolidColorBrush values are equal
		/// when both Color and Opacity match. Any other type throws, and a null argument throws
		/// from GetType.
		/// </summary>
		public static bool IsBrushEqual( Brush aBrush1, Brush aBrush2)
		{
			if( aBrush1.GetType() != aBrush2.GetType() )
				return false;
			else if( ( aBrush1 as SolidColorBrush) != null)
			{
				return ( (aBrush1 as SolidColorBrush).Color == (aBrush2 as SolidColorBrush).Color &&
			    ( (aBrush1 as SolidColorBrush).Opacity == (aBrush2 as SolidColorBrush).Opacity));
			}
			else
				throw new NotImplementedException("Not implemented: " + aBrush1.GetType().ToString() );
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
		/// Indicator instances already built through the factory methods below, reused when every
		/// parameter and the input match.
		/// </summary>
		private LANVEMEX.LANVEMEX_Racer[] cacheLANVEMEX_Racer;
		public LANVEMEX.LANVEMEX_Racer LANVEMEX_Racer(nsLANVEMEX.eRacerType racerType, int frontWidth, int backWidth, PlotStyle frontPltStyle, PlotStyle backPltStyle, NinjaTrader.Gui.DashStyleHelper frontDshStyle, NinjaTrader.Gui.DashStyleHelper backDshStyle, int avePeriod, bool colorRegion, int regionUpOpacity, int regionDownOpacity, System.Windows.Media.Brush regionUpColor, System.Windows.Media.Brush regionDownColor)
		{
			return LANVEMEX_Racer(Input, racerType, frontWidth, backWidth, frontPltStyle, backPltStyle, frontDshStyle, backDshStyle, avePeriod, colorRegion, regionUpOpacity, regionDownOpacity, regionUpColor, regionDownColor);
		}

		/// <summary>
		/// Searches the cache linearly for an instance with the same parameters and input; brushes
		/// are compared by reference. When nothing matches, CacheIndicator builds a new instance
		/// and adds it.
		/// </summary>
		public LANVEMEX.LANVEMEX_Racer LANVEMEX_Racer(ISeries<double> input, nsLANVEMEX.eRacerType racerType, int frontWidth, int backWidth, PlotStyle frontPltStyle, PlotStyle backPltStyle, NinjaTrader.Gui.DashStyleHelper frontDshStyle, NinjaTrader.Gui.DashStyleHelper backDshStyle, int avePeriod, bool colorRegion, int regionUpOpacity, int regionDownOpacity, System.Windows.Media.Brush regionUpColor, System.Windows.Media.Brush regionDownColor)
		{
			if (cacheLANVEMEX_Racer != null)
				for (int idx = 0; idx < cacheLANVEMEX_Racer.Length; idx++)
					if (cacheLANVEMEX_Racer[idx] != null && cacheLANVEMEX_Racer[idx].RacerType == racerType && cacheLANVEMEX_Racer[idx].FrontWidth == frontWidth && cacheLANVEMEX_Racer[idx].BackWidth == backWidth && cacheLANVEMEX_Racer[idx].FrontPltStyle == frontPltStyle && cacheLANVEMEX_Racer[idx].BackPltStyle == backPltStyle && cacheLANVEMEX_Racer[idx].FrontDshStyle == frontDshStyle && cacheLANVEMEX_Racer[idx].BackDshStyle == backDshStyle && cacheLANVEMEX_Racer[idx].AvePeriod == avePeriod && cacheLANVEMEX_Racer[idx].ColorRegion == colorRegion && cacheLANVEMEX_Racer[idx].RegionUpOpacity == regionUpOpacity && cacheLANVEMEX_Racer[idx].RegionDownOpacity == regionDownOpacity && cacheLANVEMEX_Racer[idx].RegionUpColor == regionUpColor && cacheLANVEMEX_Racer[idx].RegionDownColor == regionDownColor && cacheLANVEMEX_Racer[idx].EqualsInput(input))
						return cacheLANVEMEX_Racer[idx];
			return CacheIndicator<LANVEMEX.LANVEMEX_Racer>(new LANVEMEX.LANVEMEX_Racer(){ RacerType = racerType, FrontWidth = frontWidth, BackWidth = backWidth, FrontPltStyle = frontPltStyle, BackPltStyle = backPltStyle, FrontDshStyle = frontDshStyle, BackDshStyle = backDshStyle, AvePeriod = avePeriod, ColorRegion = colorRegion, RegionUpOpacity = regionUpOpacity, RegionDownOpacity = regionDownOpacity, RegionUpColor = regionUpColor, RegionDownColor = regionDownColor }, input, ref cacheLANVEMEX_Racer);
		}
	}
}

namespace NinjaTrader.NinjaScript.Strategies
{
	public partial class Strategy : NinjaTrader.Gui.NinjaScript.StrategyRenderBase
	{
		/// <summary>
		/// Both strategy overloads forward to the hosted indicator's factory, so strategies share
		/// its cache.
		/// </summary>
		public Indicators.LANVEMEX.LANVEMEX_Racer LANVEMEX_Racer(nsLANVEMEX.eRacerType racerType, int frontWidth, int backWidth, PlotStyle frontPltStyle, PlotStyle backPltStyle, NinjaTrader.Gui.DashStyleHelper frontDshStyle, NinjaTrader.Gui.DashStyleHelper backDshStyle, int avePeriod, bool colorRegion, int regionUpOpacity, int regionDownOpacity, System.Windows.Media.Brush regionUpColor, System.Windows.Media.Brush regionDownColor)
		{
			return indicator.LANVEMEX_Racer(Input, racerType, frontWidth, backWidth, frontPltStyle, backPltStyle, frontDshStyle, backDshStyle, avePeriod, colorRegion, regionUpOpacity, regionDownOpacity, regionUpColor, regionDownColor);
		}

		public Indicators.LANVEMEX.LANVEMEX_Racer LANVEMEX_Racer(ISeries<double> input , nsLANVEMEX.eRacerType racerType, int frontWidth, int backWidth, PlotStyle frontPltStyle, PlotStyle backPltStyle, NinjaTrader.Gui.DashStyleHelper frontDshStyle, NinjaTrader.Gui.DashStyleHelper backDshStyle, int avePeriod, bool colorRegion, int regionUpOpacity, int regionDownOpacity, System.Windows.Media.Brush regionUpColor, System.Windows.Media.Brush regionDownColor)
		{
			return indicator.LANVEMEX_Racer(input, racerType, frontWidth, backWidth, frontPltStyle, backPltStyle, frontDshStyle, backDshStyle, avePeriod, colorRegion, regionUpOpacity, regionDownOpacity, regionUpColor, regionDownColor);
		}
	}
}

#endregion
