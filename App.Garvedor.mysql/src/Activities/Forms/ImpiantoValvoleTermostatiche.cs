namespace App.Garvedor.mysql.Activities.Forms
{
    /// <summary>
    /// Radiator valves of the plant (thermoregulation tab). 0 is no choice.
    /// </summary>
    public enum ImpiantoValvoleTermostatiche
    {
        Assente = 1,
        Manuali = 2,
        Termostatiche = 3,
        Elettroniche = 4,
    }
}
