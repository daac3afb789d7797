using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Devart.Data.PostgreSql;

namespace JalroTec
{
    /// <summary>
    /// Database calls, logging and messages shared by C_Main and the form. Each call opens its own
    /// connection from C_Main.PGConStr.
    /// </summary>
    public class C_Common
    {
        public C_Common()
        {
        }

        public C_Common(C_Main _ObjMain)
        {
        }

        /// <summary>
        /// Writes the message and the exception to ServiceLog_yyyyMMdd.txt in LogDirectory when
        /// TxtLogFlag is on, and to the table comn_servicelog when DBLogFlag is on.
        /// </summary>
        public void WriteLog(Exception _Ex, string _Msg = "")
        {
            string Detail = _Ex == null ? "" : _Ex.ToString();
            try
            {
                if (C_Main.TxtLogFlag)
                {
                    File.AppendAllText(Path.Combine(C_Main.LogDirectory, "ServiceLog_" + DateTime.Today.ToString("yyyyMMdd") + ".txt"),
                                       DateTime.Now + " - " + _Msg + " " + Detail + Environment.NewLine);
                }
                if (C_Main.DBLogFlag)
                {
                    using (PgSqlConnection Cn = new PgSqlConnection(C_Main.PGConStr))
                    {
                        Cn.Open();
                        using (PgSqlCommand Cmd = new PgSqlCommand("INSERT INTO comn_servicelog(clientid,branchid,userid,machine,message,errordetail) VALUES(@clientid,@branchid,@userid,@machine,@message,@errordetail);", Cn))
                        {
                            Cmd.Parameters.AddWithValue("clientid", C_Main.ClientId);
                            Cmd.Parameters.AddWithValue("branchid", C_Main.BranchId);
                            Cmd.Parameters.AddWithValue("userid", C_Main.CurrUser);
                            Cmd.Parameters.AddWithValue("machine", C_Main.MachineMac ?? "");
                            Cmd.Parameters.AddWithValue("message", _Msg ?? "");
                            Cmd.Parameters.AddWithValue("errordetail", Detail);
                            Cmd.ExecuteNonQuery();
                        }
                    }
                }
            }
            catch (Exception)
            {
                // A log that cannot be written must not hide the caller's own error.
            }
        }

        /// <summary>
        /// Type 2 asks Yes/No and answers true on Yes. With IsShowMsg off nothing is shown: the
        /// message is logged and the answer is yes.
        /// </summary>
        public bool ShowMsg(string _Msg, int _Type = 1)
        {
            if (!C_Main.IsShowMsg)
            {
                WriteLog(null, _Msg);
                return true;
            }
            if (_Type == 2)
            {
                return MessageBox.Show(_Msg, "Costing Monitor", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
            }
            MessageBox.Show(_Msg, "Costing Monitor");
            return true;
        }

        public string PgScaler(string _Sql)
        {
            object Val = RunOnNewCon(_Sql, Cmd => Cmd.ExecuteScalar());
            return Val == null || Val == DBNull.Value ? null : Val.ToString();
        }

        public DataTable GetDetDT(string _Sql)
        {
            return RunOnNewCon(_Sql, Cmd =>
            {
                DataTable DT = new DataTable();
                DT.Load(Cmd.ExecuteReader());
                return DT;
            });
        }

        public DataRow GetDetDR(string _Sql)
        {
            DataTable DT = GetDetDT(_Sql);
            return DT.Rows.Count == 0 ? null : DT.Rows[0];
        }

        public DataView GetDetDV(string _Sql)
        {
            return GetDetDT(_Sql).DefaultView;
        }

        public int PgExecute(string _Sql)
        {
            return RunOnNewCon(_Sql, Cmd => Cmd.ExecuteNonQuery());
        }

        /// <summary>
        /// Runs several statements separated by semicolons as one script.
        /// </summary>
        public void PgScript(string _Sql)
        {
            PgExecute(_Sql);
        }

        /// <summary>
        /// Runs the script on the caller's connection, opening it when closed, and leaves it open
        /// for the next call.
        /// </summary>
        public void PgScript_NewCon(string _Sql, ref PgSqlConnection _Cn)
        {
            try
            {
                if (_Cn.State == ConnectionState.Closed)
                {
                    _Cn.Open();
                }
                using (PgSqlCommand Cmd = new PgSqlCommand(_Sql, _Cn))
                {
                    Cmd.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                WriteLog(e, _Sql);
                throw;
            }
        }

        /// <summary>
        /// Runs the SQL on a connection of its own from C_Main.PGConStr; a failure is logged with
        /// the SQL and thrown on.
        /// </summary>
        T RunOnNewCon<T>(string _Sql, Func<PgSqlCommand, T> _Run)
        {
            try
            {
                using (PgSqlConnection Cn = new PgSqlConnection(C_Main.PGConStr))
                {
                    Cn.Open();
                    using (PgSqlCommand Cmd = new PgSqlCommand(_Sql, Cn))
                    {
                        return _Run(Cmd);
                    }
                }
            }
            catch (Exception e)
            {
                WriteLog(e, _Sql);
                throw;
            }
        }
    }
}
