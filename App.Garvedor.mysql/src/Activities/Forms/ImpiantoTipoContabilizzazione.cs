namespace App.Garvedor.mysql.Activities.Forms
{
    /// <summary>
    /// Kind of heat metering (thermoregulation tab). 0 is no choice.
    /// </summary>
    public enum ImpiantoTipoContabilizzazione
    {
        Assente = 1,
        Convenzionale = 2,
        Differenziata = 3,
        Integrata = 4,
    }
}
