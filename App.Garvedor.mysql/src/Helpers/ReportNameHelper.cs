/*
 * Builds the file names and full storage paths for the documents the app generates. Most
 * GetFileName methods start a list with a constant from FileNamePrefixes and add the caller's
 * non-blank values, trimmed and in a fixed order. They then append the current local time, hand
 * the list, the underscore glue and the extension to Helper.PathHelper.CombineFileNameParts, and
 * turn spaces into underscores and uppercase the result. Each GetFilePath method calls its
 * matching GetFileName method and puts that name in a named subfolder under
 * GetReportsPublicDirectory. GetFileNameRapportoControllo and its path twin pick one of the RCT
 * builders from a type string. No state is kept between calls.
 */
using AlveRen.Domain.SeedWork.Enumerations;
using AlveRen.GarveDor.Domain.Aggregates.RapportiControllo;
using AlveRen.GarveDor.Domain.Helpers;
using System.Collections.Generic;
using System.IO;

namespace App.Garvedor.mysql.Helpers
{
    /// <summary>
    /// Holds only constants and static methods. Each result depends on the arguments, the local
    /// clock and the device's public Documents location, and nothing carries over from one call to
    /// the next.
    /// </summary>
    public static class ReportNameHelper
    {
        /// <summary>
        /// These values are the first segment of every generated name and are what ends up on disk.
        /// Changing a value renames all future files of that kind, while renaming a field changes
        /// nothing on disk. Because they are public const, other assemblies copy the value when
        /// they are built and only see a change once rebuilt.
        /// </summary>
        public static class FileNamePrefixes
        {
            /// <summary>
            /// With numero 7 and no other parts, this prefix yields a name that starts
            /// ALLEG_A12_7_. The underscore inside the prefix means a name can't be split back into
            /// its parts on '_' alone.
            /// </summary>
            public const string AllegatoA12 = "ALLEG_A12";
            public const string AllegatoB12 = "ALLEG_B12";
            public const string AllegatoH40 = "ALLEG_H40";
            public const string AllegatoI40 = "ALLEG_I40";
            /// <summary>
            /// ALLEG_TECNICO and the other allegato prefixes share the Dichiarazioni folder with
            /// the declaration files, so the prefix is what tells them apart in a listing.
            /// </summary>
            public const string AllegatoTecnico = "ALLEG_TECNICO";
            public const string Appuntamento = "APPUNTAMENTO";
            public const string Autocertificazione = "AUTOCERT";
            public const string Autofattura = "AUTOFATTURA";
            public const string CalcoloBtu = "CALCOLO_BTU";
            public const string CalcoloTubazioneGas = "CALCOLO_TUBO_GAS";
            public const string Contratto = "CONTRATTO";
            /// <summary>
            /// DDT is also the start of DDT_ACQUISTO, so code that matches names by prefix must
            /// test DDT_ACQUISTO first. The two kinds are also stored in different folders, DDT
            /// vendita and DDT acquisto.
            /// </summary>
            public const string DdtVendita = "DDT";
            public const string DdtAcquisto = "DDT_ACQUISTO";
            public const string DichiarazioneConformita = "DIC_CONF";
            public const string DichiarazioneProvaTenuta = "DIC_PROV_TEN";
            public const string DichiarazioneRispondenza = "DIC_RISP";
            public const string DocumentoCaricoScarico = "DOC_CARICO_SCARICO";
            /// <summary>
            /// FATTURA is likewise the start of FATTURA_ACQUISTO. GetFileNameFatturaVendita may
            /// also put the trimmed tipoFatturaElettronica value right after this prefix.
            /// </summary>
            public const string FatturaVendita = "FATTURA";
            public const string FatturaAcquisto = "FATTURA_ACQUISTO";
            public const string Intervento = "INTERVENTO";
            public const string LavorazioneCantiere = "LAVORAZIONE_CANTIERE";
            public const string LibrettoUsoManutenzione = "LIBR_USO_MAN";
            public const string NotaVendita = "NOTA_VENDITA";
            /// <summary>
            /// OrdineAcquisto maps to ORDINE_FORNITORE and OrdineVendita to ORDINE_CLIENTE, so the
            /// word on disk differs from the field name. Search by value when tracing a file back
            /// to its builder.
            /// </summary>
            public const string OrdineAcquisto = "ORDINE_FORNITORE";
            public const string OrdineVendita = "ORDINE_CLIENTE";
            public const string Preventivo = "PREVENTIVO";
            /// <summary>
            /// FatturaProforma is written as just PROFORMA, without a FATTURA part, so prefix
            /// searches for FATTURA don't find these files.
            /// </summary>
            public const string FatturaProforma = "PROFORMA";
            public const string RpportoTecnicoCompatibilita = "RAP_TEC_COMP";
            public const string Ricevuta = "RICEVUTA";
            public const string Scontrino = "SCONTRINO";
            /// <summary>
            /// RCM_GAS files are stored in the RCT folder together with the four RCT_ kinds below,
            /// but GetFileNameRapportoControllo never selects this prefix.
            /// </summary>
            public const string RcmApparecchioGas = "RCM_GAS";
            /// <summary>
            /// RCT_1, RCT_2, RCT_3 and RCT_BIOMASSA all begin with RCT_. They are the only prefixes
            /// GetFileNameRapportoControllo can choose.
            /// </summary>
            public const string Rct1 = "RCT_1";
            public const string Rct2 = "RCT_2";
            public const string Rct3 = "RCT_3";
            public const string RctBiomassa = "RCT_BIOMASSA";
        }
        /// <summary>
        /// Passed to CombineFileNameParts as the separator between parts. The examples in these
        /// comments assume it joins the parts with this glue and then adds the extension; that
        /// method's own code decides the exact form. Spaces are later turned into '_' too, so in
        /// the result a separator and a replaced space look the same.
        /// </summary>
        private const string FileNamePartsGlue = "_";
        /// <summary>
        /// The creation-time stamp that ends most names: 8 date digits, an underscore, then 6 time
        /// digits, if FormatHelper applies it as a standard format. Its resolution is one second,
        /// so two names built from the same inputs within the same second come out equal, and the
        /// second file gets the first one's path.
        /// </summary>
        private const string DateTimeFormatString = "yyyyMMdd_HHmmss";

        /// <summary>
        /// Unlike the numbered documents, the identifier here is an int and is always added, even
        /// when it is 0 or negative (-3 becomes the part -3).
        /// </summary>
        public static string GetFileNameAppuntamento(int idAgenda, string ragioneSociale, string pageSize, string extension)
        {
            // The prefix and the id always fill positions one and two. Optional parts follow only
            // if present, so a blank ragioneSociale moves pageSize up into position three.
            var filenameParts = new List<string>()
            {
                FileNamePrefixes.Appuntamento,
                idAgenda.ToString()
            };

            // Null, empty or blank-only names are skipped instead of leaving an empty segment. A
            // kept name is trimmed first, so '  bar centrale ' becomes 'bar centrale' here and
            // BAR_CENTRALE in the final name.
            if (!string.IsNullOrWhiteSpace(ragioneSociale))
                filenameParts.Add(ragioneSociale.Trim());

            // pageSize comes after the name, so the same appointment exported with two different
            // pageSize strings gets two different names even within one second.
            if (!string.IsNullOrWhiteSpace(pageSize))
                filenameParts.Add(pageSize.Trim());

            // DateTime.Now is the device's local time. Names therefore sort by creation time only
            // within one time zone, and a stamp can repeat when clocks go back.
            filenameParts.Add(FormatHelper.FormatDateTime(System.DateTime.Now, DateTimeFormatString));

            // Replace and ToUpper work on the whole combined string. Only plain spaces become
            // underscores (a tab inside a value stays), and everything is uppercased with the
            // current culture's rules, including any extension text that CombineFileNameParts put
            // in.
            return Helper.PathHelper.CombineFileNameParts(filenameParts, FileNamePartsGlue, extension, "").Replace(" ", "_").ToUpper();
        }
        /// <summary>
        /// Takes the calculation's own date, which is always added, and still ends with the
        /// creation stamp, so the name holds two times in two different formats.
        /// </summary>
        public static string GetFileNameCalcoloBtu(System.DateTime date, string pageSize, string extension)
        {
            // The date is formatted right here with hyphens, hours and minutes but no seconds. A
            // time of 14:30 on day 5 of month 3 gives 05-03-yyyy_14-30, with the year in place of
            // yyyy.
            var filenameParts = new List<string>()
            {
                FileNamePrefixes.CalcoloBtu,
                date.ToString("dd-MM-yyyy_HH-mm"),
            };

            // This builder has no ragioneSociale; pageSize is its only optional part.
            if (!string.IsNullOrWhiteSpace(pageSize))
                filenameParts.Add(pageSize.Trim());

            // Because both date and DateTime.Now are included, exporting the same calculation
            // again still gives a new name once a second has passed.
            filenameParts.Add(FormatHelper.FormatDateTime(System.DateTime.Now, DateTimeFormatString));

            // ToUpper leaves the date digits and hyphens as they are, but it still uppercases
            // pageSize and any extension text.
            return Helper.PathHelper.CombineFileNameParts(filenameParts, FileNamePartsGlue, extension, "").Replace(" ", "_").ToUpper();
        }
        /// <summary>
        /// Same layout as GetFileNameCalcoloBtu but with the CALCOLO_TUBO_GAS prefix. The prefix is
        /// the only difference, and both path methods use the same folder.
        /// </summary>
        public static string GetFileNameCalcoloTubazioneGas(System.DateTime date, string pageSize, string extension)
        {
            // With date at 09:05 and pageSize ' a4 ', the parts become CALCOLO_TUBO_GAS, the date
            // in dd-MM-yyyy_09-05 form, a4, then the stamp; the final name shows A4.
            var filenameParts = new List<string>() {
                FileNamePrefixes.CalcoloTubazioneGas,
                date.ToString("dd-MM-yyyy_HH-mm"),
            };

            // A blank pageSize adds nothing, so the creation stamp comes straight after the date
            // part.
            if (!string.IsNullOrWhiteSpace(pageSize))
                filenameParts.Add(pageSize.Trim());

            filenameParts.Add(FormatHelper.FormatDateTime(System.DateTime.Now, DateTimeFormatString));

            // The hyphens from the date format stay, because Replace only targets spaces.
            return Helper.PathHelper.CombineFileNameParts(filenameParts, FileNamePartsGlue, extension, "").Replace(" ", "_").ToUpper();
        }
        /// <summary>
        /// Every part after the prefix is optional here. With all three blank, the name holds only
        /// DDT and the stamp.
        /// </summary>
        public static string GetFileNameDdtVendita(string numero, string ragioneSociale, string pageSize, string extension)
        {
            // The list starts with just the prefix. numero, ragioneSociale and pageSize are then
            // added in that fixed order, each only if it has non-blank text.
            var filenameParts = new List<string>() { FileNamePrefixes.DdtVendita };

            // numero is text, so leading zeros such as 0042 are kept; only whitespace at the ends
            // is trimmed.
            if (!string.IsNullOrWhiteSpace(numero))
                filenameParts.Add(numero.Trim());

            // Apart from the trim here and the later space swap, ragioneSociale reaches the name
            // exactly as given.
            if (!string.IsNullOrWhiteSpace(ragioneSociale))
                filenameParts.Add(ragioneSociale.Trim());

            if (!string.IsNullOrWhiteSpace(pageSize))
                filenameParts.Add(pageSize.Trim());

            // The stamp is always last. Files that share the earlier parts therefore sort by name
            // in the order they were created.
            filenameParts.Add(FormatHelper.FormatDateTime(System.DateTime.Now, DateTimeFormatString));

            // Numero 12, ragioneSociale 'bar centrale' and no pageSize give the parts DDT, 12, bar
            // centrale and the stamp; after the swap and uppercasing the name reads
            // DDT_12_BAR_CENTRALE_ followed by the stamp and extension.
            return Helper.PathHelper.CombineFileNameParts(filenameParts, FileNamePartsGlue, extension, "").Replace(" ", "_").ToUpper();
        }

        /// <summary>
        /// There is no ragioneSociale parameter, so names of this kind differ only by numero,
        /// pageSize and the stamp.
        /// </summary>
        public static string GetFileNameDocumentoCaricoScarico(string numero, string pageSize, string extension)
        {
            var filenameParts = new List<string>() { FileNamePrefixes.DocumentoCaricoScarico };

            // A null numero is caught by IsNullOrWhiteSpace before Trim is reached, so null input
            // is skipped rather than dereferenced.
            if (!string.IsNullOrWhiteSpace(numero))
                filenameParts.Add(numero.Trim());

            if (!string.IsNullOrWhiteSpace(pageSize))
                filenameParts.Add(pageSize.Trim());

            filenameParts.Add(FormatHelper.FormatDateTime(System.DateTime.Now, DateTimeFormatString));

            // Numero ' 5 ' with a blank pageSize results in DOC_CARICO_SCARICO_5_ followed by the
            // stamp.
            return Helper.PathHelper.CombineFileNameParts(filenameParts, FileNamePartsGlue, extension, "").Replace(" ", "_").ToUpper();
        }

        /// <summary>
        /// Same part order as the DDT builder, with the CONTRATTO prefix; the matching path method
        /// stores the file in the Contratti folder.
        /// </summary>
        public static string GetFileNameContratto(string numero, string ragioneSociale, string pageSize, string extension)
        {
            var filenameParts = new List<string>() { FileNamePrefixes.Contratto };

            if (!string.IsNullOrWhiteSpace(numero))
                filenameParts.Add(numero.Trim());

            // Symbols in a company name are not touched, so 'alfa & beta' becomes ALFA_&_BETA in
            // the final name.
            if (!string.IsNullOrWhiteSpace(ragioneSociale))
                filenameParts.Add(ragioneSociale.Trim());

            if (!string.IsNullOrWhiteSpace(pageSize))
                filenameParts.Add(pageSize.Trim());

            filenameParts.Add(FormatHelper.FormatDateTime(System.DateTime.Now, DateTimeFormatString));

            return Helper.PathHelper.CombineFileNameParts(filenameParts, FileNamePartsGlue, extension, "").Replace(" ", "_").ToUpper();
        }

        /// <summary>
        /// DIC_CONF names go into the Dichiarazioni folder, which several other builders share, so
        /// the prefix is all that separates them there.
        /// </summary>
        public static string GetFileNameDichiarazioneConformita(string numero, string ragioneSociale, string pageSize, string extension)
        {
            var filenameParts = new List<string>() { FileNamePrefixes.DichiarazioneConformita };

            // A numero made only of spaces counts as blank and is dropped, not kept as an empty
            // segment.
            if (!string.IsNullOrWhiteSpace(numero))
                filenameParts.Add(numero.Trim());

            if (!string.IsNullOrWhiteSpace(ragioneSociale))
                filenameParts.Add(ragioneSociale.Trim());

            if (!string.IsNullOrWhiteSpace(pageSize))
                filenameParts.Add(pageSize.Trim());

            filenameParts.Add(FormatHelper.FormatDateTime(System.DateTime.Now, DateTimeFormatString));

            return Helper.PathHelper.CombineFileNameParts(filenameParts, FileNamePartsGlue, extension, "").Replace(" ", "_").ToUpper();
        }
        /// <summary>
        /// Builds ALLEG_TECNICO names from the usual optional numero, ragioneSociale and pageSize,
        /// followed by the stamp.
        /// </summary>
        public static string GetFileNameAllegatoTecnico(string numero, string ragioneSociale, string pageSize, string extension)
        {
            var filenameParts = new List<string>() { FileNamePrefixes.AllegatoTecnico };

            if (!string.IsNullOrWhiteSpace(numero))
                filenameParts.Add(numero.Trim());

            if (!string.IsNullOrWhiteSpace(ragioneSociale))
                filenameParts.Add(ragioneSociale.Trim());

            if (!string.IsNullOrWhiteSpace(pageSize))
                filenameParts.Add(pageSize.Trim());

            filenameParts.Add(FormatHelper.FormatDateTime(System.DateTime.Now, DateTimeFormatString));

            return Helper.PathHelper.CombineFileNameParts(filenameParts, FileNamePartsGlue, extension, "").Replace(" ", "_").ToUpper();
        }
        /// <summary>
        /// Builds RAP_TEC_COMP names in the usual sequence: prefix, numero, ragioneSociale,
        /// pageSize, stamp.
        /// </summary>
        public static string GetFileNameRpportoTecnicoCompatibilita(string numero, string ragioneSociale, string pageSize, string extension)
        {
            var filenameParts = new List<string>() { FileNamePrefixes.RpportoTecnicoCompatibilita };

            if (!string.IsNullOrWhiteSpace(numero))
                filenameParts.Add(numero.Trim());

            if (!string.IsNullOrWhiteSpace(ragioneSociale))
                filenameParts.Add(ragioneSociale.Trim());

            if (!string.IsNullOrWhiteSpace(pageSize))
                filenameParts.Add(pageSize.Trim());

            filenameParts.Add(FormatHelper.FormatDateTime(System.DateTime.Now, DateTimeFormatString));

            return Helper.PathHelper.CombineFileNameParts(filenameParts, FileNamePartsGlue, extension, "").Replace(" ", "_").ToUpper();
        }
        /// <summary>
        /// The four coded ALLEG_ builders (A12, B12, H40, I40) differ only in the prefix constant
        /// their list starts with.
        /// </summary>
        public static string GetFileNameAllegatoA12(string numero, string ragioneSociale, string pageSize, string extension)
        {
            var filenameParts = new List<string>() { FileNamePrefixes.AllegatoA12 };

            // Each optional value is tested before it is trimmed, so null, empty and
            // whitespace-only input are all treated the same way: no part is added.
            if (!string.IsNullOrWhiteSpace(numero))
                filenameParts.Add(numero.Trim());

            if (!string.IsNullOrWhiteSpace(ragioneSociale))
                filenameParts.Add(ragioneSociale.Trim());

            if (!string.IsNullOrWhiteSpace(pageSize))
                filenameParts.Add(pageSize.Trim());

            filenameParts.Add(FormatHelper.FormatDateTime(System.DateTime.Now, DateTimeFormatString));

            return Helper.PathHelper.CombineFileNameParts(filenameParts, FileNamePartsGlue, extension, "").Replace(" ", "_").ToUpper();
        }
        /// <summary>
        /// B12 differs from A12 by one letter of the prefix, so a name-sorted listing keeps the two
        /// kinds in separate runs.
        /// </summary>
        public static string GetFileNameAllegatoB12(string numero, string ragioneSociale, string pageSize, string extension)
        {
            var filenameParts = new List<string>() { FileNamePrefixes.AllegatoB12 };

            if (!string.IsNullOrWhiteSpace(numero))
                filenameParts.Add(numero.Trim());

            if (!string.IsNullOrWhiteSpace(ragioneSociale))
                filenameParts.Add(ragioneSociale.Trim());

            if (!string.IsNullOrWhiteSpace(pageSize))
                filenameParts.Add(pageSize.Trim());

            filenameParts.Add(FormatHelper.FormatDateTime(System.DateTime.Now, DateTimeFormatString));

            return Helper.PathHelper.CombineFileNameParts(filenameParts, FileNamePartsGlue, extension, "").Replace(" ", "_").ToUpper();
        }
        /// <summary>
        /// ALLEG_H40 sorts before ALLEG_I40 in a listing, and both live in Dichiarazioni.
        /// </summary>
        public static string GetFileNameAllegatoH40(string numero, string ragioneSociale, string pageSize, string extension)
        {
            var filenameParts = new List<string>() { FileNamePrefixes.AllegatoH40 };

            if (!string.IsNullOrWhiteSpace(numero))
                filenameParts.Add(numero.Trim());

            if (!string.IsNullOrWhiteSpace(ragioneSociale))
                filenameParts.Add(ragioneSociale.Trim());

            if (!string.IsNullOrWhiteSpace(pageSize))
                filenameParts.Add(pageSize.Trim());

            filenameParts.Add(FormatHelper.FormatDateTime(System.DateTime.Now, DateTimeFormatString));

            return Helper.PathHelper.CombineFileNameParts(filenameParts, FileNamePartsGlue, extension, "").Replace(" ", "_").ToUpper();
        }
        /// <summary>
        /// Uses the short AUTOCERT prefix; the path method keeps these files in Dichiarazioni as
        /// well.
        /// </summary>
        public static string GetFileNameAutocertificazione(string numero, string ragioneSociale, string pageSize, string extension)
        {
            var filenameParts = new List<string>() { FileNamePrefixes.Autocertificazione };

            if (!string.IsNullOrWhiteSpace(numero))
                filenameParts.Add(numero.Trim());

            if (!string.IsNullOrWhiteSpace(ragioneSociale))
                filenameParts.Add(ragioneSociale.Trim());

            if (!string.IsNullOrWhiteSpace(pageSize))
                filenameParts.Add(pageSize.Trim());

            filenameParts.Add(FormatHelper.FormatDateTime(System.DateTime.Now, DateTimeFormatString));

            return Helper.PathHelper.CombineFileNameParts(filenameParts, FileNamePartsGlue, extension, "").Replace(" ", "_").ToUpper();
        }
        /// <summary>
        /// AUTOFATTURA names go to their own Autofatture folder rather than Dichiarazioni.
        /// </summary>
        public static string GetFileNameAutofattura(string numero, string ragioneSociale, string pageSize, string extension)
        {
            var filenameParts = new List<string>() { FileNamePrefixes.Autofattura };

            if (!string.IsNullOrWhiteSpace(numero))
                filenameParts.Add(numero.Trim());

            if (!string.IsNullOrWhiteSpace(ragioneSociale))
                filenameParts.Add(ragioneSociale.Trim());

            if (!string.IsNullOrWhiteSpace(pageSize))
                filenameParts.Add(pageSize.Trim());

            filenameParts.Add(FormatHelper.FormatDateTime(System.DateTime.Now, DateTimeFormatString));

            return Helper.PathHelper.CombineFileNameParts(filenameParts, FileNamePartsGlue, extension, "").Replace(" ", "_").ToUpper();
        }
        /// <summary>
        /// LIBR_USO_MAN names are stored in Dichiarazioni alongside the declaration and allegato
        /// kinds.
        /// </summary>
        public static string GetFileNameLibrettoUsoManutenzione(string numero, string ragioneSociale, string pageSize, string extension)
        {
            var filenameParts = new List<string>() { FileNamePrefixes.LibrettoUsoManutenzione };

            if (!string.IsNullOrWhiteSpace(numero))
                filenameParts.Add(numero.Trim());

            if (!string.IsNullOrWhiteSpace(ragioneSociale))
                filenameParts.Add(ragioneSociale.Trim());

            if (!string.IsNullOrWhiteSpace(pageSize))
                filenameParts.Add(pageSize.Trim());

            filenameParts.Add(FormatHelper.FormatDateTime(System.DateTime.Now, DateTimeFormatString));

            return Helper.PathHelper.CombineFileNameParts(filenameParts, FileNamePartsGlue, extension, "").Replace(" ", "_").ToUpper();
        }
        /// <summary>
        /// Same steps as the other coded ALLEG_ builders, with the I40 prefix.
        /// </summary>
        public static string GetFileNameAllegatoI40(string numero, string ragioneSociale, string pageSize, string extension)
        {
            var filenameParts = new List<string>() { FileNamePrefixes.AllegatoI40 };

            if (!string.IsNullOrWhiteSpace(numero))
                filenameParts.Add(numero.Trim());

            if (!string.IsNullOrWhiteSpace(ragioneSociale))
                filenameParts.Add(ragioneSociale.Trim());

            if (!string.IsNullOrWhiteSpace(pageSize))
                filenameParts.Add(pageSize.Trim());

            filenameParts.Add(FormatHelper.FormatDateTime(System.DateTime.Now, DateTimeFormatString));

            return Helper.PathHelper.CombineFileNameParts(filenameParts, FileNamePartsGlue, extension, "").Replace(" ", "_").ToUpper();
        }
        /// <summary>
        /// DIC_PROV_TEN shares its DIC_ start with DIC_CONF and DIC_RISP, so the full prefix is
        /// needed to tell them apart.
        /// </summary>
        public static string GetFileNameDichiarazioneProvaTenuta(string numero, string ragioneSociale, string pageSize, string extension)
        {
            var filenameParts = new List<string>() { FileNamePrefixes.DichiarazioneProvaTenuta };

            if (!string.IsNullOrWhiteSpace(numero))
                filenameParts.Add(numero.Trim());

            if (!string.IsNullOrWhiteSpace(ragioneSociale))
                filenameParts.Add(ragioneSociale.Trim());

            if (!string.IsNullOrWhiteSpace(pageSize))
                filenameParts.Add(pageSize.Trim());

            filenameParts.Add(FormatHelper.FormatDateTime(System.DateTime.Now, DateTimeFormatString));

            return Helper.PathHelper.CombineFileNameParts(filenameParts, FileNamePartsGlue, extension, "").Replace(" ", "_").ToUpper();
        }
        /// <summary>
        /// DIC_RISP names follow the usual part order and are placed in Dichiarazioni by the path
        /// method.
        /// </summary>
        public static string GetFileNameDichiarazioneRispondenza(string numero, string ragioneSociale, string pageSize, string extension)
        {
            var filenameParts = new List<string>() { FileNamePrefixes.DichiarazioneRispondenza };

            if (!string.IsNullOrWhiteSpace(numero))
                filenameParts.Add(numero.Trim());

            if (!string.IsNullOrWhiteSpace(ragioneSociale))
                filenameParts.Add(ragioneSociale.Trim());

            if (!string.IsNullOrWhiteSpace(pageSize))
                filenameParts.Add(pageSize.Trim());

            filenameParts.Add(FormatHelper.FormatDateTime(System.DateTime.Now, DateTimeFormatString));

            return Helper.PathHelper.CombineFileNameParts(filenameParts, FileNamePartsGlue, extension, "").Replace(" ", "_").ToUpper();
        }
        /// <summary>
        /// DDT_ACQUISTO names begin with the same letters as DDT names but are kept in the separate
        /// DDT acquisto folder.
        /// </summary>
        public static string GetFileNameDdtAcquisto(string numero, string ragioneSociale, string pageSize, string extension)
        {
            var filenameParts = new List<string>() { FileNamePrefixes.DdtAcquisto };

            if (!string.IsNullOrWhiteSpace(numero))
                filenameParts.Add(numero.Trim());

            if (!string.IsNullOrWhiteSpace(ragioneSociale))
                filenameParts.Add(ragioneSociale.Trim());

            if (!string.IsNullOrWhiteSpace(pageSize))
                filenameParts.Add(pageSize.Trim());

            filenameParts.Add(FormatHelper.FormatDateTime(System.DateTime.Now, DateTimeFormatString));

            return Helper.PathHelper.CombineFileNameParts(filenameParts, FileNamePartsGlue, extension, "").Replace(" ", "_").ToUpper();
        }
        /// <summary>
        /// FATTURA_ACQUISTO names use the usual part order and go to Fatture acquisto.
        /// </summary>
        public static string GetFileNameFatturaAcquisto(string numero, string ragioneSociale, string pageSize, string extension)
        {
            var filenameParts = new List<string>() { FileNamePrefixes.FatturaAcquisto };

            if (!string.IsNullOrWhiteSpace(numero))
                filenameParts.Add(numero.Trim());

            if (!string.IsNullOrWhiteSpace(ragioneSociale))
                filenameParts.Add(ragioneSociale.Trim());

            if (!string.IsNullOrWhiteSpace(pageSize))
                filenameParts.Add(pageSize.Trim());

            filenameParts.Add(FormatHelper.FormatDateTime(System.DateTime.Now, DateTimeFormatString));

            return Helper.PathHelper.CombineFileNameParts(filenameParts, FileNamePartsGlue, extension, "").Replace(" ", "_").ToUpper();
        }
        /// <summary>
        /// The PROFORMA prefix carries no FATTURA part; the path method uses the Fatture proforma
        /// folder.
        /// </summary>
        public static string GetFileNameFatturaProforma(string numero, string ragioneSociale, string pageSize, string extension)
        {
            var filenameParts = new List<string>() { FileNamePrefixes.FatturaProforma };

            if (!string.IsNullOrWhiteSpace(numero))
                filenameParts.Add(numero.Trim());

            if (!string.IsNullOrWhiteSpace(ragioneSociale))
                filenameParts.Add(ragioneSociale.Trim());

            if (!string.IsNullOrWhiteSpace(pageSize))
                filenameParts.Add(pageSize.Trim());

            filenameParts.Add(FormatHelper.FormatDateTime(System.DateTime.Now, DateTimeFormatString));

            return Helper.PathHelper.CombineFileNameParts(filenameParts, FileNamePartsGlue, extension, "").Replace(" ", "_").ToUpper();
        }
        /// <summary>
        /// Adds one extra optional part, tipoFatturaElettronica, right after the prefix and before
        /// numero. When it is blank, the layout matches the other invoice builders.
        /// </summary>
        public static string GetFileNameFatturaVendita(string tipoFatturaElettronica, string numero, string ragioneSociale, string pageSize, string extension)
        {
            var filenameParts = new List<string>() { FileNamePrefixes.FatturaVendita };

            // Tipo ' xy ' and numero 3 give FATTURA_XY_3_ followed by the remaining parts. The
            // path method calls this parameter formatoTrasmissione.
            if (!string.IsNullOrWhiteSpace(tipoFatturaElettronica))
                filenameParts.Add(tipoFatturaElettronica.Trim());

            if (!string.IsNullOrWhiteSpace(numero))
                filenameParts.Add(numero.Trim());

            if (!string.IsNullOrWhiteSpace(ragioneSociale))
                filenameParts.Add(ragioneSociale.Trim());

            if (!string.IsNullOrWhiteSpace(pageSize))
                filenameParts.Add(pageSize.Trim());

            filenameParts.Add(FormatHelper.FormatDateTime(System.DateTime.Now, DateTimeFormatString));

            return Helper.PathHelper.CombineFileNameParts(filenameParts, FileNamePartsGlue, extension, "").Replace(" ", "_").ToUpper();
        }
        /// <summary>
        /// INTERVENTO names follow the usual part order; the path method stores them in Interventi.
        /// </summary>
        public static string GetFileNameIntervento(string numero, string ragioneSociale, string pageSize, string extension)
        {
            var filenameParts = new List<string>() { FileNamePrefixes.Intervento };

            if (!string.IsNullOrWhiteSpace(numero))
                filenameParts.Add(numero.Trim());

            if (!string.IsNullOrWhiteSpace(ragioneSociale))
                filenameParts.Add(ragioneSociale.Trim());

            if (!string.IsNullOrWhiteSpace(pageSize))
                filenameParts.Add(pageSize.Trim());

            filenameParts.Add(FormatHelper.FormatDateTime(System.DateTime.Now, DateTimeFormatString));

            return Helper.PathHelper.CombineFileNameParts(filenameParts, FileNamePartsGlue, extension, "").Replace(" ", "_").ToUpper();
        }
        /// <summary>
        /// LAVORAZIONE_CANTIERE names follow the usual part order and go to Lavorazioni cantiere.
        /// </summary>
        public static string GetFileNameLavorazioneCantiere(string numero, string ragioneSociale, string pageSize, string extension)
        {
            var filenameParts = new List<string>() { FileNamePrefixes.LavorazioneCantiere };

            if (!string.IsNullOrWhiteSpace(numero))
                filenameParts.Add(numero.Trim());

            if (!string.IsNullOrWhiteSpace(ragioneSociale))
                filenameParts.Add(ragioneSociale.Trim());

            if (!string.IsNullOrWhiteSpace(pageSize))
                filenameParts.Add(pageSize.Trim());

            filenameParts.Add(FormatHelper.FormatDateTime(System.DateTime.Now, DateTimeFormatString));

            return Helper.PathHelper.CombineFileNameParts(filenameParts, FileNamePartsGlue, extension, "").Replace(" ", "_").ToUpper();
        }
        /// <summary>
        /// NOTA_VENDITA names follow the usual part order and go to Note vendita.
        /// </summary>
        public static string GetFileNameNotaVendita(string numero, string ragioneSociale, string pageSize, string extension)
        {
            var filenameParts = new List<string>() { FileNamePrefixes.NotaVendita };

            if (!string.IsNullOrWhiteSpace(numero))
                filenameParts.Add(numero.Trim());

            if (!string.IsNullOrWhiteSpace(ragioneSociale))
                filenameParts.Add(ragioneSociale.Trim());

            if (!string.IsNullOrWhiteSpace(pageSize))
                filenameParts.Add(pageSize.Trim());

            filenameParts.Add(FormatHelper.FormatDateTime(System.DateTime.Now, DateTimeFormatString));

            return Helper.PathHelper.CombineFileNameParts(filenameParts, FileNamePartsGlue, extension, "").Replace(" ", "_").ToUpper();
        }
        /// <summary>
        /// OrdineVendita writes ORDINE_CLIENTE as the prefix and is stored in Ordini cliente.
        /// </summary>
        public static string GetFileNameOrdineVendita(string numero, string ragioneSociale, string pageSize, string extension)
        {
            var filenameParts = new List<string>() { FileNamePrefixes.OrdineVendita };

            if (!string.IsNullOrWhiteSpace(numero))
                filenameParts.Add(numero.Trim());

            if (!string.IsNullOrWhiteSpace(ragioneSociale))
                filenameParts.Add(ragioneSociale.Trim());

            if (!string.IsNullOrWhiteSpace(pageSize))
                filenameParts.Add(pageSize.Trim());

            filenameParts.Add(FormatHelper.FormatDateTime(System.DateTime.Now, DateTimeFormatString));

            return Helper.PathHelper.CombineFileNameParts(filenameParts, FileNamePartsGlue, extension, "").Replace(" ", "_").ToUpper();
        }
        /// <summary>
        /// OrdineAcquisto writes ORDINE_FORNITORE as the prefix and is stored in Ordini fornitore.
        /// </summary>
        public static string GetFileNameOrdineAcquisto(string numero, string ragioneSociale, string pageSize, string extension)
        {
            var filenameParts = new List<string>() { FileNamePrefixes.OrdineAcquisto };

            if (!string.IsNullOrWhiteSpace(numero))
                filenameParts.Add(numero.Trim());

            if (!string.IsNullOrWhiteSpace(ragioneSociale))
                filenameParts.Add(ragioneSociale.Trim());

            if (!string.IsNullOrWhiteSpace(pageSize))
                filenameParts.Add(pageSize.Trim());

            filenameParts.Add(FormatHelper.FormatDateTime(System.DateTime.Now, DateTimeFormatString));

            return Helper.PathHelper.CombineFileNameParts(filenameParts, FileNamePartsGlue, extension, "").Replace(" ", "_").ToUpper();
        }
        /// <summary>
        /// PREVENTIVO names follow the usual part order and go to Preventivi.
        /// </summary>
        public static string GetFileNamePreventivo(string numero, string ragioneSociale, string pageSize, string extension)
        {
            var filenameParts = new List<string>() { FileNamePrefixes.Preventivo };

            if (!string.IsNullOrWhiteSpace(numero))
                filenameParts.Add(numero.Trim());

            if (!string.IsNullOrWhiteSpace(ragioneSociale))
                filenameParts.Add(ragioneSociale.Trim());

            if (!string.IsNullOrWhiteSpace(pageSize))
                filenameParts.Add(pageSize.Trim());

            filenameParts.Add(FormatHelper.FormatDateTime(System.DateTime.Now, DateTimeFormatString));

            return Helper.PathHelper.CombineFileNameParts(filenameParts, FileNamePartsGlue, extension, "").Replace(" ", "_").ToUpper();
        }
        /// <summary>
        /// RICEVUTA names are placed by GetFilePathRicevutaFiscale, whose method name differs from
        /// this builder's.
        /// </summary>
        public static string GetFileNameRicevuta(string numero, string ragioneSociale, string pageSize, string extension)
        {
            var filenameParts = new List<string>() { FileNamePrefixes.Ricevuta };

            if (!string.IsNullOrWhiteSpace(numero))
                filenameParts.Add(numero.Trim());

            if (!string.IsNullOrWhiteSpace(ragioneSociale))
                filenameParts.Add(ragioneSociale.Trim());

            if (!string.IsNullOrWhiteSpace(pageSize))
                filenameParts.Add(pageSize.Trim());

            filenameParts.Add(FormatHelper.FormatDateTime(System.DateTime.Now, DateTimeFormatString));

            return Helper.PathHelper.CombineFileNameParts(filenameParts, FileNamePartsGlue, extension, "").Replace(" ", "_").ToUpper();
        }
        /// <summary>
        /// RCM_GAS is built like the RCT kinds and shares their folder, but it is reached only
        /// through its own path method.
        /// </summary>
        public static string GetFileNameRcmApparecchioGas(string numero, string ragioneSociale, string pageSize, string extension)
        {
            var filenameParts = new List<string>() { FileNamePrefixes.RcmApparecchioGas };

            if (!string.IsNullOrWhiteSpace(numero))
                filenameParts.Add(numero.Trim());

            if (!string.IsNullOrWhiteSpace(ragioneSociale))
                filenameParts.Add(ragioneSociale.Trim());

            if (!string.IsNullOrWhiteSpace(pageSize))
                filenameParts.Add(pageSize.Trim());

            filenameParts.Add(FormatHelper.FormatDateTime(System.DateTime.Now, DateTimeFormatString));

            return Helper.PathHelper.CombineFileNameParts(filenameParts, FileNamePartsGlue, extension, "").Replace(" ", "_").ToUpper();
        }
        /// <summary>
        /// Called directly or through GetFileNameRapportoControllo when the type matches Rct1.
        /// </summary>
        public static string GetFileNameRct1(string numero, string ragioneSociale, string pageSize, string extension)
        {
            var filenameParts = new List<string>() { FileNamePrefixes.Rct1 };

            if (!string.IsNullOrWhiteSpace(numero))
                filenameParts.Add(numero.Trim());

            if (!string.IsNullOrWhiteSpace(ragioneSociale))
                filenameParts.Add(ragioneSociale.Trim());

            if (!string.IsNullOrWhiteSpace(pageSize))
                filenameParts.Add(pageSize.Trim());

            filenameParts.Add(FormatHelper.FormatDateTime(System.DateTime.Now, DateTimeFormatString));

            return Helper.PathHelper.CombineFileNameParts(filenameParts, FileNamePartsGlue, extension, "").Replace(" ", "_").ToUpper();
        }
        /// <summary>
        /// Called directly or through GetFileNameRapportoControllo when the type matches Rct2.
        /// </summary>
        public static string GetFileNameRct2(string numero, string ragioneSociale, string pageSize, string extension)
        {
            var filenameParts = new List<string>() { FileNamePrefixes.Rct2 };

            if (!string.IsNullOrWhiteSpace(numero))
                filenameParts.Add(numero.Trim());

            if (!string.IsNullOrWhiteSpace(ragioneSociale))
                filenameParts.Add(ragioneSociale.Trim());

            if (!string.IsNullOrWhiteSpace(pageSize))
                filenameParts.Add(pageSize.Trim());

            filenameParts.Add(FormatHelper.FormatDateTime(System.DateTime.Now, DateTimeFormatString));

            return Helper.PathHelper.CombineFileNameParts(filenameParts, FileNamePartsGlue, extension, "").Replace(" ", "_").ToUpper();
        }
        /// <summary>
        /// Called directly or through GetFileNameRapportoControllo when the type matches Rct3.
        /// </summary>
        public static string GetFileNameRct3(string numero, string ragioneSociale, string pageSize, string extension)
        {
            var filenameParts = new List<string>() { FileNamePrefixes.Rct3 };

            if (!string.IsNullOrWhiteSpace(numero))
                filenameParts.Add(numero.Trim());

            if (!string.IsNullOrWhiteSpace(ragioneSociale))
                filenameParts.Add(ragioneSociale.Trim());

            if (!string.IsNullOrWhiteSpace(pageSize))
                filenameParts.Add(pageSize.Trim());

            filenameParts.Add(FormatHelper.FormatDateTime(System.DateTime.Now, DateTimeFormatString));

            return Helper.PathHelper.CombineFileNameParts(filenameParts, FileNamePartsGlue, extension, "").Replace(" ", "_").ToUpper();
        }
        /// <summary>
        /// Called directly or through GetFileNameRapportoControllo when the type matches
        /// RctBiomassa.
        /// </summary>
        public static string GetFileNameRctBiomassa(string numero, string ragioneSociale, string pageSize, string extension)
        {
            var filenameParts = new List<string>() { FileNamePrefixes.RctBiomassa };

            if (!string.IsNullOrWhiteSpace(numero))
                filenameParts.Add(numero.Trim());

            if (!string.IsNullOrWhiteSpace(ragioneSociale))
                filenameParts.Add(ragioneSociale.Trim());

            if (!string.IsNullOrWhiteSpace(pageSize))
                filenameParts.Add(pageSize.Trim());

            filenameParts.Add(FormatHelper.FormatDateTime(System.DateTime.Now, DateTimeFormatString));

            return Helper.PathHelper.CombineFileNameParts(filenameParts, FileNamePartsGlue, extension, "").Replace(" ", "_").ToUpper();
        }
        /// <summary>
        /// Uses a different set of parts: print time, numeroDocumento and codiceFiscale instead of
        /// numero, ragioneSociale and pageSize. The print time comes before the number.
        /// </summary>
        public static string GetFileNameScontrino(System.DateTime? dataOraStampa, string numeroDocumento, string codiceFiscale, string extension)
        {
            var filenameParts = new List<string>() { FileNamePrefixes.Scontrino };

            // Removes an exact leading 'DOCUMENTO N. ' so that only the number is kept: 'DOCUMENTO
            // N. 0012-0034' becomes '0012-0034'. The ?. and == true make a null value skip the
            // check and stay null. Other spellings or casings are left as they are.
            numeroDocumento = numeroDocumento?.StartsWith("DOCUMENTO N. ") == true ? numeroDocumento.Remove(0, ("DOCUMENTO N. ").Length) : numeroDocumento;

            // dataOraStampa is nullable and is passed to FormatHelper unchanged. The blank check
            // below drops the part if the formatter returns null or blank text.
            var dataOraStampaFormattata = FormatHelper.FormatDateTime(dataOraStampa, "dd-MM-yyyy_HH-mm");
            if (!string.IsNullOrWhiteSpace(dataOraStampaFormattata))
                filenameParts.Add(dataOraStampaFormattata.Trim());

            // This check runs after the stripping, so a numeroDocumento that is exactly 'DOCUMENTO
            // N. ' ends up empty and is skipped.
            if (!string.IsNullOrWhiteSpace(numeroDocumento))
                filenameParts.Add(numeroDocumento.Trim());

            // codiceFiscale is trimmed and then uppercased with the rest of the name.
            if (!string.IsNullOrWhiteSpace(codiceFiscale))
                filenameParts.Add(codiceFiscale.Trim());

            filenameParts.Add(FormatHelper.FormatDateTime(System.DateTime.Now, DateTimeFormatString));

            // Print time 18:45, number 0012-0034 and no codiceFiscale give
            // SCONTRINO_dd-MM-yyyy_18-45_0012-0034_ followed by the stamp.
            return Helper.PathHelper.CombineFileNameParts(filenameParts, FileNamePartsGlue, extension, "").Replace(" ", "_").ToUpper();
        }

        /// <summary>
        /// Compares tipoRapporto with the Value of four RapportoControlloTipoValues entries using
        /// C# string equality, which is ordinal and case-sensitive. The first match decides which
        /// RCT builder runs.
        /// </summary>
        public static string GetFileNameRapportoControllo(string tipoRapporto, string numero, string ragioneSociale, string pageSize, string extension)
        {
            if (tipoRapporto == RapportoControlloTipoValues.Rct1.Value)
                return ReportNameHelper.GetFileNameRct1(numero, ragioneSociale, pageSize, extension);
            if (tipoRapporto == RapportoControlloTipoValues.Rct2.Value)
                return ReportNameHelper.GetFileNameRct2(numero, ragioneSociale, pageSize, extension);
            if (tipoRapporto == RapportoControlloTipoValues.Rct3.Value)
                return ReportNameHelper.GetFileNameRct3(numero, ragioneSociale, pageSize, extension);
            if (tipoRapporto == RapportoControlloTipoValues.RctBiomassa.Value)
                return ReportNameHelper.GetFileNameRctBiomassa(numero, ragioneSociale, pageSize, extension);
            // Any other type, null included, returns an empty string instead of throwing.
            return string.Empty;


        }

        /// <summary>
        /// All report folders sit under the shared public Documents directory, in GarveDor/Reports.
        /// This method only builds the path. It does not create the folders or check that they can
        /// be written to, so callers have to do that before saving a file.
        /// </summary>
        public static string GetReportsPublicDirectory()
        {
            // The Documents location is looked up on every call; no path is cached.
            var publicDocDir = Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryDocuments).AbsolutePath;

            // Gives the public Documents path followed by GarveDor and Reports, with Path.Combine
            // adding the separators.
            return Path.Combine(publicDocDir, "GarveDor", "Reports");
        }
        public static string GetFilePathAppuntamento(int idAgenda, string ragioneSociale, string pageSize, string extension)
        {
            string fileName = GetFileNameAppuntamento(idAgenda, ragioneSociale, pageSize, extension);
            // Appointment files go to the Appuntamenti subfolder.
            return Path.Combine(GetReportsPublicDirectory(), "Appuntamenti", fileName);
        }
        public static string GetFilePathCalcoloBtu(System.DateTime date, string pageSize, string extension)
        {
            string fileName = GetFileNameCalcoloBtu(date, pageSize, extension);
            // The BTU calculation is stored in Appuntamenti as well, next to appointment files;
            // its distinct prefix keeps the names apart.
            return Path.Combine(GetReportsPublicDirectory(), "Appuntamenti", fileName);
        }

        public static string GetFilePathCalcoloTubazioneGas(System.DateTime date, string pageSize, string extension)
        {
            string fileName = GetFileNameCalcoloTubazioneGas(date, pageSize, extension);
            // The gas pipe calculation also goes to Appuntamenti.
            return Path.Combine(GetReportsPublicDirectory(), "Appuntamenti", fileName);
        }
        public static string GetFilePathDdtVendita(string numero, string ragioneSociale, string pageSize, string extension)
        {
            string fileName = GetFileNameDdtVendita(numero, ragioneSociale, pageSize, extension);
            // Folder names keep their spaces, as in 'DDT vendita', because the space swap in the
            // name builders only touches the file name.
            return Path.Combine(GetReportsPublicDirectory(), "DDT vendita", fileName);
        }
        public static string GetFilePathDocumentoCaricoScarico(string numero, string pageSize, string extension)
        {
            string fileName = GetFileNameDocumentoCaricoScarico(numero, pageSize, extension);
            // The hyphenated Documenti carico-scarico folder holds these names, which have no
            // ragioneSociale part.
            return Path.Combine(GetReportsPublicDirectory(), "Documenti carico-scarico", fileName);
        }
        public static string GetFilePathContratto(string numero, string ragioneSociale, string pageSize, string extension)
        {
            string fileName = GetFileNameContratto(numero, ragioneSociale, pageSize, extension);
            // Contract files go to Contratti.
            return Path.Combine(GetReportsPublicDirectory(), "Contratti", fileName);
        }
        public static string GetFilePathDichiarazioneConformita(string numero, string ragioneSociale, string pageSize, string extension)
        {
            string fileName = GetFileNameDichiarazioneConformita(numero, ragioneSociale, pageSize, extension);
            // Dichiarazioni is the target of nine of these path methods, covering the declaration,
            // allegato, RAP_TEC_COMP, AUTOCERT and LIBR_USO_MAN kinds.
            return Path.Combine(GetReportsPublicDirectory(), "Dichiarazioni", fileName);
        }
        public static string GetFilePathAllegatoTecnico(string numero, string ragioneSociale, string pageSize, string extension)
        {
            string fileName = GetFileNameAllegatoTecnico(numero, ragioneSociale, pageSize, extension);
            return Path.Combine(GetReportsPublicDirectory(), "Dichiarazioni", fileName);
        }
        public static string GetFilePathRpportoTecnicoCompatibilita(string numero, string ragioneSociale, string pageSize, string extension)
        {
            string fileName = GetFileNameRpportoTecnicoCompatibilita(numero, ragioneSociale, pageSize, extension);
            return Path.Combine(GetReportsPublicDirectory(), "Dichiarazioni", fileName);
        }
        public static string GetFilePathAllegatoA12(string numero, string ragioneSociale, string pageSize, string extension)
        {
            string fileName = GetFileNameAllegatoA12(numero, ragioneSociale, pageSize, extension);
            return Path.Combine(GetReportsPublicDirectory(), "Dichiarazioni", fileName);
        }
        public static string GetFilePathAllegatoB12(string numero, string ragioneSociale, string pageSize, string extension)
        {
            string fileName = GetFileNameAllegatoB12(numero, ragioneSociale, pageSize, extension);
            return Path.Combine(GetReportsPublicDirectory(), "Dichiarazioni", fileName);
        }
        public static string GetFilePathAllegatoH40(string numero, string ragioneSociale, string pageSize, string extension)
        {
            string fileName = GetFileNameAllegatoH40(numero, ragioneSociale, pageSize, extension);
            return Path.Combine(GetReportsPublicDirectory(), "Dichiarazioni", fileName);
        }
        public static string GetFilePathAutocertificazione(string numero, string ragioneSociale, string pageSize, string extension)
        {
            string fileName = GetFileNameAutocertificazione(numero, ragioneSociale, pageSize, extension);
            return Path.Combine(GetReportsPublicDirectory(), "Dichiarazioni", fileName);
        }
        public static string GetFilePathAutofattura(string numero, string ragioneSociale, string pageSize, string extension)
        {
            string fileName = GetFileNameAutofattura(numero, ragioneSociale, pageSize, extension);
            // Autofatture is the one target here outside Dichiarazioni among the nearby
            // declaration-style builders.
            return Path.Combine(GetReportsPublicDirectory(), "Autofatture", fileName);
        }
        public static string GetFilePathLibrettoUsoManutenzione(string numero, string ragioneSociale, string pageSize, string extension)
        {
            string fileName = GetFileNameLibrettoUsoManutenzione(numero, ragioneSociale, pageSize, extension);
            return Path.Combine(GetReportsPublicDirectory(), "Dichiarazioni", fileName);
        }
        public static string GetFilePathAllegatoI40(string numero, string ragioneSociale, string pageSize, string extension)
        {
            string fileName = GetFileNameAllegatoI40(numero, ragioneSociale, pageSize, extension);
            return Path.Combine(GetReportsPublicDirectory(), "Dichiarazioni", fileName);
        }
        public static string GetFilePathDichiarazioneProvaTenuta(string numero, string ragioneSociale, string pageSize, string extension)
        {
            string fileName = GetFileNameDichiarazioneProvaTenuta(numero, ragioneSociale, pageSize, extension);
            return Path.Combine(GetReportsPublicDirectory(), "Dichiarazioni", fileName);
        }
        public static string GetFilePathDichiarazioneRispondenza(string numero, string ragioneSociale, string pageSize, string extension)
        {
            string fileName = GetFileNameDichiarazioneRispondenza(numero, ragioneSociale, pageSize, extension);
            return Path.Combine(GetReportsPublicDirectory(), "Dichiarazioni", fileName);
        }
        public static string GetFilePathDdtAcquisto(string numero, string ragioneSociale, string pageSize, string extension)
        {
            string fileName = GetFileNameDdtAcquisto(numero, ragioneSociale, pageSize, extension);
            // Purchase DDT files go to DDT acquisto, separate from sales DDT.
            return Path.Combine(GetReportsPublicDirectory(), "DDT acquisto", fileName);
        }
        public static string GetFilePathFatturaAcquisto(string numero, string ragioneSociale, string pageSize, string extension)
        {
            string fileName = GetFileNameFatturaAcquisto(numero, ragioneSociale, pageSize, extension);
            return Path.Combine(GetReportsPublicDirectory(), "Fatture acquisto", fileName);
        }
        public static string GetFilePathFatturaProforma(string numero, string ragioneSociale, string pageSize, string extension)
        {
            string fileName = GetFileNameFatturaProforma(numero, ragioneSociale, pageSize, extension);
            return Path.Combine(GetReportsPublicDirectory(), "Fatture proforma", fileName);
        }
        public static string GetFilePathFatturaVendita(string formatoTrasmissione, string numero, string ragioneSociale, string pageSize, string extension)
        {
            string fileName = GetFileNameFatturaVendita(formatoTrasmissione, numero, ragioneSociale, pageSize, extension);
            // The formatoTrasmissione argument becomes the tipoFatturaElettronica part of the
            // name.
            return Path.Combine(GetReportsPublicDirectory(), "Fatture vendita", fileName);
        }
        public static string GetFilePathIntervento(string numero, string ragioneSociale, string pageSize, string extension)
        {
            string fileName = GetFileNameIntervento(numero, ragioneSociale, pageSize, extension);
            return Path.Combine(GetReportsPublicDirectory(), "Interventi", fileName);
        }
        public static string GetFilePathLavorazioneCantiere(string numero, string ragioneSociale, string pageSize, string extension)
        {
            string fileName = GetFileNameLavorazioneCantiere(numero, ragioneSociale, pageSize, extension);
            return Path.Combine(GetReportsPublicDirectory(), "Lavorazioni cantiere", fileName);
        }
        public static string GetFilePathNotaVendita(string numero, string ragioneSociale, string pageSize, string extension)
        {
            string fileName = GetFileNameNotaVendita(numero, ragioneSociale, pageSize, extension);
            return Path.Combine(GetReportsPublicDirectory(), "Note vendita", fileName);
        }
        public static string GetFilePathOrdineVendita(string numero, string ragioneSociale, string pageSize, string extension)
        {
            string fileName = GetFileNameOrdineVendita(numero, ragioneSociale, pageSize, extension);
            return Path.Combine(GetReportsPublicDirectory(), "Ordini cliente", fileName);
        }
        public static string GetFilePathOrdineAcquisto(string numero, string ragioneSociale, string pageSize, string extension)
        {
            string fileName = GetFileNameOrdineAcquisto(numero, ragioneSociale, pageSize, extension);
            return Path.Combine(GetReportsPublicDirectory(), "Ordini fornitore", fileName);
        }
        public static string GetFilePathPreventivo(string numero, string ragioneSociale, string pageSize, string extension)
        {
            string fileName = GetFileNamePreventivo(numero, ragioneSociale, pageSize, extension);
            return Path.Combine(GetReportsPublicDirectory(), "Preventivi", fileName);
        }
        public static string GetFilePathRicevutaFiscale(string numero, string ragioneSociale, string pageSize, string extension)
        {
            string fileName = GetFileNameRicevuta(numero, ragioneSociale, pageSize, extension);
            // The RicevuteFiscali folder name has no space, unlike most folder names here.
            return Path.Combine(GetReportsPublicDirectory(), "RicevuteFiscali", fileName);
        }
        public static string GetFilePathRcmApparecchioGas(string numero, string ragioneSociale, string pageSize, string extension)
        {
            string fileName = GetFileNameRcmApparecchioGas(numero, ragioneSociale, pageSize, extension);
            // RCM_GAS files are placed in the RCT folder together with the four RCT_ kinds.
            return Path.Combine(GetReportsPublicDirectory(), "RCT", fileName);
        }
        public static string GetFilePathRct1(string numero, string ragioneSociale, string pageSize, string extension)
        {
            string fileName = GetFileNameRct1(numero, ragioneSociale, pageSize, extension);
            return Path.Combine(GetReportsPublicDirectory(), "RCT", fileName);
        }
        public static string GetFilePathRct2(string numero, string ragioneSociale, string pageSize, string extension)
        {
            string fileName = GetFileNameRct2(numero, ragioneSociale, pageSize, extension);
            return Path.Combine(GetReportsPublicDirectory(), "RCT", fileName);
        }
        public static string GetFilePathRct3(string numero, string ragioneSociale, string pageSize, string extension)
        {
            string fileName = GetFileNameRct3(numero, ragioneSociale, pageSize, extension);
            return Path.Combine(GetReportsPublicDirectory(), "RCT", fileName);
        }
        public static string GetFilePathRctBiomassa(string numero, string ragioneSociale, string pageSize, string extension)
        {
            string fileName = GetFileNameRctBiomassa(numero, ragioneSociale, pageSize, extension);
            return Path.Combine(GetReportsPublicDirectory(), "RCT", fileName);
        }
        public static string GetFilePathScontrino(System.DateTime? dataOraStampa, string numeroDocumento, string codiceFiscale, string extension)
        {
            string fileName = GetFileNameScontrino(dataOraStampa, numeroDocumento, codiceFiscale, extension);
            // Receipt files go to Scontrini.
            return Path.Combine(GetReportsPublicDirectory(), "Scontrini", fileName);
        }
        public static string GetFilePathRapportoControllo(string tipoRapporto, string numero, string ragioneSociale, string pageSize, string extension)
        {
            string fileName = GetFileNameRapportoControllo(tipoRapporto, numero, ragioneSociale, pageSize, extension);
            // An unknown tipoRapporto yields an empty file name, and Path.Combine leaves out empty
            // segments, so the result is the RCT folder path itself rather than a file path.
            return Path.Combine(GetReportsPublicDirectory(), "RCT", fileName);
        }
    }
}
