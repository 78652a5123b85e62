using App.Garvedor.Domain;
using App.Garvedor.mysql.Helpers;
using LanguageExt.Common;

namespace App.Garvedor.mysql
{
    /// <summary>
    /// The control report builders this screen calls, one per report type; the print model picks the layout.
    /// </summary>
    public partial class ApparecchioListActivity
    {
        protected static Result<byte[]> GetReportRct1(RapportoControlloReportDataSet dataSet, string modelloStampa, string format, string pageSize) =>
            ReportHelper.GetReportRct1(dataSet, modelloStampa, format, pageSize);

        protected static Result<byte[]> GetReportRct2(RapportoControlloReportDataSet dataSet, string modelloStampa, string format, string pageSize) =>
            ReportHelper.GetReportRct2(dataSet, modelloStampa, format, pageSize);

        protected static Result<byte[]> GetReportRct3(RapportoControlloReportDataSet dataSet, string modelloStampa, string format, string pageSize) =>
            ReportHelper.GetReportRct3(dataSet, modelloStampa, format, pageSize);

        protected static Result<byte[]> GetReportRctBiomassa(RapportoControlloReportDataSet dataSet, string modelloStampa, string format, string pageSize) =>
            ReportHelper.GetReportRctBiomassa(dataSet, modelloStampa, format, pageSize);
    }
}
