namespace BribeTix
{
    /// <summary>
    /// This enumeration holds the possible data types  of the  TagData
    /// </summary>
    public enum DataType
    {
        /// <summary>
        /// Only Boolean and Word have typed getters; String values are kept in strData.
        /// </summary>
        Boolean,
        Word,
        String,
    }
}
