namespace App.Garvedor.mysql.Activities.Forms
{
    /// <summary>
    /// Distribution of the heat in the plant (thermoregulation tab). 0 is no choice.
    /// </summary>
    public enum ImpiantoTemoregulazioneDistribuzione
    {
        AReti = 1,
        Monotubo = 2,
        ConAPompe = 3,
    }
}
