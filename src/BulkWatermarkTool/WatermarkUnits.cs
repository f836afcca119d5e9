namespace BulkWatermarkTool
{
    /// <summary>
    /// Percent is 0, so an unset unit reads as Percent.
    /// </summary>
    public enum WatermarkUnits : int
    {
        Percent,
        Pixel,
        Point
    }
}
