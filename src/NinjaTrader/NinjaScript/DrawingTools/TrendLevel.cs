#region Using declarations
using System.ComponentModel.DataAnnotations;
using System.Windows;
using System.Windows.Media;
using System.Xml.Serialization;
using SharpDX;
using SharpDX.DirectWrite;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Gui.Custom;
using Avalon = System.Windows;
using Brushes = System.Windows.Media.Brushes;
using DashStyleHelper = NinjaTrader.Gui.DashStyleHelper;
#endregion

//This namespace holds drawing tools in this folder and is required. Do not change it. 
namespace NinjaTrader.NinjaScript.DrawingTools
{
	/// <summary>
	/// Adds no behaviour of its own; it is listed as a separate drawing tool that draws as
	/// PriceLevel does.
	/// </summary>
	public class TrendLevel : PriceLevel
	{
		
		
		public TrendLevel()
		{
		}
	}
}
