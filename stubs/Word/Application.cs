// Stand-in for Microsoft Word's application object: documents as plain text, merge fields
// inserted at the caret in a readable form, saving and opening as text files, and a mail merge
// that fills every merge field from each row of a CSV file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace WordHost
{
    public class Application : MarshalByRefObject
    {
        public readonly List<Document> Open = new List<Document>();
        public Document Active;

        /// <summary>Raised when the active document or its text changes, for the window.</summary>
        public event Action Changed;

        /// <summary>Read by the add-in through InvokeMember.</summary>
        public Bars CommandBars { get; } = new Bars();

        public Application()
        {
            Show(new Document(this));
        }

        public Documents Documents { get { return new Documents(this); } }
        public Document ActiveDocument { get { return Active; } }
        public Selection Selection { get { return new Selection(Active); } }
        public object DisplayAlerts { get; set; }

        public void Show(Document document)
        {
            if (!Open.Contains(document))
            {
                Open.Add(document);
            }
            Active = document;
            OnChanged();
        }

        public void Close(Document document)
        {
            Open.Remove(document);
            if (Active == document)
            {
                Show(Open.Count > 0 ? Open.Last() : new Document(this));
            }
        }

        public void OnChanged()
        {
            Changed?.Invoke();
        }
    }

    public class Documents : MarshalByRefObject
    {
        private readonly Application app;

        public Documents(Application app) { this.app = app; }

        /// <summary>Opens a file this stand-in saved: its text becomes the active document.</summary>
        public Document Open(object FileName, object ConfirmConversions, object ReadOnly, object AddToRecentFiles, object PasswordDocument, object PasswordTemplate, object Revert, object WritePasswordDocument, object WritePasswordTemplate, object Format, object Encoding, object Visible, object OpenAndRepair, object DocumentDirection, object NoEncodingDialog, object XMLTransform)
        {
            Document document = new Document(app) { Text = File.ReadAllText((string)FileName), Path = (string)FileName };
            app.Show(document);
            return document;
        }
    }

    public class Document : MarshalByRefObject
    {
        private readonly Application app;
        public string Text = "";
        public int Caret;
        public string Path;

        public Document(Application app)
        {
            this.app = app;
            MailMerge = new MailMerge(app, this);
        }

        public Fields Fields { get { return new Fields(this); } }
        public MailMerge MailMerge { get; }

        public void Close(object SaveChanges, object OriginalFormat, object RouteDocument)
        {
            app.Close(this);
        }

        /// <summary>Writes the document's text to the file, whatever the format.</summary>
        public void SaveAs2(object FileName, object FileFormat)
        {
            File.WriteAllText((string)FileName, Text);
            Path = (string)FileName;
        }

        /// <summary>Puts text at the caret and moves the caret past it.</summary>
        public void Insert(string text)
        {
            int at = Math.Min(Caret, Text.Length);
            Text = Text.Insert(at, text);
            Caret = at + text.Length;
            app.OnChanged();
        }
    }

    public class Fields : MarshalByRefObject
    {
        private readonly Document document;

        public Fields(Document document) { this.document = document; }

        public Field Add(Range Range, object Type, object Text, object PreserveFormatting)
        {
            document.Caret = Range.Start;
            document.Insert("{ MERGEFIELD " + Text + " }");
            return new Field();
        }
    }

    public class Field : MarshalByRefObject
    {
    }

    public class Selection : MarshalByRefObject
    {
        private readonly Document document;

        public Selection(Document document) { this.document = document; }

        /// <summary>The selection is the caret.</summary>
        public Range Range { get { return new Range { Start = document.Caret }; } }
    }

    public class Range : MarshalByRefObject
    {
        public int Start;
    }

    public class MailMerge : MarshalByRefObject
    {
        private static readonly Regex mergeField = new Regex(@"\{ MERGEFIELD (\S+) \}");
        private readonly Application app;
        private readonly Document document;
        private DataSource dataSource;

        public MailMerge(Application app, Document document)
        {
            this.app = app;
            this.document = document;
        }

        public object MainDocumentType { get; set; }
        public DataSource DataSource { get { return dataSource; } }

        public void OpenDataSource(string Name, object Format, object ConfirmConversions, object ReadOnly, object LinkToSource, object AddToRecentFiles, object PasswordDocument, object PasswordTemplate, object Revert, object WritePasswordDocument, object WritePasswordTemplate, object Connection, object SQLStatement, object SQLStatement1, object OpenExclusive, object SubType)
        {
            dataSource = new DataSource { Path = Name };
        }

        /// <summary>
        /// Merges every row of the data source into one new document, a letter per row, each
        /// merge field replaced by the row's value in the column of that name. The new document
        /// becomes the active one.
        /// </summary>
        public void Execute(object Pause)
        {
            List<List<string>> rows = Csv.Read(File.ReadAllText(dataSource.Path));
            List<string> header = rows[0];
            StringBuilder merged = new StringBuilder();
            foreach (List<string> row in rows.Skip(1))
            {
                merged.Append(mergeField.Replace(document.Text, m =>
                {
                    int column = header.IndexOf(m.Groups[1].Value);
                    return column < 0 ? "" : row[column];
                }));
                merged.Append("\r\n\f\r\n");
            }
            app.Show(new Document(app) { Text = merged.ToString() });
        }
    }

    public class DataSource : MarshalByRefObject
    {
        public string Path;

        /// <summary>Lets go of the file.</summary>
        public void Close()
        {
            Path = null;
        }
    }

    /// <summary>Reads CSV as Python's csv module writes it: quoted fields, "" for a quote.</summary>
    public static class Csv
    {
        public static List<List<string>> Read(string text)
        {
            List<List<string>> rows = new List<List<string>>();
            List<string> row = new List<string>();
            StringBuilder field = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (quoted)
                {
                    if (c == '"' && i + 1 < text.Length && text[i + 1] == '"') { field.Append('"'); i++; }
                    else if (c == '"') quoted = false;
                    else field.Append(c);
                }
                else if (c == '"') quoted = true;
                else if (c == ',') { row.Add(field.ToString()); field.Clear(); }
                else if (c == '\n' || c == '\r')
                {
                    if (c == '\r' && i + 1 < text.Length && text[i + 1] == '\n') i++;
                    row.Add(field.ToString()); field.Clear();
                    rows.Add(row); row = new List<string>();
                }
                else field.Append(c);
            }
            if (field.Length > 0 || row.Count > 0)
            {
                row.Add(field.ToString());
                rows.Add(row);
            }
            return rows;
        }
    }
}
