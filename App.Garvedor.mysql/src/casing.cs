/*
 * Declares an empty internal class Casing with no members.
 */
using Xamarin.Essentials;
using Android.Content;
using Android.App;

namespace App.Garvedor.mysql
{
    class Casing
    {
    }
}
