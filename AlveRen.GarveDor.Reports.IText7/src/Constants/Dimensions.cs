using iText.Kernel.Geom;
using iText.Layout.Properties;

namespace AlveRen.GarveDor.Reports.IText7.Constants
{
    /// <summary>
    /// Dimensioni standard da utilizzare durante la generazione del pdf
    /// </summary>
    public static class Dimensions
    {
        /// <summary>
        /// Dimensioni dei caratteri
        /// </summary>
        public class FontSize
        {
            /// <summary>
            /// Dimensioni extra piccolissima
            /// </summary>
            public const float XXs = 5;

            /// <summary>
            /// Dimensioni extra piccola
            /// </summary>
            public const float Xs = 6;

            /// <summary>
            /// Dimensioni piccolo
            /// </summary>
            public const float Sm = 7;

            /// <summary>
            /// Dimensioni medio
            /// </summary>
            public const float Md = 8;

            /// <summary>
            /// Dimensioni grande
            /// </summary>
            public const float Lg = 10;

            /// <summary>
            /// Dimensioni extra largo
            /// </summary>
            public const float Xl = 12;
        }

        /// <summary>
        /// Dimensioni celle
        /// </summary>
        public class Cell
        {
            /// <summary>
            /// Altezze celle
            /// </summary>
            public class Height
            {
                /// <summary>
                /// Altezza del dimensione di carattere extra piccolissimo
                /// </summary>
                public const float FontSizeXXs = 9;

                /// <summary>
                /// Altezza del dimensione di carattere extra piccolo
                /// </summary>
                public const float FontSizeXs = 10;

                /// <summary>
                /// Altezza del dimensione di carattere piccolo
                /// </summary>
                public const float FontSizeSm = 11;

                /// <summary>
                /// Altezza del dimensione di carattere medio
                /// </summary>
                public const float FontSizeMd = 12;

                /// <summary>
                /// Altezza del dimensione di carattere grande
                /// </summary>
                public const float FontSizeLg = 14;

                /// <summary>
                /// Altezza del dimensione di carattere extra largo
                /// </summary>
                public const float FontSizeXl = 16;
            }
        }

        /// <summary>
        /// Dimensioni relative alle tabelle
        /// </summary>
        public class Table
        {
            /// <summary>
            /// Il border-width di default delle celle delle tabelle
            /// </summary>
            public const float BorderWidth = .5f;
        }

        /// <summary>
        /// Dimensioni immagine firma
        /// </summary>
        public class Firma
        {
            /// <summary>
            /// 140 / 32 = 4.375, the same as AspectRatio. Change all three together.
            /// </summary>
            public const float Width = 140;
            public const float Height = 32;
            /// <summary>
            /// Width divided by height, for scaling the signature image while keeping its
            /// proportions.
            /// </summary>
            public const float AspectRatio = 4.375f;
        }

        /// <summary>
        /// Dimensioni pdf relative ai vari formati
        /// </summary>
        public static class Report
        {
            /// <summary>
            /// Dimensioni del pdf di uno scontrino da 80mm
            /// </summary>
            public static class Stripe80mm
            {
                /// <summary>
                /// Larghezza della pagina di uno scontrino da 80mm
                /// </summary>
                public const float PageWidth = 226f;

                /// <summary>
                /// Margini pagine
                /// </summary>
                public class PageMargins
                {
                    /// <summary>
                    /// Andiamo a compensare il margine nativo della stampante termica
                    /// </summary>
                    public const float Top = 5f;

                    /// <summary>
                    /// Andiamo a compensare il margine nativo della stampante termica
                    /// </summary>
                    public const float Right = 3f;

                    /// <summary>
                    /// Andiamo a compensare il margine nativo della stampante termica
                    /// </summary>
                    public const float Bottom = 12f;

                    /// <summary>
                    /// Andiamo a compensare il margine nativo della stampante termica
                    /// </summary>
                    public const float Left = 3f;
                }

                /// <summary>
                /// Dimensioni del logo
                /// </summary>
                public class Logo
                {
                    /// <summary>
                    /// Logo and Marchio share the same box. 180 fits inside the usable receipt
                    /// width of 226 - 3 - 3 = 220.
                    /// </summary>
                    public const float Height = 40;

                    /// <summary>
                    /// The width is 4.5 times the height.
                    /// </summary>
                    public const float Width = 180;
                }

                /// <summary>
                /// Dimensioni del marchio
                /// </summary>
                public class Marchio
                {
                    /// <summary>
                    /// Same size as the receipt Logo.
                    /// </summary>
                    public const float Height = 40;

                    /// <summary>
                    /// The width is 4.5 times the height.
                    /// </summary>
                    public const float Width = 180;
                }
            }

            /// <summary>
            /// Dimensioni del pdf di un foglio A4
            /// </summary>
            public static class A4
            {
                /// <summary>
                /// An alternative set of A4 margins, equal on all sides, kept apart from the
                /// default A4 margins below.
                /// </summary>
                public class Rct
                {
                    /// <summary>
                    /// Margini pagine
                    /// </summary>
                    public class PageMargins
                    {
                        /// <summary>
                        /// Termini andiamo a compensare il margine nativo della stampante A4
                        /// </summary>
                        public const float Top = 15f;

                        /// <summary>
                        /// Termini andiamo a compensare il margine nativo della stampante A4
                        /// </summary>
                        public const float Right = 15f;

                        /// <summary>
                        /// Termini andiamo a compensare il margine nativo della stampante A4
                        /// </summary>
                        public const float Bottom = 15f;

                        /// <summary>
                        /// Termini andiamo a compensare il margine nativo della stampante A4
                        /// </summary>
                        public const float Left = 15f;
                    }
                }

                /// <summary>
                /// Margini pagine
                /// </summary>
                public class PageMargins
                {
                    /// <summary>
                    /// Termini andiamo a compensare il margine nativo della stampante A4
                    /// </summary>
                    public const float Top = 25f;

                    /// <summary>
                    /// Termini andiamo a compensare il margine nativo della stampante A4
                    /// </summary>
                    public const float Right = 15f;

                    /// <summary>
                    /// Termini andiamo a compensare il margine nativo della stampante A4
                    /// </summary>
                    public const float Bottom = 20f;

                    /// <summary>
                    /// Termini andiamo a compensare il margine nativo della stampante A4
                    /// </summary>
                    public const float Left = 15f;
                }

                /// <summary>
                /// Dimensioni del logo
                /// </summary>
                public class Logo
                {
                    /// <summary>
                    /// Larger than the receipt logo, with a width of 4 times the height instead of
                    /// 4.5.
                    /// </summary>
                    public const float Height = 60;

                    /// <summary>
                    /// With 15 on each side, an A4 page of about 595 wide leaves about 565 usable,
                    /// so 240 fits.
                    /// </summary>
                    public const float Width = 240;
                }

                /// <summary>
                /// Dimensioni del marchio
                /// </summary>
                public class Marchio
                {
                    /// <summary>
                    /// Same size as the A4 Logo.
                    /// </summary>
                    public const float Height = 60;

                    /// <summary>
                    /// The width is 4 times the height.
                    /// </summary>
                    public const float Width = 240;
                }
            }
        }

        /// <summary>
        /// Dimensioni del line div
        /// </summary>
        public class LineSeparator
        {
            /// <summary>
            /// Larghezza linea del line div
            /// </summary>
            public const float LineWidth = .5f;

            /// <summary>
            /// Margini linea di separazione
            /// </summary>
            public class Margin
            {
                /// <summary>
                /// Margine superiore
                /// </summary>
                public const float Top = 6;

                /// <summary>
                /// Margine inferiore
                /// </summary>
                public const float Bottom = 4;
            }
        }

        /// <summary>
        /// Dimensioni dello spacer div
        /// </summary>
        public class EmptySpacerDiv
        {
            /// <summary>
            /// Altezze div vuoto
            /// </summary>
            public class Height
            {
                /// <summary>
                /// Uno spazio
                /// </summary>
                public const float Xs = 1f;

                /// <summary>
                /// Due spazi
                /// </summary>
                public const float Sm = 2f;

                /// <summary>
                /// Quattro spazi
                /// </summary>
                public const float Md = 4f;

                /// <summary>
                /// Sei spazi
                /// </summary>
                public const float Lg = 6f;
            }
        }

        /// <summary>
        /// Dimensioni div check-box
        /// </summary>
        public class CheckBox
        {
            /// <summary>
            /// Dimensione del check-box
            /// </summary>
            public const float Size = 8;

            /// <summary>
            /// Margini del div
            /// </summary>
            public class Margin
            {
                /// <summary>
                /// Consigliabilmente adeguare il margine superiore al lineheight relativo al font-size del testo a cui appartiene
                /// </summary>
                public const float Top = 1;
            }
        }
    }
}
