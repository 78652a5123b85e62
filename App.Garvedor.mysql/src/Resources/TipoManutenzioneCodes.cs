namespace App.Garvedor.mysql.Resources
{
    /// <summary>
    /// Kind of appliance (macchine.TipoManutenzione): 1 heating (TERMICO), 2 plant (IMPIANTO),
    /// 3 air conditioning (CLIMA).
    /// </summary>
    public enum TipoManutenzioneCodes : byte
    {
        ApparecchioDiRiscaldamento = 1,
        ArchivioImpiantiTermici = 2,
        ArchivioAppartamentiLigth = 3,
    }
}
