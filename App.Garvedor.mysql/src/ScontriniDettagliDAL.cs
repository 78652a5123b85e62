/*
 * Writes scontrinidettagli rows to the server and synchronizes local offline rows with it. Insert
 * and Update build SQL from a dictionary of column names and SQL literals and send it through
 * UtilityArchivi.operazioneSuServer. The sync entry points load local rows through
 * LeggiScontriniDettagli, and SincronizzaInternal decides per row: a row with Id 0 is inserted and
 * the server key is written back locally, and any other row is updated. Every method turns
 * exceptions into false.
 */
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Linq;

namespace App.Garvedor.mysql
{
    public class ScontriniDettagliDAL
    {
        private UtilityArchivi ua = new UtilityArchivi();

        public int Id { get; set; }
        public int IdScontrino { get; set; }
        public string Descrizione { get; set; }
        public double Quantita { get; set; }
        public double Prezzo { get; set; }
        public int IdReparto { get; set; }

        public bool Insert(ref ScontriniDettagliDAL entity)
        {
            try
            {
                //controllo validità dati
                if (entity.IdScontrino == 0){ return false; }

                new ConfiguraMobile().Riattiva(false);

                // Keys and Values of a Dictionary enumerate in matching order, so the column list
                // and value list built below stay aligned.
                var namevalue = new Dictionary<string, string>();
                namevalue.Add("Id", (0).ToString());
                namevalue.Add("IdScontrino", entity.IdScontrino.ToString());
                namevalue.Add("IdReparto", entity.IdReparto.ToString());
                // A null Descrizione is sent as the unquoted NULL keyword; other text is escaped
                // and quoted.
                namevalue.Add("Descrizione", entity.Descrizione != null ? "'" + MySqlHelper.EscapeString(entity.Descrizione) + "'" : "NULL" );
                namevalue.Add("Quantita", entity.Quantita.ToString(MySqlFormat.DoubleFormatInfo));
                namevalue.Add("Prezzo", entity.Prezzo.ToString(MySqlFormat.DoubleFormatInfo));

                var keys = namevalue.Keys.ToList().Select(x => "`" + x + "`");
                var values = namevalue.Values.ToList();

                // Example: IdScontrino 5, IdReparto 2, Descrizione x, Quantita 1 and Prezzo 3 give
                // INSERT INTO `scontrinidettagli` (`Id`, `IdScontrino`, `IdReparto`,
                // `Descrizione`, `Quantita`, `Prezzo`) VALUES (0, 5, 2, 'x', 1, 3).
                var query = "INSERT INTO `scontrinidettagli` (" + string.Join(", ", keys) + ") VALUES (" + string.Join(", ", values) + ") ";

                var RetVal = ua.operazioneSuServer(query);

                // The server key is read from ua.pubId into entity.Id; a value that doesn't parse
                // makes the method return false.
                int id = int.Parse((ua.pubId).ToString());
                entity.Id = id; //questa è la chiave autonumerica dell'inserimento corrente

                return RetVal;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool Update(ref ScontriniDettagliDAL entity)
        {
            try
            {
                // Both keys are required: Id selects the row in WHERE, and the other five columns
                // are always overwritten.
                if (entity.Id == 0 || entity.IdScontrino == 0) { return false; }

                new ConfiguraMobile().Riattiva(false);

                var namevalue = new Dictionary<string, string>();
                
                namevalue.Add("IdScontrino", entity.IdScontrino.ToString());
                namevalue.Add("IdReparto", entity.IdReparto.ToString());
                namevalue.Add("Descrizione", entity.Descrizione != null ? "'" + MySqlHelper.EscapeString(entity.Descrizione) + "'" : "NULL");
                namevalue.Add("Quantita", entity.Quantita.ToString(MySqlFormat.DoubleFormatInfo)) ;
                namevalue.Add("Prezzo", entity.Prezzo.ToString(MySqlFormat.DoubleFormatInfo));

                //gli dì come modificare                
                var query = " Update `scontrinidettagli` SET " + string.Join(", ", namevalue.Select(x => "`" + x.Key + "`=" + x.Value));
                //e dove
                query += " WHERE `Id` = " + entity.Id.ToString();
                return ua.operazioneSuServer(query);
            }
            catch (Exception)
            {
                return false;
            }
        }

        //Sincronizza il record con il server
        public bool Sincronizza(int idOffline)
        {
            try
            {
                //controllo validità dati
                if (idOffline == 0 ) { return false; }

                //Passo 1:
                //Bisogna ricuperare il record, utilizzando l'id
                LeggiScontriniDettagli r = new LeggiScontriniDettagli();
                // Looks up the local row by its offline id; a missing row, or one whose
                // IdScontrino is still 0, is not sent.
                Domain.ScontriniDettagli currentRecord = r.GetByIdOffline(idOffline);
                if (currentRecord == null) { return false; }

                //Passo 3:
                //Verifico che l'id scontrino sia diverso da 0 (prima bisogna sincronizzare i dettagli)
                if (currentRecord.IdScontrino == 0) { return false; }

                //Passo 4:
                //Eseguo la sincronizzazione
                return SincronizzaInternal(currentRecord);
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool SincronizzaByIdScontrino(int idScontrino)
        {
            try
            {
                //controllo validità dati
                if (idScontrino == 0) { return false; }

                LeggiScontrini s = new LeggiScontrini();

                //Passo 2:
                //Bisogna recuperare i dettagli scontrini
                LeggiScontriniDettagli r = new LeggiScontriniDettagli();
                List<Domain.ScontriniDettagli> recordList = r.GetListByIdScontrino(idScontrino);
                // An empty list returns false; a null list reaches the loop, whose exception is
                // caught and returned as false.
                if (recordList != null && !recordList.Any()) { return false; }

                //Passo 4:
                //Eseguo la sincronizzazione
                bool tuttiOk = true;
                // Every row is tried even after a failure; the result is true only when all of
                // them succeed.
                foreach (Domain.ScontriniDettagli offlineEntity in recordList)
                {
                    if (!SincronizzaInternal(offlineEntity)) { tuttiOk = false; }
                }
                return tuttiOk;
            }
            catch (Exception)
            {
                return false;
            }
        }

        protected bool SincronizzaInternal(Domain.ScontriniDettagli offlineEntity)
        {
            try
            {
                //Passo 1: copio i dati nell'entità di scrittura
                LeggiScontriniDettagli r = new LeggiScontriniDettagli();
                // Uses a new DAL object, so the insert or update runs through its own
                // UtilityArchivi and its Id can be read back afterwards.
                ScontriniDettagliDAL record = new ScontriniDettagliDAL()
                {   
                    Id =  offlineEntity.Id,
                    IdScontrino = offlineEntity.IdScontrino,
                    IdReparto = offlineEntity.IdReparto,
                    Descrizione = offlineEntity.Descrizione,
                    Quantita = offlineEntity.Quantita,
                    Prezzo = offlineEntity.Prezzo,
                };

                //Passo 2: giro se è stato sincronizzato prima o no
                bool isInsert = record.Id == 0;
                // Example: a local row with Id 0 and IdOffline 12 is inserted; if the server
                // assigns 40, SetId(12, 40) stores it, so the next sync sees Id 40 and updates
                // instead of inserting again.
                bool resExec = isInsert ? record.Insert(ref record) : record.Update(ref record);
                if (resExec == false) { return false; }

                //Passo 3: se è una nuova entità devo scrivere l'id del server nella riga locale
                if (isInsert) { r.SetId(offlineEntity.IdOffline, record.Id); }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

    }
}
