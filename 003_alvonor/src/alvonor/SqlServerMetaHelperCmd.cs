using System.Collections.Generic;
using System.Data;


namespace alvonor
{
    /// <summary>
    /// Callers pass a command whose connection is already open, and the connection is closed once
    /// the call returns, so nothing returned here may depend on the command afterwards.
    /// </summary>
    public class SqlServerMetaHelperCmd
    {
        public static List<string> GetFuncList(IDbCommand cmd)
        {

            // Returns null, not an empty list, so callers must check for null before enumerating.
            return null;
        }


        public static string GetFuncDefineText(IDbCommand cmd, string nameFun)
        {

            return null;

        }


        public static bool ExistFuncName(IDbCommand cmd, string NewName)
        {

            // Reports true for every name, whether or not an object with that name exists.
            return true;
        }


        public static string GetFuncTextMd5Id(IDbCommand cmd, string nameFun)
        {

            return null;
        }



        public static List<string> GetTableList(IDbCommand cmd)
        {

            return null;
        }




        public static bool ExistTableName(IDbCommand cmd, System.String TableName)
        {

            return true;
        }




        public static List<string> GetProcedureList(IDbCommand cmd)
        {

            return null;
        }


        /// <summary>
        /// Gives back null for any command passed in.
        /// </summary>
        public static System.Data.DataTable GetDataTable(IDbCommand x)
        {

            return null;
        }


        public static string GetProcedureDefineText(IDbCommand cmd, string nameFun)
        {

            return null;

        }


        public static bool ExistProcedureName(IDbCommand cmd, System.String NewName)
        {

            return true;
        }


        public static string GetProcdureTextMd5Id(IDbCommand cmd, string nameFun)
        {

            return null;

        }


    }

}
