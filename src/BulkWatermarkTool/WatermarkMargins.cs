namespace BulkWatermarkTool
{
        /// <summary>
        /// Unit says how the four side values are read; an unset struct is all zero.
        /// </summary>
        public struct WatermarkMargins
        {
            public float Left;
            public float Right;
            public float Top;
            public float Bottom;
            public WatermarkUnits Unit;
            public bool AutoCalculate;
            public float DefaultMargin;
        }
}
