namespace App.Garvedor.mysql.Activities.Forms
{
    /// <summary>
    /// Value of a check of a control report (B1_1, B2_1...): empty, yes, no, or not compliant and
    /// not remediable (the Nc button).
    /// </summary>
    public enum ControlloStato
    {
        VUOTO = 0,
        SI = 1,
        NO = 2,
        NON_CONFORME_NON_SANABILE = 3,
    }
}
