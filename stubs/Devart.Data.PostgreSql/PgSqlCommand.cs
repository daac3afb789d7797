// Stand-in for Devart's PgSqlCommand: only the members the project calls, handing on to Npgsql.
using System;
using System.Data.Common;
using Npgsql;

namespace Devart.Data.PostgreSql
{
    public class PgSqlCommand : IDisposable
    {
        NpgsqlCommand Cmd;

        public PgSqlCommand(string _Sql, PgSqlConnection _Cn)
        {
            // No time limit, so a long costing batch runs until it ends or its backend is terminated.
            Cmd = new NpgsqlCommand(_Sql, _Cn.Cn) { CommandTimeout = 0 };
        }

        public NpgsqlParameterCollection Parameters
        {
            get { return Cmd.Parameters; }
        }

        public object ExecuteScalar()
        {
            return Cmd.ExecuteScalar();
        }

        public int ExecuteNonQuery()
        {
            return Cmd.ExecuteNonQuery();
        }

        public DbDataReader ExecuteReader()
        {
            return Cmd.ExecuteReader();
        }

        public void Dispose()
        {
            Cmd.Dispose();
        }
    }
}
