/*
 * Declares an empty class and a holder with three settable string properties that default to null.
 */
using System;

using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using static Android.Graphics.Paint;
using AndroidX.RecyclerView.Widget;

namespace App.Garvedor.mysql.Resources.value_v21
{
    class ListeSMSDettagli
    {
    }
    /// <summary>
    /// Deriving from Java.Lang.Object lets instances be passed to Android APIs that expect Java
    /// objects.
    /// </summary>
    public class listeSMSDettagliViewHolder : Java.Lang.Object
    {
        // Campi e proprietà: 
        public string nomecliente { get; set; }
        public string telefono { get; set; }
        public string Messaggiocliente { get; set; }

       
    }

}
