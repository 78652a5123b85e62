/*
 * Runs the automatic control setup as a fixed sequence of four steps. The first step binds from
 * the view to the data. `ImpostaControlli` then runs with the caller's flag. The last two steps
 * bind from the data back to the view, for the documentation tab and then the controls tab.
 */
using System;
using Android.App;
using Android.Widget;
using Google.Android.Material.FloatingActionButton;
using Google.Android.Material.Tabs;
using Android.Provider;
using Android.Views;
using Java.Util;
using AndroidCanvas = Android.Graphics.Canvas;
using Android.Database;
using Android.Runtime;
using AndroidX.AppCompat.App;
using AndroidX.Core.Widget;
using AndroidX.RecyclerView.Widget;
using Google.Android.Material.Button;
using AndroidUri = Android.Net.Uri;
using AndroidTextView = Android.Widget.TextView;
using AndroidCheckBox = Android.Widget.CheckBox;
using AndroidSpinner = Android.Widget.Spinner;
using AndroidDrawable = Android.Graphics.Drawables.Drawable;
using AndroidBitmap = Android.Graphics.Bitmap;
using AndroidEditText = Android.Widget.EditText;
using AndroidImageButton = Android.Widget.ImageButton;
using AndroidLayoutGravity = Android.Views.GravityFlags;
using AndroidPaint = Android.Graphics.Paint;
using AndroidViewGroup = Android.Views.ViewGroup;
using App.Garvedor.mysql.Adapters;
using App.Garvedor.mysql.Helpers;
using App.Garvedor.mysql.Models;
using AlveRen.GarveDor.Services.Validators;
using AlveRen.Parsing;
using SignaturePad;
using Xamarin.Essentials;

using App.Garvedor.Domain;
using App.Garvedor.mysql.Activities.Forms;
using System.Net.Sockets;
using Android.Content;
using System.Data.Common;
using Android.Graphics;
using App.Garvedor.mysql.Dialogs;
using Plugin.Settings;
using static Android.Provider.ContactsContract.CommonDataKinds;

namespace App.Garvedor.mysql.Activities.Forms;

public abstract partial class RctFormActivity : EntityFormActivity<RapportoControllo>, Android.Animation.Animator.IAnimatorListener
{
    /// <summary>
    /// The order is fixed. View-to-data binding runs first, so the later steps start from data that
    /// reflects what is on screen. The two data-to-view bindings come last, so those tabs redraw
    /// after `ImpostaControlli` has run. `includiControlli` is passed through unchanged.
    /// </summary>
    protected virtual void ImpostaControlliInAutomatico(bool includiControlli)
    {
        BindViewToData();
        ImpostaControlli(includiControlli);
        BindDataToViewTabDocumentazione();
        BindDataToViewTabControlli();
    }
}
