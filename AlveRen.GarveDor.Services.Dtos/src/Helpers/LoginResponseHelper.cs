/*
 * Decides whether a logged-in user may perform an action on a named record type. IsAllowed
 * validates its arguments and maps the asset name to one of the user's Permessi areas. It then
 * maps the action: Read checks Lettura, while Create, Edit and Delete check Scrittura, and any
 * other action is denied. Some assets combine two areas with OR, a few also need the admin user
 * type from IsAdmin, and any asset name not listed is denied. Matching on both strings is exact
 * and case-sensitive.
 */
using AlveRen.GarveDor.Domain.Aggregates.Users;
using AlveRen.GarveDor.Services.Dtos.Aggregates.Users;
using System;
using Resources = AlveRen.GarveDor.Domain.Resources;

namespace AlveRen.GarveDor.Services.Dtos.Helpers
{
    public static class LoginResponseHelper
    {
        /// <summary>
        /// Compares only TipoUtente. The user must be non-null: IsAllowed checks this before
        /// calling, but a direct call with null throws NullReferenceException.
        /// </summary>
        public static bool IsAdmin(LoginResponseUser user)
        {
            return user.TipoUtente == TipoUtenteValues.Amministratore;
        }

        /// <summary>
        /// Returns true only when the user's flags allow the action. For example, IsAllowed(user,
        /// "FatturaVendita", "Edit") reads Permessi.Fatture and tests Scrittura, while
        /// "fatturavendita" or an action such as "Print" yields false. Permessi comes from
        /// LoginResponseUser, whose getter never returns null.
        /// </summary>
        public static bool IsAllowed(LoginResponseUser user, string assetName, string actionName)
        {
            if (user == null) { throw new ArgumentNullException(nameof(user)); }
            // An empty string is rejected with ArgumentNullException as well, with a formatted
            // resource message naming the argument, instead of matching no case and returning
            // false.
            if (string.IsNullOrEmpty(assetName)) { throw new ArgumentNullException(nameof(assetName), string.Format(Resources.StringResources.format_exception_argument_empty_string, nameof(assetName))); }
            if (string.IsNullOrEmpty(actionName)) { throw new ArgumentNullException(nameof(actionName), string.Format(Resources.StringResources.format_exception_argument_empty_string, nameof(actionName))); }
            // Each group of names below shares one Permessi area. A new record type must have its
            // exact name added to a group, or it falls through to the final deny.
            switch (assetName)
            {
                case "Cliente":
                case "DestinazioneCliente":
                case "Fornitore":
                case "Installatore":
                case "NotaCliente":
                case "RecapitoCliente":
                case "RecapitoFornitore":
                    // Write actions test Scrittura and Read tests Lettura; HasFlag needs every bit of
                    // the tested value set, so the outcome depends on how those two values are
                    // defined in PermessiFlags.
                    var anagraficaFlags = user.Permessi.Anagrafica;
                    // Create, Edit and Delete share one Scrittura test, so a user who may create
                    // in this area may also delete.
                    return actionName switch
                    {
                        "Read" => anagraficaFlags.HasFlag(PermessiFlags.Lettura),
                        "Create" or "Edit" or "Delete" => anagraficaFlags.HasFlag(PermessiFlags.Scrittura),
                        _ => false
                    };

                // These names are governed by Permessi.Documenti, with the same Read and write
                // split as the other areas.
                case "AllegatoA12":
                case "AllegatoB12":
                case "AllegatoH40":
                case "AllegatoI40":
                case "AllegatoTecnico":
                case "DichiarazioneConformita":
                case "LibrettoUsoManutenzione":
                case "DichiarazioneProvaTenuta":
                case "DichiarazioneRispondenza":
                case "RapportoTecnicoCompatibilita":
                    var documentiFlags = user.Permessi.Documenti;
                    return actionName switch
                    {
                        "Read" => documentiFlags.HasFlag(PermessiFlags.Lettura),
                        "Create" or "Edit" or "Delete" => documentiFlags.HasFlag(PermessiFlags.Scrittura),
                        _ => false
                    };

                case "Tecnico":
                case "CodiceIva":
                case "EmailAccount":
                case "UtenteLocale":
                case "RegistroIva":
                case "CategoriaFatturaVendita":
                case "Banca":
                case "Ditta":
                case "Comune":
                case "ListaInvioMessaggi":
                case "DestinatarioListaMessaggi":
                case "TipoAnagraficaCliente":
                case "TipoMovimento":
                case "TipoPagamento":
                case "Zona":
                    // Configuration records need both the admin user type and Scrittura, even just
                    // to read them.
                    var configurazioniFlags = user.Permessi.Configurazioni;
                    // Lettura in Configurazioni alone grants nothing here: a non-admin holding
                    // every Configurazioni flag still gets false for Read.
                    return actionName switch
                    {
                        "Read" or "Create" or "Edit" or "Delete" => IsAdmin(user) && configurazioniFlags.HasFlag(PermessiFlags.Scrittura),
                        _ => false
                    };

                // Appuntamento alone maps to Permessi.Agenda.
                case "Appuntamento":
                    var agendaFlags = user.Permessi.Agenda;
                    return actionName switch
                    {
                        "Read" => agendaFlags.HasFlag(PermessiFlags.Lettura),
                        "Create" or "Edit" or "Delete" => agendaFlags.HasFlag(PermessiFlags.Scrittura),
                        _ => false
                    };

                // All names in this group follow Permessi.Fatture.
                case "RigoFatturaProforma":
                case "RigoRicevutaFiscale":
                case "Autofattura":
                case "NotaVendita":
                case "FatturaProforma":
                case "RicevutaFiscale":
                case "RigoAutofattura":
                case "RigoNotaVendita":
                case "RigoOrdineVendita":
                case "ScadenzaFatturaProforma":
                case "ScadenzaRicevutaFiscale":
                case "RigoFatturaVendita":
                case "ScadenzaPreventivo":
                case "OrdineVendita":
                case "DdtVendita":
                case "Preventivo":
                case "FatturaVendita":
                case "RigoDdtVendita":
                case "RigoPreventivo":
                case "ScadenzaFatturaVendita":
                    var fattureFlags = user.Permessi.Fatture;
                    return actionName switch
                    {
                        "Read" => fattureFlags.HasFlag(PermessiFlags.Lettura),
                        "Create" or "Edit" or "Delete" => fattureFlags.HasFlag(PermessiFlags.Scrittura),
                        _ => false
                    };

                // All names in this group follow Permessi.Magazzino.
                case "RigoFatturaAcquisto":
                case "DdtAcquisto":
                case "FatturaAcquisto":
                case "RigoDdtAcquisto":
                case "ScadenzaFatturaAcquisto":
                case "VocePredefinitaScontrino":
                case "RigoOrdineAcquisto":
                case "GruppoArticolo":
                case "OrdineAcquisto":
                case "DocumentoCaricoScarico":
                case "Articolo":
                case "Deposito":
                case "RigoDocumentoCaricoScarico":
                    var magazzinoFlags = user.Permessi.Magazzino;
                    return actionName switch
                    {
                        "Read" => magazzinoFlags.HasFlag(PermessiFlags.Lettura),
                        "Create" or "Edit" or "Delete" => magazzinoFlags.HasFlag(PermessiFlags.Scrittura),
                        _ => false
                    };

                // Cantiere alone maps to Permessi.Cantieri.
                case "Cantiere":
                    var cantieriFlags = user.Permessi.Cantieri;
                    return actionName switch
                    {
                        "Read" => cantieriFlags.HasFlag(PermessiFlags.Lettura),
                        "Create" or "Edit" or "Delete" => cantieriFlags.HasFlag(PermessiFlags.Scrittura),
                        _ => false
                    };

                // All names in this group follow Permessi.Assistenze.
                case "Bollino":
                case "Contratto":
                case "Combustibile":
                case "Refrigerante":
                case "ListaInvioMassivo":
                case "ScadenzaContratto":
                case "TipoAbbonamentoContratto":
                case "ArticoloRegolamentoContratto":
                case "Marca":
                case "ComponenteImpianto":
                case "VoceContratto":
                case "Bruciatore":
                case "TipoScadenzaAssistenza":
                case "Impianto":
                case "Macchina":
                case "CategoriaComponenteImpianto":
                case "ContrattoApparecchio":
                    var assistenzeFlags = user.Permessi.Assistenze;
                    return actionName switch
                    {
                        "Read" => assistenzeFlags.HasFlag(PermessiFlags.Lettura),
                        "Create" or "Edit" or "Delete" => assistenzeFlags.HasFlag(PermessiFlags.Scrittura),
                        _ => false
                    };

                // Either area suffices. A user with Lettura only in Interventi and nothing in
                // Assistenze may Read these, and the same OR applies to writes with Scrittura.
                case "RapportoControllo":
                case "RapportoControlloArchiviato":
                    switch (actionName)
                    {
                        case "Read":
                            return user.Permessi.Assistenze.HasFlag(PermessiFlags.Lettura) || user.Permessi.Interventi.HasFlag(PermessiFlags.Lettura);

                        // The or pattern in this case label matches any of the three strings, like
                        // the switch-expression arms elsewhere.
                        case "Create" or "Edit" or "Delete":
                            return user.Permessi.Assistenze.HasFlag(PermessiFlags.Scrittura) || user.Permessi.Interventi.HasFlag(PermessiFlags.Scrittura);

                        default:
                            return false;
                    }

                // All names in this group follow Permessi.Interventi.
                case "CostoDipendente":
                case "AccontoIntervento":
                case "InterventoApparecchio":
                case "Intervento":
                case "CheckControllo":
                case "RigoIntervento":
                    var interventiFlags = user.Permessi.Interventi;
                    return actionName switch
                    {
                        "Read" => interventiFlags.HasFlag(PermessiFlags.Lettura),
                        "Create" or "Edit" or "Delete" => interventiFlags.HasFlag(PermessiFlags.Scrittura),
                        _ => false
                    };

                // Read-only asset: Create, Edit and Delete reach the default arm and return false
                // whatever Interventi holds.
                case "TipoMovimentoIntervento":
                    var interventiFlags2 = user.Permessi.Interventi;
                    return actionName switch
                    {
                        "Read" => interventiFlags2.HasFlag(PermessiFlags.Lettura),
                        _ => false
                    };
                // Scontrino records accept the flag from Interventi or Fatture, combined with OR
                // as for RapportoControllo.
                case "Scontrino":
                case "RigoScontrino":
                    switch (actionName)
                    {
                        case "Read":
                            return user.Permessi.Interventi.HasFlag(PermessiFlags.Lettura) || user.Permessi.Fatture.HasFlag(PermessiFlags.Lettura);

                        case "Create" or "Edit" or "Delete":
                            return user.Permessi.Interventi.HasFlag(PermessiFlags.Scrittura) || user.Permessi.Fatture.HasFlag(PermessiFlags.Scrittura);

                        default:
                            return false;
                    }

                // Reading needs Lettura in Interventi or Fatture, but writing needs the admin type
                // plus Scrittura in Configurazioni. configurazioniFlags2 is read up front but used
                // only on the write path.
                case "ConfigurazioneScontrini":
                    var configurazioniFlags2 = user.Permessi.Configurazioni;
                    switch (actionName)
                    {
                        case "Read":
                            return user.Permessi.Interventi.HasFlag(PermessiFlags.Lettura) || user.Permessi.Fatture.HasFlag(PermessiFlags.Lettura);

                        case "Create" or "Edit" or "Delete":
                            // A non-admin is refused here whatever Configurazioni holds.
                            return IsAdmin(user) && configurazioniFlags2.HasFlag(PermessiFlags.Scrittura);

                        default:
                            return false;
                    }
                // Uses the same Read and write split as ConfigurazioneScontrini, with its own copy
                // of the Configurazioni flags.
                case "ConfigurazioneStampa":
                    var configurazioniFlags3 = user.Permessi.Configurazioni;
                    switch (actionName)
                    {
                        case "Read":
                            return user.Permessi.Interventi.HasFlag(PermessiFlags.Lettura) || user.Permessi.Fatture.HasFlag(PermessiFlags.Lettura);

                        case "Create" or "Edit" or "Delete":
                            return IsAdmin(user) && configurazioniFlags3.HasFlag(PermessiFlags.Scrittura);

                        default:
                            return false;
                    }

                // All names in this group follow Permessi.Contabilita.
                case "Attrezzatura":
                case "Mezzo":
                case "PianoDeiConti":
                case "ScadenzaMezzo":
                case "Dipendente":
                case "CausaleContabile":
                case "SchedaCarburante":
                    var contailitaFlags = user.Permessi.Contabilita;
                    return actionName switch
                    {
                        "Read" => contailitaFlags.HasFlag(PermessiFlags.Lettura),
                        "Create" or "Edit" or "Delete" => contailitaFlags.HasFlag(PermessiFlags.Scrittura),
                        _ => false
                    };
            }
            // Reached only when assetName matches no case, so unknown record types are denied
            // rather than rejected with an exception.
            return false;
        }
    }
}
