// Stands in for iText's io (iText.IO.*): image data read from bytes (PNG, JPEG, BMP) by PDFsharp.
using PdfSharp.Drawing;

namespace iText.IO.Image
{
    public class ImageData
    {
        internal readonly XImage Image;

        internal ImageData(XImage image) => Image = image;
    }

    public static class ImageDataFactory
    {
        /// <summary>Reads the image at once, so bytes that are no image fail here.</summary>
        public static ImageData Create(byte[] bytes) => new(XImage.FromStream(new MemoryStream(bytes)));
    }
}

// Namespaces the reports import without using anything from them.
namespace iText.IO.Font { internal static class Placeholder { } }
namespace iText.IO.Font.Constants { internal static class Placeholder { } }
namespace iText.IO.Source { internal static class Placeholder { } }
namespace iText.IO.Util { internal static class Placeholder { } }
namespace iText.Layout.Font { internal static class Placeholder { } }
namespace iText.Layout.Splitting { internal static class Placeholder { } }
namespace iText.StyledXmlParser.Jsoup.Nodes { internal static class Placeholder { } }
