/*
 * Form view model for a Rubrica entity, keyed by its Id through the base class constructor. Both
 * loading methods return a Result holding true without reading fieldName or parameters, so nothing
 * is loaded here.
 */
using System.Collections.Generic;

using Android.App;
using Android.Content;

using AndroidX.Preference;

using AlveRen.Domain.SeedWork.Metadata;

using MySqlConnector;

using App.Garvedor.Domain;

using Xamarin.Essentials;

using App.Garvedor.mysql.Helpers;
using AlveRen.GarveDor.Services.Api;
using LanguageExt.Common;

namespace App.Garvedor.mysql.ViewModels.Forms
{
    public class ClienteAppuntamentoFormViewModel : EntityFormViewModel<Rubrica>
    {
        public ClienteAppuntamentoFormViewModel(Application application)
            : base(application, new Key<Rubrica>(o => o.Id))
        {

        }

        public override Result<bool> LoadFieldValueDisplayOptions(string fieldName)
        {
            return true;
        }

        public Result<bool> LoadData(IDictionary<string, string> parameters)
        {
            return true;
        }
    }
}
