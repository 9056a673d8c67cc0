/*
 * Reads an update command file as UTF-8 into an UpdateCommandFile. Each trimmed line is matched
 * against the form "TAG: text", and the first line must match so its text can become Version.
 * After that, a header line tagged ADD, DELETE, MODIFY or SQL opens a group, the non-blank lines
 * that follow become its SQL details, and a blank line closes it. Any exception while opening or
 * reading returns null, which DBUpdate treats as a failed parse.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

using DMSUpdater.Data;
using DMSUpdater.Data.DAO;
using DMSUpdater.Data.VO;
using DMSUpdater.Util;
using DMSUpdater.Properties;
using log4net;
using System.Text.RegularExpressions;

namespace DMSUpdater.Util
{
    class UpdateCommandParser
    {

        private ILog _logger = LoggerManager.Instance().GetLogger(typeof(UpdateCommandParser));

        public UpdateCommandFile Parse(string file)
        {
            try
            {
                UpdateCommandFile result = new UpdateCommandFile();

                using (StreamReader sr = new StreamReader(file, Encoding.UTF8))
                {
                    try
                    {
                        string line;
                        int counter = 0;
                        UpdateCommand currentCommand = null;
                        // Tags are uppercase letters only and need ": " followed by at least one
                        // character, so "add: X" and "ADD:X" do not match.
                        Regex lineRegex = new Regex("^([A-Z]+): (.+)$",
                            RegexOptions.Compiled);
                        // Example: "VERSION: 5", "ADD: ORDERS.NOTE", "SQL: ALTER TABLE ORDERS ADD
                        // NOTE TEXT", a blank line, then "SQL: DELETE FROM LOG". This gives
                        // Version "5", an ADD group targeting ORDERS.NOTE with one detail, and an
                        // SQL group whose header text is its only detail.
                        while ((line = sr.ReadLine()) != null)
                        {
                            counter++;
                            line = line.Trim();
                            _logger.Debug(line);

                            Match lineMatch = lineRegex.Match(line);
                            if (counter == 1)
                            {
                                // A missing or non-matching first line aborts the whole parse. Any
                                // uppercase tag is accepted here, so "V: 5" also sets Version "5".
                                if (!lineMatch.Success) { throw (new Exception("Version line missing line=" + line)); }
                                result.Version = lineMatch.Groups[2].Value;
                            }
                            else
                            {
                                // Inside a group, every non-blank line is a detail whatever its
                                // tag. Only the text after "TAG: " is stored, so detail lines use
                                // the same form.
                                if (currentCommand != null)
                                {
                                    // Only a blank line ends a group; a header line inside a group
                                    // is taken as a detail.
                                    if (line.Length == 0) { _logger.Debug("group ended"); currentCommand = null; }
                                    else
                                    {
                                        UpdateCommandDetail d = new UpdateCommandDetail();
                                        d.Detail = lineMatch.Groups[2].Value;
                                        currentCommand.DetailList.Add(d);
                                        _logger.Debug("detail added to last group");
                                    }
                                }
                                else
                                {
                                    // Blank lines between groups are skipped.
                                    if (line.Length == 0) { continue; }
                                    // An unmatched line outside a group is logged and skipped, and
                                    // parsing continues.
                                    if (!lineMatch.Success) { _logger.Error("parse fail line=" + line); }
                                    else
                                    {
                                        currentCommand = new UpdateCommand();
                                        string lineType = lineMatch.Groups[1].Value;
                                        string command = lineMatch.Groups[2].Value;
                                        if (lineType == "ADD")
                                        {
                                            currentCommand.Type = UpdateCommand.TYPE.ADD;
                                            currentCommand.Command = command;
                                        }
                                        else if (lineType == "DELETE")
                                        {
                                            currentCommand.Type = UpdateCommand.TYPE.DELETE;
                                            currentCommand.Command = command;
                                        }
                                        else if (lineType == "MODIFY")
                                        {
                                            currentCommand.Type = UpdateCommand.TYPE.MODIFY;
                                            currentCommand.Command = command;
                                        }
                                        else if (lineType == "SQL")
                                        {
                                            // An SQL header carries its own statement, stored as
                                            // the group's first detail, and Command stays null.
                                            currentCommand.Type = UpdateCommand.TYPE.SQL;
                                            UpdateCommandDetail d = new UpdateCommandDetail();
                                            d.Detail = command;
                                            currentCommand.DetailList.Add(d);
                                        }
                                        else { _logger.Error("unknown type=" + lineMatch.Groups[1] + ", line=" + line); continue; }
                                        // Reached only for known tags. An unknown tag has already
                                        // left through continue with currentCommand set, so the
                                        // lines after it, up to a blank line, attach to a group
                                        // that is never added to CommandList.
                                        result.CommandList.Add(currentCommand);
                                        _logger.Debug("group created and added");
                                    }

                                }
                            }


                        }
                    }
                    catch (Exception ex) { _logger.Error(null, ex); return null; }

                }
                // Reached only when the whole file was read without an exception.
                return result;
            }
            catch (Exception e) { _logger.Error(null, e); }
            return null;

        }
    }
}
