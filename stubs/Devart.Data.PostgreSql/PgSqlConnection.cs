// Stand-in for Devart's PgSqlConnection: only the members the project calls, handing on to Npgsql.
using System.ComponentModel;
using System.Data;
using Npgsql;

namespace Devart.Data.PostgreSql
{
    public class PgSqlConnection : Component
    {
        internal NpgsqlConnection Cn = new NpgsqlConnection();

        public PgSqlConnection()
        {
        }

        public PgSqlConnection(string _ConStr)
        {
            ConnectionString = _ConStr;
        }

        // Kept as text and parsed by Npgsql only when the connection opens, as the designer's
        // component is never opened.
        public string ConnectionString { get; set; }

        public string Name { get; set; }

        public object Owner { get; set; }

        public ConnectionState State
        {
            get { return Cn.State; }
        }

        public void Open()
        {
            Cn.ConnectionString = ConnectionString;
            Cn.Open();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Cn.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
