namespace BulkWatermarkTool
{
    /// <summary>
    /// Values run from 0 to 4 in declaration order, so reordering changes each member's integer.
    /// </summary>
    public enum WatermarkLocation : int
    {
        UpperLeft,
        UpperRight,
        LowerLeft,
        LowerRight,
        Center
    };
}
