namespace BribeTix
{
    /// <summary>
    /// The classification of the source for the TagData
    /// </summary>
    public enum Source
    {
        /// <summary>
        /// Only ExternalEvent enables change notifications through TagData.isExternalEvent.
        /// </summary>
        Internal,
        ExternalPoll,
        ExternalEvent,
    }
}
