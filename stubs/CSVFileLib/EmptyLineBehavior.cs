// Small stand-in for the outside CSVFileLib library, written from its callers.
namespace CSVFileLib
{
    /// <summary>
    /// How CsvFileReader.ReadRow returns an empty line.
    /// </summary>
    public enum EmptyLineBehavior
    {
        /// <summary>
        /// An empty line is returned as a row with no columns.
        /// </summary>
        NoColumns
    }
}
