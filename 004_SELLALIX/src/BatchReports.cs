namespace SELLALIX
{
    using CrystalDecisions.CrystalReports.Engine;

    // The three batch reports of BatchReportsForm. Each is a report document whose data source is
    // set with SetDataSource and which the report viewer shows; the class says which report it is.

    /// <summary>
    /// Oven batch report with pressures in Torr. Data source: a Batch data set (Main and Segment
    /// tables).
    /// </summary>
    public class BatchReport : ReportDocument
    {
    }

    /// <summary>
    /// Oven batch report with pressures in Bar. Data source: a Batch data set (Main and Segment
    /// tables).
    /// </summary>
    public class BatchReportinBar : ReportDocument
    {
    }

    /// <summary>
    /// Production moisture report. Data source: a MoistureBatch data set (MoistureMain table).
    /// </summary>
    public class BatchMoistureReport : ReportDocument
    {
    }
}
