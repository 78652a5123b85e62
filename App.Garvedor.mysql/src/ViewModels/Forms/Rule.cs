namespace App.Garvedor.mysql.ViewModels.Forms
{
    /// <summary>
    /// Actions checked against the user's permissions; the name is the action name passed to
    /// AuthenticationHandler.IsAllowed.
    /// </summary>
    public enum Rule
    {
        Read,
        Create,
        Edit,
        Delete,
    }
}
