/*
 * String constants naming the four actions, each value identical to its member name.
 */
namespace AlveRen.GarveDor.Domain
{
  public static class ActionNames
  {
    public const string Read = "Read";
    public const string Create = "Create";
    public const string Edit = "Edit";
    public const string Delete = "Delete";
  }
}
