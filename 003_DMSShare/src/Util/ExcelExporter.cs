/*
 * Exports a WinForms ListView to a file in two steps. It first builds an XML document (Workbook >
 * Worksheet > Table holding THead, an optional HeaderLine and TBody) from the visible columns and
 * their rows. It then transforms that XML with the XSLT stored in the ExcelExport resource and
 * writes the result as UTF-8. Callers set ColumnsFormat and HeaderLineList before calling Export.
 * DMYToExcelSerialDate and formatXNum turn dates and numbers into en-US numeric text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using System.Xml;
using System.Xml.Xsl;
using System.Xml.XPath;

using System.IO;
using log4net;

using DMSShare.Properties;
using System.Data.SQLite;

namespace DMSShare.Util
{
    public struct ColumnFormat
    {
        /// <summary>
        /// The XSLT receives these names as text through ToString, so renaming a member changes
        /// what the template sees.
        /// </summary>
        public enum FormatType
        {
            WholeNumber = 0,    //  General
            Percentage,         //  0%
            Date,               //  yyyy-mm-dd	
            Time,               //  h:mm:ss
            TimeFull,           //  hh:mm:ss.a
            DateTime,           //  yyyy-mm-dd hh:mm:ss.000
            Text,               //  @
            Custom,              //  user provided format
            Number,             //  0.00
            String,             //  @
            Float,              //  General
            decimaldigit,       //  0.0
            twodecimaldigit     //  0.00
        }

        public ColumnFormat.FormatType Format;

        /// <summary>
        /// Written as each header cell's FormatDetail attribute; the one-argument constructor sets
        /// it to "".
        /// </summary>
        public string Detail;

        public ColumnFormat(ColumnFormat.FormatType format)
            : this(format, "")
        {

        }

        public ColumnFormat(ColumnFormat.FormatType format, string detail)
        {
            Format = format;
            Detail = detail;
        }
    }

    public class ExcelExporter
    {
        private static ILog logger = LoggerManager.Instance().GetLogger(typeof(ExcelExporter));
        /// <summary>
        /// Export appends default formats to this list in place, so the entries remain for later
        /// calls on the same exporter.
        /// </summary>
        private List<ColumnFormat> _columnsFormat = new List<ColumnFormat>();

        public List<ColumnFormat> ColumnsFormat
        {
            get { return _columnsFormat; }
            set { _columnsFormat = value; }
        }

        /// <summary>
        /// Each line becomes a Line element under HeaderLine. That element is appended after THead,
        /// so it comes between the header row and the body.
        /// </summary>
        private List<String> _headerLineList = new List<String>();

        public List<String> HeaderLineList
        {
            get { return _headerLineList; }
            set { _headerLineList = value; }
        }


        /// <summary>
        /// Export the list view to excel format
        /// </summary>
        /// <param name="filename">file path</param>
        public bool Export(string filename, ListView gItemList)
        {
            // Standard Header
            if (_columnsFormat == null)
            {
                _columnsFormat = new List<ColumnFormat>();
            }

            try
            {
                XmlDocument myXmlDoc = new XmlDocument();
                XmlElement rootNode = myXmlDoc.DocumentElement;

                //创建声明节点
                XmlDeclaration myDecl = myXmlDoc.CreateXmlDeclaration("1.0", "utf-8", null);
                XmlElement wBookEle = myXmlDoc.CreateElement("Workbook");
                // The document is still empty, so InsertBefore with a null reference node appends,
                // and the declaration ends up ahead of Workbook.
                myXmlDoc.InsertBefore(myDecl, myXmlDoc.DocumentElement);
                wBookEle.SetAttribute("Name", DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss"));
                myXmlDoc.AppendChild(wBookEle);

                XmlElement worksheetEle = myXmlDoc.CreateElement("Worksheet");
                wBookEle.AppendChild(worksheetEle);

                XmlElement tableEle = myXmlDoc.CreateElement("Table");
                worksheetEle.AppendChild(tableEle);

                XmlElement theadEle = myXmlDoc.CreateElement("THead");
                tableEle.AppendChild(theadEle);

                XmlElement tableTREle = myXmlDoc.CreateElement("TR");
                theadEle.AppendChild(tableTREle);

                XmlElement tableTDEle;


                // Write header lines
                if (HeaderLineList.Count > 0)
                {
                    XmlElement headerLineEle = myXmlDoc.CreateElement("HeaderLine");
                    tableEle.AppendChild(headerLineEle);

                    foreach (string line in HeaderLineList)
                    {
                        XmlElement lineEle = myXmlDoc.CreateElement("Line");
                        lineEle.InnerText = line;
                        headerLineEle.AppendChild(lineEle);
                    }
                }


                int columnsFormatCounter = 0;

                bool isCustomFormat = _columnsFormat.Count == gItemList.Columns.Count;

                // When the count differs from the column count, the defaults are appended after
                // any existing entries: DateTime for the first column, then Number for the rest.
                // For example, an empty list and four columns give DateTime, Number, Number,
                // Number.
                if (!isCustomFormat)
                {
                    if (gItemList.Columns.Count > 0)
                    {
                        _columnsFormat.Add(new ColumnFormat(ColumnFormat.FormatType.DateTime));                        
                    }

                    for (int i = 1; i < gItemList.Columns.Count; i++)
                    {
                        // default to number
                        _columnsFormat.Add(new ColumnFormat(ColumnFormat.FormatType.Number));                        
                    }

                    isCustomFormat = true;
                }


                // Columns with zero width are skipped here and in the body rows.
                foreach (ColumnHeader header in gItemList.Columns)
                {
                    // Only non-hidden columns are displayed.
                    if (header.Width > 0)
                    {
                        tableTDEle = myXmlDoc.CreateElement("TD");

                        if (isCustomFormat)
                        {
                            if (_columnsFormat[columnsFormatCounter].Format == ColumnFormat.FormatType.Date
                                || _columnsFormat[columnsFormatCounter].Format == ColumnFormat.FormatType.DateTime)
                            {
                                // Problem with OpenOffice */CSV date format. Use default date instead, hope nobody add combobox/list
                                // and mess it up for you

                                tableTDEle.SetAttribute("Format", ColumnFormat.FormatType.Text.ToString());
                            }
                            else
                            {
                                tableTDEle.SetAttribute("Format", _columnsFormat[columnsFormatCounter].Format.ToString());
                            }

                            tableTDEle.SetAttribute("FormatDetail", _columnsFormat[columnsFormatCounter].Detail);
                        }

                        tableTDEle.InnerText = header.Text;


                        columnsFormatCounter++;
                        tableTREle.AppendChild(tableTDEle);
                    }
                }


                XmlElement tbodyEle = myXmlDoc.CreateElement("TBody");

                tableEle.AppendChild(tbodyEle);


                // Every subitem up to the column count is written except those of hidden columns,
                // which the header row leaves out as well.
                foreach (ListViewItem item in gItemList.Items)
                {
                    tableTREle = myXmlDoc.CreateElement("TR");
                    tbodyEle.AppendChild(tableTREle);

                    int c = 0;

                    foreach (ListViewItem.ListViewSubItem subItem in item.SubItems)
                    {
                        // Subitems past the last column are ignored.
                        if (c < gItemList.Columns.Count && gItemList.Columns[c].Width > 0)
                        {
                            XmlElement tdRowEle = myXmlDoc.CreateElement("TD");

                            //由文本创建对应节点
                            tdRowEle.InnerText = subItem.Text;

                            // 增加列属性
                            if (_columnsFormat[c].Format == ColumnFormat.FormatType.Number
                                || _columnsFormat[c].Format == ColumnFormat.FormatType.WholeNumber)
                            {
                                // double.Parse uses the current culture, while formatXNum writes
                                // en-US, so "12.50" becomes xnum "12.5". Text that will not parse
                                // is logged, and the cell keeps no xnum attribute.
                                try
                                {
                                    if (tdRowEle.InnerText.Length > 0)
                                    {
                                        tdRowEle.SetAttribute("xnum", formatXNum(double.Parse(tdRowEle.InnerText)));
                                    }
                                    else 
                                    {
                                        tdRowEle.SetAttribute("xnum", "");
                                    }

                                }
                                catch (Exception e)
                                {
                                    logger.Error("[" + tdRowEle.InnerText + "]", e);
                                }
                            }
                            else
                            {
                                tdRowEle.SetAttribute("xnum", "");
                            }

                            tableTREle.AppendChild(tdRowEle);
                        }
                        c++;
                    }


                }

                // The document is serialized to a string, logged at debug level, and read back as
                // an XPathDocument that serves as the transform input.
                StringWriter sw = new StringWriter();
                XmlTextWriter xw = new XmlTextWriter(sw);
                myXmlDoc.WriteTo(xw);

                logger.Debug(sw.ToString());
                StringReader inputReader = new StringReader(sw.ToString());
                XPathDocument inputDoc = new XPathDocument(inputReader);


                string transform = DMSShare.Properties.Resources.ExcelExport;

                StringReader templateReader = new StringReader(transform);
                XPathDocument template = new XPathDocument(templateReader);

                XslCompiledTransform myXslTrans = new XslCompiledTransform();

                myXslTrans.Load(template);
                

                StringBuilder buffer = new StringBuilder();
                TextWriter output = new StringWriter(buffer);

                // The null argument list means the stylesheet gets no parameters.
                myXslTrans.Transform(inputDoc, null, output);

                string result = buffer.ToString();

                // Encoding.UTF8 writes a byte-order mark, and any existing file is overwritten.
                File.WriteAllText(filename, result, Encoding.UTF8);
            }
            catch (Exception e)
            {
                // Any failure, including in the transform or the file write, is logged and
                // returned as false.
                logger.Error("Export error", e);
                return false;
            }

            return true;
        }


        /// <summary>
        /// Returns the XSL template used for the excel export
        /// </summary>
        public static string GetExcelTemplateFile()
        {
            return DMSShare.Properties.Resources.ExcelExport;
        }

        /// <summary>
        /// Converts Day Month Year into Excel serial date.
        /// </summary>
        /// <returns></returns>
        public static String DMYToExcelSerialDate(DateTime time)
        {
            // The fraction of the day elapsed; for example, 18:00:00 gives 0.75.
            double seconds = (time.Hour * 3600 + time.Minute * 60 + time.Second) / 86400.0;

            int day = time.Day;
            int month = time.Month;
            int year = time.Year;
            long serialDate;


            /*
             * Microsoft Excel has a built-in bug where the imaginary date February 29, 1900,
             * is included, even though 1900 was NOT a leap year.
             */

            if (day == 29 && month == 2 && year == 1900)
            {
                // we need to handle the special February 29, 1900 case
                return (60.0 + seconds).ToString(System.Globalization.CultureInfo.GetCultureInfo("en-US"));
            }

            // Integer day-number arithmetic in which every division truncates toward zero. The
            // (month - 14) / 12 term is −1 for January and February and 0 otherwise, which counts
            // those months as part of the previous year.
            serialDate = (1461 * (year + 4800 + (month - 14) / 12) / 4) + (367 * (month - 2 - 12 * ((month - 14) / 12)) / 12) -
                ((3 * ((year + 4900 + (month - 14) / 12) / 100)) / 4) + day - 2415019 - 32075;

            if (serialDate < (60))
            {
                // Because of the 29-02-1900 bug, any serial date 
                // under 60 is one off... Compensate.
                serialDate--;
            }

            // The en-US culture makes "." the decimal separator on every machine; for example, a
            // time of 12:00 adds .5 to the day count.
            return ((int)serialDate + seconds).ToString(System.Globalization.CultureInfo.GetCultureInfo("en-US"));
        }


        /// <summary>
        /// The default number format has no digit grouping, so 1234.5 becomes "1234.5" on every
        /// machine.
        /// </summary>
        public static string formatXNum(double num)
        {
            return num.ToString(System.Globalization.CultureInfo.GetCultureInfo("en-US"));
        }
    }
}
