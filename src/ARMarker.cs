namespace ARSS.Components
{
    /// <summary>
    /// Class holding the information about a detected artool marker
    /// </summary>
    public class ARMarker
    {
        /// <summary>
        /// Marker ID
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// Transformation Matrix (contains rotation and translation of the marker relative to the camera, in the order of (4x4, ColumnMajor))
        /// </summary>
        public double[] TransMatrix { get; set; }
    }
}
