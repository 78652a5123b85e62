/*
 * Extension helpers on Interventi: one builds a one-line label, and one compares two jobs through
 * ModelHelper.
 */
namespace App.Garvedor.Domain;

public static class InterventiExtensions
{
    /// <summary>
    /// Joins the fields with " - " and appends the house number after a comma only when it is
    /// non-empty, e.g. "Via Roma, 5". Null fields become empty text.
    /// </summary>
    public static string GetDisplay(this Interventi intervento)
    {
        return $"{intervento.data} - " +
            $"{intervento.numero} - " +
            $"{intervento.AnagraficaCliente} - " +
            $"{intervento.AnagraficaIndirizzo}{(!string.IsNullOrEmpty(intervento.AnagraficaNumero) ? ", " + intervento.AnagraficaNumero : "")} - " +
            $"{intervento.AnagraficaComune} - " +
            $"{intervento.AnagraficaCap} - " +
            $"{intervento.AnagraficaProvincia}";
    }

    public static bool AreDifferent(this Interventi intervento, Interventi other)
        => AlveRen.GarveDor.Domain.Helpers.ModelHelper.AreDifferent(intervento, other);
}
