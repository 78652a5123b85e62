// Stands in for iText's layout engine: lays elements out as boxes at a width, cuts them into pages, draws them with PDFsharp.
using System.Collections.Concurrent;
using iText.Kernel.Colors;
using iText.Layout.Borders;
using iText.Layout.Properties;
using PdfSharp.Drawing;
using PdfSharp.Fonts;

namespace iText.Layout.Renderer
{
    /// <summary>The properties a child inherits from its parent (root: 12 pt regular, black, left).</summary>
    internal readonly record struct Style(float FontSize, bool Bold, Color? Color, TextAlignment Align)
    {
        public static readonly Style Root = new(12, false, null, TextAlignment.LEFT);
    }

    internal interface ILayout
    {
        Flow Layout(float width, Style style);
    }

    internal abstract class Op
    {
        public float Top, Bottom;

        public abstract void Draw(XGraphics g, double dx, double dy);
    }

    internal sealed class FillOp(float x, float y, float w, float h, Color color) : Op
    {
        public override void Draw(XGraphics g, double dx, double dy) =>
            g.DrawRectangle(new XSolidBrush(color.Value), x + dx, y + dy, w, h);
    }

    internal sealed class LineOp(float x1, float y1, float x2, float y2, float width, bool dotted) : Op
    {
        public override void Draw(XGraphics g, double dx, double dy)
        {
            var pen = new XPen(XColors.Black, width) { DashStyle = dotted ? XDashStyle.Dot : XDashStyle.Solid };
            g.DrawLine(pen, x1 + dx, y1 + dy, x2 + dx, y2 + dy);
        }
    }

    internal sealed class TextOp(float x, float baseline, string text, Style style) : Op
    {
        public override void Draw(XGraphics g, double dx, double dy) =>
            g.DrawString(text, Fonts.Get(style.FontSize, style.Bold), new XSolidBrush(style.Color?.Value ?? XColors.Black),
                x + dx, baseline + dy, XStringFormats.Default);
    }

    internal sealed class ImageOp(float x, float y, float w, float h, XImage image) : Op
    {
        public override void Draw(XGraphics g, double dx, double dy) => g.DrawImage(image, x + dx, y + dy, w, h);
    }

    /// <summary>
    /// A laid-out element: its size, what it draws (y down from its top-left), the laid-out children at their
    /// offsets, the ranges no page cut may fall into, and the table header rows to repeat after a cut.
    /// </summary>
    internal sealed class Flow
    {
        public float Width, Height;
        public readonly List<Op> Ops = [];
        public readonly List<(Flow Flow, float X, float Y)> Kids = [];
        public readonly List<(float Top, float Bottom)> Atoms = [];
        public readonly List<(Flow Header, float X, float Top, float BodyBottom)> Repeats = [];

        public void Add(Op op, float top, float bottom)
        {
            op.Top = top;
            op.Bottom = bottom;
            Ops.Add(op);
        }

        /// <summary>Background and the four borders (top, right, bottom, left; null draws none) of a box.</summary>
        public void Box(float x, float y, float w, float h, Color? background, Border?[] borders)
        {
            if (background != null) Add(new FillOp(x, y, w, h, background), y, y + h);
            Side(borders[0], x, y, x + w, y);
            Side(borders[1], x + w, y, x + w, y + h);
            Side(borders[2], x, y + h, x + w, y + h);
            Side(borders[3], x, y, x, y + h);
        }

        private void Side(Border? b, float x1, float y1, float x2, float y2)
        {
            if (b != null) Add(new LineOp(x1, y1, x2, y2, b.Width, b.Dotted), y1, y2);
        }

        /// <summary>Where the first range that may not be cut (a text line, an image...) ends, if there is one.</summary>
        public float? FirstAtomBottom() =>
            Atoms.Select(a => (float?)a.Bottom).Concat(Kids.Select(k => k.Y + k.Flow.FirstAtomBottom())).Min();

        /// <summary>Lays the elements out one under the other.</summary>
        public static Flow Stack(IEnumerable<ILayout> items, float width, Style style)
        {
            var flow = new Flow { Width = width };
            foreach (var item in items)
            {
                var f = item.Layout(width, style);
                flow.Kids.Add((f, 0, flow.Height));
                flow.Height += f.Height;
            }
            return flow;
        }
    }

    /// <summary>A flow flattened to absolute offsets, ready to be drawn whole or cut into pages.</summary>
    internal sealed class Sheet
    {
        private const float Eps = 0.01f;
        public readonly float Height;
        private readonly List<(Op Op, float X, float Y)> ops = [];
        private readonly List<(float Top, float Bottom)> atoms = [];
        private readonly List<(Flow Header, float X, float Top, float HeaderBottom, float BodyBottom)> repeats = [];

        public Sheet(Flow flow)
        {
            Height = flow.Height;
            Collect(flow, 0, 0);
        }

        private void Collect(Flow f, float x, float y)
        {
            foreach (var op in f.Ops) ops.Add((op, x, y));
            foreach (var (top, bottom) in f.Atoms) atoms.Add((top + y, bottom + y));
            foreach (var (header, hx, top, bodyBottom) in f.Repeats)
                repeats.Add((header, hx + x, top + y, top + y + header.Height, bodyBottom + y));
            foreach (var (kid, kx, ky) in f.Kids) Collect(kid, x + kx, y + ky);
        }

        /// <summary>Draws what lies between from and to, moved by (dx, dy).</summary>
        public void Draw(XGraphics g, double dx, double dy, float from = float.MinValue, float to = float.MaxValue)
        {
            foreach (var (op, x, y) in ops)
                if (op.Bottom + y > from - 0.5f && op.Top + y < to + 0.5f)
                    op.Draw(g, dx + x, dy + y);
        }

        /// <summary>
        /// The lowest y at or above limit where a page may end: not inside a text line, image, fixed-height cell
        /// or kept-together table. Ranges taller than maxAtom cannot be kept and are ignored.
        /// </summary>
        public float Cut(float limit, float maxAtom)
        {
            var y = limit;
            for (var moved = true; moved;)
            {
                moved = false;
                foreach (var (top, bottom) in atoms)
                    if (top < y - Eps && bottom > y + Eps && bottom - top <= maxAtom)
                    {
                        y = top;
                        moved = true;
                    }
            }
            return y;
        }

        /// <summary>The table headers to repeat at the top of the page that goes on from cut.</summary>
        public List<(Sheet Header, float X)> RepeatsAt(float cut) =>
            repeats.Where(r => r.HeaderBottom <= cut + Eps && cut < r.BodyBottom - Eps)
                .OrderBy(r => r.Top).Select(r => (new Sheet(r.Header), r.X)).ToList();
    }

    /// <summary>
    /// The embedded font (Liberation Sans, metric-compatible with Helvetica) and text measuring. Bold is drawn by
    /// stroking the regular glyphs, so bold text measures as regular text does.
    /// </summary>
    internal sealed class Fonts : IFontResolver
    {
        public const float Ascent = 0.905f, Descent = 0.212f;
        private const string Face = "LiberationSans-Regular";
        private static readonly ConcurrentDictionary<(float, bool), XFont> fonts = new();
        private static readonly ConcurrentDictionary<char, double> widths = new();
        private static readonly object gate = new();
        private static readonly XGraphics measure;

        static Fonts()
        {
            GlobalFontSettings.FontResolver ??= new Fonts();
            measure = XGraphics.CreateMeasureContext(new XSize(1000, 1000), XGraphicsUnit.Point, XPageDirection.Downwards);
        }

        public static XFont Get(float size, bool bold) => fonts.GetOrAdd((size, bold), k =>
            new XFont(Face, k.Item1, k.Item2 ? XFontStyleEx.Bold : XFontStyleEx.Regular, XPdfFontOptions.UnicodeDefault));

        public static float Width(string text, Style style)
        {
            double w = 0;
            foreach (var c in text)
                w += widths.GetOrAdd(c, k =>
                {
                    lock (gate) return measure.MeasureString(k.ToString(), Get(1000, false)).Width / 1000;
                });
            return (float)(w * style.FontSize);
        }

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic) => new(Face, isBold, false);

        public byte[] GetFont(string faceName)
        {
            using var stream = typeof(Fonts).Assembly.GetManifestResourceStream(Face + ".ttf")!;
            using var bytes = new MemoryStream();
            stream.CopyTo(bytes);
            return bytes.ToArray();
        }
    }

    /// <summary>Paragraph text: words wrapped to the width, lines 1.35 × the font size apart, aligned.</summary>
    internal static class TextLayout
    {
        private readonly record struct Piece(string Text, Style Style, float Width);

        public static Flow Lay(IEnumerable<(string Text, Style Style)> runs, float width, Style paragraph)
        {
            var lines = new List<List<Piece>>();
            var line = new List<Piece>();
            float x = 0;
            foreach (var (text, style) in runs)
                foreach (var token in Tokens(text))
                {
                    if (token == "\n")
                    {
                        lines.Add(Trim(line));
                        line = [];
                        x = 0;
                        continue;
                    }
                    var w = Fonts.Width(token, style);
                    if (token == " ")
                    {
                        if (line.Count > 0) line.Add(new Piece(token, style, w));
                        x += line.Count > 0 ? w : 0;
                        continue;
                    }
                    if (x + w > width + 0.01f && line.Count > 0)
                    {
                        lines.Add(Trim(line));
                        line = [];
                        x = 0;
                    }
                    // A word wider than the line is broken between letters.
                    var rest = token;
                    while (Fonts.Width(rest, style) > width && rest.Length > 1)
                    {
                        var n = 1;
                        while (n < rest.Length && Fonts.Width(rest[..(n + 1)], style) <= width) n++;
                        lines.Add([new Piece(rest[..n], style, Fonts.Width(rest[..n], style))]);
                        rest = rest[n..];
                    }
                    w = Fonts.Width(rest, style);
                    line.Add(new Piece(rest, style, w));
                    x += w;
                }
            if (line.Count > 0) lines.Add(Trim(line));

            var flow = new Flow { Width = width };
            foreach (var l in lines)
            {
                var size = l.Count > 0 ? l.Max(p => p.Style.FontSize) : paragraph.FontSize;
                var height = size * 1.35f;
                var top = flow.Height;
                var baseline = top + (height - (Fonts.Ascent + Fonts.Descent) * size) / 2 + Fonts.Ascent * size;
                var used = l.Sum(p => p.Width);
                var px = paragraph.Align switch
                {
                    TextAlignment.CENTER => (width - used) / 2,
                    TextAlignment.RIGHT => width - used,
                    _ => 0f
                };
                // Pieces of one style in a row are drawn as one string.
                for (var i = 0; i < l.Count;)
                {
                    var j = i;
                    while (j < l.Count && l[j].Style == l[i].Style) j++;
                    var text = string.Concat(l.Skip(i).Take(j - i).Select(p => p.Text));
                    flow.Add(new TextOp(px, baseline, text, l[i].Style), top, top + height);
                    px += l.Skip(i).Take(j - i).Sum(p => p.Width);
                    i = j;
                }
                flow.Atoms.Add((top, top + height));
                flow.Height += height;
            }
            return flow;
        }

        private static List<Piece> Trim(List<Piece> line)
        {
            while (line.Count > 0 && line[^1].Text == " ") line.RemoveAt(line.Count - 1);
            return line;
        }

        private static IEnumerable<string> Tokens(string text)
        {
            var word = new System.Text.StringBuilder();
            foreach (var c in text.Replace("\r\n", "\n").Replace('\r', '\n').Replace('\t', ' '))
            {
                if (c != ' ' && c != '\n')
                {
                    word.Append(c);
                    continue;
                }
                if (word.Length > 0) yield return word.ToString();
                word.Clear();
                yield return c.ToString();
            }
            if (word.Length > 0) yield return word.ToString();
        }
    }
}
