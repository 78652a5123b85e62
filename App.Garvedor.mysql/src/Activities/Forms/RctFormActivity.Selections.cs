using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using App.Garvedor.Domain;
using App.Garvedor.mysql.Activities.Forms.Adapters;
using App.Garvedor.mysql.Adapters;
using App.Garvedor.mysql.ViewModels;
using AlveRen.Parsing;
using System.Collections.Generic;
using System.Linq;

namespace App.Garvedor.mysql.Activities.Forms
{
	public abstract partial class RctFormActivity : EntityFormActivity<RapportoControllo>
	{
		#region Android Focus Events

		/// <summary>
		/// The key is normalised through Parser.ParseInt32 with a fallback of 0, so an empty or
		/// non-numeric key is stored as "0" rather than as the raw text.
		/// </summary>
		private void OnImpiantoComuneSelected(object sender, KeyValuePair<string, string> item) {
			this.data.IdComune = Parser.ParseInt32(item.Key, 0).ToString();
			this.data.ComuneInstallazione = item.Value;
			
			this.BindDataToViewImpiantoComune();
		}

		/// <summary>
		/// The display text and the normalised ID are both kept on the report, because the dropdown
		/// is rebound from the text.
		/// </summary>
		private void OnApparecchioMarcaSelected(object sender, KeyValuePair<string, string> item) {
			this.data.Marca = item.Value; // We need to keep the manufacturer string to show it in the dropdown
			this.data.IdMarca = Parser.ParseInt32(item.Key, 0).ToString();
			
			this.BindDataToViewApparecchioMarca();
		}

		/// <summary>
		/// The same rule applies as for the plant's municipality: a non-numeric key becomes "0".
		/// </summary>
		private void OnResponsabileComuneSelected(object sender, KeyValuePair<string, string> item) {
			this.data.ResponsabileComune = Parser.ParseInt32(item.Key, 0).ToString();
			this.data.ResponsabileComuneDescrizione = item.Value;
			
			this.BindDataToViewResponsabileComune();
		}

		/// <summary>
		/// A null display value is stored as an empty string, so the bound view never receives
		/// null.
		/// </summary>
		private void OnInstallatoreSelected(object sender, KeyValuePair<string, string> item) {
			// There is no correct ID when insert a new Installer from DB so we need to parse it first
			this.data.Installatore = item.Value ?? "";
			this.data.IdInstallatore = Parser.ParseInt32(item.Key, 0).ToString();
			
			this.BindDataToViewInstallatore();
		}

		#endregion
	}
}
