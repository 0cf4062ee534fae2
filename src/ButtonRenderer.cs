/*
 * Renders one styled button onto a GDI+ Graphics surface from the renderer's Appearance.
 * DrawButton centers the button rectangle, optionally sizing it to the caption, then prepares a
 * path and brush for each enabled layer through CreateShapePath, its shape helpers,
 * CreateFillEffectBitmap and ApplyBlur. It paints those layers only afterwards, and only when
 * asked. As it prepares layers it grows the public DirtyBounds through ExpandBounds, so callers
 * can read the area the last call touched. The blurred icon shadow stays in CachedShadow across
 * calls and is rebuilt only while that field is null.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using Button_Shop;

public sealed class ButtonRenderer
{
	/// <summary>
	/// Blurred icon-shadow image that DrawButton builds the first time a shadowed icon is drawn and
	/// reuses on every later call while it is non-null. It is 8 pixels wider and taller than the
	/// placed icon rectangle, leaving 4 pixels of room on each side for the blur.
	/// </summary>
	public System.Drawing.Bitmap CachedShadow;

	/// <summary>
	/// Appearance read by every drawing step through GetSettings. With SizeToText, DrawButton also
	/// writes the measured ButtonWidth and ButtonHeight back into it.
	/// </summary>
	private Appearance settings;

	private Globals.ButtonStyle style;

	private StyledItem item;

	private StyleSheet styleSheet;

	/// <summary>
	/// Area touched by the last DrawButton call, in surface coordinates. It is a public field
	/// rather than a property, so ExpandBounds can change its members in place. DrawButton resets
	/// it to the button rectangle before growing it.
	/// </summary>
	public Rectangle DirtyBounds;

	/// <summary>
	/// Gives DrawButton the session settings, whose ImageFile and AdjustedButtonImage decide
	/// whether the image background and the image button are painted.
	/// </summary>
	private DocumentModel document;

	/// <summary>
	/// Keeps the document for session lookups during painting and takes its settings from a new
	/// StyledItem, so each renderer starts from its own item and style sheet.
	/// </summary>
	public ButtonRenderer(DocumentModel document)
	{
		// The item must be set before the settings, which come from that item's GetNormal().
		// The item is then added to the new style sheet.
		this.document = document;
		this.SetStyle(Globals.ButtonStyle.Default);
		// DirtyBounds starts empty and stays so until the first DrawButton call.
		this.DirtyBounds = default(Rectangle);
		this.SetItem(new StyledItem());
		this.SetSettings(this.GetItem().GetNormal());
		this.SetStyleSheet(new StyleSheet());
		this.GetStyleSheet().GetItems().Add(this.GetItem());
	}

	/// <summary>
	/// Grows DirtyBounds, edge by edge, until it also covers area, and never shrinks it. Left and
	/// top move first, so width and height grow by the distance moved; right and bottom then
	/// compare against the updated edges. Example: DirtyBounds (10, 10, 20, 20) and area (5, 15,
	/// 40, 5) give X 5 and width 25; then area.Right 45 beats 30, so width becomes 40, leaving (5,
	/// 10, 40, 20). An area wholly inside changes nothing.
	/// </summary>
	public void ExpandBounds(Rectangle area)
	{
		if (area.X < this.DirtyBounds.X)
		{
			// Width is raised before X moves because the difference must use the old X; swapping
			// the two lines would add zero.
			this.DirtyBounds.Width += this.DirtyBounds.X - area.X;
			this.DirtyBounds.X = area.X;
		}
		if (area.Y < this.DirtyBounds.Y)
		{
			this.DirtyBounds.Height += this.DirtyBounds.Y - area.Y;
			this.DirtyBounds.Y = area.Y;
		}
		if (area.Right > this.DirtyBounds.Right)
		{
			this.DirtyBounds.Width += area.Right - this.DirtyBounds.Right;
		}
		if (area.Bottom > this.DirtyBounds.Bottom)
		{
			this.DirtyBounds.Height += area.Bottom - this.DirtyBounds.Bottom;
		}
	}

	/// <summary>
	/// Builds the outline of the current ShapeKind inside area. The button body and every layer
	/// that follows its shape use it: shadow, glow, border, outline, fill effect and gloss.
	/// CornerSize is a percent handed to the helpers. Rectangle forces 0, so its corners are
	/// square, and any kind not listed gets the rounded rectangle. Each call returns a new path.
	/// </summary>
	private GraphicsPath CreateShapePath(RectangleF area)
	{
		GraphicsPath graphicsPath = null;
		float percent = this.GetSettings().CornerSize();
		switch (this.GetSettings().ShapeKind())
		{
		case Globals.ShapeType.RoundedTop:
			graphicsPath = this.CreateTopRoundedPath(area, percent);
			break;
		case Globals.ShapeType.RoundedBottom:
			graphicsPath = this.CreateBottomRoundedPath(area, percent);
			break;
		case Globals.ShapeType.Ellipse:
			graphicsPath = this.CreateEllipsePath(area, percent);
			break;
		case Globals.ShapeType.Diamond:
			graphicsPath = this.CreateDiamondPath(area, percent);
			break;
		case Globals.ShapeType.Rectangle:
			graphicsPath = this.CreateRoundedPath(area, 0f);
			break;
		default:
			graphicsPath = this.CreateRoundedPath(area, percent);
			break;
		}
		return graphicsPath;
	}

	/// <summary>
	/// Rounded rectangle whose corner radius is percent of half the shorter side. Example: 100 by
	/// 40 with percent 50 gives radius 10 and 20-pixel corner squares. A radius of zero or less,
	/// including a negative percent, yields a plain rectangle. Reaching half the shorter side, at
	/// percent 100 or more, hands off to CreateCapsulePath, so the corners cannot overlap.
	/// </summary>
	private GraphicsPath CreateRoundedPath(RectangleF area, float percent)
	{
		float radius = Math.Min(area.Width, area.Height) / 2f;
		radius *= percent / 100f;
		GraphicsPath result;
		if (radius <= 0f)
		{
			result = new GraphicsPath();
			result.AddRectangle(area);
			result.CloseFigure();
			return result;
		}
		if (radius >= Math.Min(area.Width, area.Height) / 2.0)
		{
			return this.CreateCapsulePath(area);
		}
		// One square of the corner diameter slides to each corner in turn. GDI+ angles run
		// clockwise from the positive x axis, so the arcs go top-left, top-right, bottom-right,
		// bottom-left. Each new arc in the same figure is joined to the previous one by a straight
		// edge.
		float diameter = radius * 2f;
		SizeF size = new SizeF(diameter, diameter);
		RectangleF rect = new RectangleF(area.Location, size);
		GraphicsPath graphicsPath = new GraphicsPath();
		graphicsPath.AddArc(rect, 180f, 90f);
		rect.X = area.Right - diameter;
		graphicsPath.AddArc(rect, 270f, 90f);
		rect.Y = area.Bottom - diameter;
		graphicsPath.AddArc(rect, 0f, 90f);
		rect.X = area.Left;
		graphicsPath.AddArc(rect, 90f, 90f);
		// Closing adds the final left edge, from the bottom-left arc back to the start of the
		// first arc.
		graphicsPath.CloseFigure();
		return graphicsPath;
	}

	/// <summary>
	/// Ellipse inscribed in area, touching the middle of each side.
	/// </summary>
	private GraphicsPath CreateEllipsePath(RectangleF area, float percent)
	{
		GraphicsPath result = new GraphicsPath();
		result.AddEllipse(area);
		result.CloseFigure();
		return result;
	}

	/// <summary>
	/// Four straight edges join the midpoints of the sides, starting at the left middle and going
	/// clockwise through top, right and bottom. Coordinates are cast to int before
	/// Globals.PercentOf takes 50 percent of the width and height, so fractional edges are
	/// truncated.
	/// </summary>
	private GraphicsPath CreateDiamondPath(RectangleF area, float percent)
	{
		GraphicsPath graphicsPath = new GraphicsPath();
		graphicsPath.AddLine(new Point((int)area.Left, (int)area.Top + Globals.PercentOf((int)area.Height, 50.0)), new Point((int)area.Left + Globals.PercentOf((int)area.Width, 50.0), (int)area.Top));
		graphicsPath.AddLine(graphicsPath.GetLastPoint(), new Point((int)area.Right, (int)area.Top + Globals.PercentOf((int)area.Height, 50.0)));
		graphicsPath.AddLine(graphicsPath.GetLastPoint(), new Point((int)area.Left + Globals.PercentOf((int)area.Width, 50.0), (int)area.Bottom));
		graphicsPath.AddLine(graphicsPath.GetLastPoint(), new Point((int)area.Left, (int)area.Top + Globals.PercentOf((int)area.Height, 50.0)));
		graphicsPath.CloseFigure();
		return graphicsPath;
	}

	/// <summary>
	/// Rounds only the two top corners, using the same radius rule as CreateRoundedPath, and leaves
	/// the bottom square. The top-right arc ends on the right edge; one line then runs down to the
	/// bottom and another across to the left edge, and CloseFigure returns up the left side to the
	/// first arc.
	/// </summary>
	private GraphicsPath CreateTopRoundedPath(RectangleF area, float percent)
	{
		float radius = Math.Min(area.Width, area.Height) / 2f;
		radius *= percent / 100f;
		GraphicsPath result;
		if (radius <= 0f)
		{
			result = new GraphicsPath();
			result.AddRectangle(area);
			result.CloseFigure();
			return result;
		}
		float diameter = radius * 2f;
		SizeF size = new SizeF(diameter, diameter);
		RectangleF rect = new RectangleF(area.Location, size);
		GraphicsPath graphicsPath = new GraphicsPath();
		graphicsPath.AddArc(rect, 180f, 90f);
		rect.X = area.Right - diameter;
		graphicsPath.AddArc(rect, 270f, 90f);
		graphicsPath.AddLine(graphicsPath.GetLastPoint(), new PointF(graphicsPath.GetLastPoint().X, area.Top + area.Height));
		graphicsPath.AddLine(graphicsPath.GetLastPoint(), new PointF(area.Left, graphicsPath.GetLastPoint().Y));
		graphicsPath.CloseFigure();
		return graphicsPath;
	}

	/// <summary>
	/// Mirror of CreateTopRoundedPath: a straight top edge from the top-left corner to the
	/// top-right, then the bottom-right and bottom-left arcs, with CloseFigure drawing the left
	/// side back up.
	/// </summary>
	private GraphicsPath CreateBottomRoundedPath(RectangleF area, float percent)
	{
		float radius = Math.Min(area.Width, area.Height) / 2f;
		radius *= percent / 100f;
		GraphicsPath result;
		if (radius <= 0f)
		{
			result = new GraphicsPath();
			result.AddRectangle(area);
			result.CloseFigure();
			return result;
		}
		float diameter = radius * 2f;
		SizeF size = new SizeF(diameter, diameter);
		RectangleF rect = new RectangleF(area.Location, size);
		GraphicsPath graphicsPath = new GraphicsPath();
		graphicsPath.AddLine(area.Location, new PointF(area.Location.X + area.Width, area.Location.Y));
		// The bottom-right square is placed from the top edge's end point, which is area.Right, so
		// it sits flush in the corner.
		rect.X = graphicsPath.GetLastPoint().X - diameter;
		rect.Y = area.Bottom - diameter;
		graphicsPath.AddArc(rect, 0f, 90f);
		rect.X = area.Left;
		graphicsPath.AddArc(rect, 90f, 90f);
		graphicsPath.CloseFigure();
		return graphicsPath;
	}

	/// <summary>
	/// Paints the fill effect into a transparent bitmap and returns it, or returns null when area
	/// has no width or height. The bitmap measures area.X + Width + 1 by area.Y + Height + 1, so
	/// the effect is drawn at its real surface position. A TextureBrush made from it, as DrawButton
	/// makes one, then lines up with the button without any transform. The caller owns the returned
	/// bitmap.
	/// </summary>
	private System.Drawing.Bitmap CreateFillEffectBitmap(Rectangle area)
	{
		if (area.Width < 1 || area.Height < 1)
		{
			return null;
		}
		// gradientBounds starts as area moved to the origin. The next steps turn its width and
		// height into the absolute right and bottom edges of the gradient.
		Rectangle gradientBounds = area;
		gradientBounds.X = 0;
		gradientBounds.Y = 0;
		int level;
		// level is the percent of the area height where the effect's lower edge sits. With
		// HasCustomEffectSize it comes from EffectLevel, else it is 50.
		if (this.GetSettings().HasCustomEffectSize())
		{
			level = this.GetSettings().EffectLevel();
		}
		else
		{
			level = 50;
		}
		Globals.FillEffect effect = this.GetSettings().FillEffect();
		double heightPercent;
		// heightPercent is how far down the gradient reaches. Effects whose curve dips below level
		// get extra room: ArcDown and Wave reach level + 25, Ripple reaches level + 20, and
		// Diagonal spans the whole height. Example: level 50 with Wave covers 75 percent of the
		// height.
		switch (effect)
		{
		case Globals.FillEffect.ArcDown:
		case Globals.FillEffect.Wave:
			heightPercent = (double)(level + 25);
			break;
		case Globals.FillEffect.Diagonal:
			heightPercent = 100.0;
			break;
		case Globals.FillEffect.Ripple:
			heightPercent = (double)(level + 20);
			break;
		default:
			heightPercent = (double)level;
			break;
		}
		gradientBounds.Height = Globals.PercentOf(area.Height, heightPercent);
		// Adding area.X + 1 and area.Y + 1 turns these into the right and bottom edges plus one.
		// The brush rectangle subtracts area.X and area.Y again, leaving a gradient area.Width + 1
		// wide.
		gradientBounds.Width += area.X + 1;
		gradientBounds.Height += area.Y + 1;
		// Both clamps keep the gradient extents at least 1 pixel, even when heightPercent works
		// out to nothing.
		if (gradientBounds.Height < 1)
		{
			gradientBounds.Height = 1;
		}
		if (gradientBounds.Width < 1)
		{
			gradientBounds.Width = 1;
		}
		// The brush rectangle is one pixel taller than the rectangle the default case fills. The
		// height is restored just after the brush is created, so the last filled row stays inside
		// the gradient.
		gradientBounds.Height++;
		// A 0 to 100 percent setting is scaled to alpha 0 to 255. EffectOpacity 40 gives a strong
		// alpha of 102 and a weak one of 32 (40 * 82 / 100). Fade drops the weak end to fully
		// transparent.
		int strongAlpha = this.GetSettings().EffectOpacity() * 255 / 100;
		int weakAlpha;
		if (effect == Globals.FillEffect.Fade)
		{
			weakAlpha = 0;
		}
		else
		{
			weakAlpha = this.GetSettings().EffectOpacity() * 82 / 100;
		}
		int startAlpha;
		int endAlpha;
		// IsEffectInverted swaps the ends, so the gradient runs from weak at the top to strong at the
		// bottom.
		if (this.GetSettings().IsEffectInverted())
		{
			startAlpha = weakAlpha;
			endAlpha = strongAlpha;
		}
		else
		{
			startAlpha = strongAlpha;
			endAlpha = weakAlpha;
		}
		// The gradient runs top to bottom in EffectColor, from startAlpha at the top of area to
		// endAlpha at the heightPercent line.
		LinearGradientBrush gradientBrush = new LinearGradientBrush(new Rectangle(area.X, area.Y, gradientBounds.Width - area.X, gradientBounds.Height - area.Y), Color.FromArgb(startAlpha, this.GetSettings().EffectColor()), Color.FromArgb(endAlpha, this.GetSettings().EffectColor()), LinearGradientMode.Vertical);
		gradientBounds.Height--;
		GraphicsPath effectPath = new GraphicsPath();
		// Each case builds the region to fill. Arc, ArcDown, Wave and Ripple all start with the
		// top edge and the right edge down to the level line, then curve back to the left edge.
		// Any other effect fills a rectangle from the top down to heightPercent.
		switch (effect)
		{
		case Globals.FillEffect.Arc:
		case Globals.FillEffect.ArcDown:
		{
			// Both Bezier control points sit at depth: 25 percent above level for Arc and 25 below
			// for ArcDown. A cubic Bezier whose two control points share one offset reaches only
			// three quarters of it at its middle. So with level 50, Arc peaks about 31 percent
			// down and ArcDown sags to about 69 percent.
			int depth = (effect == Globals.FillEffect.Arc) ? (level - 25) : (level + 25);
			effectPath.AddLine((PointF)area.Location, new PointF((float)area.Right, (float)area.Top));
			effectPath.AddLine(effectPath.GetLastPoint(), new PointF(effectPath.GetLastPoint().X, (float)(area.Top + Globals.PercentOf(area.Height, (double)level))));
			effectPath.AddBezier(effectPath.GetLastPoint(), new PointF((float)(area.Left + Globals.PercentOf(area.Width, 75.0)), (float)(area.Top + Globals.PercentOf(area.Height, (double)depth))), new PointF((float)(area.Left + Globals.PercentOf(area.Width, 25.0)), (float)(area.Top + Globals.PercentOf(area.Height, (double)depth))), new PointF((float)area.Left, effectPath.GetLastPoint().Y));
			effectPath.CloseFigure();
			break;
		}
		// A single S-shaped Bezier runs from the top-right corner to the bottom-left, pulled
		// toward the top at 60 percent across and toward the bottom at 40 percent. The figure is
		// left open; FillPath treats it as closed, so the left side back to the start is filled
		// implicitly.
		case Globals.FillEffect.Diagonal:
			effectPath.AddLine((PointF)area.Location, new PointF((float)area.Right, (float)area.Top));
			effectPath.AddBezier(effectPath.GetLastPoint(), new PointF((float)(area.Left + Globals.PercentOf(area.Width, 60.0)), (float)(area.Top + Globals.PercentOf(area.Height, 0.0))), new PointF((float)(area.Left + Globals.PercentOf(area.Width, 40.0)), (float)(area.Top + Globals.PercentOf(area.Height, 100.0))), new PointF((float)area.Left, (float)area.Bottom));
			break;
		case Globals.FillEffect.Wave:
		{
			// high and low straddle level by 25 percent, and their integer mean is level itself,
			// where the right edge ends. The right half bends down toward high and the left half
			// up toward low. Each Bezier spans half the width, with control points at the thirds.
			int high = level + 25;
			int low = level - 25;
			effectPath.AddLine((PointF)area.Location, new PointF((float)area.Right, (float)area.Top));
			effectPath.AddLine(effectPath.GetLastPoint(), new PointF(effectPath.GetLastPoint().X, (float)(area.Top + Globals.PercentOf(area.Height, (double)((low + high) / 2)))));
			effectPath.AddBezier(effectPath.GetLastPoint(), new PointF((float)(area.Left + Globals.PercentOf(area.Width, 83.333)), (float)(area.Top + Globals.PercentOf(area.Height, (double)high))), new PointF((float)(area.Left + Globals.PercentOf(area.Width, 66.666)), (float)(area.Top + Globals.PercentOf(area.Height, (double)high))), new PointF((float)(area.Left + Globals.PercentOf(area.Width, 50.0)), effectPath.GetLastPoint().Y));
			effectPath.AddBezier(effectPath.GetLastPoint(), new PointF((float)(area.Left + Globals.PercentOf(area.Width, 33.333)), (float)(area.Top + Globals.PercentOf(area.Height, (double)low))), new PointF((float)(area.Left + Globals.PercentOf(area.Width, 16.666)), (float)(area.Top + Globals.PercentOf(area.Height, (double)low))), new PointF((float)area.Left, effectPath.GetLastPoint().Y));
			effectPath.CloseFigure();
			break;
		}
		case Globals.FillEffect.Ripple:
		{
			// Same idea as Wave with a 20 percent swing. Here five Beziers, each 20 percent of the
			// width, bend toward low, high, low, high and low in turn from right to left.
			int high = level + 20;
			int low = level - 20;
			effectPath.AddLine((PointF)area.Location, new PointF((float)area.Right, (float)area.Top));
			effectPath.AddLine(effectPath.GetLastPoint(), new PointF(effectPath.GetLastPoint().X, (float)(area.Top + Globals.PercentOf(area.Height, (double)((low + high) / 2)))));
			effectPath.AddBezier(effectPath.GetLastPoint(), new PointF((float)(area.Left + Globals.PercentOf(area.Width, 93.333)), (float)(area.Top + Globals.PercentOf(area.Height, (double)low))), new PointF((float)(area.Left + Globals.PercentOf(area.Width, 86.666)), (float)(area.Top + Globals.PercentOf(area.Height, (double)low))), new PointF((float)(area.Left + Globals.PercentOf(area.Width, 80.0)), effectPath.GetLastPoint().Y));
			effectPath.AddBezier(effectPath.GetLastPoint(), new PointF((float)(area.Left + Globals.PercentOf(area.Width, 73.333)), (float)(area.Top + Globals.PercentOf(area.Height, (double)high))), new PointF((float)(area.Left + Globals.PercentOf(area.Width, 66.666)), (float)(area.Top + Globals.PercentOf(area.Height, (double)high))), new PointF((float)(area.Left + Globals.PercentOf(area.Width, 60.0)), effectPath.GetLastPoint().Y));
			effectPath.AddBezier(effectPath.GetLastPoint(), new PointF((float)(area.Left + Globals.PercentOf(area.Width, 53.333)), (float)(area.Top + Globals.PercentOf(area.Height, (double)low))), new PointF((float)(area.Left + Globals.PercentOf(area.Width, 46.666)), (float)(area.Top + Globals.PercentOf(area.Height, (double)low))), new PointF((float)(area.Left + Globals.PercentOf(area.Width, 40.0)), effectPath.GetLastPoint().Y));
			effectPath.AddBezier(effectPath.GetLastPoint(), new PointF((float)(area.Left + Globals.PercentOf(area.Width, 33.333)), (float)(area.Top + Globals.PercentOf(area.Height, (double)high))), new PointF((float)(area.Left + Globals.PercentOf(area.Width, 26.666)), (float)(area.Top + Globals.PercentOf(area.Height, (double)high))), new PointF((float)(area.Left + Globals.PercentOf(area.Width, 20.0)), effectPath.GetLastPoint().Y));
			effectPath.AddBezier(effectPath.GetLastPoint(), new PointF((float)(area.Left + Globals.PercentOf(area.Width, 13.333)), (float)(area.Top + Globals.PercentOf(area.Height, (double)low))), new PointF((float)(area.Left + Globals.PercentOf(area.Width, 6.666)), (float)(area.Top + Globals.PercentOf(area.Height, (double)low))), new PointF((float)area.Left, effectPath.GetLastPoint().Y));
			effectPath.CloseFigure();
			break;
		}
		default:
			// Plain rectangle from area's top-left down to heightPercent of the height, one pixel
			// wider than area.
			effectPath.AddRectangle(new Rectangle(area.X, area.Y, gradientBounds.Width - area.X, gradientBounds.Height - area.Y));
			break;
		}
		// The extra pixel beyond the right and bottom edges matches the + 1 used for the gradient
		// extents. The graphics, brush and path are disposed below, so only the bitmap leaves the
		// method.
		System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(area.X + area.Width + 1, area.Y + area.Height + 1);
		System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap);
		graphics.InterpolationMode = InterpolationMode.HighQualityBilinear;
		graphics.SmoothingMode = SmoothingMode.AntiAlias;
		graphics.FillPath(gradientBrush, effectPath);
		graphics.Dispose();
		gradientBrush.Dispose();
		effectPath.Dispose();
		return bitmap;
	}

	/// <summary>
	/// Shape used once the corner radius reaches half the shorter side: two half circles, each as
	/// wide as the shorter side, joined by straight edges. A wide area gets left and right caps
	/// (arcs from 90 to 270 and from 270 to 450 degrees), a tall one gets top and bottom caps, and
	/// a square becomes a circle. Any exception while adding the arcs falls back to an ellipse, and
	/// finally closes the figure.
	/// </summary>
	private GraphicsPath CreateCapsulePath(RectangleF area)
	{
		GraphicsPath graphicsPath = new GraphicsPath();
		try
		{
			if (area.Width > area.Height)
			{
				float diameter = area.Height;
				SizeF size = new SizeF(diameter, diameter);
				RectangleF rect = new RectangleF(area.Location, size);
				graphicsPath.AddArc(rect, 90f, 180f);
				rect.X = area.Right - diameter;
				graphicsPath.AddArc(rect, 270f, 180f);
			}
			else if (area.Width < area.Height)
			{
				float diameter = area.Width;
				SizeF size = new SizeF(diameter, diameter);
				RectangleF rect = new RectangleF(area.Location, size);
				graphicsPath.AddArc(rect, 180f, 180f);
				rect.Y = area.Bottom - diameter;
				graphicsPath.AddArc(rect, 0f, 180f);
			}
			else
			{
				graphicsPath.AddEllipse(area);
			}
		}
		catch (Exception)
		{
			graphicsPath.AddEllipse(area);
		}
		finally
		{
			graphicsPath.CloseFigure();
		}
		return graphicsPath;
	}

	/// <summary>
	/// Blurs with the same radius horizontally and vertically through BitmapBlur on a FastBitmap
	/// wrapper, then returns the wrapper's Bitmap. DrawButton passes 4, matching the 4-pixel margin
	/// around CachedShadow.
	/// </summary>
	public System.Drawing.Bitmap ApplyBlur(System.Drawing.Bitmap source, int radius)
	{
		FastBitmap fastBitmap = new FastBitmap(source);
		BitmapBlur.Apply(fastBitmap, radius, radius);
		return fastBitmap.Bitmap;
	}

	/// <summary>
	/// Clears graphics to backColor and draws the button centered in width x height. All geometry
	/// and brushes are prepared first, growing DirtyBounds, and are painted only when paint is
	/// set. watermark adds the corner badge.
	/// </summary>
	public void DrawButton(int width, int height, System.Drawing.Graphics graphics, System.Drawing.Color backColor, bool paint, bool watermark)
	{
		Rectangle iconBounds = default(Rectangle);
		Rectangle overlayBounds = default(Rectangle);
		// stringFormat is created up front because the rotated measuring step below already sets
		// its alignment. hasText records whether a caption path was built, for the paint step.
		SolidBrush textBrush = new SolidBrush(this.GetSettings().ForeColor());
		StringFormat stringFormat = new StringFormat();
		bool hasText = false;
		graphics.Clear(backColor);
		graphics.InterpolationMode = InterpolationMode.HighQualityBilinear;
		graphics.SmoothingMode = SmoothingMode.AntiAlias;
		// With SizeToText the caption sets the button size before bounds is computed, replacing
		// any stored width and height.
		if (this.GetSettings().SizeToText())
		{
			// Spaces become dots before measuring so that trailing spaces, which MeasureString
			// leaves out by default, still add width.
			SizeF textSize = graphics.MeasureString(this.GetSettings().Caption().Replace(' ', '.'), this.GetSettings().Font());
			if (this.GetSettings().IsTextRotated())
			{
				stringFormat.Alignment = StringAlignment.Center;
				stringFormat.LineAlignment = StringAlignment.Center;
				GraphicsPath rotatedText = new GraphicsPath();
				// The rotated caption is laid out centered on the origin, so rotating about (0, 0)
				// turns it about its own middle.
				rotatedText.AddString(this.GetSettings().Caption(), this.GetSettings().Font().FontFamily, (int)this.GetSettings().Font().Style, this.GetSettings().Font().Size, new PointF(0f, 0f), stringFormat);
				Matrix rotation = new Matrix();
				// For rotated text the size comes from the bounds of the text rotated by
				// TextAngle degrees. A margin of text length times TextSizeFactor times font
				// size is then added to both width and height.
				rotation.RotateAt((float)this.GetSettings().TextAngle(), new PointF(0f, 0f));
				rotatedText.Transform(rotation);
				textSize.Height = rotatedText.GetBounds().Height;
				textSize.Height += this.GetSettings().Caption().Length * Globals.TextSizeFactor * this.GetSettings().Font().Size;
				textSize.Width = rotatedText.GetBounds().Width;
				textSize.Width += this.GetSettings().Caption().Length * Globals.TextSizeFactor * this.GetSettings().Font().Size;
				rotation.Dispose();
				rotatedText.Dispose();
			}
			// ButtonHeight receives the measured height and ButtonWidth the measured width. The
			// bounds below read them the same way.
			this.GetSettings().ButtonHeight((int)textSize.Height);
			this.GetSettings().ButtonWidth((int)textSize.Width);
			// The casts truncate, so a measured size under one pixel becomes 0 and is replaced by
			// Globals.MinimumSize.
			if (this.GetSettings().ButtonHeight() == 0)
			{
				this.GetSettings().ButtonHeight(Globals.MinimumSize);
			}
			if (this.GetSettings().ButtonWidth() == 0)
			{
				this.GetSettings().ButtonWidth(Globals.MinimumSize);
			}
		}
		// Centers the button in the surface. Example: width 200, height 100 and a 120 by 40 button
		// give (40, 30, 120, 40). Odd leftovers truncate, and a button larger than the surface
		// gets a negative X or Y.
		Rectangle bounds = new Rectangle((width - this.GetSettings().ButtonWidth()) / 2, (height - this.GetSettings().ButtonHeight()) / 2, this.GetSettings().ButtonWidth(), this.GetSettings().ButtonHeight());
		Rectangle gradientBounds = default(Rectangle);
		// shapePath is the button body; its bounds also become the text box further down.
		GraphicsPath shapePath = this.CreateShapePath(bounds);
		LinearGradientBrush backgroundBrush = null;
		TextureBrush imageBrush = null;
		Blend blend = null;
		// An image button gets no background brush at all; otherwise PrimaryMode chooses between a
		// gradient and a texture.
		if (!this.GetSettings().IsImageButton())
		{
			if (this.GetSettings().PrimaryMode() == Globals.BackgroundKind.Color)
			{
				switch (this.GetSettings().GradientDirection())
				{
				case Globals.GRADIENT_DIRECTION.HORIZONTAL:
					// Each gradient rectangle reaches one pixel past the shape along the gradient
					// axis, so the shape's edge pixels are painted from inside the gradient rather
					// than at its ends.
					gradientBounds = bounds;
					gradientBounds.X--;
					gradientBounds.Width += 2;
					backgroundBrush = new LinearGradientBrush(gradientBounds, this.GetSettings().GradientStartColor(), this.GetSettings().GradientEndColor(), LinearGradientMode.Horizontal);
					break;
				case Globals.GRADIENT_DIRECTION.VERTICALCENTER:
					gradientBounds = bounds;
					gradientBounds.Y--;
					gradientBounds.Height += 2;
					backgroundBrush = new LinearGradientBrush(gradientBounds, this.GetSettings().GradientStartColor(), this.GetSettings().GradientEndColor(), LinearGradientMode.Vertical);
					blend = new Blend(9);
					blend.Positions[0] = 0f;
					blend.Positions[1] = 0.125f;
					blend.Positions[2] = 0.25f;
					blend.Positions[3] = 0.375f;
					blend.Positions[4] = 0.5f;
					blend.Positions[5] = 0.625f;
					blend.Positions[6] = 0.75f;
					blend.Positions[7] = 0.875f;
					blend.Positions[8] = 1f;
					// The factors rise from 0 to 1 and fall back, so GradientStartColor shows at both
					// edges and GradientEndColor in the middle.
					blend.Factors[0] = 0f;
					blend.Factors[1] = 0.25f;
					blend.Factors[2] = 0.5f;
					blend.Factors[3] = 0.85f;
					blend.Factors[4] = 1f;
					blend.Factors[5] = 0.85f;
					blend.Factors[6] = 0.5f;
					blend.Factors[7] = 0.25f;
					blend.Factors[8] = 0f;
					backgroundBrush.Blend = blend;
					break;
				// The same 9-point blend as VERTICALCENTER, applied across the width, so
				// GradientStartColor shows at the left and right edges and GradientEndColor down
				// the middle.
				case Globals.GRADIENT_DIRECTION.HORIZONTALCENTER:
					gradientBounds = bounds;
					gradientBounds.X--;
					gradientBounds.Width += 2;
					backgroundBrush = new LinearGradientBrush(gradientBounds, this.GetSettings().GradientStartColor(), this.GetSettings().GradientEndColor(), LinearGradientMode.Horizontal);
					blend = new Blend(9);
					blend.Positions[0] = 0f;
					blend.Positions[1] = 0.125f;
					blend.Positions[2] = 0.25f;
					blend.Positions[3] = 0.375f;
					blend.Positions[4] = 0.5f;
					blend.Positions[5] = 0.625f;
					blend.Positions[6] = 0.75f;
					blend.Positions[7] = 0.875f;
					blend.Positions[8] = 1f;
					blend.Factors[0] = 0f;
					blend.Factors[1] = 0.25f;
					blend.Factors[2] = 0.5f;
					blend.Factors[3] = 0.85f;
					blend.Factors[4] = 1f;
					blend.Factors[5] = 0.85f;
					blend.Factors[6] = 0.5f;
					blend.Factors[7] = 0.25f;
					blend.Factors[8] = 0f;
					backgroundBrush.Blend = blend;
					break;
				case Globals.GRADIENT_DIRECTION.DIAGONALLEFT:
					gradientBounds = bounds;
					gradientBounds.X--;
					gradientBounds.Y--;
					gradientBounds.Width += 2;
					gradientBounds.Height += 2;
					// BackwardDiagonal runs from the upper-right corner to the lower-left;
					// ForwardDiagonal, below, runs from the upper-left to the lower-right. Both
					// grow the rectangle by one pixel on every side.
					backgroundBrush = new LinearGradientBrush(gradientBounds, this.GetSettings().GradientStartColor(), this.GetSettings().GradientEndColor(), LinearGradientMode.BackwardDiagonal);
					break;
				case Globals.GRADIENT_DIRECTION.DIAGONALRIGHT:
					gradientBounds = bounds;
					gradientBounds.X--;
					gradientBounds.Y--;
					gradientBounds.Width += 2;
					gradientBounds.Height += 2;
					backgroundBrush = new LinearGradientBrush(gradientBounds, this.GetSettings().GradientStartColor(), this.GetSettings().GradientEndColor(), LinearGradientMode.ForwardDiagonal);
					break;
				case Globals.GRADIENT_DIRECTION.VERTICAL:
				default:
					gradientBounds = bounds;
					gradientBounds.Y--;
					gradientBounds.Height += 2;
					backgroundBrush = new LinearGradientBrush(gradientBounds, this.GetSettings().GradientStartColor(), this.GetSettings().GradientEndColor(), LinearGradientMode.Vertical);
					break;
				}
			}
			else if (this.GetSettings().PrimaryMode() == Globals.BackgroundKind.Image && this.GetSettings().AdjustedBackgroundImage() != null)
			{
				// The texture is anchored at the surface origin, not at bounds, and tiled with
				// PrimaryWrapMode. It is painted only when the session also has a non-empty
				// ImageFile.
				imageBrush = new TextureBrush(this.GetSettings().AdjustedBackgroundImage(), this.GetSettings().PrimaryWrapMode());
			}
		}
		// DirtyBounds restarts at the shape on each call. It then grows to take in every layer
		// prepared below, whether or not paint lets that layer be drawn.
		this.DirtyBounds = bounds;
		Rectangle shadowBounds = default(Rectangle);
		GraphicsPath shadowPath = null;
		PathGradientBrush shadowBrush = null;
		if (this.GetSettings().HasDropShadow() && !this.GetSettings().HasGlow() && !this.GetSettings().IsImageButton())
		{
			shadowBounds = bounds;
			// The drop shadow is the shape moved DropShadowOffsetX across and DropShadowOffsetY down.
			// It is built only when there is no glow and no button image, the same test used when
			// painting.
			shadowBounds.Offset(this.GetSettings().DropShadowOffsetX(), this.GetSettings().DropShadowOffsetY());
			shadowPath = this.CreateShapePath(shadowBounds);
			// In a path gradient's color blend, position 0 is the outline and 1 is the center. The
			// shadow is therefore transparent at its edge and reaches full shadowColor a tenth of
			// the way in.
			shadowBrush = new PathGradientBrush(shadowPath);
			shadowBrush.WrapMode = WrapMode.Clamp;
			ColorBlend colorBlend = new ColorBlend(3);
			// DropShadowOpacity 60 gives alpha 153. Grayscale buttons use the gray average of the color,
			// e.g. (200, 100, 30) becomes 110.
			int shadowAlpha = this.GetSettings().DropShadowOpacity() * 255 / 100;
			Color shadowColor;
			if (!this.GetSettings().IsGrayscale())
			{
				shadowColor = Color.FromArgb(shadowAlpha, this.GetSettings().DropShadowColor());
			}
			else
			{
				Color dropShadowColor = this.GetSettings().DropShadowColor();
				int gray = (dropShadowColor.R + dropShadowColor.G + dropShadowColor.B) / 3;
				shadowColor = Color.FromArgb(shadowAlpha, Color.FromArgb(gray, gray, gray));
			}
			colorBlend.Colors = new Color[]
			{
				Color.Transparent,
				shadowColor,
				shadowColor
			};
			colorBlend.Positions = new float[]
			{
				0f,
				0.1f,
				1f
			};
			shadowBrush.InterpolationColors = colorBlend;
			this.ExpandBounds(shadowBounds);
			// After taking in the offset shadow, DirtyBounds gets 6 more pixels on the right and
			// bottom only.
			this.DirtyBounds.Width += 6;
			this.DirtyBounds.Height += 6;
		}
		Rectangle glowBounds = default(Rectangle);
		GraphicsPath glowPath = null;
		PathGradientBrush glowBrush = null;
		// The glow is prepared even for an image button, but the paint step skips it there. When a
		// glow is set, the drop shadow above is not built.
		if (this.GetSettings().HasGlow())
		{
			glowBounds = bounds;
			// The glow is the shape inflated by GlowSize, colored at the center and transparent
			// at the outline. Grayscale buttons use the gray average of GlowColor.
			glowBounds.Inflate(this.GetSettings().GlowSize(), this.GetSettings().GlowSize());
			glowPath = this.CreateShapePath(glowBounds);
			glowBrush = new PathGradientBrush(glowPath);
			if (!this.GetSettings().IsGrayscale())
			{
				glowBrush.CenterColor = this.GetSettings().GlowColor();
			}
			else
			{
				Color glowColor = this.GetSettings().GlowColor();
				int gray = (glowColor.R + glowColor.G + glowColor.B) / 3;
				glowBrush.CenterColor = Color.FromArgb(gray, gray, gray);
			}
			// A single surround color applies to every point of the glow's outline, so it fades
			// evenly to transparent all round.
			glowBrush.SurroundColors = new Color[]
			{
				Color.Transparent
			};
			this.ExpandBounds(glowBounds);
		}
		Rectangle borderBounds = default(Rectangle);
		GraphicsPath borderPath = null;
		if (this.GetSettings().HasBorder())
		{
			borderBounds = bounds;
			// The path is inset by half the pen width, so the stroke's outer edge lands on the
			// shape's edge. BorderWidth 6 insets by 3, while odd widths leave half a pixel outside.
			borderBounds.Inflate(-(this.GetSettings().BorderWidth() / 2), -(this.GetSettings().BorderWidth() / 2));
			borderPath = this.CreateShapePath(borderBounds);
			// For a nonnegative BorderWidth the inset rectangle lies inside bounds, so this leaves
			// DirtyBounds as it is.
			this.ExpandBounds(borderBounds);
		}
		Rectangle outlineBounds = default(Rectangle);
		GraphicsPath outlinePath = null;
		// The outline is filled with OutlineColor under the background and stroked over it later
		// in the paint step, which is why its path is kept.
		if (this.GetSettings().HasOutline())
		{
			outlineBounds = bounds;
			// The outline path lies half the pen width outside the shape, and the pen spreads
			// another half outward. DirtyBounds therefore takes one more half width plus a pixel:
			// OutlineWidth 8 puts the path 4 out and adds 5 more.
			outlineBounds.Inflate(this.GetSettings().OutlineWidth() / 2, this.GetSettings().OutlineWidth() / 2);
			outlinePath = this.CreateShapePath(outlineBounds);
			this.ExpandBounds(outlineBounds);
			this.DirtyBounds.Inflate(this.GetSettings().OutlineWidth() / 2 + 1, this.GetSettings().OutlineWidth() / 2 + 1);
		}
		Rectangle effectBounds = bounds;
		GraphicsPath effectPath = null;
		TextureBrush effectBrush = null;
		PathGradientBrush radialBrush = null;
		if (this.GetSettings().FillEffect() != Globals.FillEffect.None)
		{
			if (this.GetSettings().HasCustomEffectSize())
			{
				// HasCustomEffectSize shrinks the effect inside the shape by EffectInset on each side.
				effectBounds.Inflate(-this.GetSettings().EffectInset(), -this.GetSettings().EffectInset());
			}
			// The effect path follows the button's own shape, which clips the effect to that
			// shape.
			effectPath = this.CreateShapePath(effectBounds);
			if (this.GetSettings().FillEffect() == Globals.FillEffect.Radial)
			{
				radialBrush = new PathGradientBrush(effectPath);
				int effectAlpha = this.GetSettings().EffectOpacity() * 255 / 100;
				// IsEffectInverted inverts the radial, giving a clear center with a colored outline instead
				// of a colored center that fades out.
				if (this.GetSettings().IsEffectInverted())
				{
					radialBrush.CenterColor = Color.Transparent;
					// Both branches put the center at bounds' origin plus half the effect width
					// and three quarters of the effect height. Example: bounds (40, 30, 120, 40)
					// with no inset gives (100, 60), low in the button.
					radialBrush.CenterPoint = new PointF((float)bounds.X + (float)effectBounds.Width * 50f / 100f, (float)bounds.Y + (float)effectBounds.Height * 75f / 100f);
					radialBrush.SurroundColors = new Color[]
					{
						Color.FromArgb(effectAlpha, this.GetSettings().EffectColor())
					};
				}
				else
				{
					radialBrush.CenterColor = Color.FromArgb(effectAlpha, this.GetSettings().EffectColor());
					radialBrush.CenterPoint = new PointF((float)bounds.X + (float)effectBounds.Width * 50f / 100f, (float)bounds.Y + (float)effectBounds.Height * 75f / 100f);
					radialBrush.SurroundColors = new Color[]
					{
						Color.Transparent
					};
				}
				// Factor 1 at the first position drops to 0.1 an eighth of the way along and to 0
				// by a quarter, then stays 0. The whole color change therefore happens in a narrow
				// band, and the rest of the shape holds one color.
				blend = new Blend(9);
				blend.Positions[0] = 0f;
				blend.Positions[1] = 0.125f;
				blend.Positions[2] = 0.25f;
				blend.Positions[3] = 0.375f;
				blend.Positions[4] = 0.5f;
				blend.Positions[5] = 0.625f;
				blend.Positions[6] = 0.75f;
				blend.Positions[7] = 0.875f;
				blend.Positions[8] = 1f;
				blend.Factors[0] = 1f;
				blend.Factors[1] = 0.1f;
				blend.Factors[2] = 0f;
				blend.Factors[3] = 0f;
				blend.Factors[4] = 0f;
				blend.Factors[5] = 0f;
				blend.Factors[6] = 0f;
				blend.Factors[7] = 0f;
				blend.Factors[8] = 0f;
				radialBrush.Blend = blend;
			}
			else
			{
				// The bitmap's rectangle grows one pixel up and left, while effectPath, built
				// earlier from the unshifted rectangle, still decides where the texture is filled.
				effectBounds.Y--;
				effectBounds.X--;
				effectBounds.Height++;
				effectBounds.Width++;
				// A null bitmap, from an empty effect rectangle, leaves effectBrush null, and the
				// paint step then skips the effect.
				System.Drawing.Bitmap effectBitmap = this.CreateFillEffectBitmap(effectBounds);
				if (effectBitmap != null)
				{
					effectBrush = new TextureBrush(effectBitmap, WrapMode.Clamp);
				}
			}
		}
		GraphicsPath glossPath = null;
		PathGradientBrush glossBrush = null;
		Rectangle glossBounds = bounds;
		if (this.GetSettings().HasGloss())
		{
			// The gloss uses the full button shape, so the ExpandBounds call below with the same
			// rectangle leaves DirtyBounds unchanged.
			glossPath = this.CreateShapePath(glossBounds);
			int glossAlpha = this.GetSettings().GlossOpacity() * 255 / 100;
			// The gloss centers at GlossCenterX percent across and GlossCenterY percent down,
			// fading to transparent at the outline. For example, bounds (40, 30, 120, 40) with 30
			// and 20 gives (76, 38).
			int glossCenterX = bounds.X + this.GetSettings().GlossCenterX() * bounds.Width / 100;
			int glossCenterY = bounds.Y + this.GetSettings().GlossCenterY() * bounds.Height / 100;
			glossBrush = new PathGradientBrush(glossPath);
			glossBrush.SurroundColors = new Color[]
			{
				Color.Transparent
			};
			glossBrush.CenterPoint = new PointF((float)glossCenterX, (float)glossCenterY);
			glossBrush.CenterColor = Color.FromArgb(glossAlpha, this.GetSettings().GlossColor());
			this.ExpandBounds(glossBounds);
		}
		Rectangle iconRect = default(Rectangle);
		ImageAttributes iconAttributes = new ImageAttributes();
		bool iconScaledX = true;
		bool iconScaledY = true;
		if (this.GetSettings().ScaledIconImage() != null)
		{
			// The icon keeps its own pixel size; only its position inside the padded bounds
			// depends on IconAlignment. Horizontally, TOP, BOTTOM and CENTER center it, RIGHT,
			// NORTHEAST and SOUTHEAST push it to the right edge, and any other value leaves it at
			// the left. Example: centering a 24-pixel icon in a 100-pixel box adds 38 to X.
			iconBounds = bounds;
			iconBounds.Inflate(-Globals.IconPadding, -Globals.IconPadding);
			iconScaledX = false;
			switch (this.GetSettings().IconAlignment())
			{
			case Globals.ICON_ALIGN.TOP:
				iconBounds.X += (iconBounds.Width - this.GetSettings().ScaledIconImage().Width) / 2;
				break;
			case Globals.ICON_ALIGN.BOTTOM:
				iconBounds.X += (iconBounds.Width - this.GetSettings().ScaledIconImage().Width) / 2;
				break;
			case Globals.ICON_ALIGN.RIGHT:
				iconBounds.X = iconBounds.Right - this.GetSettings().ScaledIconImage().Width;
				break;
			case Globals.ICON_ALIGN.CENTER:
				iconBounds.X += (iconBounds.Width - this.GetSettings().ScaledIconImage().Width) / 2;
				break;
			case Globals.ICON_ALIGN.NORTHEAST:
				iconBounds.X = iconBounds.Right - this.GetSettings().ScaledIconImage().Width;
				break;
			case Globals.ICON_ALIGN.SOUTHEAST:
				iconBounds.X = iconBounds.Right - this.GetSettings().ScaledIconImage().Width;
				break;
			}
			iconBounds.Width = this.GetSettings().ScaledIconImage().Width;
			iconScaledY = false;
			// Vertically, BOTTOM, SOUTHWEST and SOUTHEAST put the icon on the bottom edge, LEFT,
			// RIGHT and CENTER center it, and any other value keeps it at the top.
			switch (this.GetSettings().IconAlignment())
			{
			case Globals.ICON_ALIGN.BOTTOM:
				iconBounds.Y = iconBounds.Bottom - this.GetSettings().ScaledIconImage().Height;
				break;
			case Globals.ICON_ALIGN.LEFT:
				iconBounds.Y += (iconBounds.Height - this.GetSettings().ScaledIconImage().Height) / 2;
				break;
			case Globals.ICON_ALIGN.RIGHT:
				iconBounds.Y += (iconBounds.Height - this.GetSettings().ScaledIconImage().Height) / 2;
				break;
			case Globals.ICON_ALIGN.CENTER:
				iconBounds.Y += (iconBounds.Height - this.GetSettings().ScaledIconImage().Height) / 2;
				break;
			case Globals.ICON_ALIGN.SOUTHWEST:
				iconBounds.Y = iconBounds.Bottom - this.GetSettings().ScaledIconImage().Height;
				break;
			case Globals.ICON_ALIGN.SOUTHEAST:
				iconBounds.Y = iconBounds.Bottom - this.GetSettings().ScaledIconImage().Height;
				break;
			}
			iconBounds.Height = this.GetSettings().ScaledIconImage().Height;
			// The offsets move only iconRect, where the icon is drawn; iconBounds stays at the
			// aligned spot.
			iconRect = iconBounds;
			iconRect.X += this.GetSettings().IconOffsetX();
			iconRect.Y += this.GetSettings().IconOffsetY();
			// IconOpacity is an opacity percent. The color matrix scales only alpha, so 75 keeps
			// three quarters of each pixel's alpha.
			float iconOpacity = (float)this.GetSettings().IconOpacity() / 100f;
			iconAttributes.SetColorMatrix(new ColorMatrix(new float[][]
			{
				new float[] { 1f, 0f, 0f, 0f, 0f },
				new float[] { 0f, 1f, 0f, 0f, 0f },
				new float[] { 0f, 0f, 1f, 0f, 0f },
				new float[] { 0f, 0f, 0f, iconOpacity, 0f },
				new float[] { 0f, 0f, 0f, 0f, 1f }
			}), ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
			// DirtyBounds takes in the icon after its offset, so an icon pushed outside the button
			// still counts as touched.
			this.ExpandBounds(iconRect);
		}
		Rectangle overlayRect = default(Rectangle);
		ImageAttributes overlayAttributes = new ImageAttributes();
		// The overlay is placed like the icon, but only along an axis where the padded box is
		// larger than the image. Along any other axis the box keeps its padded size, and DrawImage
		// later stretches or squeezes the overlay to fill it.
		if (this.GetSettings().ImageOverlay() != null)
		{
			overlayBounds = bounds;
			overlayBounds.Inflate(-Globals.IconPadding, -Globals.IconPadding);
			if (overlayBounds.Width > this.GetSettings().ImageOverlay().Width)
			{
				switch (this.GetSettings().OverlayAlignment())
				{
				case Globals.ICON_ALIGN.TOP:
					overlayBounds.X += (overlayBounds.Width - this.GetSettings().ImageOverlay().Width) / 2;
					break;
				case Globals.ICON_ALIGN.BOTTOM:
					overlayBounds.X += (overlayBounds.Width - this.GetSettings().ImageOverlay().Width) / 2;
					break;
				case Globals.ICON_ALIGN.RIGHT:
					overlayBounds.X = overlayBounds.Right - this.GetSettings().ImageOverlay().Width;
					break;
				case Globals.ICON_ALIGN.CENTER:
					overlayBounds.X += (overlayBounds.Width - this.GetSettings().ImageOverlay().Width) / 2;
					break;
				case Globals.ICON_ALIGN.NORTHEAST:
					overlayBounds.X = overlayBounds.Right - this.GetSettings().ImageOverlay().Width;
					break;
				case Globals.ICON_ALIGN.SOUTHEAST:
					overlayBounds.X = overlayBounds.Right - this.GetSettings().ImageOverlay().Width;
					break;
				}
				overlayBounds.Width = this.GetSettings().ImageOverlay().Width;
			}
			if (overlayBounds.Height > this.GetSettings().ImageOverlay().Height)
			{
				switch (this.GetSettings().OverlayAlignment())
				{
				case Globals.ICON_ALIGN.BOTTOM:
					overlayBounds.Y = overlayBounds.Bottom - this.GetSettings().ImageOverlay().Height;
					break;
				case Globals.ICON_ALIGN.LEFT:
					overlayBounds.Y += (overlayBounds.Height - this.GetSettings().ImageOverlay().Height) / 2;
					break;
				case Globals.ICON_ALIGN.RIGHT:
					overlayBounds.Y += (overlayBounds.Height - this.GetSettings().ImageOverlay().Height) / 2;
					break;
				case Globals.ICON_ALIGN.CENTER:
					overlayBounds.Y += (overlayBounds.Height - this.GetSettings().ImageOverlay().Height) / 2;
					break;
				case Globals.ICON_ALIGN.SOUTHWEST:
					overlayBounds.Y = overlayBounds.Bottom - this.GetSettings().ImageOverlay().Height;
					break;
				case Globals.ICON_ALIGN.SOUTHEAST:
					overlayBounds.Y = overlayBounds.Bottom - this.GetSettings().ImageOverlay().Height;
					break;
				}
				overlayBounds.Height = this.GetSettings().ImageOverlay().Height;
			}
			overlayRect = overlayBounds;
			overlayRect.X += this.GetSettings().OverlayOffsetX();
			overlayRect.Y += this.GetSettings().OverlayOffsetY();
			// OverlayOpacity is a percent that scales only alpha, the same way IconOpacity does.
			float overlayOpacity = (float)this.GetSettings().OverlayOpacity() / 100f;
			overlayAttributes.SetColorMatrix(new ColorMatrix(new float[][]
			{
				new float[] { 1f, 0f, 0f, 0f, 0f },
				new float[] { 0f, 1f, 0f, 0f, 0f },
				new float[] { 0f, 0f, 1f, 0f, 0f },
				new float[] { 0f, 0f, 0f, overlayOpacity, 0f },
				new float[] { 0f, 0f, 0f, 0f, 1f }
			}), ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
			this.ExpandBounds(overlayRect);
		}
		Region iconRegion = null;
		Rectangle iconShadowBounds = iconRect;
		System.Drawing.Bitmap iconBitmap = null;
		// iconShadowBounds starts as a copy of iconRect, so the shadow follows the icon's offsets
		// as well as its own.
		if (this.GetSettings().HasIconShadow() && this.GetSettings().ScaledIconImage() != null)
		{
			// The shadow sits at the placed icon rectangle moved IconShadowOffsetX across and IconShadowOffsetY
			// down.
			iconShadowBounds.Offset(this.GetSettings().IconShadowOffsetX(), this.GetSettings().IconShadowOffsetY());
			if (iconShadowBounds.Width >= 1 && iconShadowBounds.Height >= 1)
			{
				// The shadow image is built once and reused while CachedShadow is non-null.
				// Changes to the icon or to the shadow settings show only after CachedShadow is
				// set back to null.
				if (this.CachedShadow == null)
				{
					System.Drawing.Graphics iconGraphics = null;
					if (iconScaledX || iconScaledY)
					{
						iconBitmap = new System.Drawing.Bitmap(iconRect.Width, iconRect.Height);
						iconGraphics = System.Drawing.Graphics.FromImage(iconBitmap);
						iconGraphics.SmoothingMode = SmoothingMode.AntiAlias;
						iconGraphics.InterpolationMode = InterpolationMode.HighQualityBilinear;
						iconGraphics.DrawImage(this.GetSettings().ScaledIconImage(), new Rectangle(0, 0, iconRect.Width, iconRect.Height), 0, 0, this.GetSettings().ScaledIconImage().Width, this.GetSettings().ScaledIconImage().Height, GraphicsUnit.Pixel, iconAttributes);
						iconGraphics.Dispose();
					}
					else
					{
						iconBitmap = this.GetSettings().ScaledIconImage();
					}
					iconRegion = Globals.RegionFromBitmap(iconBitmap, Color.Empty, 4, 4);
					// The icon's region is filled into a bitmap 8 pixels larger in each dimension
					// and then blurred with radius 4. Example: a 24 by 24 icon gives a 32 by 32
					// shadow bitmap.
					this.CachedShadow = new System.Drawing.Bitmap(iconShadowBounds.Width + 8, iconShadowBounds.Height + 8);
					iconGraphics = System.Drawing.Graphics.FromImage(this.CachedShadow);
					iconGraphics.SmoothingMode = SmoothingMode.AntiAlias;
					iconGraphics.InterpolationMode = InterpolationMode.HighQualityBilinear;
					// IconShadowOpacity is a percent mapped to 0 to 255 for the shadow fill.
					int shadowOpacity = this.GetSettings().IconShadowOpacity() * 255 / 100;
					iconGraphics.FillRegion(new SolidBrush(Color.FromArgb(shadowOpacity, this.GetSettings().IconShadowColor())), iconRegion);
					iconGraphics.Dispose();
					this.CachedShadow = this.ApplyBlur(this.CachedShadow, 4);
				}
				// The drawn rectangle takes the cached bitmap's size and moves 4 up and left, so
				// the blur margin sits evenly around the offset icon position.
				iconShadowBounds.Size = this.CachedShadow.Size;
				iconShadowBounds.X -= 4;
				iconShadowBounds.Y -= 4;
				this.ExpandBounds(iconShadowBounds);
			}
		}
		GraphicsPath textPath = new GraphicsPath();
		RectangleF shapeBounds = shapePath.GetBounds();
		// The text box is the shape path's bounds truncated to whole pixels, so the alignment
		// options work within the button shape rather than the whole surface.
		Rectangle textBounds = new Rectangle((int)shapeBounds.X, (int)shapeBounds.Y, (int)shapeBounds.Width, (int)shapeBounds.Height);
		if (this.GetSettings().Caption().Length != 0)
		{
			hasText = true;
			// TEXT_ALIGN and TEXT_VALIGN map to Near, Far or Center; any other value centers the
			// text.
			switch (this.GetSettings().TextAlignment())
			{
			case Globals.TEXT_ALIGN.LEFT:
				stringFormat.Alignment = StringAlignment.Near;
				break;
			case Globals.TEXT_ALIGN.RIGHT:
				stringFormat.Alignment = StringAlignment.Far;
				break;
			default:
				stringFormat.Alignment = StringAlignment.Center;
				break;
			}
			switch (this.GetSettings().TextVerticalAlignment())
			{
			case Globals.TEXT_VALIGN.TOP:
				stringFormat.LineAlignment = StringAlignment.Near;
				break;
			case Globals.TEXT_VALIGN.BOTTOM:
				stringFormat.LineAlignment = StringAlignment.Far;
				break;
			default:
				stringFormat.LineAlignment = StringAlignment.Center;
				break;
			}
			// Rotated text is always centered, because it is laid out around a point and then
			// turned about that same point.
			if (this.GetSettings().IsTextRotated())
			{
				stringFormat.Alignment = StringAlignment.Center;
				stringFormat.LineAlignment = StringAlignment.Center;
			}
			Rectangle textRect = textBounds;
			// TextOffsetX and TextOffsetY shift the text box right and down. The text shadow adds
			// the same shift on top of its own offset.
			textRect.X += this.GetSettings().TextOffsetX();
			textRect.Y += this.GetSettings().TextOffsetY();
			if (this.GetSettings().IsTextRotated())
			{
				// The string is anchored at the middle of textRect, and the rotation below uses
				// that point as its center.
				textPath.AddString(this.GetSettings().Caption(), this.GetSettings().Font().FontFamily, (int)this.GetSettings().Font().Style, this.GetSettings().Font().Size, new PointF((float)(textRect.X + textRect.Width / 2), (float)(textRect.Y + textRect.Height / 2)), stringFormat);
			}
			else
			{
				textPath.AddString(this.GetSettings().Caption(), this.GetSettings().Font().FontFamily, (int)this.GetSettings().Font().Style, this.GetSettings().Font().Size, textRect, stringFormat);
			}
			if (this.GetSettings().IsTextRotated())
			{
				Matrix rotation = new Matrix();
				rotation.RotateAt((float)this.GetSettings().TextAngle(), new PointF((float)(textRect.X + textRect.Width / 2), (float)(textRect.Y + textRect.Height / 2)));
				textPath.Transform(rotation);
			}
			this.ExpandBounds(textRect);
		}
		else
		{
			hasText = false;
		}
		Rectangle textShadowBounds = textBounds;
		GraphicsPath textShadowPath = new GraphicsPath();
		System.Drawing.Bitmap textShadowBitmap = null;
		// The text shadow is built only when there is caption text and the shifted box is at least
		// 1 by 1.
		if (this.GetSettings().HasTextShadow())
		{
			if (hasText)
			{
				textShadowBounds.Offset(this.GetSettings().TextShadowOffsetX(), this.GetSettings().TextShadowOffsetY());
				textShadowBounds.X += this.GetSettings().TextOffsetX();
				textShadowBounds.Y += this.GetSettings().TextOffsetY();
				if (textShadowBounds.Width >= 1 && textShadowBounds.Height >= 1)
				{
					textShadowBitmap = new System.Drawing.Bitmap(textShadowBounds.Width, textShadowBounds.Height);
					System.Drawing.Graphics shadowGraphics = System.Drawing.Graphics.FromImage(textShadowBitmap);
					shadowGraphics.SmoothingMode = SmoothingMode.AntiAlias;
					shadowGraphics.InterpolationMode = InterpolationMode.HighQualityBilinear;
					// The shadow graphics draws at a quarter of its coordinates. The glyphs, laid
					// out for the full-size box, therefore land in the top-left quarter of the
					// bitmap. The paint step draws the bitmap at four times its pixel size,
					// bringing them back to full size from a quarter-resolution image.
					Matrix scale = new Matrix(0.25f, 0f, 0f, 0.25f, 0f, 0f);
					shadowGraphics.Transform = scale;
					this.ExpandBounds(textShadowBounds);
					Rectangle localRect = textShadowBounds;
					localRect.X = 0;
					localRect.Y = 0;
					if (this.GetSettings().IsTextRotated())
					{
						textShadowPath.AddString(this.GetSettings().Caption(), this.GetSettings().Font().FontFamily, (int)this.GetSettings().Font().Style, this.GetSettings().Font().Size, new PointF((float)(localRect.X + localRect.Width / 2), (float)(localRect.Y + localRect.Height / 2)), stringFormat);
					}
					else
					{
						textShadowPath.AddString(this.GetSettings().Caption(), this.GetSettings().Font().FontFamily, (int)this.GetSettings().Font().Style, this.GetSettings().Font().Size, localRect, stringFormat);
					}
					if (this.GetSettings().IsTextRotated())
					{
						Matrix rotation = new Matrix();
						rotation.RotateAt((float)this.GetSettings().TextAngle(), new PointF((float)(localRect.X + localRect.Width / 2), (float)(localRect.Y + localRect.Height / 2)));
						textShadowPath.Transform(rotation);
					}
					int textShadowAlpha = this.GetSettings().TextShadowOpacity() * 255 / 100;
					Pen textShadowPen = new Pen(Color.FromArgb(textShadowAlpha, this.GetSettings().TextShadowColor()), (float)this.GetSettings().TextOutlineWidth());
					// IsTextOutlined switches both the text and its shadow from filled glyphs to
					// outlines stroked TextOutlineWidth wide.
					if (this.GetSettings().IsTextOutlined())
					{
						shadowGraphics.DrawPath(textShadowPen, textShadowPath);
					}
					else
					{
						// The fill and the pen above share TextShadowOpacity mapped from percent
						// to 0 to 255.
						shadowGraphics.FillPath(new SolidBrush(Color.FromArgb(textShadowAlpha, this.GetSettings().TextShadowColor())), textShadowPath);
					}
					shadowGraphics.Dispose();
				}
			}
		}
		// A final 5-pixel margin is added on every side of DirtyBounds.
		this.DirtyBounds.Inflate(5, 5);
		// Without paint the surface is only cleared. DirtyBounds, the measured size and
		// CachedShadow are still updated.
		if (paint)
		{
			// Layers are painted back to front: shadow, glow, outline fill, background, gloss, fill
			// effect, border stroke, outline stroke, icon shadow, icon, overlay, text shadow, text
			// and badge.
			if (this.GetSettings().HasDropShadow() && !this.GetSettings().HasGlow() && !this.GetSettings().IsImageButton())
			{
				// Same three-part test used when the shadow was built, so shadowBrush and
				// shadowPath are set here.
				graphics.FillPath(shadowBrush, shadowPath);
			}
			if (!this.GetSettings().IsImageButton() && this.GetSettings().HasGlow())
			{
				graphics.FillPath(glowBrush, glowPath);
			}
			if (!this.GetSettings().IsImageButton() && this.GetSettings().HasOutline())
			{
				SolidBrush outlineBrush = new SolidBrush(this.GetSettings().OutlineColor());
				// This fill puts OutlineColor over the whole inflated outline shape. The
				// background drawn next covers the middle, leaving a band of OutlineWidth / 2
				// around the shape. The stroke drawn later is centered on the same path.
				graphics.FillPath(outlineBrush, outlinePath);
			}
			if (!this.GetSettings().IsImageButton())
			{
				if (this.GetSettings().PrimaryMode() == Globals.BackgroundKind.Color)
				{
					graphics.FillPath(backgroundBrush, shapePath);
				}
				else if (this.GetSettings().PrimaryMode() == Globals.BackgroundKind.Image && this.document.GetSession().GetSettings().ImageFile().Length != 0 && imageBrush != null)
				{
					graphics.FillPath(imageBrush, shapePath);
				}
			}
			else if (this.document.GetSession().GetSettings().AdjustedButtonImage() != null)
			{
				// An image button replaces the background and every shape layer with the
				// session's AdjustedButtonImage, stretched over bounds. Icons and text are still drawn on
				// top.
				graphics.DrawImage(this.document.GetSession().GetSettings().AdjustedButtonImage(), bounds);
			}
			if (!this.GetSettings().IsImageButton() && this.GetSettings().HasGloss())
			{
				graphics.FillPath(glossBrush, glossPath);
			}
			if (!this.GetSettings().IsImageButton() && this.GetSettings().FillEffect() != Globals.FillEffect.None)
			{
				if (this.GetSettings().FillEffect() == Globals.FillEffect.Radial)
				{
					// The radial brush covers the whole effect rectangle, and a 1-pixel line at
					// the effect opacity traces the effect shape.
					graphics.FillRectangle(radialBrush, effectBounds);
					int effectAlpha = this.GetSettings().EffectOpacity() * 255 / 100;
					graphics.DrawPath(new Pen(Color.FromArgb(effectAlpha, this.GetSettings().EffectColor()), 1f), effectPath);
				}
				else if (effectBrush != null && effectPath != null)
				{
					// effectBrush is a texture of the effect bitmap in surface coordinates,
					// clipped here to effectPath.
					graphics.FillPath(effectBrush, effectPath);
				}
			}
			if (!this.GetSettings().IsImageButton() && this.GetSettings().HasBorder())
			{
				Pen borderPen = new Pen(this.GetSettings().BorderColor(), (float)this.GetSettings().BorderWidth());
				graphics.DrawPath(borderPen, borderPath);
			}
			if (!this.GetSettings().IsImageButton() && this.GetSettings().HasOutline())
			{
				Pen outlinePen = new Pen(this.GetSettings().OutlineColor(), (float)this.GetSettings().OutlineWidth());
				graphics.DrawPath(outlinePen, outlinePath);
			}
			if (this.GetSettings().HasIconShadow() && this.GetSettings().ScaledIconImage() != null && this.CachedShadow != null)
			{
				// The cached shadow is drawn at its own size from the corner moved 4 up and left
				// while preparing.
				graphics.DrawImage(this.CachedShadow, new Rectangle(iconShadowBounds.X, iconShadowBounds.Y, this.CachedShadow.Width, this.CachedShadow.Height), 0, 0, this.CachedShadow.Width, this.CachedShadow.Height, GraphicsUnit.Pixel);
			}
			if (this.GetSettings().ScaledIconImage() != null)
			{
				// iconAttributes applies IconOpacity. iconRect has the icon's own size, so the
				// icon is drawn without scaling.
				graphics.DrawImage(this.GetSettings().ScaledIconImage(), iconRect, 0, 0, this.GetSettings().ScaledIconImage().Width, this.GetSettings().ScaledIconImage().Height, GraphicsUnit.Pixel, iconAttributes);
			}
			if (this.GetSettings().ImageOverlay() != null)
			{
				graphics.DrawImage(this.GetSettings().ImageOverlay(), overlayRect, 0, 0, this.GetSettings().ImageOverlay().Width, this.GetSettings().ImageOverlay().Height, GraphicsUnit.Pixel, overlayAttributes);
			}
			if (this.GetSettings().HasTextShadow())
			{
				if (hasText && textShadowBitmap != null)
				{
					// The bitmap is drawn at four times its pixel size from textShadowBounds'
					// corner, undoing the quarter scale used when it was drawn.
					graphics.DrawImage(textShadowBitmap, new Rectangle(textShadowBounds.X, textShadowBounds.Y, (int)(textShadowBitmap.Width * 4.0), (int)(textShadowBitmap.Height * 4.0)), 0, 0, textShadowBitmap.Width, textShadowBitmap.Height, GraphicsUnit.Pixel);
				}
			}
			if (hasText)
			{
				// Outlined text is stroked with a ForeColor pen TextOutlineWidth wide; otherwise
				// the glyphs are filled with the textBrush made at the start.
				Pen textPen = new Pen(this.GetSettings().ForeColor(), (float)this.GetSettings().TextOutlineWidth());
				if (this.GetSettings().IsTextOutlined())
				{
					graphics.DrawPath(textPen, textPath);
				}
				else
				{
					graphics.FillPath(textBrush, textPath);
				}
			}
			if (watermark)
			{
				// The badge fills the top-right quarter of the button. Example: bounds (40, 30,
				// 120, 40) gives (100, 30, 60, 20), and the image is stretched to fit.
				Rectangle rect = new Rectangle(bounds.X + bounds.Width / 2, bounds.Y, bounds.Width / 2, bounds.Height / 2);
				graphics.DrawImage(ImageResources.GetNotebook_16x16(), rect);
			}
		}
	}

	/// <summary>
	/// DrawButton calls this afresh for each value it reads, so an Appearance swapped in through
	/// SetSettings takes effect on the next call.
	/// </summary>
	public Appearance GetSettings()
	{
		return this.settings;
	}

	/// <summary>
	/// The constructor fills this from the item's GetNormal. A replacement is read by the next
	/// DrawButton, including the sizes SizeToText writes back.
	/// </summary>
	public void SetSettings(Appearance value)
	{
		this.settings = value;
	}

	public Globals.ButtonStyle GetStyle()
	{
		return this.style;
	}

	public void SetStyle(Globals.ButtonStyle value)
	{
		this.style = value;
	}

	public StyledItem GetItem()
	{
		return this.item;
	}

	public void SetItem(StyledItem value)
	{
		this.item = value;
	}

	public StyleSheet GetStyleSheet()
	{
		return this.styleSheet;
	}

	public void SetStyleSheet(StyleSheet value)
	{
		this.styleSheet = value;
	}

	// The identifier codes and their validator belong to the session, so a new session starts
	// with fresh, empty codes.
	private ItemIdentifiers identifiers = new ItemIdentifiers();

	/// <summary>
	/// No member of this class reassigns identifiers or codeValidator, so the getters below return
	/// the same instances for the renderer's whole life.
	/// </summary>
	private CodeValidator codeValidator = new CodeValidator();

	public ItemIdentifiers GetIdentifiers()
	{
		return this.identifiers;
	}

	public CodeValidator GetCodeValidator()
	{
		return this.codeValidator;
	}
}
