/*
 * Supplies the form view model for receipt entities keyed by Id. Permissions are checked on each
 * read against the Scontrino asset, MetodoPagamento is the one field declared to carry display
 * options, and new items start from fixed defaults.
 */
using System;
using System.Collections.Generic;
using AlveRen.Domain.SeedWork.Metadata;
using AlveRen.GarveDor.Domain.Aggregates.Scontrini;
using Android.App;
using LanguageExt.Common;
using AlveRen.GarveDor.Domain.Types;

namespace App.Garvedor.mysql.ViewModels.Forms;

public class ScontrinoFormViewModel : EntityFormViewModel<Scontrino>
{
    private const string AssetName = "Scontrino";
    /// <inheritdoc />
    public override bool CanRead => GarveDorApplication.Instance.AuthenticationHandler.IsAllowed(AssetName, nameof(Rule.Read));
    
    /// <inheritdoc />
    public override bool CanCreate => GarveDorApplication.Instance.AuthenticationHandler.IsAllowed(AssetName, nameof(Rule.Create));
    
    /// <inheritdoc />
    public override bool CanEdit => GarveDorApplication.Instance.AuthenticationHandler.IsAllowed(AssetName, nameof(Rule.Edit));
    
    /// <inheritdoc />
    public override bool CanDelete => GarveDorApplication.Instance.AuthenticationHandler.IsAllowed(AssetName, nameof(Rule.Delete));

    /// <inheritdoc />
    public override IEnumerable<string> FieldOptionNames
    {
        get => new List<string>
        {
            nameof(Scontrino.MetodoPagamento)
        };
    }

    /// <inheritdoc />
    public ScontrinoFormViewModel(Application application) : base(application, new Key<Scontrino>(o => o.Id))
    {
    }
    
    /// <inheritdoc />
    public override Scontrino InitializeNew()
    {
        // Called by the base Item getter on first read. The creation time is today at midnight and
        // the operator is empty rather than null. The payment method and print state hold the
        // Contanti and NonStampato enum values, stored as int and sbyte casts.
        return new Scontrino
        {
            DataOraCreazione = DateTime.Today,
            Operatore = string.Empty,
            MetodoPagamento = (int)ScontrinoMetodoPagamentoValues.Contanti,
            StatoStampa = (sbyte)ScontrinoStatoStampaValues.NonStampato
        };
    }
    
    /// <inheritdoc />
    public override Result<bool> LoadFieldValueDisplayOptions(string fieldName)
    {
        return true;
    }
}
