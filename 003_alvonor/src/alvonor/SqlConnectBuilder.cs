/*
 * Builds a SQL Server connection string from the server, database and credential properties, and
 * ToString returns the same string. With integrated security, User and Password are left out.
 * Otherwise they are written into the string as given, along with Persist Security Info=True.
 */
using System;
using System.Data.SqlClient;
using alvonorTool;

namespace alvonor
{
    [Serializable]//序列化能让DataSet传值  
    public class SqlConnectBuilder
    {

        string _Schema;


        string _Proxy;

        bool _Adapter;

        public string ServerName { get; set; }

        public string DefaultDBName { get; set; }


        public bool IntegratedSecurity { get; set; }

        public string User { get; set; }

        public string Password { get; set; }


        public string GetConnectString()
        {
            // Only this flag chooses the format. ServerName and DefaultDBName are inserted
            // unchanged in both branches, so a null property becomes an empty value.
            if (IntegratedSecurity)
            {
                // This branch runs only when the flag is true, so {2} always renders as "True".
                return string.Format("Data Source={0};Initial Catalog={1};Integrated Security={2};"
                    , ServerName
                    , DefaultDBName
                    , IntegratedSecurity
                    );
            }
            else
            {
                return string.Format("Data Source={0};Initial Catalog={1};Persist Security Info=True;User ID={2};Password={3}"
                    , ServerName
                    , DefaultDBName
                    , User
                    , Password
                    );
            }

        }

        public override string ToString()
        {
            return GetConnectString();
        }
    }

}
