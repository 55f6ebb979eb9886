/*
 * Stores a grid's position, size, row header width, row height and one width per column.
 */
namespace PCtool.Model
{
    public class GridViewModel
    {
        public float FltLocationX;
        public float FltLocationY;
        public float FltSizeHeight;
        public float FltSizeWidth;
        public float FltRowHeaderWidth;
        public float FltRowHeight;
        public float[] FltColumnWidth;

        /// <summary>
        /// Sizes FltColumnWidth to intColumn zeros; a negative count throws.
        /// </summary>
        public GridViewModel(int intColumn)
        {
            FltColumnWidth = new float[intColumn];
        }
    }
}
