using System;
using System.Collections.Generic;
using System.Text;
using log4net;

using System.Windows.Forms;
using DataStreams.Csv;

namespace DMSShare.Util
{
    //Export CSV
    public class CSVExporter    
    {
        private static ILog logger = LoggerManager.Instance().GetLogger(typeof(CSVExporter));
        List<string> _headerLineList = new List<string>();

        //Setting.
        //Top line for header
        public List<string> HeaderLineList
        {
            get { return _headerLineList;}
            set { _headerLineList = value; }
        }


        /// <summary>
        /// Any failure, including file access errors, is logged and returns false; the file may be
        /// left partly written.
        /// </summary>
        public bool Export(string filename, ListView gItemList)
        {
            CsvWriter writer0 = null;
            try
            {
                //Must use CR+LF for Excel to open
                //Otherwise, 2nd line onward won't shown.
                //http://stackoverflow.com/questions/14539508/exporting-datatable-to-excel-file

                //Set delimiter
                //To decide delimiter, Reuse exist writer0 for writing file first                
                writer0 = new CsvWriter(filename);
                // This writer only supplies its default delimiter; opening it also creates or
                // empties the file before the real writer opens it.
                writer0.Close();

                // The real writer reuses that delimiter and writes UTF-8.
                using (CsvWriter writer = new CsvWriter(filename, writer0.Settings.Delimiter, Encoding.UTF8))
                {
                    //Write header
                    if (HeaderLineList.Count > 0)
                    {
                        foreach (string headLine in HeaderLineList)
                        {
                            // Each header line becomes its own single-field record above the
                            // column titles.
                            writer.Write(headLine);
                            writer.EndRecord();
                        }
                    }

                    //Write column titles
                    int iCount = 0;
                    foreach (ColumnHeader lvColumn in gItemList.Columns)
                    {
                        // Embedded double quotes are doubled before writing.
                        writer.Write(lvColumn.Text.Replace("\"", "\"\""));
                    }
                    writer.EndRecord();


                    //Write row content
                    foreach (ListViewItem lvItem in gItemList.Items)
                    {
                        // The column counter restarts for every row.
                        iCount = 0;

                        foreach (ListViewItem.ListViewSubItem subItem in lvItem.SubItems)
                        {
                            string csvitem = subItem.Text.Replace("\"", "\"\"");

                            // Every row field is quoted. The setting is made inside the row loop,
                            // so column titles written earlier keep the writer's default quoting.
                            writer.Settings.ForceQualifier = true; // Force Qualifier
                            writer.Write(csvitem);

                            //Not to write beyond column count
                            if (iCount >= gItemList.Columns.Count - 1) break;
                            // The loop stops after as many subitems as there are columns, so extra
                            // subitems are dropped; rows with fewer subitems end short.
                            iCount++;
                        }
                        writer.EndRecord();
                    }//End-of-for-loop: Write row content                
                }
            }
            catch (Exception ex)
            {
                logger.Error("Export error", ex);
                return false;
            }
            return true;
        }//End-of-method
    }
}
