// Stands in for iText's root elements and renderers (iText.Layout Document/Canvas, .Layout, .Renderer): pages and measuring.
using iText.Kernel.Geom;
using iText.Kernel.Pdf;
using iText.Kernel.Pdf.Canvas;
using iText.Layout.Element;
using iText.Layout.Layout;
using iText.Layout.Renderer;
using PdfSharp.Drawing;

namespace iText.Layout
{
    public abstract class RootElement<T> : ElementPropertyContainer<T> where T : RootElement<T>
    {
        public T Add(IBlockElement element)
        {
            Place(((ILayout)element).Layout(ContentWidth, Inherit(Style.Root)));
            return (T)this;
        }

        internal abstract float ContentWidth { get; }

        internal abstract void Place(Flow flow);
    }

    /// <summary>
    /// Flows what is added onto pages inside the margins (36 each unless set), starting a page where the content
    /// overflows; each new page raises START_PAGE first.
    /// </summary>
    public class Document : RootElement<Document>
    {
        private readonly PdfDocument pdfDocument;
        private readonly PageSize pageSize;
        private float top = 36, right = 36, bottom = 36, left = 36;
        private PdfPage? page;
        private float y;
        private bool empty;

        public Document(PdfDocument pdfDoc) : this(pdfDoc, pdfDoc.GetDefaultPageSize())
        {
        }

        public Document(PdfDocument pdfDoc, PageSize pageSize) : this(pdfDoc, pageSize, true)
        {
        }

        /// <summary>
        /// The immediateFlush argument is ignored here. In iText, passing false keeps laid-out
        /// content unflushed so it can still be changed before the document closes.
        /// </summary>
        public Document(PdfDocument pdfDoc, PageSize pageSize, bool immediateFlush)
        {
            pdfDocument = pdfDoc;
            this.pageSize = pageSize;
            pdfDoc.SetDefaultPageSize(pageSize);
        }

        public void SetMargins(float topMargin, float rightMargin, float bottomMargin, float leftMargin) =>
            (top, right, bottom, left) = (topMargin, rightMargin, bottomMargin, leftMargin);

        public float GetLeftMargin() => left;

        public float GetRightMargin() => right;

        public float GetTopMargin() => top;

        public void Close() => pdfDocument.Close();

        internal override float ContentWidth => pageSize.GetWidth() - left - right;

        internal override void Place(Flow flow)
        {
            var sheet = new Sheet(flow);
            var bodyHeight = pageSize.GetHeight() - top - bottom;
            float pos = 0;
            var heads = new List<(Sheet Header, float X)>();
            while (true)
            {
                if (page == null)
                {
                    page = pdfDocument.AddNewPage(pageSize);
                    y = top;
                    empty = true;
                }
                var headHeight = heads.Sum(h => h.Header.Height);
                var room = pageSize.GetHeight() - bottom - y - headHeight;
                var end = sheet.Height;
                if (end - pos > room + 0.01f)
                {
                    end = sheet.Cut(pos + room, bodyHeight - headHeight);
                    if (end <= pos + 0.01f)
                    {
                        if (!empty)
                        {
                            page = null;
                            continue;
                        }
                        // Nothing fits whole on an empty page: cut where the page ends.
                        end = room > 0 ? pos + room : sheet.Height;
                    }
                }

                var g = page.Open(XGraphicsPdfPageOptions.Append);
                foreach (var (header, x) in heads)
                {
                    header.Draw(g, left + x, y);
                    y += header.Height;
                }
                g.Save();
                g.IntersectClip(new XRect(0, y - 0.5, pageSize.GetWidth(), end - pos + 1));
                sheet.Draw(g, left, y - pos, pos, end);
                g.Restore();
                page.Release(g);
                y += end - pos;
                empty = false;

                if (end >= sheet.Height - 0.01f) break;
                heads = sheet.RepeatsAt(end);
                pos = end;
                page = null;
            }
        }
    }

    /// <summary>Draws what is added at a fixed place on a page: from the top of the area down, not cut into pages.</summary>
    public class Canvas : RootElement<Canvas>
    {
        private readonly PdfCanvas pdfCanvas;
        private readonly Rectangle rootArea;
        private float used;

        public Canvas(PdfCanvas pdfCanvas, Rectangle rootArea)
        {
            this.pdfCanvas = pdfCanvas;
            this.rootArea = rootArea;
        }

        public void Close() => pdfCanvas.Release();

        internal override float ContentWidth => rootArea.GetWidth();

        internal override void Place(Flow flow)
        {
            new Sheet(flow).Draw(pdfCanvas.Graphics, rootArea.GetX(), pdfCanvas.Page.Height - rootArea.GetTop() + used);
            used += flow.Height;
        }
    }
}

namespace iText.Layout.Layout
{
    public class LayoutArea
    {
        internal readonly int PageNumber;
        private readonly Rectangle bBox;

        public LayoutArea(int pageNumber, Rectangle bBox)
        {
            PageNumber = pageNumber;
            this.bBox = bBox;
        }

        public Rectangle GetBBox() => bBox;
    }

    public class LayoutContext
    {
        internal readonly LayoutArea Area;

        public LayoutContext(LayoutArea area) => Area = area;
    }

    public class LayoutResult
    {
        private readonly LayoutArea occupiedArea;

        internal LayoutResult(LayoutArea occupiedArea) => this.occupiedArea = occupiedArea;

        public LayoutArea GetOccupiedArea() => occupiedArea;
    }
}

namespace iText.Layout.Renderer
{
    public interface IRenderer
    {
        IRenderer SetParent(IRenderer parent);

        LayoutResult Layout(LayoutContext layoutContext);
    }

    /// <summary>The document as the parent a measured element takes its inherited properties from.</summary>
    public class DocumentRenderer : IRenderer
    {
        internal readonly Document Document;

        public DocumentRenderer(Document document) => Document = document;

        public IRenderer SetParent(IRenderer parent) => this;

        /// <summary>
        /// Gives an empty area on the context's page for any context. iText's root renderers do not
        /// support Layout and throw instead.
        /// </summary>
        public LayoutResult Layout(LayoutContext layoutContext) =>
            new(new LayoutArea(layoutContext.Area.PageNumber, new Rectangle(0, 0)));
    }

    /// <summary>Measures an element: the area it takes when laid out at the top of the given area.</summary>
    internal sealed class ElementRenderer(ILayout element) : IRenderer
    {
        private IRenderer? parent;

        public IRenderer SetParent(IRenderer parent)
        {
            this.parent = parent;
            return this;
        }

        public LayoutResult Layout(LayoutContext layoutContext)
        {
            var box = layoutContext.Area.GetBBox();
            var style = parent is DocumentRenderer d ? d.Document.Inherit(Style.Root) : Style.Root;
            var flow = element.Layout(box.GetWidth(), style);
            // Content taller than the area is reported here as exactly the area's height, and the
            // result carries no status or split-off remainder. iText's LayoutResult would report
            // PARTIAL or NOTHING with the part that did not fit.
            var height = Math.Min(flow.Height, box.GetHeight());
            return new LayoutResult(new LayoutArea(layoutContext.Area.PageNumber,
                new Rectangle(box.GetX(), box.GetTop() - height, flow.Width, height)));
        }
    }
}
