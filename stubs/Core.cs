// Stand-in for the charting host's globals (NinjaTrader.Core), its resource strings
// (NinjaTrader.Custom.Resource) and its licence server, which always refuses. See ../shared/HOST.md.
using System.IO;

namespace NinjaTrader.Core
{
	public static class Globals
	{
		/// <summary>A setting: the folder that holds templates/, ending in a separator.</summary>
		public static string UserDataDir { get; set; } = Directory.GetCurrentDirectory() + Path.DirectorySeparatorChar;

		/// <summary>The DirectWrite, Direct2D and WIC factories need Windows: null here.</summary>
		public static SharpDX.DirectWrite.Factory DirectWriteFactory { get { return null; } }
		public static SharpDX.Direct2D1.Factory D2DFactory { get { return null; } }
		public static SharpDX.WIC.ImagingFactory WicImagingFactory { get { return null; } }
	}

	/// <summary>Stand-in of the vendor licence server: it refuses every request.</summary>
	internal static class LicenseServer
	{
		internal static string Ask(string vendor, string module, string email)
		{
			return "Licence refused for vendor '" + vendor + "', module '" + module + "'. Contact " + email + ".";
		}
	}
}

namespace NinjaTrader.Core.FloatingPoint
{
}

namespace NinjaTrader.Custom
{
	public static class Resource
	{
		public static string NinjaScriptIndicatorNameEMA { get { return "EMA"; } }
		public static string NinjaScriptIndicatorDescriptionEMA { get { return "The Exponential Moving Average weights recent bars more heavily."; } }
		public static string NinjaScriptIndicatorNameSUM { get { return "SUM"; } }
		public static string NinjaScriptIndicatorDescriptionSUM { get { return "The sum of the last Period input values."; } }
		public static string NinjaScriptIndicatorZeroLine { get { return "Zero line"; } }
	}
}
