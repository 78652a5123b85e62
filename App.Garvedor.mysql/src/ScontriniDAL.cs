/*
 * Represents one row of the server scontrini table and moves it between the server and the local
 * store read through LeggiScontrini. GetById, Insert and Update call ConfiguraMobile.Riattiva
 * first and then use UtilityArchivi to read rows or run statements. Insert reads the new key back
 * from ua.pubId. Sincronizza loads a local row by its offline id, inserts or updates it on the
 * server, writes the server id back into the local row and its detail rows, then hands the details
 * to ScontriniDettagliDAL. AggiornaStatoStampa and SetStampaAttiva keep the print-state fields
 * aligned between server and local store.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Util;
using App.Garvedor.Domain;

using MySql.Data.MySqlClient;
using Newtonsoft.Json.Linq;
using AlveRen.Parsing;

namespace App.Garvedor.mysql
{
    public class ScontriniDAL
    {
        UtilityArchivi ua = new UtilityArchivi();

        public int Id { get; set; }
        public int IdDitta { get; set; }
        public string? CodiceFiscale { get; set; }
        public int TipoPagamento { get; set; }
        public string? CodiceLotteria { get; set; }
        public sbyte Stampato { get; set; }
        public bool DaStampare { get; set; }
        public string? Risposta { get; set; }
        public string? Operatore { get; set; }
        public DateTime Data { get; set; }
        public string? DataOra { get; set; }
        public string? Documento { get; set; }
        public int IdLavoro { get; set; }
        public bool Contabilizza { get; set; }
        public int IdCliente { get; set; }

        /// <summary>
        /// Copies print-state fields from the server row into the local row with the same id.
        /// Returns false when either side has no such row, and otherwise true when the local Update
        /// returns a nonzero result.
        /// </summary>
        public bool AggiornaStatoStampa(int id)
        {
            try
            {
                var local = GetById(id);
                if (local == null)
                    return false;


                var serviceLocal = new LeggiScontrini();
                var itemLocal = serviceLocal.GetById(id);
                if (itemLocal == null)
                    return false;

                itemLocal.DaStampare = local.DaStampare;
                itemLocal.Stampato = local.Stampato;
                itemLocal.Risposta = local.Risposta;
                itemLocal.Documento = local.Documento;
                itemLocal.DataOra = local.DataOra;

                return serviceLocal.Update(itemLocal) != 0;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public ScontriniDAL? GetById(int id)
        {
            try
            {
                ConfiguraMobile conf = new ConfiguraMobile();
                conf.Riattiva();

                // Column names are wrapped in backticks. Data is not among them, so objects built
                // here keep the default DateTime in Data.
                var colonne = new List<string> { "Id", "IdDitta", "Operatore", "CodiceFiscale", "CodiceLotteria", "TipoPagamento", "Stampato", "DaStampare", "DataOra", "IdLavoro", "IdCliente", "Contabilizza", "Risposta", "Documento" }.Select(x => $"`{x}`");
                // The id is an int and is placed directly in the WHERE clause.
                string strqry = $@"SELECT {string.Join(", ", colonne)} FROM `scontrini` " + $" WHERE `Id` = {id}";

                var lista = ua.leggiRigheServer(strqry);
                // No rows gives null. A null list throws here, and the catch also turns that into
                // null.
                if (lista.Count == 0)
                    return null;

                // Only the first row is used, because the loop body returns on its first pass.
                foreach (JObject k in lista)
                {
                    var objnow = new ScontriniDAL();
                    // Each field is set only when its key is present; otherwise the property keeps
                    // its default.
                    if (k["Id"] != null)
                    {
                        objnow.Id = Parser.ParseInt32(k["Id"]?.ToString());
                    }
                    if (k["IdCliente"] != null)
                    {
                        objnow.IdCliente = Parser.ParseInt32(k["IdCliente"]?.ToString());
                    }
                    if (k["IdLavoro"] != null)
                    {
                        objnow.IdLavoro = Parser.ParseInt32(k["IdLavoro"]?.ToString());
                    }
                    if (k["IdDitta"] != null)
                    {
                        objnow.IdDitta = Parser.ParseInt32(k["IdDitta"]?.ToString());
                    }
                    if (k["TipoPagamento"] != null)
                    {
                        objnow.TipoPagamento = Parser.ParseInt32(k["TipoPagamento"]?.ToString());
                    }
                    if (k["Stampato"] != null)
                    {
                        objnow.Stampato = Parser.ParseSByte(k["Stampato"]?.ToString());
                    }
                    if (k["DaStampare"] != null)
                    {
                        // The column arrives as a number; any nonzero value maps to true.
                        objnow.DaStampare = Parser.ParseInt32(k["DaStampare"]?.ToString()) != 0;
                    }
                    if (k["Operatore"] != null)
                    {
                        objnow.Operatore = k["Operatore"]?.ToString();
                    }
                    if (k["CodiceFiscale"] != null)
                    {
                        objnow.CodiceFiscale = k["CodiceFiscale"]?.ToString();
                    }
                    if (k["CodiceLotteria"] != null)
                    {
                        objnow.CodiceLotteria = k["CodiceLotteria"]?.ToString();
                    }
                    if (k["Risposta"] != null)
                    {
                        objnow.Risposta = k["Risposta"]?.ToString();
                    }
                    if (k["DataOra"] != null)
                    {
                        objnow.DataOra = k["DataOra"]?.ToString();
                    }
                    if (k["Documento"] != null)
                    {
                        objnow.Documento = k["Documento"]?.ToString();
                    }

                    return objnow;


                }
                return null;
            }
            catch (Exception)
            {
                return null;

            }

        }




        public bool Insert(ref ScontriniDAL entity)
        {
            try
            {
                new ConfiguraMobile().Riattiva();

                // Dictionary Keys and Values enumerate in matching order, so the column list and
                // the value list line up. String values are escaped and quoted, and null becomes
                // the NULL literal.
                Dictionary<string, string> lista = new();
                lista.Add("IdDitta", entity.IdDitta.ToString());
                lista.Add("Operatore", entity.Operatore != null ? $"'{MySqlHelper.EscapeString(entity.Operatore)}'" : "NULL");
                lista.Add("CodiceFiscale", entity.CodiceFiscale != null ? $"'{MySqlHelper.EscapeString(entity.CodiceFiscale)}'" : "NULL");
                lista.Add("CodiceLotteria", entity.CodiceLotteria != null ? $"'{MySqlHelper.EscapeString(entity.CodiceLotteria)}'" : "NULL");
                lista.Add("TipoPagamento", entity.TipoPagamento.ToString());
                // A new row always starts with Stampato 0 and DaStampare 0, whatever the entity
                // holds.
                lista.Add("Stampato", 0.ToString());
                lista.Add("DaStampare", 0.ToString());
                // Data is the device's current local time, not entity.Data.
                lista.Add("Data", $"'{DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")}'");
                lista.Add("IdLavoro", entity.IdLavoro.ToString());
                lista.Add("IdCliente", entity.IdCliente.ToString());

                var colonne = lista.Keys.ToList().Select(x => $"`{x}`");
                var valori = lista.Values.ToList();
                // For example, a null Operatore puts NULL in the matching position of the VALUES
                // list.
                var strqry = $@"INSERT INTO `scontrini` ({string.Join(", ", colonne)}) VALUES ({string.Join(", ", valori)}) ";

                var result = ua.operazioneSuServer(strqry);
                // pubId is read after the statement runs and becomes entity.Id. If it does not
                // parse as an int, the exception turns the result into false.
                int id = int.Parse(ua.pubId.ToString());
                entity.Id = id;

                return result;
            }
            catch (Exception)
            {
                return false;
            }
        }



        public bool Update(ref ScontriniDAL entity)
        {
            try
            {
                // An Id of 0 means there is no server row to target, so nothing is attempted.
                if (entity.Id == 0)
                    return false;


                new ConfiguraMobile().Riattiva();

                Dictionary<string, string> lista = new();
                lista.Add("IdDitta", entity.IdDitta.ToString());
                lista.Add("Operatore", entity.Operatore != null ? $"'{MySqlHelper.EscapeString(entity.Operatore)}'" : "NULL");
                lista.Add("CodiceFiscale", entity.CodiceFiscale != null ? $"'{MySqlHelper.EscapeString(entity.CodiceFiscale)}'" : "NULL");
                lista.Add("CodiceLotteria", entity.CodiceLotteria != null ? $"'{MySqlHelper.EscapeString(entity.CodiceLotteria)}'" : "NULL");
                lista.Add("TipoPagamento", entity.TipoPagamento.ToString());
                lista.Add("Stampato", 0.ToString());
                lista.Add("DaStampare", 0.ToString());
                lista.Add("Data", $"'{DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")}'");
                lista.Add("IdLavoro", entity.IdLavoro.ToString());
                lista.Add("IdCliente", entity.IdCliente.ToString());

                // Builds "`column`=value" pairs from the same values Insert uses, keyed by Id.
                var colonne = lista.Select(x => $"`{x.Key}`={x.Value}");
                var strqry = $@"UPDATE `scontrini` SET {string.Join(", ", colonne)}"
                 + $" WHERE `Id` = {entity.Id}";
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool Sincronizza(int idOffline)
        {
            try
            {
                // 0 is treated as "no offline id".
                if (idOffline == 0)
                    return false;

                var scontriniService = new LeggiScontrini();
                var scontriniDettagliService = new LeggiScontriniDettagli();
                var itemLocal = scontriniService.GetByIdOffline(idOffline);
                // The detail rows are loaded together with the header, using the same offline id.
                var dettagliLocal = scontriniDettagliService.GetListByIdScontrinoOffline(idOffline);


                if (itemLocal is null)
                    return false;

                // An empty detail list stops the sync, while a null list lets it continue.
                if (dettagliLocal is not null && !dettagliLocal.Any())
                    return false;

                var item = new ScontriniDAL();
                item.Id = itemLocal.Id;
                item.IdDitta = itemLocal.IdDitta;
                item.CodiceFiscale = itemLocal.CodiceFiscale;
                item.TipoPagamento = itemLocal.TipoPagamento;
                item.CodiceLotteria = itemLocal.CodiceLotteria;
                item.Stampato = itemLocal.Stampato;
                item.DaStampare = itemLocal.DaStampare;
                item.Operatore = itemLocal.Operatore;
                item.Data = itemLocal.Data;
                item.DataOra = itemLocal.DataOra;
                item.Documento = itemLocal.Documento;
                item.IdLavoro = itemLocal.IdLavoro;
                item.IdCliente = itemLocal.IdCliente;

                // An Id of 0 means the local row has not reached the server yet, so Insert is
                // used; otherwise Update.
                var isInsert = item.Id == 0;
                var result = isInsert ? item.Insert(ref item) : item.Update(ref item);

                if (!result)
                    return false;

                itemLocal.Id = item.Id;

                // Only after an insert, the new server id is written into the local row and its
                // detail rows, both located by IdOffline. This happens before the detail sync
                // below.
                if (isInsert)
                {
                    scontriniService.SetId(itemLocal.IdOffline, item.Id);
                    scontriniDettagliService.SetIdScontrino(itemLocal.IdOffline, item.Id);
                }

                var scontriniDettagliDal = new ScontriniDettagliDAL();

                // The details are synced by the server id; their result becomes the method's
                // result.
                result = scontriniDettagliDal.SincronizzaByIdScontrino(item.Id);

                return result;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool SetStampaAttiva(int id, bool stampaAttiva)
        {
            try
            {

                // An id of 0 never reaches the server.
                if (id == 0)
                    return false;


                // The server is updated first. The local copy is changed only after the server
                // reports success, so a failed server update leaves the local state as it was.
                var strqry = $@"Update `scontrini` SET DaStampare=" + (stampaAttiva ? "1" : "0" ) + " where ID =" + id;
                var result = ua.operazioneSuServer(strqry);
                if (!result)
                    return false;

                new LeggiScontrini().SetStamaAttiva(id, stampaAttiva);
                return result;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
