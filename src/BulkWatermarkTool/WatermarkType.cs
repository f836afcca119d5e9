namespace BulkWatermarkTool
{
    /// <summary>
    /// Text is 0, so a default value of this type means Text.
    /// </summary>
    public enum WatermarkType : int
    {
        Text,
        Image
    };
}
