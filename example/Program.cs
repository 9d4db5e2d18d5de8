// The start: does the charting host's part for one indicator. It reads 1-minute bars from a CSV,
// builds the chart's series at N minutes, creates the indicator by its class name, sets its
// properties as a user would in the property grid, adds it to the stand-in chart and prints what
// it computed and drew (or the licence refusal).
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Gui.Tools;
using NinjaTrader.NinjaScript;
using Brush = System.Windows.Media.Brush;

internal static class Program
{
	/// <summary>
	/// Arguments, CSV fields and printed numbers and times are all parsed and formatted with the
	/// invariant culture, so the decimal point is '.' on any machine locale.
	/// </summary>
	private static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;
	private const string Usage = "usage: example <indicator> <bars.csv> [Name=Value ...] [--minutes N] [--ticksize X]";

	/// <summary>
	/// Returns 2 when there are too few arguments, the indicator name is unknown, a setting is
	/// refused, or the file raises an IOException. Returns 0 once the indicator has been added to
	/// the chart, even when the licence was refused and nothing is printed.
	/// </summary>
	private static int Main(string[] args)
	{
		if (args.Length < 2)
		{
			Console.Error.WriteLine(Usage);
			return 2;
		}
		int minutes = 1;
		double tickSize = 0.25;
		List<string> settings = new List<string>();
		// Options may appear in any order after the indicator name and file path. "--minutes" and
		// "--ticksize" consume the following argument through ++i; anything else is kept as a
		// Name=Value setting. For example, "Strength=3 --minutes 5" gives minutes 5 and one
		// setting.
		for (int i = 2; i < args.Length; i++)
		{
			if (args[i] == "--minutes")
				minutes = int.Parse(args[++i], Invariant);
			else if (args[i] == "--ticksize")
				tickSize = double.Parse(args[++i], Invariant);
			else
				settings.Add(args[i]);
		}

		// The class is matched by its simple name among the concrete NinjaScriptBase types in the
		// assembly that defines NinjaScriptBase; if two namespaces hold the same name, the first
		// one found wins.
		Type type = typeof(NinjaScriptBase).Assembly.GetTypes()
			.FirstOrDefault(t => t.Name == args[0] && !t.IsAbstract && typeof(NinjaScriptBase).IsAssignableFrom(t));
		if (type == null)
		{
			Console.Error.WriteLine("no indicator named " + args[0]);
			return 2;
		}
		NinjaScriptBase indicator = (NinjaScriptBase)Activator.CreateInstance(type);
		Bars bars;
		try
		{
			// Settings are applied before the file is read, so a bad setting is reported even when
			// the file is fine. Each failure arrives as an ArgumentException and is printed with
			// the usage line.
			foreach (string setting in settings)
				Set(indicator, setting);
			bars = ReadBars(args[1], tickSize);
		}
		catch (Exception e) when (e is ArgumentException || e is IOException)
		{
			Console.Error.WriteLine(e.Message);
			Console.Error.WriteLine(Usage);
			return 2;
		}

		new Chart(Bars.FromMinuteBars(bars, minutes)).Add(indicator);
		// LicenseError is read only after Add returns. When it is set nothing is printed, and the
		// refusal text is not written here.
		if (indicator.LicenseError == null)
			Print(indicator);
		return 0;
	}

	/// <summary>Reads 1-minute bars: header Time,Open,High,Low,Close,Volume; each bar stamped at its close.</summary>
	private static Bars ReadBars(string path, double tickSize)
	{
		// The CSV is always read as 1-minute bars; Main builds the requested N-minute series from
		// them afterwards.
		Bars bars = new Bars(1) { TickSize = tickSize };
		// Skip(1) drops the header, and blank or whitespace-only lines are ignored. Fields are
		// taken by position with a plain comma split, so the columns must follow the header's
		// order and contain no quoted commas.
		foreach (string line in File.ReadLines(path).Skip(1).Where(line => line.Trim().Length > 0))
		{
			string[] field = line.Split(',');
			bars.Add(DateTime.ParseExact(field[0], "yyyy-MM-dd HH:mm:ss", Invariant), double.Parse(field[1], Invariant), double.Parse(field[2], Invariant),
				double.Parse(field[3], Invariant), double.Parse(field[4], Invariant), double.Parse(field[5], Invariant));
		}
		return bars;
	}

	/// <summary>
	/// Name=Value as the property grid takes it: numbers, enums, booleans, brushes by name or #AARRGGBB;
	/// like the grid, it refuses a number outside the property's [Range].
	/// </summary>
	private static void Set(NinjaScriptBase indicator, string setting)
	{
		// The count of 2 keeps every '=' after the first inside the value. A bare "Strength"
		// yields one part and is refused on the next check.
		string[] pair = setting.Split('=', 2);
		PropertyInfo property = indicator.GetType().GetProperty(pair[0]);
		if (property == null || !property.CanWrite || pair.Length < 2)
			throw new ArgumentException("not a property setting of " + indicator.GetType().Name + ": " + setting);
		Type type = property.PropertyType;
		object value;
		try
		{
			// Enum names match ignoring case, and brush types go through Serialize.StringToBrush.
			// Everything else goes through Convert.ChangeType with the invariant culture, so
			// "Strength=3" becomes int 3 and "FontSize=12.5" becomes float 12.5.
			value = type.IsEnum ? Enum.Parse(type, pair[1], true)
				: typeof(Brush).IsAssignableFrom(type) ? Serialize.StringToBrush(pair[1])
				: Convert.ChangeType(pair[1], type, Invariant);
		}
		catch (Exception e) when (e is FormatException || e is ArgumentException || e is OverflowException || e is InvalidCastException)
		{
			// Every parse failure is turned into one ArgumentException naming the enum's accepted
			// names, or else the target type's name, so Main can print it with the usage line.
			throw new ArgumentException(pair[0] + " takes " + (type.IsEnum ? string.Join(", ", Enum.GetNames(type)) : type.Name) + ", not " + pair[1]);
		}
		RangeAttribute range = property.GetCustomAttribute<RangeAttribute>();
		// Both bounds and the value are compared as doubles. For example, HiOpacity=150 against
		// [Range(0, 100)] is refused, while a property without [Range] accepts any value that
		// parsed.
		if (range != null && (Convert.ToDouble(value) < Convert.ToDouble(range.Minimum) || Convert.ToDouble(value) > Convert.ToDouble(range.Maximum)))
			throw new ArgumentException(pair[0] + " must be between " + Text(range.Minimum) + " and " + Text(range.Maximum) + ", not " + pair[1]);
		property.SetValue(indicator, value);
	}

	/// <summary>Prints the plots, lines and z-order, every bar, every draw object and the scale.</summary>
	private static void Print(NinjaScriptBase indicator)
	{
		Console.WriteLine(indicator.Name);
		foreach (Plot plot in indicator.Plots)
			Console.WriteLine("plot " + plot.Name + ": " + Text(plot) + ", " + plot.PlotStyle);
		foreach (NinjaTrader.Gui.Line line in indicator.Lines)
			Console.WriteLine("line " + line.Name + " at " + Text(line.Value) + ": " + Text(line));
		Console.WriteLine("z-order " + indicator.ZOrder);

		Bars bars = indicator.Bars;
		for (int bar = 0; bar < bars.Count; bar++)
		{
			string row = Text(bars.GetTime(bar)) + " close " + Text(bars.GetClose(bar));
			// Values and PlotBrushes share the index of Plots. Each plot therefore adds its value
			// and its brush at this bar to the row.
			for (int plot = 0; plot < indicator.Plots.Length; plot++)
				row += " | " + indicator.Plots[plot].Name + " " + Text(indicator.Values[plot].GetValueAt(bar)) + " " + Text(indicator.PlotBrushes[plot].GetValueAt(bar));
			Console.WriteLine(row + " | bar " + Text(indicator.BarBrushes.GetValueAt(bar)));
		}

		// Each draw object prints its tag, its type name and every public property except Tag. The
		// indicator is passed so a series property can print as the name of the plot it belongs
		// to.
		foreach (KeyValuePair<string, NinjaTrader.NinjaScript.DrawingTools.DrawingTool> drawn in indicator.DrawObjects)
			Console.WriteLine("draw " + drawn.Key + ": " + drawn.Value.GetType().Name + " " + string.Join(", ", drawn.Value.GetType().GetProperties()
				.Where(property => property.Name != "Tag")
				.Select(property => property.Name + " " + Text(property.GetValue(drawn.Value), indicator))));
		Console.WriteLine("MinValue " + Text(indicator.MinValue) + " MaxValue " + Text(indicator.MaxValue));
	}

	/// <summary>
	/// Turns any printed value into text. null becomes "-"; a Stroke becomes brush, width, dash
	/// style and opacity; a font becomes family and size; a time uses the same format as the CSV;
	/// anything else uses Convert.ToString with the invariant culture.
	/// </summary>
	private static string Text(object value, NinjaScriptBase indicator = null)
	{
		if (value == null)
			return "-";
		if (value is Brush)
		{
			FieldInfo named = typeof(System.Windows.Media.Brushes).GetFields().FirstOrDefault(field => field.GetValue(null) == value);
			return named != null ? named.Name : Serialize.BrushToString((Brush)value);
		}
		if (value is Stroke)
		{
			Stroke stroke = (Stroke)value;
			return Text(stroke.Brush) + " width " + Text(stroke.Width) + " " + stroke.DashStyleHelper + " opacity " + stroke.Opacity;
		}
		if (value is ISeries<double>)
		{
			// A series that is one of the indicator's Values prints as its plot's name. Any other
			// series, such as High or Low passed to a region, prints as "series".
			int plot = Array.IndexOf(indicator.Values, value);
			return plot >= 0 ? indicator.Plots[plot].Name : "series";
		}
		if (value is SimpleFont)
			return ((SimpleFont)value).Family + " " + Text(((SimpleFont)value).Size);
		if (value is DateTime)
			return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss", Invariant);
		// Doubles and floats print with at most six decimals and no trailing zeros, so 4512.25
		// stays "4512.25" and 1.0 prints "1".
		if (value is double || value is float)
			return Convert.ToDouble(value).ToString("0.######", Invariant);
		return Convert.ToString(value, Invariant);
	}
}
