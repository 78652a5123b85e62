/*
 * Static helpers that drive a Material TabLayout and the content panels under it. EnsureSelected
 * turns a resource id into a position through GetTabIndexById and, when that tab isn't already
 * selected, passes it to SelectActiveTabByPosition. SetActiveTabPanel works on its own: it shows
 * the panel at a position, hides the rest and scrolls the container back to the top.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Views;
using AndroidX.Core.Widget;
using Google.Android.Material.Tabs;

namespace App.Garvedor.mysql.Helpers;

public static class TabLayoutHelper
{
 public static void SelectActiveTabByPosition(
  TabLayout tabLayout,
  int position)
 {
  if (tabLayout == null)
   return;

  // GetTabAt returns null for a position outside the tab range, so out-of-range positions are
  // ignored.
  var tab = tabLayout?.GetTabAt(position);
  if (tab == null)
   return;

  tab.Select();
 }

 public static void SetActiveTabPanel(
  int position,
  IEnumerable<View> tabPanels,
  NestedScrollView tabContainerScrollView)
 {
  if ((tabPanels is null) ||
      (tabContainerScrollView is null) ||
      (tabPanels is null))
   return;

  var count = tabPanels.Count();
  if (count > 0)
  {
   // An out-of-range position is pinned to the nearest panel, e.g. 5 with three panels shows the
   // third, and -1 shows the first.
   position = Math.Clamp(position, 0, count - 1);
   for (var i = 0; i < count; i++)
   {
    var view = tabPanels.ElementAt(i);
    if (view is null)
     continue;

    // Gone rather than Invisible, so hidden panels take no layout space.
    view.Visibility = i == position ? ViewStates.Visible : ViewStates.Gone;
   }
  }

  // Scrolls back to the top even when there are no panels.
  tabContainerScrollView?.SmoothScrollTo(0, 0);
 }

 public static int GetTabIndexById(IEnumerable<int>? tabLayoutResourceIds, int id)
 {
  // Returns -1 for an id not in the list, but 0 when the list itself is null, so EnsureSelected
  // then picks the first tab.
  return tabLayoutResourceIds?.ToList().FindIndex(x => x == id) ?? 0;
 }

 public static void EnsureSelected(TabLayout tabLayout, IEnumerable<int> tabLayoutResourceIds, int id)
 {
  var position = GetTabIndexById(tabLayoutResourceIds, id);
  // A missing id (-1) leaves the selection alone.
  if ((position >= 0) &&
      (tabLayout.SelectedTabPosition != position))
   SelectActiveTabByPosition(tabLayout, position);
 }
}
