/*
 * Holds four TextView references; as a Java.Lang.Object it can be stored in a view's Tag.
 */
using Android.Widget;
using Java.Lang;

namespace App.Garvedor.mysql.Resources.value_v21
{
    public class ViewHolder : Java.Lang.Object
    {
        public TextView txtUser { get; set; }
        public TextView txtPassword { get; set; }
        public TextView txtDominio { get; set; }
        public TextView txtPivaAttivazione { get; set; }
    }
}
