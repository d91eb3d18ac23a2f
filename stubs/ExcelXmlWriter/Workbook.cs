// Part of the stand-in for the spreadsheet-XML writer library: a workbook, saved as spreadsheet XML.
using System.Xml;

namespace CarlosAg.ExcelXmlWriter
{
    public sealed class Workbook
    {
        private const string Ss = "urn:schemas-microsoft-com:office:spreadsheet";

        public DocumentProperties Properties { get; } = new DocumentProperties();

        public WorksheetStyleCollection Styles { get; } = new WorksheetStyleCollection();

        public WorksheetCollection Worksheets { get; } = new WorksheetCollection();

        public void Save(string filename)
        {
            XmlWriterSettings settings = new XmlWriterSettings { Indent = true };
            using (XmlWriter w = XmlWriter.Create(filename, settings))
            {
                w.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
                w.WriteStartElement("Workbook", Ss);
                w.WriteAttributeString("xmlns", "ss", null, Ss);
                w.WriteStartElement("DocumentProperties", "urn:schemas-microsoft-com:office:office");
                w.WriteElementString("Title", Properties.Title ?? "");
                w.WriteElementString("Author", Properties.Author ?? "");
                w.WriteElementString("Created", Properties.Created.ToString("yyyy-MM-ddTHH:mm:ssZ"));
                w.WriteEndElement();
                w.WriteStartElement("Styles", Ss);
                foreach (WorksheetStyle style in Styles)
                {
                    w.WriteStartElement("Style", Ss);
                    w.WriteAttributeString("ID", Ss, style.ID ?? "");
                    if (style.Font.Bold)
                    {
                        w.WriteStartElement("Font", Ss);
                        w.WriteAttributeString("Bold", Ss, "1");
                        w.WriteEndElement();
                    }
                    if (style.Borders.Items.Count > 0)
                    {
                        w.WriteStartElement("Borders", Ss);
                        for (int i = 0; i < style.Borders.Items.Count; i++)
                        {
                            w.WriteStartElement("Border", Ss);
                            w.WriteAttributeString("Position", Ss, style.Borders.Items[i].Key.ToString());
                            w.WriteAttributeString("LineStyle", Ss, style.Borders.Lines[i].ToString());
                            w.WriteAttributeString("Weight", Ss, style.Borders.Items[i].Value.ToString());
                            w.WriteEndElement();
                        }
                        w.WriteEndElement();
                    }
                    w.WriteEndElement();
                }
                w.WriteEndElement();
                foreach (Worksheet sheet in Worksheets)
                {
                    w.WriteStartElement("Worksheet", Ss);
                    w.WriteAttributeString("Name", Ss, sheet.Name ?? "");
                    w.WriteStartElement("Table", Ss);
                    foreach (WorksheetRow row in sheet.Table.Rows)
                    {
                        w.WriteStartElement("Row", Ss);
                        foreach (WorksheetCell cell in row.Cells)
                        {
                            w.WriteStartElement("Cell", Ss);
                            if (cell.StyleID != null)
                            {
                                w.WriteAttributeString("StyleID", Ss, cell.StyleID);
                            }
                            if (cell.Text != null)
                            {
                                // A number cell whose text is no number is written as text.
                                double number;
                                bool isNumber = cell.Type == DataType.Number && double.TryParse(cell.Text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out number);
                                w.WriteStartElement("Data", Ss);
                                w.WriteAttributeString("Type", Ss, isNumber ? "Number" : "String");
                                w.WriteString(cell.Text);
                                w.WriteEndElement();
                            }
                            w.WriteEndElement();
                        }
                        w.WriteEndElement();
                    }
                    w.WriteEndElement();
                    w.WriteEndElement();
                }
                w.WriteEndElement();
            }
        }
    }
}
