using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;

namespace Button_Shop
{
	/// <summary>
	/// Enums, constants and small helpers shared by the whole program. Enums that are saved as
	/// numbers keep the order their defaults and load fallbacks imply, so do not renumber them.
	/// </summary>
	public static class Globals
	{
		public const string FormText = "Web Button Designer";

		// The size of a new button, Appearance.ButtonWidth and ButtonHeight (as in ButtonTemplate: 150 x 35).
		public const int DefaultButtonWidth = 150;
		public const int DefaultButtonHeight = 35;
		// Exports a new configuration allows before a licence is needed.
		public const int bzc = 30;
		// The lowest key value ValidateLicenseKey accepts.
		public const int LicenseThreshold = 3;

		public const int PageThumbnailWidth = 128;
		public const int PageThumbnailHeight = 64;
		public const int PageThumbnailItemWidth = 112;
		public const int PageThumbnailItemHeight = 48;
		public const int ItemThumbnailWidth = 96;
		public const int ItemThumbnailHeight = 48;
		public const int ItemPreviewMaxWidth = 88;
		public const int ItemPreviewMaxHeight = 40;

		public const int ButtonImageBrightnessStep = 15;
		public const int BackgroundImageBrightnessStep = 10;
		public const double ColorStepFactor = 0.1d;
		public const float TextSizeFactor = 0.05f;
		public const int IconPadding = 4;
		public const int MinimumSize = 20;

		public enum ImageKind
		{
			Bmp, Jpeg, Png, Gif, Tiff, Icon, AnimatedGif, AnimatedTiff, Emf, Wmf, Exif
		}
		public enum OutputFormat { Static, Animated }
		public enum Placement { Horizontal, Vertical }
		public enum ButtonStyle { Undefined = -1, Default, Hover, Pressed, Active, Image = Default, Label = Hover, ImageLabel = Pressed, Tooltip = Active }
		public enum BackgroundKind { NONE, Color, SOLID, Image, None = NONE, Gradient = Color, Texture = Image }
		public enum GRADIENT_DIRECTION { VERTICAL, HORIZONTAL, VERTICALCENTER, HORIZONTALCENTER, DIAGONALLEFT, DIAGONALRIGHT }
		public enum ICON_ALIGN { LEFT, RIGHT, TOP, BOTTOM, CENTER, NORTHEAST, SOUTHEAST, SOUTHWEST }
		public enum TEXT_ALIGN { LEFT, CENTER, RIGHT }
		public enum TEXT_VALIGN { TOP, CENTER, BOTTOM }
		public enum ShapeType { NONE, RoundedTop, RoundedBottom, Ellipse, Diamond, Rectangle }
		public enum FillEffect { None, Radial, SOLID, Arc, ArcDown, Diagonal, Wave, Ripple, Fade }
		public enum HTML_CODE { ONLY_HTML, JAVASCRIPT_PRELOAD }
		public enum HTML_PATH { FULL_PATH, NO_PATH }
		public enum SortOrder { File, Name, Index, BasicType, TypeDisplayName }
		public enum BUTTON_SKIN { AQUA }

		public static int PercentOf(int value, double percent)
		{
			return (int)(value * percent / 100d);
		}

		/// <summary>
		/// Scales size down to fit inside max, keeping its aspect ratio.
		/// </summary>
		public static Size FitSize(Size size, Size max)
		{
			double scale = Math.Min((double)max.Width / size.Width, (double)max.Height / size.Height);
			return new Size(Math.Max(1, (int)(size.Width * scale)), Math.Max(1, (int)(size.Height * scale)));
		}

		/// <summary>
		/// The region of the bitmap's visible pixels, moved by offsetX and offsetY. A pixel is left
		/// out when it is fully transparent or equals transparentColor (Color.Empty: alpha only).
		/// </summary>
		public static Region RegionFromBitmap(Bitmap bitmap, Color transparentColor, int offsetX, int offsetY)
		{
			Region region = new Region(Rectangle.Empty);
			for (int y = 0; y < bitmap.Height; y++)
			{
				int start = -1;
				for (int x = 0; x <= bitmap.Width; x++)
				{
					bool visible = false;
					if (x < bitmap.Width)
					{
						Color pixel = bitmap.GetPixel(x, y);
						visible = pixel.A != 0 && (transparentColor.IsEmpty || pixel.ToArgb() != transparentColor.ToArgb());
					}
					if (visible && start < 0)
					{
						start = x;
					}
					else if (!visible && start >= 0)
					{
						region.Union(new Rectangle(start + offsetX, y + offsetY, x - start, 1));
						start = -1;
					}
				}
			}
			return region;
		}

		public static string ToHtmlColor(Color color)
		{
			return string.Format("#{0:X2}{1:X2}{2:X2}", color.R, color.G, color.B);
		}

		/// <summary>
		/// Turns a file path into a path for a web page: forward slashes, spaces escaped when
		/// escape is set, and a file:/// address for an absolute path when fileUrl is set.
		/// </summary>
		public static string ToWebPath(string path, bool fileUrl, bool escape = true)
		{
			path = path.Replace('\\', '/');
			if (escape)
			{
				path = path.Replace(" ", "%20");
			}
			if (fileUrl && (path.IndexOf(':') == 1 || path.StartsWith("/")))
			{
				path = "file:///" + path.TrimStart('/');
			}
			return path;
		}

		public static string HtmlEncode(string text)
		{
			return System.Net.WebUtility.HtmlEncode(text);
		}

		/// <summary>
		/// Keeps letters, digits and dashes, the characters an identifier code may hold.
		/// </summary>
		public static string FilterInput(string text)
		{
			StringBuilder result = new StringBuilder();
			foreach (char c in text ?? string.Empty)
			{
				if (char.IsLetterOrDigit(c) || c == '-')
				{
					result.Append(c);
				}
			}
			return result.ToString();
		}

		public static ImageFormat GetImageFormat(ImageKind kind)
		{
			switch (kind)
			{
			case ImageKind.Bmp: return ImageFormat.Bmp;
			case ImageKind.Jpeg: return ImageFormat.Jpeg;
			case ImageKind.Gif:
			case ImageKind.AnimatedGif: return ImageFormat.Gif;
			case ImageKind.Tiff:
			case ImageKind.AnimatedTiff: return ImageFormat.Tiff;
			case ImageKind.Icon: return ImageFormat.Icon;
			case ImageKind.Emf: return ImageFormat.Emf;
			case ImageKind.Wmf: return ImageFormat.Wmf;
			case ImageKind.Exif: return ImageFormat.Exif;
			}
			return ImageFormat.Png;
		}

		/// <summary>
		/// The file extension for kind, with its leading dot.
		/// </summary>
		public static string GetFileExtension(ImageKind kind)
		{
			switch (kind)
			{
			case ImageKind.Bmp: return ".bmp";
			case ImageKind.Jpeg:
			case ImageKind.Exif: return ".jpg";
			case ImageKind.Gif:
			case ImageKind.AnimatedGif: return ".gif";
			case ImageKind.Tiff:
			case ImageKind.AnimatedTiff: return ".tif";
			case ImageKind.Icon: return ".ico";
			case ImageKind.Emf: return ".emf";
			case ImageKind.Wmf: return ".wmf";
			}
			return ".png";
		}

		public static bool SupportsTransparency(ImageKind kind)
		{
			return kind == ImageKind.Png || kind == ImageKind.Gif || kind == ImageKind.AnimatedGif || kind == ImageKind.Tiff
				|| kind == ImageKind.AnimatedTiff || kind == ImageKind.Icon;
		}

		/// <summary>
		/// The file in folder for an image named name. Unless overwrite is set, a number is added
		/// to the name until no file of that name exists. The path takes the platform's separator,
		/// since GDI+ saves to it without any path mapping.
		/// </summary>
		public static string BuildOutputFilename(string folder, string name, ImageKind kind, bool overwrite)
		{
			foreach (char c in "\\/:*?\"<>|")
			{
				name = name.Replace(c, '_');
			}
			string path = (folder.TrimEnd('\\') + "\\" + name).Replace('\\', Path.DirectorySeparatorChar);
			string filename = path + GetFileExtension(kind);
			for (int i = 1; !overwrite && File.Exists(filename); i++)
			{
				filename = path + "_" + i.ToString() + GetFileExtension(kind);
			}
			return filename;
		}

		/// <summary>
		/// The row name of a template folder: the last part of its path.
		/// </summary>
		public static string FolderName(string folder)
		{
			folder = folder.TrimEnd('\\', '/');
			return folder.Substring(folder.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
		}

		// Saved values. Each pair must stay matched: FormatColor/ParseColor, EscapeText/UnescapeText,
		// EncodeBitmap/DecodeBitmap and bzh/bzi.
		public static string FormatColor(Color color)
		{
			return XmlSettingsStore.FormatColor(color);
		}

		public static Color ParseColor(string text)
		{
			return XmlSettingsStore.ParseColor(text);
		}

		public static string EscapeText(string text)
		{
			return Uri.EscapeDataString(text ?? string.Empty);
		}

		public static string UnescapeText(string text)
		{
			return Uri.UnescapeDataString(text ?? string.Empty);
		}

		/// <summary>
		/// A bitmap as base64 PNG text, or an empty string for null.
		/// </summary>
		public static string EncodeBitmap(Bitmap bitmap)
		{
			if (bitmap == null)
			{
				return string.Empty;
			}
			using (MemoryStream stream = new MemoryStream())
			{
				bitmap.Save(stream, ImageFormat.Png);
				return Convert.ToBase64String(stream.ToArray());
			}
		}

		public static Bitmap DecodeBitmap(string text)
		{
			if (text == null || text.Length == 0)
			{
				return null;
			}
			try
			{
				using (MemoryStream stream = new MemoryStream(Convert.FromBase64String(text)))
				{
					return new Bitmap(Image.FromStream(stream));
				}
			}
			catch (Exception)
			{
				return null;
			}
		}

		// The registration values are stored the same way as other text.
		public static string bzh(string text)
		{
			return EscapeText(text);
		}

		public static string bzi(string text)
		{
			return UnescapeText(text);
		}
	}
}
