/*
 * Builds the rows of the article selection dialog: each row shows an entry's article code and
 * description, taken from the Deposito items passed to the base adapter.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Views;
using Android.Widget;
using App.Garvedor.mysql.Adapters;
using App.Garvedor.Domain;

namespace App.Garvedor.mysql.Dialogs.Select.Adapters
{
    /// <summary>
    /// Es: Questo è l'adapter del dialog di ricerca sdella lista di articoli
    /// </summary>
    public class ArticoloSelectListDialogAdapter : AlertDialogListAdapter<ArticoloSelectListDialog, Deposito>
    {
        #region Properties

        protected override int ViewLayoutResourceId => Resource.Layout.dialog_articolo_select_list_item;

        #endregion


        #region Costruttori

        public ArticoloSelectListDialogAdapter(ArticoloSelectListDialog dialog, IReadOnlyList<Deposito> items) : base(dialog, items)
        {

        }

        #endregion

        #region BaseAdapter: Overload

        /// <summary>
        /// Reuses convertView when given; otherwise it inflates the row layout without attaching
        /// it, since the list adds the row itself. A position with no item returns the view without
        /// setting any text, and null fields show as empty strings.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var layoutInflater = (LayoutInflater)Dialog.Context.GetSystemService(global::Android.Content.Context.LayoutInflaterService);
            var view = convertView ?? layoutInflater.Inflate(ViewLayoutResourceId, parent, false);
            var entity = items?.ElementAtOrDefault(position);

            if (entity == null)
            {
                return view;
            }

            var codiceArticoloTextView = view.FindViewById<TextView>(Resource.Id.codiceArticoloTextView);
            var descrizioneTextView = view.FindViewById<TextView>(Resource.Id.descrizioneTextView);

            codiceArticoloTextView.Text = entity.Articolo ?? "";
            descrizioneTextView.Text = entity.DescrizioneArticolo ?? "";

            return view;
        }




        #endregion
    }
}
