namespace SELLALIX
{
    using System.Data;
    using CrystalDecisions.CrystalReports.Engine;

    // The three batch reports of BatchReportsForm. Each is a report document whose data source is
    // set with SetDataSource and which the report viewer shows; the class says which report it is.

    /// <summary>
    /// Oven batch report with pressures in Torr. Data source: a Batch data set (Main and Segment
    /// tables).
    /// </summary>
    public class BatchReport : ReportDocument
    {
        public override void SetDataSource(DataSet dataSet)
        {
            base.SetDataSource(dataSet);
            BatchSegmentHeadings.Set(dataSet, "Torr");
        }
    }

    /// <summary>
    /// Oven batch report with pressures in Bar. Data source: a Batch data set (Main and Segment
    /// tables).
    /// </summary>
    public class BatchReportinBar : ReportDocument
    {
        public override void SetDataSource(DataSet dataSet)
        {
            base.SetDataSource(dataSet);
            BatchSegmentHeadings.Set(dataSet, "mBar");
        }
    }

    /// <summary>
    /// Production moisture report. Data source: a MoistureBatch data set (MoistureMain table).
    /// </summary>
    public class BatchMoistureReport : ReportDocument
    {
    }

    /// <summary>
    /// Heads the statistics of the Batch Segment table by what they hold: BatchReportsForm fills the
    /// Flow columns from the batch file's PRESSURE field and the Pressure columns from its TEMPERATURE
    /// field.
    /// </summary>
    internal static class BatchSegmentHeadings
    {
        public static void Set(DataSet dataSet, string pressureUnit)
        {
            foreach (DataColumn column in dataSet.Tables["Segment"].Columns)
            {
                string name = column.ColumnName;
                if (name.StartsWith("Pressure"))
                {
                    column.Caption = "Temp " + name.Substring(8) + (name.EndsWith("Time") ? "" : " (C)");
                }
                else if (name.StartsWith("Flow"))
                {
                    column.Caption = "Pressure " + name.Substring(4) + (name.EndsWith("Time") ? "" : " (" + pressureUnit + ")");
                }
            }
        }
    }
}
