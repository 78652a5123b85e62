/*
 * Builds preconfigured iText layout elements for report pages: images, fixed-size spacers,
 * separator lines and table cells for form-style layouts. Each method creates and returns a new
 * element that the caller adds to its own document or table, and no state is shared apart from the
 * embedded image constant. Form label and form field cells take the same parameters, but field
 * cells also set bold text and a dotted bottom border.
 */
using System;
using AlveRen.GarveDor.Reports.IText7.Resources;
using iText.IO.Image;
using iText.Kernel.Pdf.Canvas.Draw;
using iText.Layout.Borders;
using iText.Layout.Element;
using iText.Layout.Properties;

namespace AlveRen.GarveDor.Reports.IText7.Helpers
{
    internal static class ElementsFactory
    {
        private const string WhiteBmp1x1pxBase64Encoded =
            // 1x1 plain BMP file with dummy white byte array
            "Qk06AAAAAAAAADYAAAAoAAAAAQAAAAEAAAABABgAAAAAAAQAAAAAAAAAAAAAAAAAAAAAAAAA////AA==";

        /// <summary>
        /// Decodes the constant on every call, so each caller gets its own Image instance.
        /// </summary>
        public static Image GetEmptyImage()
        {
            return new Image(ImageDataFactory.Create(Convert.FromBase64String(WhiteBmp1x1pxBase64Encoded)));
        }

        /// <summary>
        /// The bytes go straight to ImageDataFactory.Create, so iText detects the image format and
        /// handles data it cannot read.
        /// </summary>
        public static Image GetImageFromByteArray(byte[] bytes)
        {
            return new Image(ImageDataFactory.Create(bytes));
        }

        /// <summary>
        /// Width and max width get the same value so the div cannot stretch, and the same holds for
        /// height. Zero margin, zero padding and no border mean only the given size takes space.
        /// </summary>
        public static Div GetEmptySpacerDiv(float spacerWidth, float height = 2)
        {
            return new Div()
                .SetWidth(spacerWidth)
                .SetMaxWidth(spacerWidth)
                .SetHeight(height)
                .SetMaxHeight(height)
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);
        }

        public static LineSeparator GetSolidLineSeparator(float lineWidth = 0.5f, float marginTop = 6, float marginBottom = 4)
        {
            return new LineSeparator(new SolidLine(lineWidth))
                .SetMarginTop(marginTop)
                .SetMarginBottom(marginBottom);
        }

        /// <summary>
        /// ScaleAbsolute sets both dimensions to size, so the resource image is drawn square
        /// whatever its own proportions.
        /// </summary>
        public static Image GetCheckBoxCheckedImage(float size = 8, float marginTop = 2)
        {
            return new Image(ImageDataFactory.Create(ImageResources.CheckBoxChecked))
                .ScaleAbsolute(size, size)
                .SetMarginTop(marginTop);
        }

        public static Image GetCheckBoxUncheckedImage(float size = 8, float marginTop = 2)
        {
            return new Image(ImageDataFactory.Create(ImageResources.CheckBoxUnchecked))
                .ScaleAbsolute(size, size)
                .SetMarginTop(marginTop);
        }

        /// <summary>
        /// A null text becomes an empty paragraph, so the cell still renders at its minimum height.
        /// A null padding argument leaves iText's default. paddingRight is applied after padding
        /// and overrides only the right side: for example, padding 3 with paddingRight 0 gives 3 on
        /// the top, bottom and left and 0 on the right.
        /// </summary>
        public static Cell GetFormLabelCell(string text, float fontSize = 8, float cellHeight = 12, TextAlignment textAlignment = TextAlignment.LEFT,
            float? padding = null, float? paddingRight = null, int rowspan = 1, int colspan = 1
        )
        {
            var result = new Cell(rowspan, colspan)
                .Add(new Paragraph(text ?? ""))
                .SetTextAlignment(textAlignment)
                .SetFontSize(fontSize)
                .SetMinHeight(cellHeight)
                .SetBorder(Border.NO_BORDER);

            if (padding != null) result.SetPadding(padding.Value);
            if (paddingRight != null) result.SetPaddingRight(paddingRight.Value);

            return result;
        }

        public static Cell GetFormFieldCell(string text, float fontSize = 8, float cellHeight = 12, TextAlignment textAlignment = TextAlignment.LEFT,
            float? padding = null, float? paddingLeft = null, int rowspan = 1, int colspan = 1
        )
        {
            // NO_BORDER must come before SetBorderBottom. In the reverse order it would clear the
            // dotted underline.
            var result = new Cell(rowspan, colspan)
                .Add(new Paragraph(text ?? ""))
                .SetTextAlignment(textAlignment)
                .SetBold()
                .SetFontSize(fontSize)
                .SetMinHeight(cellHeight)
                .SetBorder(Border.NO_BORDER)
                .SetBorderBottom(new DottedBorder(0.5f));

            // As in the label cell, paddingLeft is applied after padding and replaces only the
            // left side.
            if (padding != null) result.SetPadding(padding.Value);
            if (paddingLeft != null) result.SetPaddingLeft(paddingLeft.Value);

            return result;
        }

        public static Cell GetLabelValueVerticalCell(string label, string value, float width, bool bold = true, int rowspan = 1, int colspan = 1)
        {
            // A one-column table stacks the label (7 pt) above the value (8 pt). The 0.5 bottom
            // and top paddings keep the two lines close together.
            var t = new Table(new float[] { width }).SetMargin(0).SetPadding(0).SetBorder(Border.NO_BORDER);
            t.AddCell(new Cell()
                .Add(new Paragraph(label ?? ""))
                .SetTextAlignment(TextAlignment.LEFT)
                .SetFontSize(7)
                .SetMinHeight(11)
                .SetBorder(Border.NO_BORDER)
                .SetPadding(1)
                .SetPaddingBottom(0.5f)
            );
            var valueCell = new Cell()
                .Add(new Paragraph(value ?? ""))
                .SetTextAlignment(TextAlignment.LEFT)
                .SetFontSize(8)
                .SetMinHeight(12)
                .SetBorder(Border.NO_BORDER)
                .SetPadding(1)
                .SetPaddingTop(0.5f);
            if (bold) valueCell.SetBold();
            t.AddCell(valueCell);
            
            // The outer cell has no padding and no border, so only the inner table shows. rowspan
            // and colspan place it in the parent table's grid.
            return new Cell(rowspan, colspan)
                .Add(t)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);
        }
    }
}
