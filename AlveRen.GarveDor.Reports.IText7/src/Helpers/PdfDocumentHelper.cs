/*
 * Uses iText 7 to lay out and join PDFs in memory. GetPageCount lays content out on a throwaway
 * document with the given page size and margins and counts the pages. GetPageHeightByContent
 * measures content at a fixed width through RenderHelper's extension method. Combine merges PDF
 * byte arrays into one PDF, in order. The three PdfDocumentHelper methods catch any exception and
 * return 0, 0 or an empty array instead.
 */
using System;
using System.Collections.Generic;
using System.IO;
using AlveRen.GarveDor.Domain.Reports;
using iText.Kernel.Geom;
using iText.Kernel.Pdf;
using iText.Kernel.Utils;
using iText.Layout;
using iText.Layout.Element;
using iText.Layout.Renderer;
using Document = iText.Layout.Document;
namespace AlveRen.GarveDor.Reports.IText7.Helpers
{
    public static class PdfDocumentHelper
    {
        /// <summary>
        /// Calcola il numero di pagine in base ai parametri passati
        /// </summary>
        /// <param name="pageSize"></param>
        /// <param name="pageMargins"></param>
        /// <param name="content"></param>
        /// <returns></returns>
        public static int GetPageCount(PageSize pageSize, PageMargins pageMargins, IBlockElement content)
        {
            // Stays 0 when any step of the layout throws, so a failure and an empty result look
            // the same to callers.
            var totalPages = 0;
            try
            {
                //Creo pdf document con la size passata (clone evita effetti collaterali sulla variabile PageSize)
                using var memoryStream = new MemoryStream();
                PdfWriter writer = new PdfWriter(memoryStream);
                PdfDocument document = new PdfDocument(writer);
                Document itextDocument = new Document(document, (PageSize)pageSize.Clone());
                itextDocument.SetMargins(pageMargins.Top, pageMargins.Right, pageMargins.Bottom, pageMargins.Left);
                itextDocument.Add(content);
                // The count is read after Add has laid the content out onto pages and before the
                // document is closed.
                totalPages = document.GetNumberOfPages();
                itextDocument.Close();
                document.Close();
                writer.Close();
                memoryStream.Close();
            }
            catch (Exception ex)
            {
            }

            return totalPages;
        }

        /// <summary>
        /// Calcola l'altezza del pdf in base di parametri passati
        /// </summary>
        /// <param name="content"></param>
        /// <param name="width"></param>
        /// <returns></returns>
        public static float GetPageHeightByContent(IBlockElement content, float width)
        {
            // Stays 0 when the measurement throws.
            float height = 0;
            try
            {
                using var memoryStream = new MemoryStream();
                Document document = new Document(new PdfDocument(new PdfWriter(memoryStream)));
                // The 10,000,000-point-tall area keeps all content in one area, so the result is
                // the whole content height, not one page's share; for example, width 226 measures
                // content for the 80mm receipt width.
                height = RenderHelper.GetRenderedHeight(content, new DocumentRenderer(document),
                    new Rectangle(width, 10_000_000));
            }
            catch (Exception ex)
            {
            }

            return height;
        }

        /// <summary>
        /// Combina i contenuti dei pdf in un unico pdf
        /// </summary>
        /// <param name="pdfs"></param>
        /// <returns></returns>
        public static byte[] Combine(IEnumerable<byte[]> pdfs)
        {
            // Returned as-is (empty) if reading or merging any input fails.
            var mergedBytes = Array.Empty<byte>();
            try
            {
                using var outputStream = new MemoryStream();
                using (PdfWriter writer = new PdfWriter(outputStream))
                {
                    using (PdfDocument pdf = new PdfDocument(writer))
                    {
                        PdfMerger merger = new PdfMerger(pdf);
                        // Each input is merged in full, pages 1 to N, in enumeration order.
                        foreach (var pdf1 in pdfs)
                        {
                            using var memStream = new MemoryStream(pdf1);
                            using var pdfReader = new PdfReader(memStream);
                            using PdfDocument pdfDoc = new PdfDocument(pdfReader);
                            merger.Merge(pdfDoc, 1, pdfDoc.GetNumberOfPages());
                        }
                    }
                }

                // Read only after the using blocks, because disposing the writer and document
                // finishes writing the PDF.
                mergedBytes = outputStream.ToArray();
            }
            catch (Exception ex)
            {
            }

            return mergedBytes;
        }
    }

    public static class RenderHelper
    {
        /// <summary>
        /// Builds a fresh renderer tree for the element, attaches it to the parent renderer for
        /// context, lays it out on page 0 and returns the height of the occupied bounding box.
        /// </summary>
        public static float GetRenderedHeight(this IElement element, IRenderer parentRender, Rectangle layoutArea)
        {
            IRenderer renderer = element.CreateRendererSubTree();
            renderer.SetParent(parentRender);
            return renderer.Layout(new iText.Layout.Layout.LayoutContext(new iText.Layout.Layout.LayoutArea(0, layoutArea)))
                .GetOccupiedArea().GetBBox().GetHeight();
        }
    }
}
