/*
 * Holds one resolution entry: a description plus maxX and maxY values, fixed at construction and
 * read back through two getters.
 */
namespace ValbeRa
{
    /// <summary>
    /// One entry of device\resolution.xml.
    /// </summary>
    public class ResolutionList
    {
        private string descr;
        private int maxX;
        private int maxY;

        public ResolutionList(string descr, int maxX, int maxY)
        {
            this.descr = descr;
            this.maxX = maxX;
            this.maxY = maxY;
        }

        /// <summary>
        /// Returns maxX unchanged, since nothing alters it after construction.
        /// </summary>
        public int GetMaxX()
        {
            return maxX;
        }

        public int GetMaxY()
        {
            return maxY;
        }
    }
}
