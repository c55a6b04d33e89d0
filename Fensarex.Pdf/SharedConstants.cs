namespace SharedConstants
{
    /// <summary>
    /// Result of loading a PDF for import; 0 is OK, as the host reads it.
    /// </summary>
    public enum LoadingEnum
    {
        LneOK = 0,
        LneNotExist,
        LneCorrupted,
        Cancelled
    }

    /// <summary>
    /// Result of an export step or of the layer filter of an import; 0 is OK.
    /// </summary>
    public enum CompleteEnum
    {
        LneOK = 0,
        LneFilterError
    }
}
