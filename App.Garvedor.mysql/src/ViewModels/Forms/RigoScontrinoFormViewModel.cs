/*
 * Supplies the form view model for receipt-line entities keyed by Id. Each of the four permission
 * flags asks the application's authentication handler about the RigoScontrino asset and the
 * matching rule name on every read.
 */
using AlveRen.Domain.SeedWork.Metadata;
using AlveRen.GarveDor.Domain.Aggregates.RighiScontrino;
using Android.App;
using LanguageExt.Common;

namespace App.Garvedor.mysql.ViewModels.Forms;

public class RigoScontrinoFormViewModel : EntityFormViewModel<RigoScontrino>
{
    private const string AssetName = "RigoScontrino";
    /// <inheritdoc />
    public override bool CanRead => GarveDorApplication.Instance.AuthenticationHandler.IsAllowed(AssetName, nameof(Rule.Read));
    
    /// <inheritdoc />
    public override bool CanCreate => GarveDorApplication.Instance.AuthenticationHandler.IsAllowed(AssetName, nameof(Rule.Create));
    
    /// <inheritdoc />
    public override bool CanEdit => GarveDorApplication.Instance.AuthenticationHandler.IsAllowed(AssetName, nameof(Rule.Edit));
    
    /// <inheritdoc />
    public override bool CanDelete => GarveDorApplication.Instance.AuthenticationHandler.IsAllowed(AssetName, nameof(Rule.Delete));

    /// <inheritdoc />
    public RigoScontrinoFormViewModel(Application application) : base(application, new Key<RigoScontrino>(o => o.Id))
    {
    }
    
    
    
    /// <inheritdoc />
    public override Result<bool> LoadFieldValueDisplayOptions(string fieldName)
    {
        // No field of this entity has display options, so every field name reports success without
        // adding any.
        return true;
    }
}
