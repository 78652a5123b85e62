// Stands in for iText's kernel (iText.Kernel.*): documents, pages, geometry, colours, page events, merging, on PDFsharp.
using PdfSharp.Drawing;
using PdfSharp.Pdf.IO;
using iText.Kernel.Events;
using iText.Kernel.Geom;
using iText.Kernel.Pdf;

namespace iText.Kernel.Colors
{
    public class Color
    {
        internal readonly XColor Value;

        internal Color(int r, int g, int b) => Value = XColor.FromArgb(r, g, b);
    }

    public class ColorConstants
    {
        public static readonly Color LIGHT_GRAY = new(192, 192, 192);
        public static readonly Color WHITE = new(255, 255, 255);
    }
}

namespace iText.Kernel.Events
{
    public class Event
    {
    }

    public interface IEventHandler
    {
        void HandleEvent(Event currentEvent);
    }

    public class PdfDocumentEvent : Event
    {
        public const string START_PAGE = "StartPdfPage";

        private readonly PdfDocument document;
        private readonly PdfPage page;

        internal PdfDocumentEvent(PdfDocument document, PdfPage page)
        {
            this.document = document;
            this.page = page;
        }

        public PdfDocument GetDocument() => document;

        public PdfPage GetPage() => page;
    }
}

namespace iText.Kernel.Geom
{
    /// <summary>A rectangle in PDF space: origin bottom-left, y pointing up.</summary>
    public class Rectangle
    {
        protected float x, y, width, height;

        public Rectangle(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public Rectangle(float width, float height) : this(0, 0, width, height)
        {
        }

        public virtual Rectangle Clone() => (Rectangle)MemberwiseClone();

        public float GetX() => x;

        public float GetWidth() => width;

        public float GetHeight() => height;

        public float GetTop() => y + height;
    }

    public class PageSize : Rectangle
    {
        public static readonly PageSize A4 = new(595, 842);

        public PageSize(float width, float height) : base(0, 0, width, height)
        {
        }
    }
}

namespace iText.Kernel.Pdf
{
    /// <summary>The output stream a document is saved to; closing it closes the stream it wraps.</summary>
    public class PdfWriter : IDisposable
    {
        internal readonly Stream Os;

        public PdfWriter(Stream os) => Os = os;

        public void Close() => Os.Close();

        public void Dispose() => Close();
    }

    public class PdfReader : IDisposable
    {
        internal readonly Stream Stream;

        public PdfReader(Stream @is) => Stream = @is;

        /// <summary>
        /// Disposing does nothing in this stub, so the wrapped stream stays open. In iText, closing
        /// the reader also closes its source.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public class PdfDocument : IDisposable
    {
        internal readonly PdfSharp.Pdf.PdfDocument Pdf;
        private readonly PdfWriter? writer;
        private readonly Dictionary<string, List<IEventHandler>> handlers = new();
        private PageSize defaultPageSize = PageSize.A4;
        private bool closed;

        public PdfDocument(PdfWriter writer)
        {
            this.writer = writer;
            Pdf = new PdfSharp.Pdf.PdfDocument();
        }

        public PdfDocument(PdfReader reader) => Pdf = PdfSharp.Pdf.IO.PdfReader.Open(reader.Stream, PdfDocumentOpenMode.Import);

        public void AddEventHandler(string type, IEventHandler handler)
        {
            if (!handlers.TryGetValue(type, out var list)) handlers[type] = list = [];
            list.Add(handler);
        }

        public PageSize GetDefaultPageSize() => defaultPageSize;

        internal void SetDefaultPageSize(PageSize pageSize) => defaultPageSize = pageSize;

        public int GetNumberOfPages() => Pdf.PageCount;

        /// <summary>Adds a page of the given size and raises START_PAGE for it.</summary>
        internal PdfPage AddNewPage(Rectangle size)
        {
            var raw = Pdf.AddPage();
            raw.Width = XUnit.FromPoint(size.GetWidth());
            raw.Height = XUnit.FromPoint(size.GetHeight());
            var page = new PdfPage(raw);
            if (handlers.TryGetValue(PdfDocumentEvent.START_PAGE, out var list))
                foreach (var handler in list) handler.HandleEvent(new PdfDocumentEvent(this, page));
            return page;
        }

        /// <summary>Writes the file to the writer (a document with no pages cannot be written) and closes it.</summary>
        public void Close()
        {
            if (closed) return;
            closed = true;
            if (writer == null) return;
            Pdf.Save(writer.Os, false);
            writer.Close();
        }

        public void Dispose() => Close();
    }

    public class PdfPage
    {
        internal readonly PdfSharp.Pdf.PdfPage Raw;
        private XGraphics? open;

        internal PdfPage(PdfSharp.Pdf.PdfPage raw) => Raw = raw;

        internal float Height => (float)Raw.Height.Point;

        public PdfStream NewContentStreamBefore() => new(this, XGraphicsPdfPageOptions.Prepend);

        /// <summary>
        /// This stub returns a new empty object that is not tied to the page. iText returns the
        /// page's own resource dictionary.
        /// </summary>
        public PdfResources GetResources() => new();

        /// <summary>Opens drawing on the page; PDFsharp allows one open drawing per page, so the last one is ended.</summary>
        internal XGraphics Open(XGraphicsPdfPageOptions options)
        {
            open?.Dispose();
            return open = XGraphics.FromPdfPage(Raw, options);
        }

        internal void Release(XGraphics graphics)
        {
            graphics.Dispose();
            if (open == graphics) open = null;
        }
    }

    public class PdfStream
    {
        internal readonly PdfPage Page;
        internal readonly XGraphicsPdfPageOptions Options;

        internal PdfStream(PdfPage page, XGraphicsPdfPageOptions options)
        {
            Page = page;
            Options = options;
        }
    }

    public class PdfResources
    {
        internal PdfResources()
        {
        }
    }
}

namespace iText.Kernel.Pdf.Canvas
{
    public class PdfCanvas
    {
        internal readonly PdfPage Page;
        private readonly XGraphicsPdfPageOptions options;
        private XGraphics? graphics;

        /// <summary>
        /// This stub ignores the resources and document arguments and keeps only the page and the
        /// prepend or append option. Drawing then goes through PDFsharp on first use of Graphics.
        /// iText instead writes into the given content stream with the given resources.
        /// </summary>
        public PdfCanvas(PdfStream contentStream, PdfResources resources, PdfDocument document)
        {
            Page = contentStream.Page;
            options = contentStream.Options;
        }

        internal XGraphics Graphics => graphics ??= Page.Open(options);

        internal void Release()
        {
            if (graphics != null) Page.Release(graphics);
            graphics = null;
        }
    }
}

namespace iText.Kernel.Pdf.Canvas.Draw
{
    public interface ILineDrawer
    {
    }

    public class SolidLine : ILineDrawer
    {
        internal readonly float LineWidth;

        public SolidLine(float lineWidth) => LineWidth = lineWidth;
    }
}

namespace iText.Kernel.Utils
{
    public class PdfMerger
    {
        private readonly PdfDocument pdfDocument;

        public PdfMerger(PdfDocument pdfDocument) => this.pdfDocument = pdfDocument;

        public PdfMerger Merge(PdfDocument from, int fromPage, int toPage)
        {
            for (var i = fromPage; i <= toPage; i++) pdfDocument.Pdf.AddPage(from.Pdf.Pages[i - 1]);
            return this;
        }
    }
}

namespace iText.Kernel.Font
{
    public static class PdfFontFactory
    {
    }
}

// Namespaces the reports import without using anything from them.
namespace iText.Kernel.Pdf.Action { internal static class Placeholder { } }
namespace iText.Kernel.Pdf.Extgstate { internal static class Placeholder { } }
namespace iText.Kernel.Pdf.Filespec { internal static class Placeholder { } }
