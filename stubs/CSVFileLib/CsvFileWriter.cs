// Small stand-in for the outside CSVFileLib library, written from its callers.
namespace CSVFileLib
{
    using System;
    using System.Collections.Generic;
    using System.IO;

    /// <summary>
    /// Writes a CSV file row by row, replacing any existing file. The text is UTF-8 without a
    /// byte order mark, as File.CreateText writes the other CSVs of the tool.
    /// </summary>
    public class CsvFileWriter : IDisposable
    {
        private static readonly char[] _specialChars = { ',', '"', '\r', '\n' };

        private readonly StreamWriter _writer;

        public CsvFileWriter(string path)
        {
            _writer = new StreamWriter(path);
        }

        /// <summary>
        /// Writes one line. A field holding a comma, quote or line break is quoted, with its quotes
        /// doubled; a field the caller already quoted (CMFunction.AddQuoteString) is written as it
        /// is; a null field is written empty.
        /// </summary>
        public void WriteRow(List<string> row)
        {
            string[] fields = new string[row.Count];
            for (int i = 0; i < row.Count; i++)
            {
                string value = row[i] ?? string.Empty;
                bool booQuoted = value.Length > 1 && value[0] == '"' && value[value.Length - 1] == '"';
                fields[i] = booQuoted || value.IndexOfAny(_specialChars) < 0 ? value : "\"" + value.Replace("\"", "\"\"") + "\"";
            }
            _writer.WriteLine(string.Join(",", fields));
        }

        public void Dispose()
        {
            _writer.Dispose();
        }
    }
}
