namespace SELLALIX
{
    /// <summary>
    /// The kind of data a log row holds. The status screen logs the glovebox levels and the
    /// oven readings under Glovebox.
    /// </summary>
    public enum DataLogType
    {
        Glovebox
    }
}
