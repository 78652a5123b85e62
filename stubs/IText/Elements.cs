// Stands in for iText's layout elements (iText.Layout.Element, .Borders, .Properties): the fluent model the reports build.
using iText.IO.Image;
using iText.Kernel.Colors;
using iText.Kernel.Pdf.Canvas.Draw;
using iText.Layout.Borders;
using iText.Layout.Element;
using iText.Layout.Properties;
using iText.Layout.Renderer;

namespace iText.Layout
{
    /// <summary>The properties every element carries; font size, bold, colour and alignment pass to its children.</summary>
    public abstract class ElementPropertyContainer<T> where T : ElementPropertyContainer<T>
    {
        internal float? fontSize;
        internal bool? bold;
        internal Color? fontColor, backgroundColor;
        internal TextAlignment? textAlignment;
        internal readonly Border?[] borders = new Border?[4];

        public T SetBackgroundColor(Color backgroundColor) => Set(() => this.backgroundColor = backgroundColor);

        public T SetBold() => Set(() => bold = true);

        public T SetBorder(Border? border) => Set(() => Array.Fill(borders, border));

        public T SetBorderBottom(Border? border) => Set(() => borders[2] = border);

        public T SetBorderRight(Border? border) => Set(() => borders[1] = border);

        public T SetFontColor(Color fontColor) => Set(() => this.fontColor = fontColor);

        public T SetFontSize(float fontSize) => Set(() => this.fontSize = fontSize);

        public T SetTextAlignment(TextAlignment? alignment) => Set(() => textAlignment = alignment);

        internal Style Inherit(Style parent) =>
            new(fontSize ?? parent.FontSize, bold ?? parent.Bold, fontColor ?? parent.Color, textAlignment ?? parent.Align);

        private protected T Set(Action set)
        {
            set();
            return (T)this;
        }
    }
}

namespace iText.Layout.Borders
{
    public abstract class Border
    {
        public static readonly Border? NO_BORDER = null;

        internal readonly float Width;
        internal readonly bool Dotted;

        private protected Border(float width, bool dotted)
        {
            Width = width;
            Dotted = dotted;
        }
    }

    public class SolidBorder : Border
    {
        public SolidBorder(float width) : base(width, false)
        {
        }
    }

    public class DottedBorder : Border
    {
        public DottedBorder(float width) : base(width, true)
        {
        }
    }
}

namespace iText.Layout.Properties
{
    public enum TextAlignment
    {
        LEFT,
        CENTER,
        RIGHT
    }
}

namespace iText.Layout.Element
{
    public interface IElement
    {
        IRenderer CreateRendererSubTree();
    }

    public interface IBlockElement : IElement
    {
    }

    public interface ILeafElement : IElement
    {
    }

    /// <summary>
    /// A box: margin, border, padding, content. Width and height are the border box; a set height is fixed,
    /// min and max heights bound the content's height.
    /// </summary>
    public abstract class BlockElement<T> : ElementPropertyContainer<T>, IBlockElement, ILayout where T : BlockElement<T>
    {
        internal readonly float[] margins = new float[4], paddings = new float[4];
        internal float? width, height, minHeight, maxHeight, maxWidth;
        internal bool keepTogether;

        public T SetHeight(float height) => Set(() => this.height = height);

        public T SetKeepTogether(bool keepTogether) => Set(() => this.keepTogether = keepTogether);

        public T SetMargin(float commonMargin) => Set(() => Array.Fill(margins, commonMargin));

        public T SetMarginBottom(float value) => Set(() => margins[2] = value);

        public T SetMarginTop(float value) => Set(() => margins[0] = value);

        public T SetMaxHeight(float maxHeight) => Set(() => this.maxHeight = maxHeight);

        public T SetMaxWidth(float maxWidth) => Set(() => this.maxWidth = maxWidth);

        public T SetMinHeight(float minHeight) => Set(() => this.minHeight = minHeight);

        /// <summary>Only a hint for column sizing in iText; the tables here take their widths from their columns.</summary>
        public T SetMinWidth(float minWidth) => (T)this;

        public T SetPadding(float commonPadding) => Set(() => Array.Fill(paddings, commonPadding));

        public T SetPaddingBottom(float value) => Set(() => paddings[2] = value);

        public T SetPaddingLeft(float value) => Set(() => paddings[3] = value);

        public T SetPaddingRight(float value) => Set(() => paddings[1] = value);

        public T SetPaddingTop(float value) => Set(() => paddings[0] = value);

        public T SetWidth(float width) => Set(() => this.width = width);

        public IRenderer CreateRendererSubTree() => new ElementRenderer(this);

        Flow ILayout.Layout(float width, Style style) => DoLayout(width, Inherit(style));

        internal abstract Flow DoLayout(float width, Style style);

        internal float BoxHeight(float content)
        {
            var h = content + paddings[0] + paddings[2];
            if (maxHeight < h) h = maxHeight.Value;
            if (minHeight > h) h = minHeight.Value;
            return height ?? h;
        }

        /// <summary>Lays the box out in the width available, with content laid out by the function.</summary>
        internal Flow Box(float available, Style style, Func<float, Style, Flow> content)
        {
            var w = width ?? available - margins[1] - margins[3];
            if (maxWidth < w) w = maxWidth.Value;
            var inner = content(w - paddings[1] - paddings[3], style);
            var h = BoxHeight(inner.Height);
            var flow = new Flow { Width = margins[3] + w + margins[1], Height = margins[0] + h + margins[2] };
            flow.Box(margins[3], margins[0], w, h, backgroundColor, borders);
            flow.Kids.Add((inner, margins[3] + paddings[3], margins[0] + paddings[0]));
            if (height != null || keepTogether) flow.Atoms.Add((margins[0], margins[0] + h));
            return flow;
        }
    }

    public class Div : BlockElement<Div>
    {
        private readonly List<ILayout> children = [];

        public Div Add(IBlockElement element)
        {
            children.Add((ILayout)element);
            return this;
        }

        internal override Flow DoLayout(float width, Style style) => Box(width, style, (w, s) => Flow.Stack(children, w, s));
    }

    /// <summary>A table cell: padding 2 and a 0.5 solid border unless told otherwise.</summary>
    public class Cell : BlockElement<Cell>
    {
        internal readonly int Rowspan, Colspan;
        private readonly List<ILayout> children = [];

        public Cell() : this(1, 1)
        {
        }

        public Cell(int rowspan, int colspan)
        {
            Rowspan = Math.Max(1, rowspan);
            Colspan = Math.Max(1, colspan);
            Array.Fill(paddings, 2);
            SetBorder(new SolidBorder(0.5f));
        }

        public Cell Add(IBlockElement element)
        {
            children.Add((ILayout)element);
            return this;
        }

        public Cell Add(Image element)
        {
            children.Add(element);
            return this;
        }

        internal override Flow DoLayout(float width, Style style) => Box(width, style, (w, s) => Flow.Stack(children, w, s));

        /// <summary>The content at the cell's width and the height the cell asks for: in a row a set height only
        /// keeps the cell from being lower, the row grows to the content.</summary>
        internal (Flow Content, float Height) Measure(float width, Style style)
        {
            var content = Flow.Stack(children, width - paddings[1] - paddings[3], Inherit(style));
            return (content, Math.Max(BoxHeight(content.Height), content.Height + paddings[0] + paddings[2]));
        }

        internal float ContentTop => paddings[0];

        /// <summary>Draws the cell at its place in the row, stretched to the row's height.</summary>
        internal void Place(Flow flow, Flow content, float x, float y, float w, float h)
        {
            flow.Box(x, y, w, h, backgroundColor, borders);
            flow.Kids.Add((content, x + paddings[3], y + paddings[0]));
        }
    }

    /// <summary>A paragraph: margins 4 above and below, its text wrapped to the width.</summary>
    public class Paragraph : BlockElement<Paragraph>
    {
        private readonly List<Text> children = [];

        public Paragraph(string text)
        {
            margins[0] = margins[2] = 4;
            children.Add(new Text(text));
        }

        /// <summary>
        /// Only Text leaves are accepted: any other leaf, such as an Image, fails this cast and
        /// throws, while iText's Paragraph takes images inline.
        /// </summary>
        public Paragraph Add(ILeafElement element)
        {
            children.Add((Text)element);
            return this;
        }

        internal override Flow DoLayout(float width, Style style) =>
            Box(width, style, (w, s) => TextLayout.Lay(children.Select(t => (t.Content, t.Inherit(s))), w, s));
    }

    public class Text : ElementPropertyContainer<Text>, ILeafElement
    {
        internal readonly string Content;

        public Text(string text) => Content = text ?? "";

        /// <summary>
        /// Measures the text by wrapping it in a new Paragraph, so the measured height includes
        /// that paragraph's margins of 4 above and below. iText's own text renderer adds no
        /// paragraph margins.
        /// </summary>
        public IRenderer CreateRendererSubTree() => new ElementRenderer(new Paragraph("").Add(this));
    }

    /// <summary>An image at its pixel size in points (shrunk to fit the width), or exactly as scaled.</summary>
    public class Image : ElementPropertyContainer<Image>, ILeafElement, ILayout
    {
        private readonly ImageData img;
        private float? fitWidth, fitHeight;
        private float marginTop;

        public Image(ImageData img) => this.img = img;

        public Image ScaleAbsolute(float fitWidth, float fitHeight) => Set(() => (this.fitWidth, this.fitHeight) = (fitWidth, fitHeight));

        public Image SetMarginTop(float value) => Set(() => marginTop = value);

        public IRenderer CreateRendererSubTree() => new ElementRenderer(this);

        Flow ILayout.Layout(float width, Style style)
        {
            float w = img.Image.PixelWidth, h = img.Image.PixelHeight;
            if (fitWidth != null) (w, h) = (fitWidth.Value, fitHeight!.Value);
            else if (w > width) (w, h) = (width, h * width / w);
            var flow = new Flow { Width = w, Height = marginTop + h };
            flow.Add(new ImageOp(0, marginTop, w, h, img.Image), marginTop, marginTop + h);
            flow.Atoms.Add((marginTop, marginTop + h));
            return flow;
        }
    }

    /// <summary>A horizontal rule across the width.</summary>
    public class LineSeparator : BlockElement<LineSeparator>
    {
        private readonly float lineWidth;

        public LineSeparator(ILineDrawer lineDrawer) => lineWidth = (lineDrawer as SolidLine)?.LineWidth ?? 1;

        internal override Flow DoLayout(float width, Style style) => Box(width, style, (w, _) =>
        {
            var flow = new Flow { Width = w, Height = lineWidth };
            flow.Add(new LineOp(0, lineWidth / 2, w, lineWidth / 2, lineWidth, false), 0, lineWidth);
            return flow;
        });
    }

    /// <summary>
    /// A table with column widths in points (shrunk in proportion when wider than the room it has). Cells fill
    /// the rows left to right around the spans; header rows repeat on each page the table goes on to.
    /// </summary>
    public class Table : BlockElement<Table>
    {
        private readonly float[] columns;
        private readonly List<Cell> cells = [], headerCells = [];

        public Table(float[] pointColumnWidths) => columns = pointColumnWidths;

        public Table AddCell(Cell cell)
        {
            cells.Add(cell);
            return this;
        }

        public Table AddHeaderCell(Cell headerCell)
        {
            headerCells.Add(headerCell);
            return this;
        }

        internal override Flow DoLayout(float available, Style style)
        {
            var room = available - margins[1] - margins[3];
            var total = columns.Sum();
            var widths = columns.Select(c => total > room && total > 0 ? c * room / total : c).ToArray();
            var flow = new Flow { Width = margins[3] + widths.Sum() + margins[1] };
            var top = margins[0];
            var y = top;
            var firstRow = 0f;
            if (headerCells.Count > 0)
            {
                var header = Rows(headerCells, widths, style, out _);
                flow.Kids.Add((header, margins[3], y));
                flow.Repeats.Add((header, margins[3], y, 0));
                y += header.Height;
            }
            var body = Rows(cells, widths, style, out firstRow);
            flow.Kids.Add((body, margins[3], y));
            if (headerCells.Count > 0)
            {
                flow.Repeats[0] = flow.Repeats[0] with { BodyBottom = y + body.Height };
                flow.Atoms.Add((top, y + firstRow));
            }
            y += body.Height;
            flow.Box(margins[3], top, widths.Sum(), y - top, backgroundColor, borders);
            if (keepTogether) flow.Atoms.Add((top, y));
            flow.Height = y + margins[2];
            return flow;
        }

        private static Flow Rows(List<Cell> list, float[] widths, Style style, out float firstRow)
        {
            var n = widths.Length;
            var taken = new List<bool[]>();
            var placed = new List<(Cell Cell, int Row, int Col, int Span)>();
            int r = 0, c = 0;
            foreach (var cell in list)
            {
                var span = Math.Min(cell.Colspan, n);
                while (true)
                {
                    while (taken.Count <= r) taken.Add(new bool[n]);
                    while (c < n && taken[r][c]) c++;
                    if (c + span <= n && !taken[r].Skip(c).Take(span).Any(t => t)) break;
                    r++;
                    c = 0;
                }
                for (var i = r; i < r + cell.Rowspan; i++)
                {
                    while (taken.Count <= i) taken.Add(new bool[n]);
                    Array.Fill(taken[i], true, c, span);
                }
                placed.Add((cell, r, c, span));
                c += span;
            }

            var rows = placed.Count == 0 ? 0 : placed.Max(p => p.Row) + 1;
            var measured = placed.Select(p => p.Cell.Measure(widths.Skip(p.Col).Take(p.Span).Sum(), style)).ToList();
            var heights = new float[rows];
            for (var i = 0; i < placed.Count; i++)
                if (placed[i].Cell.Rowspan == 1)
                    heights[placed[i].Row] = Math.Max(heights[placed[i].Row], measured[i].Height);
            // A cell spanning rows that does not fit in them makes the last of them taller.
            for (var i = 0; i < placed.Count; i++)
            {
                var (cell, row, _, _) = placed[i];
                var last = Math.Min(row + cell.Rowspan, rows) - 1;
                var extra = measured[i].Height - heights[row..(last + 1)].Sum();
                if (cell.Rowspan > 1 && extra > 0) heights[last] += extra;
            }

            var flow = new Flow { Width = widths.Sum(), Height = heights.Sum() };
            var starts = new float[rows];
            for (var i = 0; i < placed.Count; i++)
            {
                var (cell, row, col, span) = placed[i];
                var last = Math.Min(row + cell.Rowspan, rows);
                var y = heights.Take(row).Sum();
                var content = measured[i].Content;
                cell.Place(flow, content, widths.Take(col).Sum(), y, widths.Skip(col).Take(span).Sum(), heights[row..last].Sum());
                starts[row] = Math.Max(starts[row], Math.Min(heights[row], cell.ContentTop + (content.FirstAtomBottom() ?? 0)));
            }
            // A row does not start at the foot of a page without the first line of each of its cells.
            for (var row = 0; row < rows; row++)
                if (starts[row] > 0) flow.Atoms.Add((heights.Take(row).Sum(), heights.Take(row).Sum() + starts[row]));
            firstRow = rows > 0 ? heights[0] : 0;
            return flow;
        }
    }
}
