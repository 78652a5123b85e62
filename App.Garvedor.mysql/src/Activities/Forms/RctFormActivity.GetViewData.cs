/*
 * Copies the values on the inspection-report form's widgets back into a RapportoControllo, one tab
 * at a time. GetViewData calls the tab readers in a fixed order, and every reader writes fields of
 * the same viewData passed by ref; the Impianto and TrattamentoAcqua readers split their work
 * across smaller readers. In this file every stored value is a string: dates, times and numbers
 * are parsed and then reformatted, flags become "True"/"False", "-1"/"0" or "1"/"0", and spinners
 * contribute their selected Key. The same class part also collapses and expands groups of
 * fieldsets, and it handles touches that open an installer picker whose choice is written into
 * this.data rather than viewData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Views;
using Android.Widget;
using App.Garvedor.Domain;
using App.Garvedor.mysql.Dialogs.Select;
using App.Garvedor.mysql.Helpers;
using AlveRen.GarveDor.Domain.Aggregates.Macchine;
using AlveRen.GarveDor.Domain.Aggregates.RapportiControllo;
using AlveRen.GarveDor.Domain.Helpers;
using AlveRen.Parsing;

namespace App.Garvedor.mysql.Activities.Forms;

public abstract partial class RctFormActivity : EntityFormActivity<RapportoControllo>, Android.Animation.Animator.IAnimatorListener
{
    /// <summary>
    /// Reads the expiry dates. ScadenzaManutenzione is also written by GetViewDataTabRapporto, so
    /// whichever of the two runs last decides the stored value.
    /// </summary>
    protected virtual void GetViewDataTabApparecchioScadenze(ref RapportoControllo viewData)
    {
        // Uses the nullable date parser, while the Rapporto tab uses ParseDateOrDefault for its
        // dates. The parsed value is turned back into text with the shared FormatDate so that
        // stored dates share one format.
        viewData.ScadenzaAnalisi = AlveRen.GarveDor.Domain.Helpers.FormatHelper.FormatDate(ParseHelper.ParseNullableDateOrDefault(this.fieldApparecchioDataScadenzaAnalisi.Text));

        // ParseDateBollino returns a nullable date; its out value is discarded here.
        var scadenzaBollino = MacchinaHelper.ParseDateBollino(this.fieldApparecchioDataScadenzaBollino.Text, out var _);
        // Only the month and year are kept, as a two-digit month, a slash and a four-digit year. A
        // null parse result is stored as an empty string.
        viewData.ScadenzaBollino = scadenzaBollino?.ToString("MM/yyyy") ?? "";

        viewData.ScadenzaContratto =  AlveRen.GarveDor.Domain.Helpers.FormatHelper.FormatDate(ParseHelper.ParseNullableDateOrDefault(this.fieldApparecchioDataScadenzaContratto.Text));

        viewData.ScadenzaManutenzione = AlveRen.GarveDor.Domain.Helpers.FormatHelper.FormatDate(ParseHelper.ParseNullableDateOrDefault(this.fieldApparecchioDataScadenzaManutenzione.Text));



    }
    /// <summary>
    /// Reads the report header: protocol number, dates, start and end times, status, technician,
    /// maintenance company, check type and charge type.
    /// </summary>
    protected virtual void GetViewDataTabRapporto(ref RapportoControllo viewData)
    {
        viewData.Prot = this.fieldNumeroProtocollo.Text;
        viewData.DataInterv = AlveRen.GarveDor.Domain.Helpers.FormatHelper.FormatDate(ParseHelper.ParseDateOrDefault(this.fieldDataControllo.Text));
        // Writes the same ScadenzaManutenzione field as GetViewDataTabApparecchioScadenze. Because
        // GetViewData runs this tab first, any later writer of that field overwrites this value.
        viewData.ScadenzaManutenzione = AlveRen.GarveDor.Domain.Helpers.FormatHelper.FormatDate(ParseHelper.ParseDateOrDefault(this.fieldDataProssimoControllo.Text));
        // The IsTime check comes before the parse, so text that is not a time is stored as an
        // empty string and is never passed to the parse-or-default path. The end-time line below
        // follows the same rule.
        viewData.DalleOre = ParseHelper.IsTime(this.fieldOraInizio.Text) ? AlveRen.GarveDor.Domain.Helpers.FormatHelper.FormatTime(ParseHelper.ParseTimeSpanOrDefault(this.fieldOraInizio.Text)) : "";
        viewData.AlleOre = ParseHelper.IsTime(this.fieldOraFine.Text) ? AlveRen.GarveDor.Domain.Helpers.FormatHelper.FormatTime(ParseHelper.ParseTimeSpanOrDefault(this.fieldOraFine.Text)) : "";
        // The spinner key goes through an int, with 0 passed as the fallback, and then back to
        // text. The stored value is therefore the plain number form of the key, not the raw key.
        viewData.AutoDichiaraz = Parser.ParseInt32(SpinnerKvpAdapterHelper.GetSelected(this.fieldStato).Key, 0).ToString();
        // Unlike the numeric keys around it, the technician key is stored exactly as the spinner
        // holds it.
        viewData.NomeTecnico = SpinnerKvpAdapterHelper.GetSelected(this.fieldTecnico).Key;
        viewData.IDditta = Parser.ParseInt32(SpinnerKvpAdapterHelper.GetSelected(this.fieldDittaManutentrice).Key, 0).ToString();
        // Maps the checked radio button to its value, with 1 used when nothing matches. Only value
        // 0 takes the first branch, so every other value, including the fallback 1, takes the
        // default branch.
        int checkedRadioButtonValue = RadioGroupHelper.GetCheckedRadioButtonValue(this.fieldTipoControllo, TipoControlloValueToRadioIdMap, 1);
        switch (checkedRadioButtonValue)
        {
            // The two flags are always set to opposite values, so exactly one of Manutenzione and
            // Analisi_Comb is "True".
            case 0:
                viewData.Manutenzione = "True";
                viewData.Analisi_Comb = "False";
                break;
            default:
                viewData.Manutenzione = "False";
                viewData.Analisi_Comb = "True";
                break;
        }
        // The fallback is false, so an unchecked group is stored as "False".
        viewData.Int_FuoriGar = RadioGroupHelper.GetCheckedRadioButtonValue(this.fieldRapportoDiDisattivazione, RapportoDiDisattivazioneValueToRadioIdMap, false)  ? "True" : "False";
        viewData.TipoInt = Parser.ParseInt32(SpinnerKvpAdapterHelper.GetSelected(this.fieldTipoOnere).Key, 0).ToString() ;
        viewData.Bollino = this.fieldBollino.Text;
    }
    /// <summary>
    /// Water hardness is read first, then the heating and domestic hot water sections. The three
    /// steps write separate fields, so their order does not change the result.
    /// </summary>
    protected virtual void GetViewDataTabTrattamentoAcqua(ref RapportoControllo viewData)
    {
        viewData.DurezzaAcqua =  AlveRen.GarveDor.Domain.Helpers.FormatHelper.FormatDouble(ParseHelper.ParseNullableDoubleOrDefault(this.fieldDurezzaAcqua.Text));
        GetViewDataTabTrattamentoAcquaRiscaldamento(ref viewData);
        GetViewDataTabTrattamentoAcquaAcs(ref viewData);
    }

    /// <summary>
    /// Reads the domestic hot water treatment. The radio group's int value falls back to 0.
    /// </summary>
    protected virtual void GetViewDataTabTrattamentoAcquaAcs(ref RapportoControllo viewData)
    {
        viewData.TrattamentodurezzaACS = RadioGroupHelper.GetCheckedRadioButtonValue<int>(this.fieldTrattamentoAcquaAcs, TrattamentoAcquaAcsValueToRadioIdMap, 0).ToString();
        // The checkboxes here use "-1" for checked and "0" for unchecked, not the "True"/"False"
        // text used by the other tabs.
        viewData.TrattamentodurezzaACSFiltr = this.fieldTrattamentoAcquaAcsFiltrazione.Checked ? "-1" : "0";
        viewData.TrattamentodurezzaACSAddolc = this.fieldTrattamentoAcquaAcsAddolcimento.Checked ? "-1" : "0";
        viewData.TrattamentodurezzaACSCondiz = this.fieldTrattamentoAcquaAcsCondizChimico.Checked ? "-1" : "0";
    }

    /// <summary>
    /// Mirrors the domestic hot water reader for the heating circuit: the radio value falls back to
    /// 0, and the checkboxes map to "-1"/"0".
    /// </summary>
    protected virtual void GetViewDataTabTrattamentoAcquaRiscaldamento(ref RapportoControllo viewData)
    {
        viewData.TrattamentoDurezzainRiscaldamento = RadioGroupHelper.GetCheckedRadioButtonValue<int>(this.fieldTrattamentoAcquaRiscaldamento, TrattamentoAcquaRiscaldamentoValueToRadioIdMap, 0) .ToString();
        viewData.TrattamentoDurezzainRiscaldamentoFiltraz = this.fieldTrattamentoAcquaRiscaldamentoFiltrazione.Checked ? "-1" : "0";
        viewData.TrattamentoDurezzainRiscaldamentoAddolc = this.fieldTrattamentoAcquaRiscaldamentoAddolcimento.Checked ? "-1" : "0";
        viewData.TrattamentoDurezzainRiscaldamentoCondiz = this.fieldTrattamentoAcquaRiscaldamentoCondizChimico.Checked ? "-1" : "0";
    }

    /// <summary>
    /// Reads the four consumption tables (make-up water, treatment product, fuel and electricity).
    /// Each table has two two-year periods.
    /// </summary>
    protected virtual void GetViewDataTabConsumi(ref RapportoControllo viewData)
    {
        // Each period is built from its start and end year fields, parsed as nullable ints.
        // BiennioEsercizio's ToString supplies the text stored for the period.
        var biennio1Esercizio =
            new BiennioEsercizio(Parser.ParseNullableInt32(this.fieldConsumoAcquaReintegroBiennio1AnnoInizio.Text), Parser.ParseNullableInt32(this.fieldConsumoAcquaReintegroBiennio1AnnoFine.Text));
        var biennio2Esercizio =
            new BiennioEsercizio(Parser.ParseNullableInt32(this.fieldConsumoAcquaReintegroBiennio2AnnoInizio.Text), Parser.ParseNullableInt32(this.fieldConsumoAcquaReintegroBiennio2AnnoFine.Text));

        var biennio1Prodotto =
            new BiennioEsercizio(Parser.ParseNullableInt32(this.fieldConsumoProdottoTrattamentoAcquaBiennio1AnnoInizio.Text), Parser.ParseNullableInt32(this.fieldConsumoProdottoTrattamentoAcquaBiennio1AnnoFine.Text));
        var biennio2Prodotto =
            new BiennioEsercizio(Parser.ParseNullableInt32(this.fieldConsumoProdottoTrattamentoAcquaBiennio2AnnoInizio.Text), Parser.ParseNullableInt32(this.fieldConsumoProdottoTrattamentoAcquaBiennio2AnnoFine.Text));

        var biennio1Combustibile =
            new BiennioEsercizio(Parser.ParseNullableInt32(this.fieldConsumoCombustibileBiennio1AnnoInizio.Text), Parser.ParseNullableInt32(this.fieldConsumoCombustibileBiennio1AnnoFine.Text));
        var biennio2Combustibile =
            new BiennioEsercizio(Parser.ParseNullableInt32(this.fieldConsumoCombustibileBiennio2AnnoInizio.Text), Parser.ParseNullableInt32(this.fieldConsumoCombustibileBiennio2AnnoFine.Text));

        var biennio1Elettricita =
            new BiennioEsercizio(Parser.ParseNullableInt32(this.fieldConsumoElettricitaBiennio1AnnoInizio.Text), Parser.ParseNullableInt32(this.fieldConsumoElettricitaBiennio1AnnoFine.Text));
        var biennio2Elettricita =
            new BiennioEsercizio(Parser.ParseNullableInt32(this.fieldConsumoElettricitaBiennio2AnnoInizio.Text), Parser.ParseNullableInt32(this.fieldConsumoElettricitaBiennio2AnnoFine.Text));

        viewData.AcquaEsercizio1 = biennio1Esercizio.ToString();
        // The meter readings and consumption totals are copied as typed, with no parsing. Nothing
        // here computes consumption from the initial and final readings.
        viewData.AcquaEsercizioIniziale1 = this.fieldConsumoAcquaReintegroBiennio1LetturaIniziale.Text;
        viewData.AcquaEsercizioFinale1 = this.fieldConsumoAcquaReintegroBiennio1LetturaFinale.Text;
        viewData.AcquaEsercizioConsumoTotale1 = this.fieldConsumoAcquaReintegroBiennio1Consumo.Text;
        viewData.AcquaEsercizio2 = biennio2Esercizio.ToString();
        viewData.AcquaEsercizioIniziale2 = this.fieldConsumoAcquaReintegroBiennio2LetturaIniziale.Text;
        viewData.AcquaEsercizioFinale2 = this.fieldConsumoAcquaReintegroBiennio2LetturaFinale.Text;
        viewData.AcquaEsercizioConsumoTotale2 = this.fieldConsumoAcquaReintegroBiennio2Consumo.Text;

        viewData.AcquaEsercizioProdotto1 = biennio1Prodotto.ToString();
        viewData.AcquaProdotto1 = this.fieldConsumoProdottoTrattamentoAcquaBiennio1.Text;
        viewData.AcquaUM1 = this.fieldConsumoProdottoTrattamentoAcquaBiennio1UnitaDiMisura.Text;
        viewData.AcquaConsumata1 = this.fieldConsumoProdottoTrattamentoAcquaBiennio1Consumo.Text;
        viewData.AcquaEsercizioProdotto2 = biennio2Prodotto.ToString();
        viewData.AcquaProdotto2 = this.fieldConsumoProdottoTrattamentoAcquaBiennio2.Text;
        viewData.AcquaUM2 = this.fieldConsumoProdottoTrattamentoAcquaBiennio2UnitaDiMisura.Text;
        viewData.AcquaConsumata2 = this.fieldConsumoProdottoTrattamentoAcquaBiennio2Consumo.Text;

        viewData.CombEsercizio1 = biennio1Combustibile.ToString();
        viewData.CombIniziale1 = this.fieldConsumoCombustibileBiennio1LetturaIniziale.Text;
        viewData.CombFinale1 = this.fieldConsumoCombustibileBiennio1LetturaFinale.Text;
        viewData.CombConsumo1 = this.fieldConsumoCombustibileBiennio1Consumo.Text;
        // The fuel type and its unit come from spinner keys and are stored unparsed.
        viewData.Combustibile1 = SpinnerKvpAdapterHelper.GetSelected(this.fieldConsumoCombustibileBiennio1Combustibile).Key;
        viewData.CombUM1 = SpinnerKvpAdapterHelper.GetSelected(this.fieldConsumoCombustibileBiennio1UnitaDiMisura).Key;
        viewData.CombEsercizio2 = biennio2Combustibile.ToString();
        viewData.CombIniziale2 = this.fieldConsumoCombustibileBiennio2LetturaIniziale.Text;
        viewData.CombFinale2 = this.fieldConsumoCombustibileBiennio2LetturaFinale.Text;
        viewData.CombConsumo2 = this.fieldConsumoCombustibileBiennio2Consumo.Text;
        viewData.Combustibile2 = SpinnerKvpAdapterHelper.GetSelected(this.fieldConsumoCombustibileBiennio2Combustibile).Key;
        viewData.CombUM2 = SpinnerKvpAdapterHelper.GetSelected(this.fieldConsumoCombustibileBiennio2UnitaDiMisura).Key;

        viewData.ElettricoEsercizio1 = biennio1Elettricita.ToString();
        viewData.ElettricoIniziale1 = this.fieldConsumoElettricitaBiennio1LetturaIniziale.Text;
        viewData.ElettricoFinale1 = this.fieldConsumoElettricitaBiennio1LetturaFinale.Text;
        viewData.ElettricoConsumo1 = this.fieldConsumoElettricitaBiennio1Consumo.Text;
        viewData.ElettricoEsercizio2 = biennio2Elettricita.ToString();
        viewData.ElettricoIniziale2 = this.fieldConsumoElettricitaBiennio2LetturaIniziale.Text;
        viewData.ElettricoFinale2 = this.fieldConsumoElettricitaBiennio2LetturaFinale.Text;
        viewData.ElettricoConsumo2 = this.fieldConsumoElettricitaBiennio2Consumo.Text;
    }

    /// <summary>
    /// Reads the thermoregulation and heat-metering choices. Each radio group falls back to 0 when
    /// no mapped button is checked.
    /// </summary>
    protected virtual void GetViewDataTabTermoregContab(ref RapportoControllo viewData)
    {
        viewData.TermoregolazioneDistribuzione = RadioGroupHelper.GetCheckedRadioButtonValue<int>(this.fieldTermoregTipoDistribuzione, TermoregDistribuzioneValueToRadioIdMap, 0).ToString();
        viewData.TermoregolazioneUnitaContabilizzate = RadioGroupHelper.GetCheckedRadioButtonValue<int>(this.fieldTermoregUnitaImmobiliariContabilizzate, TermoregUnitaImmobiliariContabilizzateValueToRadioIdMap, 0).ToString();
        viewData.TermoregolazioneContabilizzazione = RadioGroupHelper.GetCheckedRadioButtonValue<int>(this.fieldTermoregTipoContabilizzazione, TermoregolazioneTipoContabilizzazioneValueToRadioIdMap, 0).ToString();
        viewData.TermoregolazioneValvole = RadioGroupHelper.GetCheckedRadioButtonValue<int>(this.fieldTermoregValvoleTermostatichePresenti, TermoregValvoleTermostatichePresentiValueToRadioIdMap, 0).ToString();
        viewData.TermoregolazioneFunzionamento = RadioGroupHelper.GetCheckedRadioButtonValue<int>(this.fieldTermoregCorrettoFunzionamentoSistemi, TermoregCorrettoFunzionamentoSistemiValueToRadioIdMap, 0).ToString();
        // A free-text field copied as typed.
        viewData.TermoregolazioneAltriSistemi = this.fieldTermoregAltriSistemiTermoregolazione.Text;
    }


    /// <summary>
    /// Reads the conclusions: four intervention checkboxes, three free-text notes and the
    /// fitness-for-operation choice.
    /// </summary>
    protected virtual void GetViewDataTabConclusioni(ref RapportoControllo viewData)
    {
        // Each checkbox is stored as the text "True" or "False".
        viewData.Check1 = this.fieldPossibiliInterventi1.Checked ? "True" : "False";
        viewData.Check2 = this.fieldPossibiliInterventi2.Checked ? "True" : "False";
        viewData.Check3 = this.fieldPossibiliInterventi3.Checked ? "True" : "False";
        viewData.Check4 = this.fieldPossibiliInterventi4.Checked ? "True" : "False";
        viewData.osservazioni = this.fieldOsservazioni.Text;
        viewData.raccomandazioni = this.fieldRaccomandazioni.Text;
        viewData.prescrizioni = this.fieldPrescrizioni.Text;
        // If no radio button is checked, this defaults to true, so the installation counts as fit
        // for operation. Stored as "1"/"0", as the binding and the server column read it.
        viewData.funzionamento = RadioGroupHelper.GetCheckedRadioButtonValue(this.fieldIdoneitaFunzionamentoImpianto, IdoneitaFunzionamentoImpiantoValueToRadioIdMap, true) ? "1" : "0";
    }

    /// <summary>
    /// Runs every tab reader into the same viewData. Order matters only where two readers write the
    /// same field; in that case the later call wins.
    /// </summary>
    protected override void GetViewData(ref RapportoControllo viewData)
    {
        this.GetViewDataTabRapporto(ref viewData);
        this.GetViewDataTabImpianto(ref viewData);
        this.GetViewDataTabApparecchio(ref viewData);
        this.GetViewDataTabDocumentazione(ref viewData);
        this.GetViewDataTabTrattamentoAcqua(ref viewData);
        this.GetViewDataTabControlli(ref viewData);
        this.GetViewDataTabConsumi(ref viewData);
        this.GetViewDataTabTermoregContab(ref viewData);
        this.GetViewDataTabConclusioni(ref viewData);
        this.GetViewDataTabMisurazioni(ref viewData);
    }

    /// <summary>
    /// Reads the installation tab through its six section readers. Each section writes its own
    /// group of fields.
    /// </summary>
    protected virtual void GetViewDataTabImpianto(ref RapportoControllo viewData)
    {
        this.GetViewDataTabImpiantoDatiGenerali(ref viewData);
        this.GetViewDataTabImpiantoIndirizzo(ref viewData);
        this.GetViewDataTabImpiantoCoordinate(ref viewData);
        this.GetViewDataTabImpiantoContatore(ref viewData);
        this.GetViewDataTabImpiantoResponsabile(ref viewData);
        this.GetViewDataTabImpiantoDatiCatastali(ref viewData);
    }
    protected virtual void GetViewDataTabImpiantoDatiGenerali(ref RapportoControllo viewData)
    {
        viewData.CodiceCliente = this.fieldImpiantoCodiceCatasto.Text;
        viewData.Targa = this.fieldImpiantoTarga.Text;
        // The maximum thermal power is parsed as a nullable double and then reformatted with
        // FormatDouble.
        viewData.PotTermCentraleUtile =  AlveRen.GarveDor.Domain.Helpers.FormatHelper.FormatDouble(ParseHelper.ParseNullableDoubleOrDefault(this.fieldImpiantoPotenzaTermicaMassima.Text));
    }

    protected virtual void GetViewDataTabImpiantoContatore(ref RapportoControllo viewData)
    {
        viewData.POD = this.fieldImpiantoPod.Text;
        viewData.PDR = this.fieldImpiantoPdr.Text;
    }
    /// <summary>
    /// Reads the installation address. The municipality id is parsed to an int and back to text;
    /// unlike the spinner keys, no explicit fallback is passed.
    /// </summary>
    protected virtual void GetViewDataTabImpiantoIndirizzo(ref RapportoControllo viewData)
    {
        viewData.IdComune = Parser.ParseInt32(this.fieldImpiantoComuneId.Text).ToString();
        viewData.ComuneInstallazione = this.fieldImpiantoComune.Text;
        viewData.IndirizzoUbicazione = this.fieldImpiantoIndirizzo.Text;
        viewData.NumeroUbicazione = this.fieldImpiantoNumeroCivico.Text;
        viewData.Palazzo = this.fieldImpiantoPalazzo.Text;
        viewData.Scala = this.fieldImpiantoScala.Text;
        viewData.Piano = this.fieldImpiantoPiano.Text;
        viewData.Interno = this.fieldImpiantoInterno.Text;
    }

    protected virtual void GetViewDataTabImpiantoCoordinate(ref RapportoControllo viewData)
    {
        // Latitude and longitude are parsed and reformatted the same way as the thermal power.
        viewData.lat = AlveRen.GarveDor.Domain.Helpers.FormatHelper.FormatDouble(ParseHelper.ParseNullableDoubleOrDefault(this.fieldImpiantoLatitudine.Text));
        viewData.lon = AlveRen.GarveDor.Domain.Helpers.FormatHelper.FormatDouble(ParseHelper.ParseNullableDoubleOrDefault(this.fieldImpiantoLongitudine.Text));
    }

    /// <summary>
    /// Reads the details of the person responsible. As with the installation address, the
    /// municipality id field is parsed to an int and the municipality description is kept as text.
    /// </summary>
    protected virtual void GetViewDataTabImpiantoResponsabile(ref RapportoControllo viewData)
    {
        viewData.ResponsabileCognome = this.fieldResponsabileCognome.Text;
        viewData.ResponsabileNome = this.fieldResponsabileNome.Text;
        viewData.ResponsabileRagioneSociale = this.fieldResponsabileRagioneSociale.Text;
        viewData.ResponsabileComuneDescrizione = this.fieldResponsabileComune.Text;
        viewData.ResponsabileComune = Parser.ParseInt32(this.fieldResponsabileComuneId.Text).ToString(); 
        viewData.ResponsabileVia = this.fieldResponsabileIndirizzo.Text;
        viewData.ResponsabileNumero = this.fieldResponsabileNumeroCivico.Text;
        viewData.ResponsabileCodFis = this.fieldResponsabileCodiceFiscale.Text;
        viewData.ResponsabilePartitaIva = this.fieldResponsabilePartitaIva.Text;
        viewData.ResponsabileTelefono = this.fieldResponsabileTelefono.Text;
        // The responsibility title is stored as the selected spinner key.
        viewData.TipoAnagrafica = SpinnerKvpAdapterHelper.GetSelected(this.fieldResponsabileTitoloResponsabilita).Key;
    }

    /// <summary>
    /// Copies the four cadastral fields as typed.
    /// </summary>
    protected virtual void GetViewDataTabImpiantoDatiCatastali(ref RapportoControllo viewData)
    {
        viewData.Sezione = this.fieldImpiantoDatiCatastaliSezione.Text;
        viewData.Foglio = this.fieldImpiantoDatiCatastaliFoglio.Text;
        viewData.Particella = this.fieldImpiantoDatiCatastaliParticella.Text;
        viewData.Subalterno = this.fieldImpiantoDatiCatastaliSubalterno.Text;
    }
    /// <summary>
    /// Collapses every Apparecchio fieldset. When the label list is null, Count?.&gt; 0 evaluates
    /// to false, so the guard returns for both a null list and an empty one.
    /// </summary>
    public void ApparecchioFieldsetsCollapseAll()
    {
        if (!(this.ApparecchioFieldsetLabels?.Count > 0))
            return;
        // Each label is passed with false to SetVisibility, together with the down and up chevron
        // icons that show the fieldset's state.
        foreach (TextView apparecchioFieldsetLabel in this.ApparecchioFieldsetLabels)
            CollapsibleFieldsetHelper.SetVisibility(this.RootView, apparecchioFieldsetLabel, false, Resource.Drawable.ic_chevron_down, Resource.Drawable.ic_chevron_up);
    }

    /// <summary>
    /// Same guard and loop as the collapse method, but passes true so every fieldset is shown.
    /// </summary>
    public void ApparecchioFieldsetsExpandAll()
    {
        if (!(this.ApparecchioFieldsetLabels?.Count > 0))
            return;
        foreach (TextView apparecchioFieldsetLabel in this.ApparecchioFieldsetLabels)
            CollapsibleFieldsetHelper.SetVisibility(this.RootView, apparecchioFieldsetLabel, true, Resource.Drawable.ic_chevron_down, Resource.Drawable.ic_chevron_up);
    }
    /// <summary>
    /// Same pattern as the Apparecchio methods, applied to the installation fieldset labels.
    /// </summary>
    public void ImpiantoFieldsetsCollapseAll()
    {
        if (!(this.ImpiantoFieldsetLabels?.Count > 0))
            return;
        foreach (TextView impiantoFieldsetLabel in this.ImpiantoFieldsetLabels)
            CollapsibleFieldsetHelper.SetVisibility(this.RootView, impiantoFieldsetLabel, false, Resource.Drawable.ic_chevron_down, Resource.Drawable.ic_chevron_up);
    }

    /// <summary>
    /// Expands every installation fieldset, with the same null-or-empty guard.
    /// </summary>
    public void ImpiantoFieldsetsExpandAll()
    {
        if (!(this.ImpiantoFieldsetLabels?.Count > 0))
            return;
        foreach (TextView impiantoFieldsetLabel in this.ImpiantoFieldsetLabels)
            CollapsibleFieldsetHelper.SetVisibility(this.RootView, impiantoFieldsetLabel, true, Resource.Drawable.ic_chevron_down, Resource.Drawable.ic_chevron_up);
    }
    /// <summary>
    /// Opens the installer picker on a finger lift and writes the chosen installer into this.data.
    /// </summary>
    protected virtual void FieldApparecchioInstallatoreOnTouch(object sender,  View.TouchEventArgs eventArgs)
    {
        // Builds a map from installer id to company name, ordered by name. This runs before the
        // action check, so the map is built on every touch event, including ignored ones. Two
        // installers with the same IdInstallatore make ToDictionary throw an ArgumentException.
        var keyValues = this.installatori.Select(x => x).OrderBy(x => x.RagioneSociale)
            .Select(x => new KeyValuePair<string, string>(x.IdInstallatore, x.RagioneSociale))
            .ToDictionary(x => x.Key, x => x.Value);
        // Only the Up action continues. Down and Move events return here, so one tap opens one
        // dialog.
        if (eventArgs == null || eventArgs.Event?.Action != MotionEventActions.Up)
            return;
        ValueDisplaySelectDialog<string> selectDialog = new ValueDisplaySelectDialog<string>(this,
            keyValues.ToList<KeyValuePair<string, string>>(), Resource.String.dialog_select_installatori_title, true);
        // On selection, a null display value is stored as an empty string. The key is normalised
        // through an int with 0 as the fallback, and the installer widgets are then rebound from
        // this.data.
        selectDialog.Selected += (s, a) =>
        {
            this.data.Installatore = a.Value ?? "";
            this.data.IdInstallatore = Parser.ParseInt32(a.Key, 0).ToString();
            this.BindDataToViewInstallatore();
        };
        selectDialog.Show();
    }
}
