namespace App.Garvedor.mysql.Activities.Forms
{
    /// <summary>
    /// Whether the regulation systems work correctly (thermoregulation tab). 0 is no choice.
    /// </summary>
    public enum ImpiantoCorrettoFunzionamentoSistemi
    {
        Si = 1,
        No = 2,
        NonVerificato = 3,
        NonPresente = 4,
    }
}
