// Stand-in for WPF's System.Windows.Media brush types (and the System.Windows types they need),
// which no served package gives on Linux: only the members that src/ calls. See ../shared/HOST.md.
using System;
using System.Globalization;

namespace System.Windows
{
	/// <summary>
	/// WPF's TextAlignment also has Left, Right and Justify, and there Center is not the first
	/// member; this stub declares Center alone, so its underlying value is 0.
	/// </summary>
	public enum TextAlignment { Center }

	public class DependencyProperty
	{
		private readonly Func<DependencyObject, object> read;

		/// <summary>
		/// WPF gives this class no public constructor and creates properties through
		/// DependencyProperty.Register; here a property only wraps a getter, which GetValue calls
		/// on the owner.
		/// </summary>
		public DependencyProperty(Func<DependencyObject, object> read) { this.read = read; }

		internal object Read(DependencyObject owner) { return read(owner); }
	}

	public abstract class DependencyObject
	{
		public object GetValue(DependencyProperty property) { return property.Read(this); }
	}
}

namespace System.Windows.Media
{
	public struct Color
	{
		public byte A, R, G, B;

		public static Color FromArgb(byte a, byte r, byte g, byte b) { return new Color { A = a, R = r, G = g, B = b }; }
		public static Color FromRgb(byte r, byte g, byte b) { return FromArgb(255, r, g, b); }

		/// <summary>Reads the #AARRGGBB form that ToString writes.</summary>
		internal static Color Parse(string text)
		{
			uint argb = uint.Parse(text.TrimStart('#'), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
			return FromArgb((byte)(argb >> 24), (byte)(argb >> 16), (byte)(argb >> 8), (byte)argb);
		}

		public static bool operator ==(Color a, Color b) { return a.A == b.A && a.R == b.R && a.G == b.G && a.B == b.B; }
		public static bool operator !=(Color a, Color b) { return !(a == b); }
		public override bool Equals(object other) { return other is Color && this == (Color)other; }
		public override int GetHashCode() { return (A << 24) | (R << 16) | (G << 8) | B; }
		public override string ToString() { return string.Format("#{0:X2}{1:X2}{2:X2}{3:X2}", A, R, G, B); }
	}

	/// <summary>A frozen brush cannot be changed; Clone gives an unfrozen copy.</summary>
	public abstract class Brush : DependencyObject
	{
		private double opacity = 1;

		public bool IsFrozen { get; private set; }

		public double Opacity
		{
			get { return opacity; }
			set { ThrowIfFrozen(); opacity = value; }
		}

		/// <summary>
		/// Unlike WPF's Freeze, this one sets the flag without checking CanFreeze.
		/// </summary>
		public void Freeze() { IsFrozen = true; }

		public Brush Clone()
		{
			Brush copy = (Brush)MemberwiseClone();
			copy.IsFrozen = false;
			return copy;
		}

		protected void ThrowIfFrozen()
		{
			if (IsFrozen)
				throw new InvalidOperationException("Cannot set a property on object '" + this + "' because it is in a read-only state.");
		}
	}

	public class SolidColorBrush : Brush
	{
		public static readonly DependencyProperty ColorProperty = new DependencyProperty(owner => ((SolidColorBrush)owner).Color);

		private Color color;

		public SolidColorBrush(Color color) { this.color = color; }

		public Color Color
		{
			get { return color; }
			set { ThrowIfFrozen(); color = value; }
		}

		public override string ToString() { return color.ToString(); }
	}

	/// <summary>Frozen brushes of the named colours that src/ uses.</summary>
	public static class Brushes
	{
		public static readonly SolidColorBrush CornflowerBlue = Named(nameof(CornflowerBlue));
		public static readonly SolidColorBrush Crimson = Named(nameof(Crimson));
		public static readonly SolidColorBrush DarkCyan = Named(nameof(DarkCyan));
		public static readonly SolidColorBrush DarkOliveGreen = Named(nameof(DarkOliveGreen));
		public static readonly SolidColorBrush DarkSlateGray = Named(nameof(DarkSlateGray));
		public static readonly SolidColorBrush DimGray = Named(nameof(DimGray));
		public static readonly SolidColorBrush DodgerBlue = Named(nameof(DodgerBlue));
		public static readonly SolidColorBrush Firebrick = Named(nameof(Firebrick));
		public static readonly SolidColorBrush Goldenrod = Named(nameof(Goldenrod));
		public static readonly SolidColorBrush IndianRed = Named(nameof(IndianRed));
		public static readonly SolidColorBrush LawnGreen = Named(nameof(LawnGreen));
		public static readonly SolidColorBrush LightSkyBlue = Named(nameof(LightSkyBlue));
		public static readonly SolidColorBrush LimeGreen = Named(nameof(LimeGreen));
		public static readonly SolidColorBrush Orange = Named(nameof(Orange));
		public static readonly SolidColorBrush Purple = Named(nameof(Purple));
		public static readonly SolidColorBrush Red = Named(nameof(Red));
		public static readonly SolidColorBrush RoyalBlue = Named(nameof(RoyalBlue));
		public static readonly SolidColorBrush SeaGreen = Named(nameof(SeaGreen));
		public static readonly SolidColorBrush Silver = Named(nameof(Silver));
		public static readonly SolidColorBrush White = Named(nameof(White));

		private static SolidColorBrush Named(string name)
		{
			System.Drawing.Color known = System.Drawing.Color.FromName(name);
			SolidColorBrush brush = new SolidColorBrush(Color.FromArgb(known.A, known.R, known.G, known.B));
			brush.Freeze();
			return brush;
		}
	}
}

namespace System.Windows.Media.Animation
{
}
