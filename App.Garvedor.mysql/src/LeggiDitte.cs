/*
 * Reads company records from the Dati_Ditta table of the Utenti.db SQLite file kept in the app's
 * personal folder. Each method opens its own connection, runs one query, and disposes the
 * connection before returning, so no connection or cache is shared between calls. GetReportDataSet
 * goes further than the lookups: it decodes the stored base64 logo and mark and copies the
 * company's name, VAT number, address and contacts into a DittaReportDataSet. Database errors are
 * logged under the "SQLiteEx" tag and turned into a null result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using App.Garvedor.Domain;
using SQLite;
using System.IO;

namespace App.Garvedor.mysql
{
    public class LeggiDitte
    {
        /// <summary>
        /// Personal-folder path combined with "Utenti.db" in every method, so all readers in this
        /// namespace open the same database file.
        /// </summary>
        private string folder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);





        /// <summary>
        /// An id of 0 returns null without opening the database; otherwise returns the first row
        /// whose IdDitta matches, or null when none does or when SQLite throws.
        /// </summary>
        public Dati_Ditta GetById(int id)
        {
            try
            {
                if (id == 0)
                {
                    return null;
                }

                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    var dati = conn.Query<Dati_Ditta>("Select * from Dati_Ditta where IdDitta=?", id.ToString());

                    return dati?.FirstOrDefault();
                }
            }
            catch (SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);

                return null;
            }
        }


        /// <summary>
        /// Returns every Dati_Ditta row in table order, or null if the query raises a
        /// SQLiteException.
        /// </summary>
        public List<Dati_Ditta> GetList()
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    var dati = conn.Query<Dati_Ditta>("Select * from Dati_Ditta");

                    return dati;
                }
            }
            catch (SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);

                return null;
            }
        }

        /// <summary>
        /// Unlike GetById there is no guard for id 0, so the query always runs; a missing company
        /// or a SQLiteException both yield null.
        /// </summary>
        public DittaReportDataSet GetReportDataSet(int id)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    var dati = conn.Query<Dati_Ditta>("Select * from Dati_Ditta where IdDitta=?", id.ToString());
                    var ditta = dati?.FirstOrDefault();

                    if (ditta == null)
                    {
                        return null;
                    }

                    byte[] logo = Array.Empty<byte>();
                    byte[] marchio = Array.Empty<byte>();

                    // Logo and mark start as empty arrays and stay empty when the stored text is
                    // null, empty or not valid base64, because the bare catch swallows the decode
                    // error; a report therefore always gets non-null byte arrays.
                    if (!string.IsNullOrEmpty(ditta.Logo))
                    {
                        try
                        {
                            logo = Convert.FromBase64String(ditta.Logo);
                        }
                        catch
                        {
                            // logo non valido
                        }
                    }

                    if (!string.IsNullOrEmpty(ditta.Marchio))
                    {
                        try
                        {
                            marchio = Convert.FromBase64String(ditta.Marchio);
                        }
                        catch
                        {
                            // marchio non valido
                        }
                    }

                    // Field names are mapped one to one from the table row into the report object;
                    // nothing is reformatted.
                    return new DittaReportDataSet
                    {
                        RagioneSociale = ditta.Nome_Ditta,
                        PartitaIva = ditta.Partita_Iva,
                        Logo = logo,
                        Marchio = marchio,
                        SedeIndirizzo = ditta.Via,
                        SedeNumeroCivico = ditta.Numero,
                        SedeComune = ditta.Sede_Ditta_Citta,
                        SedeCap = ditta.Cap,
                        SedeProvincia = ditta.Provincia,
                        Telefono = ditta.Tel_Ditta,
                        Email = ditta.Email
                    };
                }
            }
            catch (SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);

                return null;
            }
        }








    }
}
