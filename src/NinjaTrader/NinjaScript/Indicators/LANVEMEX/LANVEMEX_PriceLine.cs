/*
 * Draws a horizontal line at the latest close across the price panel, rendering directly with
 * Direct2D in OnRender rather than through drawing objects. DXMediaBrush pairs a WPF brush with
 * the Direct2D brush made from it. The indicator creates it in Configure, applies colour and
 * opacity in Historical, rebuilds the device brush in OnRenderTargetChanged and disposes it in
 * Terminated. Each render picks a starting bar index and converts it and the close to pixels.
 * DrawLine then builds a stroke style for the chosen dash pattern, draws with it and disposes it.
 * DrawString draws right-aligned text over a rounded background with the same brush type.
 */
#region Using declarations
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Xml.Serialization;
using System.Windows.Media;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Gui.Tools;
using SharpDX;
using SharpDX.Direct2D1;
using SharpDX.DirectWrite;
using SolidColorBrush = System.Windows.Media.SolidColorBrush;
#endregion

namespace NinjaTrader.NinjaScript.Indicators.LANVEMEX
{
    public class LANVEMEX_PriceLine : Indicator
    {
	    /// <summary>
	    /// Holds a WPF brush, its opacity on a 0–100 scale, and a Direct2D brush built from it for
	    /// one render target; the Direct2D brush is rebuilt whenever the WPF brush or the target
	    /// changes.
	    /// </summary>
	    [Browsable(false)]
		public class DXMediaBrush 
		{
			private System.Windows.Media.Brush	mediaBrush;
			private SharpDX.Direct2D1.Brush		dxBrush;
			private double						opacity;

			public byte GetAlpha()
			{ 
				// Reads the Color dependency property that SolidColorBrush registers; the other
				// three getters do the same, each for one channel.
				System.Windows.Media.Color c = (System.Windows.Media.Color) mediaBrush.GetValue(SolidColorBrush.ColorProperty);
				return c.A;
			}

			public byte GetRed()
			{
				System.Windows.Media.Color c = (System.Windows.Media.Color) mediaBrush.GetValue(SolidColorBrush.ColorProperty);
				return c.R;
			}

			public byte GetGreen()
			{
				System.Windows.Media.Color c = (System.Windows.Media.Color) mediaBrush.GetValue(SolidColorBrush.ColorProperty);
				return c.G;
			}

			public byte GetBlue()
			{
				System.Windows.Media.Color c = (System.Windows.Media.Color) mediaBrush.GetValue(SolidColorBrush.ColorProperty);
				return c.B;
			}

			private void SetOpacity(double newOpacity)
			{
				if (mediaBrush == null)	return;
				// Clamps to 0–100, then maps to WPF's 0–1 scale: for example, 150 becomes opacity
				// 1.0 and 40 becomes 0.4.
				opacity = Math.Min(100, Math.Max(0, newOpacity));
				// A frozen Freezable cannot be modified, so a copy is edited; freezing it again
				// afterwards also lets it be read from other threads.
				if (mediaBrush.IsFrozen)
					mediaBrush = mediaBrush.Clone();
				mediaBrush.Opacity = opacity / 100;
				mediaBrush.Freeze();
			}

			public DXMediaBrush()
			{
				// Starts with no brushes at full opacity; the first UpdateBrush supplies the WPF
				// brush.
				dxBrush = null;
				mediaBrush = null;
				opacity = 100;
			}

			public void Dispose()
			{
				// Only the Direct2D brush holds device resources; the WPF brush needs no disposal.
				if (dxBrush != null) 
					dxBrush.Dispose();
			}

			public void UpdateOpacity(SharpDX.Direct2D1.RenderTarget renderTarget, double newOpacity)
			{
				// Rebuilds from the current WPF brush with a new opacity.
				UpdateBrush(renderTarget, mediaBrush, newOpacity);
			}

			public void UpdateBrush(SharpDX.Direct2D1.RenderTarget renderTarget, System.Windows.Media.Brush newMediaBrush, double newOpacity)
			{
				mediaBrush = newMediaBrush;
				SetOpacity(newOpacity);
				// The old Direct2D brush is disposed first. A new one is made only when a live
				// render target is given; otherwise only the WPF brush and opacity are stored.
				if (dxBrush != null)
					dxBrush.Dispose();
				if (renderTarget != null && !renderTarget.IsDisposed)
					dxBrush = mediaBrush.ToDxBrush(renderTarget);
			}

			public void UpdateBrush(SharpDX.Direct2D1.RenderTarget renderTarget, System.Windows.Media.Brush newMediaBrush)
			{
				// Keeps the opacity already stored.
				UpdateBrush(renderTarget, newMediaBrush, opacity);
			}

			public void RenderTargetChange(SharpDX.Direct2D1.RenderTarget renderTarget)
			{
				// Direct2D brushes belong to the render target that created them, so a new target
				// needs a fresh brush; a null or disposed target leaves the current one untouched.
				if (renderTarget == null || renderTarget.IsDisposed)
					return;
				if (dxBrush != null)
					dxBrush.Dispose();
				if (mediaBrush != null)
					dxBrush = mediaBrush.ToDxBrush(renderTarget);
			}

			public SharpDX.Direct2D1.Brush	DxBrush		{ get { return dxBrush; } }
			public System.Windows.Media.Brush MediaBrush	{ get { return mediaBrush; } }
			public double						Opacity		{ get { return opacity; } }
		}

		#region Variables
		private DXMediaBrush PriceLineBrush;
		private DXMediaBrush	PriceTextBrush; //Not used but will keep in case
		private DXMediaBrush	PriceAreaBrush; //Not used but will keep in case
		/// <summary>
		/// Number of bars back from the last visible bar at which the line starts; 0 starts it at
		/// the first visible bar.
		/// </summary>
		private int 		PriceLineLength;
		
		#endregion

        public LANVEMEX_PriceLine()
        {
            VendorLicense(nsLANVEMEX.SecRec.vName, nsLANVEMEX.SecRec.prodModule, nsLANVEMEX.SecRec.URL, nsLANVEMEX.SecRec.eMail); 
        }


        protected override void OnStateChange()
        {
            if (State == State.SetDefaults)
            {
                Description	= @"Show Current Price";
                Name 		= "LANVEMEX_PriceLine";
                Calculate	= Calculate.OnPriceChange;
                IsOverlay	= true;
				DisplayInDataBox							= true;
				DrawOnPricePanel							= true;
				DrawHorizontalGridLines						= true;
				DrawVerticalGridLines						= true;
				PaintPriceMarkers							= true;
				ScaleJustification							= NinjaTrader.Gui.Chart.ScaleJustification.Right;
				IsSuspendedWhileInactive					= true;
				PriceLineColor								= Brushes.Silver;
				PriceLineLength								= 0;
				PriceLineWidth								= 1;
				PriceLineStyle								= DashStyleHelper.Dash;
				PriceLineOpacity				    		= 100;
            }
            else if (State == State.Configure)
            {
				// Only the container is created here; colour and opacity are applied in
				// Historical.
				PriceLineBrush					= new DXMediaBrush();
            }
            else if (State == State.Historical)
            {
				// If RenderTarget is not usable at this point, only the WPF brush and opacity are
				// stored, and OnRenderTargetChanged creates the Direct2D brush later.
				PriceLineBrush.UpdateBrush(RenderTarget, PriceLineColor, PriceLineOpacity);
            }
			else if (State == State.DataLoaded)
			{
				SetZOrder(-1);
			}
			else if (State == State.Terminated)
			{
				// Releases the Direct2D brush held by the container.
				if (PriceLineBrush != null)
					PriceLineBrush.Dispose();
			}

        }


        protected override void OnRender(NinjaTrader.Gui.Chart.ChartControl chartControl, NinjaTrader.Gui.Chart.ChartScale chartScale)
        {
			base.OnRender(chartControl, chartScale);
			
			// Make sure ChartBars is set
			if (ChartBars == null)
				return;

            // x runs from the start bar's pixel position to ChartPanel.W, and both ends take the
            // pixel height of the close at CurrentBar, so the line is horizontal at the last
            // price.
            int startIndex;
            if (PriceLineLength == 0)
                startIndex = ChartBars.FromIndex;
            else
                {
                // Example: with PriceLineLength 20 and ToIndex 500, the line starts at bar 480;
                // with ToIndex 10, the result -10 is raised to 1.
                startIndex = ChartBars.ToIndex- PriceLineLength;
                if (startIndex <= 0)
                    startIndex = 1;
                }

            // Draw regular level lines
            DrawLine(PriceLineBrush, chartControl.GetXByBarIndex(ChartBars, startIndex), chartScale.GetYByValue(Close.GetValueAt(CurrentBar)), ChartPanel.W,chartScale.GetYByValue(Close.GetValueAt(CurrentBar)), PriceLineWidth, PriceLineStyle);

			}

		/// <summary>
		/// Called when the chart replaces its render target; the brush's Direct2D side is rebuilt
		/// for the new target.
		/// </summary>
		public override void OnRenderTargetChanged()
		{
			if (PriceLineBrush != null)
				PriceLineBrush.RenderTargetChange(RenderTarget);
		}

		private void DrawString(string text, SimpleFont font, DXMediaBrush brush, double pointX, double pointY, DXMediaBrush areaBrush)
		{
            // Create DirectWrite textformat
			TextFormat textFormat	= font.ToDirectWriteTextFormat();
			// Layout width is bounded by the panel's right edge in pixels, and layout height by
			// the font size.
			TextLayout textLayout	= new TextLayout(Core.Globals.DirectWriteFactory, text, textFormat, ChartPanel.X + ChartPanel.W, textFormat.FontSize);

            float width		= textLayout.Metrics.Width;
            float height	= textLayout.Metrics.Height;
            // Text ends at pointX and is centred on pointY, one pixel higher. Example: 40×12 text
            // at pointX 300 starts at 260, and the rectangle starts at 256 and is 46 wide and 14
            // tall, which gives 4 pixels of padding on the left and 2 on the right.
            Vector2 point	= new Vector2((float) pointX - width, (float) pointY - textLayout.Metrics.Height / 2 - 1);
            RectangleF rect	= new RectangleF((float) pointX - width - 4, (float) pointY - textLayout.Metrics.Height / 2 - 1, width + 6, height + 2);

			RoundedRectangle roundedRectangle = new RoundedRectangle();
			// Corner radii are a quarter of the text size, for example 10 and 3 for 40×12 text.
			roundedRectangle.RadiusX = width / 4;
			roundedRectangle.RadiusY = height / 4;
			roundedRectangle.Rect = rect;

			// The background is drawn first so the text lands on top; both brushes must already
			// hold Direct2D brushes.
			RenderTarget.FillRoundedRectangle(roundedRectangle, areaBrush.DxBrush);
			RenderTarget.DrawTextLayout(point, textLayout, brush.DxBrush, DrawTextOptions.NoSnap);

			// Dispose font resources
		    textLayout.Dispose();
		    textLayout	= null;
			// Both DirectWrite objects are created on every call, so both are released here.
			textFormat.Dispose();
			textFormat	= null;
		}

		private void DrawLine(DXMediaBrush brush, double x1, double y1, double x2, double y2, float width, DashStyleHelper dashStyle)
		{
            // Maps the chart dash style to its Direct2D equivalent; a value matching none of the
            // five cases keeps the new struct's default.
            StrokeStyleProperties properties = new StrokeStyleProperties();  
            if (dashStyle == DashStyleHelper.Dash)  
            properties.DashStyle = SharpDX.Direct2D1.DashStyle.Dash;    
            if (dashStyle == DashStyleHelper.DashDot)   
            properties.DashStyle = SharpDX.Direct2D1.DashStyle.DashDot; 
            if (dashStyle == DashStyleHelper.DashDotDot)    
            properties.DashStyle = SharpDX.Direct2D1.DashStyle.DashDotDot;  
            if (dashStyle == DashStyleHelper.Dot)   
            properties.DashStyle = SharpDX.Direct2D1.DashStyle.Dot; 
            if (dashStyle == DashStyleHelper.Solid) 
            properties.DashStyle = SharpDX.Direct2D1.DashStyle.Solid;
            // A stroke style is built from the shared Direct2D factory and released on every call.
            StrokeStyle StrokeDashStyle = new StrokeStyle(Core.Globals.D2DFactory, properties);

            Vector2 start	= new Vector2((float) x1, (float) y1);
			Vector2 end		= new Vector2((float) x2, (float) y2);
			// Coordinates and width are in pixels.
			RenderTarget.DrawLine(start, end, brush.DxBrush, width,StrokeDashStyle);
            StrokeDashStyle.Dispose(); 
            StrokeDashStyle = null;
		}
		#region Properties
		/// <summary>
		/// XmlIgnore here means PriceLineColorSerializable carries the saved string form.
		/// </summary>
		[NinjaScriptPropertyAttribute]
		[XmlIgnore]
		[Display(Name = "Price Line Color",Description = "Color of price line", Order = 0, GroupName = "Parameters")]
		public System.Windows.Media.Brush PriceLineColor
		{ get; set; }

		[Browsable(false)]
		public string PriceLineColorSerializable
		{
			get { return Serialize.BrushToString(PriceLineColor); }
			set { PriceLineColor = Serialize.StringToBrush(value); }
		}

		[NinjaScriptPropertyAttribute]
		[Display(Name="Price Line width", Description="Width of price line.", Order=2, GroupName="Parameters")]
		[Range(1, int.MaxValue)]
		public int PriceLineWidth
		{ get; set; }

		[NinjaScriptPropertyAttribute]
		[Display(Name="Price Line style", Description="Style of price line.", Order=3, GroupName="Parameters")]
		public DashStyleHelper PriceLineStyle
		{ get; set; }

		/// <summary>
		/// Divided by 100 inside DXMediaBrush, so the range 1 to 100 gives WPF opacity 0.01 to 1.
		/// </summary>
		[Range(1, 100)]
		[NinjaScriptPropertyAttribute]
		[Display(Name="Price Line opacity", Description="Opacity of price line.", Order=4, GroupName="Parameters")]
		public double PriceLineOpacity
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
		private LANVEMEX.LANVEMEX_PriceLine[] cacheLANVEMEX_PriceLine;
		public LANVEMEX.LANVEMEX_PriceLine LANVEMEX_PriceLine(System.Windows.Media.Brush priceLineColor, int priceLineWidth, NinjaTrader.Gui.DashStyleHelper priceLineStyle, double priceLineOpacity)
		{
			return LANVEMEX_PriceLine(Input, priceLineColor, priceLineWidth, priceLineStyle, priceLineOpacity);
		}

		public LANVEMEX.LANVEMEX_PriceLine LANVEMEX_PriceLine(ISeries<double> input, System.Windows.Media.Brush priceLineColor, int priceLineWidth, NinjaTrader.Gui.DashStyleHelper priceLineStyle, double priceLineOpacity)
		{
			// Returns the first cached instance whose four parameters and input all match;
			// otherwise a new one is built and cached.
			if (cacheLANVEMEX_PriceLine != null)
				for (int idx = 0; idx < cacheLANVEMEX_PriceLine.Length; idx++)
					if (cacheLANVEMEX_PriceLine[idx] != null && cacheLANVEMEX_PriceLine[idx].PriceLineColor == priceLineColor && cacheLANVEMEX_PriceLine[idx].PriceLineWidth == priceLineWidth && cacheLANVEMEX_PriceLine[idx].PriceLineStyle == priceLineStyle && cacheLANVEMEX_PriceLine[idx].PriceLineOpacity == priceLineOpacity && cacheLANVEMEX_PriceLine[idx].EqualsInput(input))
						return cacheLANVEMEX_PriceLine[idx];
			return CacheIndicator<LANVEMEX.LANVEMEX_PriceLine>(new LANVEMEX.LANVEMEX_PriceLine(){ PriceLineColor = priceLineColor, PriceLineWidth = priceLineWidth, PriceLineStyle = priceLineStyle, PriceLineOpacity = priceLineOpacity }, input, ref cacheLANVEMEX_PriceLine);
		}
	}
}

namespace NinjaTrader.NinjaScript.Strategies
{
	public partial class Strategy : NinjaTrader.Gui.NinjaScript.StrategyRenderBase
	{
		public Indicators.LANVEMEX.LANVEMEX_PriceLine LANVEMEX_PriceLine(System.Windows.Media.Brush priceLineColor, int priceLineWidth, NinjaTrader.Gui.DashStyleHelper priceLineStyle, double priceLineOpacity)
		{
			// Forwards to the hosted indicator instance and its cache.
			return indicator.LANVEMEX_PriceLine(Input, priceLineColor, priceLineWidth, priceLineStyle, priceLineOpacity);
		}

		public Indicators.LANVEMEX.LANVEMEX_PriceLine LANVEMEX_PriceLine(ISeries<double> input , System.Windows.Media.Brush priceLineColor, int priceLineWidth, NinjaTrader.Gui.DashStyleHelper priceLineStyle, double priceLineOpacity)
		{
			return indicator.LANVEMEX_PriceLine(input, priceLineColor, priceLineWidth, priceLineStyle, priceLineOpacity);
		}
	}
}

#endregion
