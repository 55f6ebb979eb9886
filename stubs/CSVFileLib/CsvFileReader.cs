// Small stand-in for the outside CSVFileLib library, written from its callers.
namespace CSVFileLib
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;

    /// <summary>
    /// Reads a CSV file row by row. Quoted fields may hold commas, doubled quotes and line breaks.
    /// The file is read as UTF-8 unless it starts with another byte order mark.
    /// </summary>
    public class CsvFileReader : IDisposable
    {
        private readonly StreamReader _reader;

        /// <summary>
        /// NoColumns is the only behaviour: an empty line gives a row with no columns.
        /// </summary>
        public CsvFileReader(string path, EmptyLineBehavior emptyLineBehavior)
        {
            _reader = new StreamReader(path);
        }

        /// <summary>
        /// Clears row and fills it with the fields of the next line. Returns false at end of file.
        /// </summary>
        public bool ReadRow(List<string> row)
        {
            row.Clear();
            if (_reader.Peek() < 0)
            {
                return false;
            }
            if (ReadLineBreak())
            {
                return true;
            }

            StringBuilder field = new StringBuilder();
            bool booQuoted = false;
            int c;
            while ((c = _reader.Peek()) >= 0)
            {
                if (booQuoted)
                {
                    _reader.Read();
                    if (c != '"')
                    {
                        field.Append((char)c);
                    }
                    else if (_reader.Peek() == '"')
                    {
                        field.Append((char)_reader.Read());
                    }
                    else
                    {
                        booQuoted = false;
                    }
                }
                else if (ReadLineBreak())
                {
                    break;
                }
                else
                {
                    _reader.Read();
                    if (c == ',')
                    {
                        row.Add(field.ToString());
                        field.Clear();
                    }
                    else if (c == '"' && field.Length == 0)
                    {
                        booQuoted = true;
                    }
                    else
                    {
                        field.Append((char)c);
                    }
                }
            }
            row.Add(field.ToString());
            return true;
        }

        /// <summary>
        /// Consumes a CR, LF or CRLF line break if one comes next.
        /// </summary>
        private bool ReadLineBreak()
        {
            int c = _reader.Peek();
            if (c != '\r' && c != '\n')
            {
                return false;
            }
            _reader.Read();
            if (c == '\r' && _reader.Peek() == '\n')
            {
                _reader.Read();
            }
            return true;
        }

        public void Dispose()
        {
            _reader.Dispose();
        }
    }
}
