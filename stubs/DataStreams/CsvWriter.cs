// Stand-in for the CsvWriter of the third-party "DataStreams" CSV library (not served by any
// package registry), used by DMSShare.Util.CSVExporter. Only the members that caller uses.
// Fields are separated by Settings.Delimiter, records end with CR+LF. A field is put in double
// quotes when ForceQualifier is set or when it holds the delimiter, a quote or a line break;
// quotes inside a field are written as given (the caller doubles them itself).
using System;
using System.IO;
using System.Text;

namespace DataStreams.Csv
{
    public class CsvWriter : IDisposable
    {
        public class CsvSettings
        {
            public char Delimiter = ',';
            public bool ForceQualifier;
        }

        private readonly StreamWriter writer;
        private bool firstField = true;
        public CsvSettings Settings { get; private set; }

        public CsvWriter(string fileName) : this(fileName, ',', Encoding.Default) { }

        public CsvWriter(string fileName, char delimiter, Encoding encoding)
        {
            Settings = new CsvSettings { Delimiter = delimiter };
            writer = new StreamWriter(new FileStream(fileName, FileMode.Create, FileAccess.Write), encoding);
        }

        public void Write(string field)
        {
            if (!firstField) writer.Write(Settings.Delimiter);
            firstField = false;
            field = field ?? "";
            if (Settings.ForceQualifier || field.IndexOfAny(new[] { Settings.Delimiter, '"', '\r', '\n' }) >= 0)
                field = "\"" + field + "\"";
            writer.Write(field);
        }

        public void EndRecord()
        {
            writer.Write("\r\n");
            firstField = true;
        }

        public void Close() { writer.Dispose(); }

        public void Dispose() { Close(); }
    }
}
