namespace App.Garvedor.mysql.Activities.Forms
{
    /// <summary>
    /// Heat metering of the dwellings (thermoregulation tab). 0 is no choice.
    /// </summary>
    public enum ImpiantoTermoregulazioneContabilizzazioneUnitaImmobiliari
    {
        Assente = 1,
        Presente = 2,
        AZero = 3,
        ANonBassoConsumo = 4,
    }
}
