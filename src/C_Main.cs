/*
 * Runs a database-driven cost-calculation service for one client's branches over PostgreSQL.
 * C_Main's constructor loads connection and logging settings from a JSON file once into static
 * fields. CheckCompany then validates the client and turns on scheduling, and LoadSchedule and
 * LoadStatus read today's schedules and per-branch progress. LoadData prepares a branch and hands
 * off to CalculateCost, which runs the stored calculation in fixed-size row batches. Pause,
 * StopReset and IsPaused coordinate with a running calculation through costing.stk_coststatus
 * flags and pg_stat_activity. ServiceSettings is the deserialized settings shape, and C_Mail sends
 * SMTP mail.
 */
using System;
using System.Data;
using System.Text;
using System.Linq;
using System.Threading;
using System.IO;
using Devart.Data.PostgreSql;
using Newtonsoft.Json;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;

namespace JalroTec
{
    /// <summary>
    /// Holds process-wide settings in static fields shared by every instance, plus per-instance
    /// batch counters used by CalculateCost and its log lines.
    /// </summary>
    public class C_Main
    {
        /// <summary>
        /// Guards the settings load in the constructor and the connection-string rebuild in
        /// CheckCompany; both run only while it is false.
        /// </summary>
        public static bool IsSettingLoaded;
        public static int ClientId;
        public static string ClientName;
        public static int CurrUser;

        /// <summary>
        /// Set by CheckCompany to the current date/time text with everything but letters, digits,
        /// spaces and hyphens stripped.
        /// </summary>
        public static string CurrDateTime;
        public static string CurrDate;

        public static string LogDirectory;
        public static bool DBLogFlag;
        public static bool TxtLogFlag;

        public static string PGConStr;
        public static bool IsWriteMode;
        public static int BranchId;
        public static bool IsShowMsg;

        public static bool IsScheduleService;
        public static string MachineMac;

        /// <summary>
        /// Raw connection parts kept so CheckCompany can rebuild PGConStr without rereading the
        /// settings file.
        /// </summary>
        public static string PG_Server, PG_DataBase, PG_Port, PG_UserName, PG_Pwd;

        /// <summary>
        /// Progress read from stk_coststatus (startrow, maxrow) and the computed batch count;
        /// CalculateCost overwrites them and logs them again in its finally block.
        /// </summary>
        int TotRecord, LastRecord;
        string CostEndDate;
        /// <summary>
        /// limitRecord is the batch size passed to each fun_updatecostcalc call.
        /// </summary>
        int StartRecord, Count, limitRecord = 100;
        C_Common ObjC;
        C_Mail ObjM;

        public DataTable DTSch;
        string BaseDir;

        public C_Main()
        {
            try
            {
                // Created first so the catch block can log failures from the rest of the
                // constructor.
                ObjC = new C_Common(this);
                BaseDir = AppDomain.CurrentDomain.BaseDirectory;
                // GetMacAddress may return null, in which case the concatenation adds an empty
                // string.
                MachineMac = Environment.MachineName + " - " + Environment.OSVersion.VersionString + " - " + GetMacAddress();
                if (!IsSettingLoaded)
                {
                    File.AppendAllText(BaseDir + "\\ServiceLog.txt", DateTime.Now + " - before load seetings.");

                    if (File.Exists(BaseDir + "\\ServiceSettings.ini"))
                    {
                        string fileContent = File.ReadAllText(BaseDir + "\\ServiceSettings.ini");
                        // The .ini file holds JSON, not INI sections, and maps onto
                        // ServiceSettings property names.
                        ServiceSettings ServSettings = JsonConvert.DeserializeObject<ServiceSettings>(fileContent);
                        ClientId = ServSettings.ClientId;
                        BranchId = ServSettings.BranchId;
                        CurrUser = ServSettings.ERPUserId;
                        IsDebugMode = ServSettings.IsDebugMode; IsShowMsg = ServSettings.IsShowMsg;
                        // A null, empty or whitespace-only LogDirectory falls back to the
                        // application base directory.
                        if (ServSettings.LogDirectory != null && ServSettings.LogDirectory.Trim().Length > 0)
                        {
                            LogDirectory = ServSettings.LogDirectory;
                        }
                        else
                        {
                            LogDirectory = BaseDir;
                        }
                        DBLogFlag = ServSettings.IsDBFlag; TxtLogFlag = ServSettings.IsTxtFlag;
                        // PG_Pwd is Base64 text; after decoding, every occurrence of the user name
                        // wrapped in '@' is removed, and the remainder becomes the password.
                        PGConStr = "Server=" + ServSettings.PG_Server + ";DataBase=" + ServSettings.PG_DataBase + ";port=" + ServSettings.PG_Port + ";User ID=" + ServSettings.PG_UserName + ";Password="
                                   + Encoding.UTF8.GetString(Convert.FromBase64String(ServSettings.PG_Pwd)).Replace("@" + ServSettings.PG_UserName + "@", "") + ";";
                        PG_Server = ServSettings.PG_Server; PG_DataBase = ServSettings.PG_DataBase; PG_Port = ServSettings.PG_Port;
                        PG_UserName = ServSettings.PG_UserName; PG_Pwd = ServSettings.PG_Pwd;

                        IsWriteMode = true;
                    }
                    else
                    {
                        File.AppendAllText(BaseDir + "\\ServiceLog.txt", DateTime.Now + " - OnStart: File Not Exists-" +
                                           BaseDir + "\\ServiceSettings.ini");
                        // A missing settings file is logged, then raised as an exception so the
                        // constructor fails and no instance is produced.
                        throw new NullReferenceException();
                    }
                }
            }
            catch (Exception e)
            {
                ObjC.WriteLog(e);
                throw e;
            }
        }

        /// <summary>
        /// Must run after the constructor and before LoadSchedule, because it sets ClientName,
        /// creates ObjM and sets IsScheduleService, which LoadSchedule checks.
        /// </summary>
        public void CheckCompany()
        {
            try
            {
                if (!IsSettingLoaded)
                {
                    PGConStr = "Server=" + PG_Server + ";DataBase=" + PG_DataBase + ";port=" + PG_Port + ";User ID=" + PG_UserName + ";Password="
                                   + Encoding.UTF8.GetString(Convert.FromBase64String(PG_Pwd)).Replace("@" + PG_UserName + "@", "") + ";";
                }
                Regex rgx = new Regex("[^a-zA-Z0-9 -]");
                // Stripping characters such as '/', ':' and '.' makes the values usable inside
                // file names or identifiers regardless of the culture's date format.
                CurrDateTime = rgx.Replace(DateTime.Now.ToString(), "");
                CurrDate = rgx.Replace(DateTime.Today.ToString(), "");

                // Logs the connection string with the Password value replaced by asterisks.
                File.AppendAllText(BaseDir + "\\ServiceLog.txt", PGConStr == null ? null : Regex.Replace(PGConStr, "Password=[^;]*;", "Password=****;"));

                ClientName = ObjC.PgScaler("SELECT companyname FROM comn_companydetail WHERE client_id=" + ClientId + ";");
                // A null or blank company name is treated as an invalid ClientId and stops
                // startup.
                if (ClientName == null || ClientName.Trim() == "")
                {
                    File.AppendAllText(BaseDir + "\\ServiceLog.txt", "Error occurred on service start:Company name not found!Invalid ClientId!");
                    throw new Exception("Company name not found!Invalid ClientId!");
                }

                ObjM = new C_Mail();

                // Scheduling is enabled only when this setting's value is exactly the string "1";
                // any other value or a missing row only logs an error.
                if (ObjC.PgScaler("SELECT settingvalue FROM comn_erpsettings WHERE settingid=817;") != "1")
                {
                    ObjC.WriteLog(null, "Error: Cost service setting(817) disabled.");
                }
                else
                {
                    IsScheduleService = true;
                }

            }
            catch (Exception e)
            {
                ObjC.WriteLog(e);
                throw e;
            }
        }

        public static bool IsDebugMode = false;

        /// <summary>
        /// Chooses the first interface that is up and not loopback, preferring Ethernet because
        /// true sorts before false in the descending order; returns null when none qualifies.
        /// </summary>
        public static PhysicalAddress GetMacAddress()
        {
            return NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.OperationalStatus == OperationalStatus.Up && !(n.NetworkInterfaceType == NetworkInterfaceType.Loopback))
                .OrderByDescending(n => n.NetworkInterfaceType == NetworkInterfaceType.Ethernet)
                .Select(n => n.GetPhysicalAddress()).FirstOrDefault();
        }

        /// <summary>
        /// Returns the previous DTSch, possibly null, when scheduling is not enabled.
        /// </summary>
        public DataTable LoadSchedule()
        {
            try
            {
                if (IsScheduleService)
                {
                    // Keeps active schedules whose days list contains today's lowercase weekday
                    // name; to_char pads the name with blanks, so it is trimmed before the ILIKE
                    // match.
                    DTSch = ObjC.GetDetDT(@"SELECT s.id,s.branchid,s.starthour,s.startminute,s.stophour,s.stopminute,array_to_string(s.days,',')days,s.isfailedmail,s.issucessmail
 ,s.CostType,s.ItemCat,s.IsAlter,m.frommail,m.frompwd,m.tomail,m.ccmail,m.bccmail,m.subject,m.sign,m.SMTPPort
 ,d.clientId,d.ServerIP,d.Port,d.DBName 
 FROM costing.Stk_CostSchedule s 
 LEFT JOIN magento.Sync_MailConfig m ON m.mailconfigid=s.mailconfigid AND m.IsActive=TRUE
 LEFT JOIN costing.stk_CostSchedule_DB d ON d.ErpClientId=s.ErpClientId 
 WHERE s.isactive=TRUE AND array_to_string(s.days,'') ilike '%'||trim(to_char(CURRENT_DATE,'day'))||'%'
 ORDER BY s.starthour,s.startminute;");
                }
                return DTSch;
            }
            catch (Exception e)
            {
                ObjC.WriteLog(e);
                throw e;
            }
        }

        /// <summary>
        /// Returns one row per active branch, with defaults substituted where the branch has no
        /// active status row.
        /// </summary>
        public DataTable LoadStatus()
        {
            try
            {
                // IsRunning is true when another active backend is executing fun_updatecostcalc
                // with this branch id as its first argument.
                return ObjC.GetDetDT(@"SELECT bm.branchname
,coalesce(cs.iscosting,false)iscosting,coalesce(cs.coststartdate,current_date)coststartdate,coalesce(cs.costenddate,current_date)costenddate,coalesce(cs.startrow,0)startrow,coalesce(cs.maxrow,0)maxrow,coalesce(cs.costupdatedon,now())costupdatedon,coalesce(u1.username,'') AS costupdatedby
,coalesce(cs.lastdocdate,current_date)lastdocdate,coalesce(fm.caption,'')caption,cs.modifiedon,u2.username AS modifiedby,coalesce(cs.costtype,0)costtype,coalesce(cs.itemcat,0)itemcat  
,cs.Id,bm.branchid,cs.lastformid,cs.costupdatedby,cs.modifiedby
,Exists(SELECT * FROM pg_stat_activity WHERE datname=current_database() AND state ILIKE'active' AND query ILIKE 'select * from fun_updatecostcalc('||cs.branchid||',%' LIMIT 1) IsRunning
FROM branchmaster bm
LEFT JOIN costing.stk_coststatus cs ON cs.branchid=bm.branchid AND cs.isactive=TRUE
LEFT JOIN comn_formmaster fm ON fm.formid=cs.lastformid
LEFT JOIN sec_usermaster u1 ON CAST(u1.id AS TEXT)=cs.costupdatedby
LEFT JOIN sec_usermaster u2 ON CAST(u2.id AS TEXT)=cs.modifiedby
 WHERE bm.isactive=TRUE
ORDER BY iscosting DESC,cs.costupdatedon DESC,bm.branchname;");
            }
            catch (Exception e)
            {
                ObjC.WriteLog(e);
                throw e;
            }
        }

        /// <summary>
        /// Turns text into a bare integer literal or the SQL word NULL so it can be concatenated
        /// into a query; for example " 12 " gives "12", while "abc", "" or null give "NULL".
        /// </summary>
        private static string SqlNumber(string value)
        {
            long number;
            if (value != null && long.TryParse(value.Trim(), out number))
            {
                return number.ToString();
            }
            return "NULL";
        }

        /// <summary>
        /// Starts costing only when no branch at all has IsCosting set and the user confirms;
        /// errors are logged and not rethrown.
        /// </summary>
        public void LoadData(int _BranchId, string _CostType, string _Category, bool _IsAlter, ref CancellationToken _ObjTkn)
        {
            DataRow Dr;
            try
            {
                Dr = ObjC.GetDetDR("SELECT c.iscosting,c.branchid,c.startrow,c.maxrow,bm.branchname FROM costing.stk_coststatus c LEFT JOIN BranchMaster bm ON bm.branchid=c.branchid WHERE c.isactive=TRUE AND c.IsCosting=TRUE LIMIT 1;");

                if (Dr != null)
                {
                    ObjC.ShowMsg("Costing already started(Branch:" + Dr["branchname"] + ")! Please check the status.");
                    return;
                }
                else
                {
                    if (ObjC.ShowMsg("Do you want to load data for selected branch?", 2))
                    {
                        // fun_updatecost prepares the status row that CalculateCost then reads;
                        // CalculateCost stops with a message if no active costing row exists for
                        // the branch.
                        ObjC.PgExecute("SELECT * FROM fun_updatecost(" + _BranchId + ",TRUE," + CurrUser + "," + SqlNumber(_CostType) + "," + SqlNumber(_Category) + ");");
                        CalculateCost(_BranchId, _CostType, _IsAlter, ref _ObjTkn);
                    }
                }
            }
            catch (Exception e)
            {
                ObjC.WriteLog(e, "LoadData()");
            }
            finally
            {
                ObjC.WriteLog(null, "Data Load END branchId:" + _BranchId);
            }

        }

        /// <summary>
        /// Resumes or runs the calculation for one branch in batches of limitRecord rows; errors
        /// are logged and not rethrown.
        /// </summary>
        public void CalculateCost(int _BranchId, string _CostType, bool _IsAlter, ref CancellationToken _ObjTkn)
        {
            PgSqlConnection Cn = null;
            try
            {
                // Refuses to start while any other session is running fun_updatecostcalc, for any
                // branch.
                DataRow Dr = ObjC.GetDetDR("SELECT * FROM pg_stat_activity WHERE datname=current_database() AND pid<>pg_backend_pid() AND state ILIKE'active' AND query ILIKE 'select * from fun_updatecostcalc(%' LIMIT 1");
                if (Dr != null)
                {
                    ObjC.ShowMsg("Costing already running! refresh and monitor.");
                    return;
                }

                Dr = ObjC.GetDetDR("SELECT c.iscosting,c.branchid,c.startrow,c.maxrow,bm.branchname,to_char(c.CostEndDate,'dd.Mon.yyyy')CostEndDate,c.IsPaused FROM costing.stk_coststatus c LEFT JOIN BranchMaster bm ON bm.branchid=c.branchid WHERE c.isactive=TRUE AND c.IsCosting=TRUE AND c.branchid=" + _BranchId + " LIMIT 1;");

                if (Dr != null)
                {
                    LastRecord = Convert.ToInt32(Dr["startrow"]);
                    TotRecord = Convert.ToInt32(Dr["maxrow"]);
                    CostEndDate = Dr["CostEndDate"].ToString();
                    // A paused row is cleared here, so calling this method again acts as resume.
                    if (Convert.ToBoolean(Dr["IsPaused"]))
                    {
                        ObjC.PgScript("UPDATE costing.stk_coststatus SET ispaused=FALSE WHERE branchid=" + _BranchId + " AND isactive=TRUE AND iscosting=TRUE AND ispaused=TRUE;");
                    }
                }
                else
                {
                    ObjC.ShowMsg("Data not found. please reset and start!");
                    return;
                }
                // Nothing is left when the saved start row already equals the total.
                if(TotRecord==LastRecord)
                { return; }
                // Integer division plus the inclusive loop below gives one extra batch for the
                // remainder; for example startrow 1 and maxrow 250 give Count 2, LastRecord 0, and
                // batches starting at 0, 100 and 200.
                Count = ((TotRecord - LastRecord) / limitRecord);
                LastRecord = LastRecord - 1;
                ObjC.WriteLog(null, "Cost calculation BEGIN count:" + Count + " \n Limit:" + limitRecord + " \n Start:" + StartRecord + " \n Total:" + TotRecord + " \n Last:" + LastRecord);

                Cn = new PgSqlConnection(PGConStr);
                for (int i = 0; i <= Count; i++)
                {
                    // Checked before every batch, so a Pause request or cancellation takes effect
                    // between batches.
                    if (_ObjTkn.IsCancellationRequested || IsPaused(_BranchId))
                    {
                        ObjC.ShowMsg("Costing paused!");
                        return;
                    }
                    StartRecord = LastRecord + (i * limitRecord);
                    // One connection is passed by ref to every batch call and disposed when the
                    // method ends, whether the loop completes, pauses or fails.
                    ObjC.PgScript_NewCon("SELECT * FROM fun_updatecostcalc(" + _BranchId + "," + StartRecord + "," + limitRecord + ",'" + CostEndDate + "'," + CurrUser + "," + (Count == i ? "true" : "false") + "," + SqlNumber(_CostType) + "," + _IsAlter + ");", ref Cn);
                }
                // Reached only when every batch call returned without throwing.
                ObjC.ShowMsg("Costing completed sucessfully!");

            }
            catch (Exception e)
            {
                ObjC.WriteLog(e, "LoadData()");
            }
            finally
            {
                if (Cn != null)
                {
                    Cn.Dispose();
                }
                ObjC.WriteLog(null, "Cost calculation END count:" + Count + " \n Limit:" + limitRecord + " \n Start:" + StartRecord + " \n Total:" + TotRecord + " \n Last:" + LastRecord);
            }

        }

        /// <summary>
        /// Marks the branch paused only if it is costing and not already paused, then terminates
        /// every other backend running fun_updatecostcalc for this branch, in one script.
        /// </summary>
        public void Pause(int _BranchId)
        {
            try
            {
                ObjC.PgScript("UPDATE costing.stk_coststatus SET pausedby=" + CurrUser + " ,pausedon=now(),ispaused=TRUE WHERE branchid=" + _BranchId + " AND isactive=TRUE AND iscosting=TRUE AND ispaused=FALSE;SELECT pg_terminate_backend(pid),* FROM pg_stat_activity WHERE datname=current_database()  AND pid<>pg_backend_pid() AND state ILIKE'active' AND query ILIKE 'select * from fun_updatecostcalc(" + _BranchId + ",%';");
            }
            catch (Exception e)
            {
                ObjC.WriteLog(e);
            }
        }

        /// <summary>
        /// Kills a running calculation for the branch and clears IsCosting so any branch can be
        /// started again; exceptions are rethrown after logging.
        /// </summary>
        public void StopReset(int _BranchId)
        {
            try
            {
                DataRow Dr;

                // LIMIT 1 means at most one matching backend is terminated.
                Dr = ObjC.GetDetDR("SELECT pg_terminate_backend(pid),* FROM pg_stat_activity WHERE datname=current_database()  AND pid<>pg_backend_pid()  AND state ILIKE'active' AND query ILIKE 'select * from fun_updatecostcalc(" + _BranchId + ",%' LIMIT 1");
                if (Dr != null)
                {
                    ObjC.ShowMsg("Stopped! User can start any branch!");
                }

                // LastDocDate is kept if it is already before CostStartDate; otherwise it becomes
                // one day before the latest finished docdate in temp_stockdet for the branch. When
                // that subquery finds no rows, it falls back to CostStartDate.
                ObjC.PgExecute(@" UPDATE costing.Stk_CostStatus SET
	CostUpdatedOn=now(),CostUpdatedBy=0
   ,LastDocDate=COALESCE((CASE WHEN LastDocDate<CostStartDate THEN LastDocDate ELSE (SELECT MAX(docdate)-INTERVAL'1 day'  FROM temp_stockdet WHERE isdone=TRUE AND branchid=" + _BranchId + @" LIMIT 1) END),CostStartDate)
	,ModifiedOn=Now()
	,ModifiedBy=0
	,IsCosting=FALSE
	WHERE IsActive=TRUE AND BranchId=" + _BranchId + " AND IsCosting=TRUE;");
            }
            catch (Exception e)
            {
                ObjC.WriteLog(e);
                throw e;
            }
        }

        /// <summary>
        /// Also shows who requested the pause, so each call made by the CalculateCost loop can
        /// produce a message.
        /// </summary>
        public bool IsPaused(int _BranchId)
        {
            try
            {
                DataRow Dr = ObjC.GetDetDR("SELECT pausedby,pausedon,ispaused FROM costing.stk_coststatus WHERE branchid=" + _BranchId + " AND isactive=TRUE AND iscosting=TRUE AND ispaused=TRUE;");
                if (Dr != null)
                {
                    ObjC.ShowMsg("Pause requested by userid:" + Dr["pausedby"] + "! User can resume if required!");
                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                ObjC.WriteLog(e);
                throw e;
            }
        }

    }

    /// <summary>
    /// Plain data holder filled by JsonConvert from ServiceSettings.ini; property names must match
    /// the JSON keys, and the constructor copies each value into C_Main's static fields.
    /// </summary>
    public class ServiceSettings
    {
        #region variables

        int _ClientId;
        int _BranchId;
        string _PG_Server;
        string _PG_Port;
        string _PG_DataBase;
        string _PG_UserName;
        string _PG_Pwd;
        bool _IsDebugMode;
        string _LogDirectory;
        int _ERPUserId;
        bool _IsShowMsg;
        bool _IsDBFlag;
        bool _IsTxtFlag;
        #endregion

        #region PropertryDeclaration

        public int ClientId
        {
            get
            {
                return this._ClientId;
            }
            set
            {
                this._ClientId = value;
            }
        }

        public int BranchId
        {
            get
            {
                return this._BranchId;
            }
            set
            {
                this._BranchId = value;
            }
        }

        public string PG_Server
        {
            get
            {
                return this._PG_Server;
            }
            set
            {
                this._PG_Server = value;
            }
        }

        public string PG_Port
        {
            get
            {
                return this._PG_Port;
            }
            set
            {
                this._PG_Port = value;
            }
        }

        public string PG_DataBase
        {
            get
            {
                return this._PG_DataBase;
            }
            set
            {
                this._PG_DataBase = value;
            }
        }

        public string PG_UserName
        {
            get
            {
                return this._PG_UserName;
            }
            set
            {
                this._PG_UserName = value;
            }
        }

        public string PG_Pwd
        {
            get
            {
                return this._PG_Pwd;
            }
            set
            {
                this._PG_Pwd = value;
            }
        }

        public bool IsDebugMode
        {
            get
            {
                return this._IsDebugMode;
            }
            set
            {
                this._IsDebugMode = value;
            }
        }

        public string LogDirectory
        {
            get
            {
                return this._LogDirectory;
            }
            set
            {
                this._LogDirectory = value;
            }
        }

        public int ERPUserId
        {
            get
            {
                return this._ERPUserId;
            }
            set
            {
                this._ERPUserId = value;
            }
        }

        public bool IsShowMsg
        {
            get
            {
                return this._IsShowMsg;
            }
            set
            {
                this._IsShowMsg = value;
            }
        }

        public bool IsDBFlag
        {
            get
            {
                return this._IsDBFlag;
            }
            set
            {
                this._IsDBFlag = value;
            }
        }

        public bool IsTxtFlag
        {
            get
            {
                return this._IsTxtFlag;
            }
            set
            {
                this._IsTxtFlag = value;
            }
        }

        #endregion
    }

    /// <summary>
    /// Sends plain-text, high-priority mail through a single static SMTP server setting shared by
    /// all instances.
    /// </summary>
    public class C_Mail
    {
        public static string SMTPServer = "smtp.gmail.com";
        public static bool SMTPSSL = true;

        /// <summary>
        /// Returns false without sending when sender, recipient, password or server is an empty
        /// string or the port is not positive; null values are not caught by these checks. Returns
        /// true after a send.
        /// </summary>
        public bool SendEmail(string PFrom, string PTo, string PFromPwd, string PSubject = "", string PCC = "", string PBCC = "", string PBody = "", string PAttPath = "", int SMTPPort = 25)
        {
            try
            {
                if (PFrom == "") return false;
                if (PTo == "") return false;
                if (PFromPwd == "") return false;
                if (SMTPServer == "") return false;
                if (SMTPPort <= 0) return false;

                using (var mail = new System.Net.Mail.MailMessage())
                {
                    mail.From = new System.Net.Mail.MailAddress(PFrom);
                    mail.To.Add(PTo);
                    if (PCC != "") mail.CC.Add(PCC);
                    if (PBCC != "") mail.Bcc.Add(PBCC);
                    // The caller's subject is wrapped in a fixed prefix and suffix.
                    mail.Subject = "Auto Mail(" + PSubject + ") from FenvoRa";
                    mail.Body = PBody;
                    mail.IsBodyHtml = false;
                    mail.Priority = System.Net.Mail.MailPriority.High;
                    if (PAttPath != "")
                    {
                        var attachment = new System.Net.Mail.Attachment(PAttPath);
                        mail.Attachments.Add(attachment);
                    }

                    using (var smtp = new System.Net.Mail.SmtpClient(SMTPServer))
                    {
                        smtp.EnableSsl = SMTPSSL;
                        // The sender's login, assigned below, is the only credential: default
                        // credentials would be replaced by it, and Mono does not support them.
                        smtp.UseDefaultCredentials = false;
                        smtp.DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.Network;
                        // The value is in milliseconds, about 33 minutes.
                        smtp.Timeout = 2000000;
                        smtp.Credentials = new System.Net.NetworkCredential(PFrom, PFromPwd);
                        smtp.Port = SMTPPort;
                        // This callback is process-wide on ServicePointManager, so it also applies
                        // to other TLS connections the process opens.
                        System.Net.ServicePointManager.ServerCertificateValidationCallback = AcceptAllCertifications;
                        smtp.Send(mail);
                        return true;
                    }
                }


            }
            catch (Exception Ex)
            {
                // Rethrowing here means callers see send failures as exceptions, not as a false
                // result.
                throw Ex;
            }
            finally
            {

            }
        }

        /// <summary>
        /// Accepts a server certificate only when no SSL policy errors were reported.
        /// </summary>
        public bool AcceptAllCertifications(object sender, System.Security.Cryptography.X509Certificates.X509Certificate certification, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
        }
    }



}
