namespace BulkWatermarkTool
{
    /// <summary>
    /// Values follow declaration order, so ScanFolders is 0 and BulkWatermark is 1.
    /// </summary>
    enum BulkTask : int
    {
        ScanFolders,
        BulkWatermark
    };
}
