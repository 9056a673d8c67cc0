/*
 * Builds alert emails for a device reading and sends them in the background. sendAlert reads the
 * SMTP settings, the email template and the recipient list from the database, then fills in the
 * template. It queues the message with its SmtpClient in a shared list and starts a thread running
 * sendMail. sendMail drains that list one message at a time, taking items under a lock on the list
 * and pausing one second between sends.
 */
using DeviceServer;
using System;
using System.Net;
using System.Net.Mail;
using System.Collections;
using DMSShare;
using DMSShare.Util;
using log4net;
using System.Data.SQLite;
using DMSShare.Data;
using DMSShare.Data.VO;
using DMSShare.Data.DAO;

namespace DeviceServer.Util
{
    /// <summary>
    /// Pairs a message with the client set up to send it, so each queued item carries its own
    /// server settings.
    /// </summary>
    class EmailData
    {
        public SmtpClient smtpClient;
        public MailMessage mailContent;
    }

    class EmailUtil
    {
        private static ILog logger = LoggerManager.Instance().GetLogger(typeof(EmailUtil));

        /// <summary>
        /// Shared queue. Every change goes through lock(mailList), and items are taken from index
        /// 0, so messages are sent first in, first out.
        /// </summary>
        private static ArrayList mailList = new ArrayList();

        private static void sendMail()
        {
            
            // Several sender threads can run at once, because each sendAlert starts one. The count
            // is checked again inside the lock, so a thread that loses the race stops instead of
            // taking from an empty list.
            while (mailList.Count > 0)
            {
                EmailData ed = null;
                lock (mailList)
                {
                    if (mailList.Count == 0)
                        break;
                    ed = (EmailData)mailList[0];
                    mailList.RemoveAt(0);
                }

                try
                {
                    // Sending happens outside the lock, so other threads can queue while a slow
                    // server is contacted. A failed message is logged and dropped, not requeued.
                    ed.smtpClient.Send(ed.mailContent);
                    logger.Info(ed.mailContent.Body);
                }
                catch (Exception ex)
                {
                    logger.Info("The message was not sent: " + ex.Message);
                }

                System.Threading.Thread.Sleep(1000);
            }
        }

        public static void sendAlert(long device_id, int col_id, int alert_value, double reading, DateTime readingTime)
        {
            Hashtable emailInfo = new Hashtable();
            Email_templateVO template = null;
            DeviceVO deviceVO = null;
            Device_definationVO device_definationVO = null;
            Boolean tlsEnable = false;

            MailMessage mail = new MailMessage();

            using (SQLiteConnection conn = DBConnUtil.Instance().GetReadOnlyConn())
            {
                SettingDAO settingDAO = new SettingDAO(conn);
                // Missing settings become empty strings, so later ToString calls see "" rather
                // than null.
                addValue(emailInfo, settingDAO, "email_from");
                addValue(emailInfo, settingDAO, "smtp_server");
                addValue(emailInfo, settingDAO, "smtp_port");
                addValue(emailInfo, settingDAO, "smtp_login");
                addValue(emailInfo, settingDAO, "smtp_password");

                String emaillanguage = "en-US";
                if (settingDAO.Get("language") != null)
                {
                    emaillanguage = settingDAO.Get("language").Setting_value;
                }

                SettingVO sslSetting = settingDAO.Get("smtp_ssl");
                if (sslSetting != null && sslSetting.Setting_value == "Y")
                {
                    tlsEnable = true;
                }

                Email_templateDAO templateDAO = new Email_templateDAO(conn);
                // The template follows the language setting and falls back to en-US when none
                // exists for that language.
                template = templateDAO.Get(emaillanguage);

                if (template == null)
                {
                    template = templateDAO.Get("en-US");
                }

                DeviceDAO deviceDAO = new DeviceDAO(conn);
                deviceVO = deviceDAO.Get(device_id);

                Device_definationDAO device_definationDAO = new Device_definationDAO(conn);
                device_definationVO = device_definationDAO.Get(deviceVO.Device_defination_id);

                ArrayList criteriaList = new ArrayList();

                EmailDAO emailDAO = new EmailDAO(conn);
                ArrayList emailList = emailDAO.Search(criteriaList, "email_address");
                Device_EmailDAO device_EmailDAO = new Device_EmailDAO(conn);
                criteriaList.Clear();
                // Recipients are the email rows whose Email_id appears among the device's link
                // rows. An address linked twice is added twice.
                criteriaList.Add("device_id = " + device_id);
                ArrayList device_emailList = device_EmailDAO.Search(criteriaList);

                if (emailList != null)
                {
                    foreach (EmailVO vo in emailList)
                    {
                        if (device_emailList != null)
                        {
                            foreach (Device_emailVO device_emailVo in device_emailList)
                            {
                                if (device_emailVo.Email_id == vo.Email_id)
                                {
                                    mail.To.Add(vo.Email_address);
                                    logger.Info("Receiver: " + vo.Email_address);
                                }
                            }
                        }
                    }
                }
            }

            if (template == null)
            {
                logger.Info("Email template is null");
                return;
            }
            else
                logger.Info("Email template is not null");

            string email_text = "";
            
            // alert_value -1 selects the minimum-alert text, 1 selects the maximum-alert text, and
            // any other value selects the no-alert text.
            if(alert_value == -1)
            {
                email_text = template.Email_min_alert;
            }
            else if (alert_value == 1)
            {
                email_text = template.Email_max_alert;
            }
            else
            {
                email_text = template.Email_no_alert;
            }


            email_text = email_text.Replace("{DEVICE}", device_definationVO.Df_device_name + "-" + deviceVO.Device_alias);
            email_text = email_text.Replace("{COLUMN}", Culture.GetText(null,device_definationVO.getColumnName(col_id)));
            email_text = email_text.Replace("{READING}", reading.ToString());
            email_text = email_text.Replace("{TIME}", readingTime.ToString("yyyy-MM-dd HH:mm:ss"));


            MailAddress fromAddress = new MailAddress(emailInfo["email_from"].ToString(), emailInfo["email_from"].ToString());
            mail.From = fromAddress;
            mail.Subject = template.Email_title;
            mail.Body = email_text;
            // Int32.Parse throws on an empty or non-numeric smtp_port, which ends sendAlert before
            // the message is queued.
            SmtpClient emailV2 = new SmtpClient(emailInfo["smtp_server"].ToString(), Int32.Parse(emailInfo["smtp_port"].ToString()));
            
            // Credentials are set only when a login is configured. Otherwise the client sends
            // without them.
            if (!string.IsNullOrEmpty(emailInfo["smtp_login"].ToString()))
            {
                emailV2.Credentials = new NetworkCredential(emailInfo["smtp_login"].ToString(), emailInfo["smtp_password"].ToString());
            }
            if(tlsEnable){
                emailV2.EnableSsl = true;
            }
            // The timeout is in milliseconds, so each send is allowed 30 seconds.
            emailV2.Timeout = 30000;


            lock (mailList)
            {
                EmailData ed = new EmailData();
                ed.smtpClient = emailV2;
                ed.mailContent = mail;
                mailList.Add(ed);
            }

            System.Threading.Thread send = new System.Threading.Thread(new System.Threading.ThreadStart(sendMail));
            send.Start();
        }

        /// <summary>
        /// Each key can be added only once, because Hashtable.Add throws on a duplicate key.
        /// </summary>
        private static void addValue(Hashtable emailInfo, SettingDAO settingDAO, String value)
        {
            if (settingDAO.Get(value) == null)
            {
                emailInfo.Add(value, "");
            }
            else
            {
                emailInfo.Add(value, settingDAO.Get(value).Setting_value);
            }
        }
    }
}
