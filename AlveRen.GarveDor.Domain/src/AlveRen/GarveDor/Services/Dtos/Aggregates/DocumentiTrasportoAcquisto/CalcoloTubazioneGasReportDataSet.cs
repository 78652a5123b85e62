/*
 * Declares a class with no members, so its instances carry no data.
 */
namespace AlveRen.GarveDor.Services.Dtos.Aggregates.DocumentiTrasportoAcquisto;

public class CalcoloTubazioneGasReportDataSet
{
}
