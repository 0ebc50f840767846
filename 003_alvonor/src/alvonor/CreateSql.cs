/*
 * Builds SQL text and SqlParameter lists for a mapped type T by reflecting over its public
 * properties. Each method reads table metadata from _GetAttributesFromClass<T> and uses
 * DefstrOfPKeyName as the key column whenever PKey is null. Column lists are built from properties
 * that carry a SqlMisc.Attribute and a non-null GetAttributeColumnMetad result, leaving out those
 * whose IsAddKey is true. Caller templates are filled by plain string replacement of markers such
 * as @@where, @@fields, @@tablename and @fd1. Insert and update output keeps a @@tablename marker
 * in the SQL. When a property has IsProAsParam set, most methods switch to a procedure or function
 * form that depends on the database type.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Data.SqlClient;
using System.Linq;
using DataBaseType = alvonor.EDataBaseType;

namespace alvonor
{
    public partial class CreateSql
    {
        public static string _GetPageSelectSql<T>(string init, string attr)
        {
            DataTableField attributes = _GetAttributesFromClass<T>();
            string reference = attributes.PKey;
            string linearSystemKey = attributes.PKey;
            string strthree = attributes.IndexKey;
            string dataTableName = attributes.DataTableName;
            string tmpUserName = attributes.UserName;
            // With no PKey, both the selected key and the key used in the IsAddKey test fall back
            // to DefstrOfPKeyName.
            if (reference == null)
            {
                reference = linearSystemKey = attributes.DefstrOfPKeyName;
            }
            string priName = reference;
            PropertyInfo[] propertyInfoArray = typeof(T).GetProperties();
            List<string> cd = propertyInfoArray
                        .Where(p =>
                        {
                            SqlMisc.Attribute propAttr = Attribute.GetCustomAttribute(p, typeof(SqlMisc.Attribute)) as SqlMisc.Attribute;
                            // IsAddKey is filled in only when it has no value yet, and it becomes
                            // true for the key or IndexKey property. An explicit true or false on
                            // the attribute is kept.
                            if (propAttr != null && propAttr.IsAddKey.HasValue == false)
                            {
                                propAttr.IsAddKey = (linearSystemKey == p.Name || strthree == p.Name);
                            }

                            // Keeps only properties whose IsAddKey is false, so the key and index
                            // columns stay out of cd. The key is put back separately, in front of
                            // the other columns.
                            return GetAttributeColumnMetad(p) != null && propAttr != null && propAttr.IsAddKey == false;
                        })
                        .Select(p =>p.Name)
                        .ToList();

            string mainTableName = null;
            CreateSql.ParseTableName(dataTableName, null, out mainTableName, out tmpUserName);

            string resultSql = init;
            // A @@where marker is replaced even when attr is empty, which simply removes the
            // marker. Without a marker, a blank attr adds no WHERE.
            if (resultSql.Contains("@@where"))
            {
                resultSql = resultSql.Replace("@@where", attr);
            }
            else if (!string.IsNullOrWhiteSpace(attr))
            {
                resultSql += " WHERE " + attr;
            }

            if (resultSql.Contains("@@fields"))
            {
                // The key column always comes first and the rest follow in reflection order. For
                // example, Id with Name gives "[Id], [Name]".
                resultSql = resultSql.Replace("@@fields", "[" + priName + "], " +string.Join(", ", cd.Select(x => "[" + x + "]").ToArray()));
            }
            if (resultSql.Contains("@@tablename"))
            {
                resultSql = resultSql.Replace("@@tablename", !string.IsNullOrEmpty(tmpUserName) ? "[" + tmpUserName + "]" + "." + "[" + mainTableName + "]" : "[" + mainTableName + "]");
            }

            string num12 = "@End SELECT [" + priName + "], " + string.Join(", ", cd.Select(x => "[" + x + "]").ToArray())
                        + " FROM(" + resultSql
                        + ") as t1";
            // Any @Begin or @End marker anywhere in the combined text, including the caller's
            // inner query, is stripped.
            num12 = num12.Replace("@Begin", "").Replace("@End", "");

            EDataQueryType linearSystem;
            // The test is case-insensitive and looks at the whole text. A WHERE inside the inner
            // query therefore also counts as HasWhere.
            if (num12.ToUpper().Contains("WHERE "))
            {
                linearSystem = EDataQueryType.HasWhere;
            }
            else
            {
                linearSystem = EDataQueryType.NoWhere;
            }
            return WhereClauseEx.GetWhereClause<T>(num12, linearSystem);
        }

        public static string GetSelectSql<T>(string setup, string attr)
        {
            DataTableField attributes = _GetAttributesFromClass<T>();
            string pKey = attributes.PKey;
            DataBaseType dbTysetupe = attributes.DBTyinit;
            string defstrOfPKeyName = attributes.DefstrOfPKeyName;
            if (pKey == null)
                pKey = defstrOfPKeyName;

            PropertyInfo[] pis = typeof(T).GetProperties();
            List<string> colnames = new List<string>();
            List<string> proparams = new List<string>();
            foreach (PropertyInfo p in pis)
            {
                ColumnMetad desttable = GetAttributeColumnMetad(p);
                var attr1 = Attribute.GetCustomAttribute(p, typeof(SqlMisc.Attribute)) as SqlMisc.Attribute;
                if (desttable != null && attr1 != null && (!attr1.IsAddKey.HasValue || attr1.IsAddKey.Value == false))
                {
                    // Columns marked IsOnlyGet are left out of the select list, but they can still
                    // count toward proparams below.
                    if (desttable.IsOnlyGet != true)
                    {
                        colnames.Add(p.Name);
                    }
                    if (attr1.IsProAsParam == true)
                    {
                        proparams.Add(p.Name);
                    }
                }
            }

            string priName = pKey;
            // The key is unbracketed and has a leading space. For example, Id with Name and Age
            // gives " Id, [Name], [Age]".
            string sqlstr = setup.Replace("@fd1", " " + priName + ", " + string.Join(", ", colnames.Select(x => "[" + x + "]").ToArray()));
            sqlstr = sqlstr.Replace("@fd1", " " + string.Join(", ", colnames.Select(x => "[" + x + "]").ToArray()));

            //如果proparams=0 说明不是函数，那么就直接传条件；否则替换@@return为添加好的条件。
            if (proparams == null || proparams.Count == 0)
            {
                if (!string.IsNullOrWhiteSpace(attr))
                    sqlstr += " WHERE " + attr;
            }
            else
            {
                // Mssql and every other type except Mysql put attr in place of the
                // RETUNSTRTOREPLACE marker.
                if (dbTysetupe == DataBaseType.Mssql)
                    sqlstr = sqlstr.Replace(CreateSql.RETUNSTRTOREPLACE, attr);
                else if (dbTysetupe == DataBaseType.Mysql)
                {
                    // attr must not be null here. The filter is placed in front of the first "
                    // LIMIT " (with a space on each side); without that text nothing changes.
                    if (attr.Trim().Length > 0)
                    {
                        sqlstr = sqlstr.Replace(" LIMIT ", " WHERE " + attr + " LIMIT ");
                    }
                }

                else
                    sqlstr = sqlstr.Replace(CreateSql.RETUNSTRTOREPLACE, attr);
            }
            return sqlstr;
        }

        /// <summary>
        /// Builds an INSERT whose values are parameters named cont plus the property name, with
        /// null property values sent as DBNull.Value. The key value comes from a GUID made in .NET,
        /// or from the server, depending on the database type and return mode.
        /// </summary>
        public static SqlModel GetInsertSqlModel<T>(T reference, string cont, ERetunType c = ERetunType.ReturnNormal)
        {
            DataTableField attributes = _GetAttributesFromClass<T>();
            string pKey = attributes.PKey;
            DataBaseType dbTyinit = attributes.DBTyinit;
            string defstrOfPKeyName = attributes.DefstrOfPKeyName;
            if (pKey == null)
                pKey = defstrOfPKeyName;

            List<SqlParameter> prms = new List<SqlParameter>();
            PropertyInfo[] pis = typeof(T).GetProperties();
            List<string> colnames = new List<string>();
            List<string> proparams = new List<string>();
            foreach (PropertyInfo p in pis)
            {
                ColumnMetad desttable = GetAttributeColumnMetad(p);
                var attr = Attribute.GetCustomAttribute(p, typeof(SqlMisc.Attribute)) as SqlMisc.Attribute;
                if (desttable != null && attr != null && (!attr.IsAddKey.HasValue || attr.IsAddKey.Value == false))
                {
                    if (desttable.IsOnlyGet != true)
                    {
                        colnames.Add(p.Name);
                        // Every writable column gets exactly one parameter here, even when it is
                        // also marked IsProAsParam.
                        prms.Add(new SqlParameter(cont + p.Name, p.GetValue(reference, null) ?? DBNull.Value));
                    }
                    if (attr.IsProAsParam == true)
                    {
                        proparams.Add(p.Name);
                        // A read-only procedure parameter is not in the column list but still
                        // needs a parameter value.
                        if (desttable.IsOnlyGet == true)
                            prms.Add(new SqlParameter(cont + p.Name, p.GetValue(reference, null) ?? DBNull.Value));
                    }
                }
            }
            string priName = pKey;

            string strsql = "";
            if (proparams == null || proparams.Count == 0)
            {
                // The key is a GUID literal made in .NET. For example, key Id, column Name and
                // cont "@" give "INSERT INTO [@@tablename]([Id], [Name]) VALUES('<guid>',
                // @Name);".
                strsql = "INSERT INTO [@@tablename]([" + priName + "], " + string.Join(", ", colnames.Select(x => "[" + x + "]").ToArray()) + ") VALUES('" + Guid.NewGuid().ToString() + "', " + string.Join(", ", colnames.Select(x => cont + x).ToArray()) + ");";
            }
            else
            {
                if (dbTyinit == DataBaseType.Mssql)
                {
                    if (c == ERetunType.ReturnNormal)
                    {
                        // The key is declared as a uniqueidentifier variable, and RETURNSTR is
                        // appended after the insert.
                        strsql = "DECLARE    @" + priName + " uniqueidentifier SET @" + priName + " = '" + Guid.NewGuid().ToString() + "'; INSERT INTO [@@tablename]([" + priName + "], " + string.Join(", ", colnames.Select(x => "[" + x + "]").ToArray()) + ") VALUES(@" + priName + ", " + string.Join(", ", colnames.Select(x => cont + x).ToArray()) + "); " + CreateSql.RETURNSTR;
                    }
                    else if (c == ERetunType.ReturnRecord)
                    {
                        // Here the server creates the key with NEWID(), and nothing is appended
                        // after the insert.
                        strsql = "INSERT INTO [@@tablename]([" + priName + "], " + string.Join(", ", colnames.Select(x => "[" + x + "]").ToArray()) + ") VALUES(NEWID(), " + string.Join(", ", colnames.Select(x => cont + x).ToArray()) + ");";
                    }
                }
                else if (dbTyinit == DataBaseType.Mysql)
                {
                    if (c == ERetunType.ReturnNormal)
                    {
                        // The MySQL forms use unbracketed identifiers and get the key from uuid().
                        // ReturnNormal keeps it in @inserttest.
                        strsql = "SET @inserttest = uuid(); INSERT INTO @@tablename(" + priName + ", " + string.Join(", ", colnames.Select(x =>x).ToArray()) + ") VALUES(@inserttest, " + string.Join(", ", colnames.Select(x => cont + x).ToArray()) + "); ";
                    }
                    else if (c == ERetunType.ReturnRecord)
                    {
                        strsql = "INSERT INTO @@tablename(" + priName + ", " + string.Join(", ", colnames.Select(x => x).ToArray()) + ") VALUES(uuid(), " + string.Join(", ", colnames.Select(x => cont + x).ToArray()) + ");";
                    }
                }

                else if (dbTyinit == DataBaseType.SQLite)
                {
                    // SQLite takes the key from an @key parameter, and no parameter for it is
                    // added to prms. Any database type or return mode not handled above leaves Sql
                    // empty.
                    strsql = "INSERT INTO @@tablename(" + priName + ", " + string.Join(", ", colnames.Select(x => x).ToArray()) + ") VALUES(@" + priName + ", " + string.Join(", ", colnames.Select(x => cont + x).ToArray()) + ");";
                }
            }

            return new SqlModel()
            {
                Sp = prms.ToArray(),
                Sql = strsql
            };
        }

        /// <summary>
        /// Builds an UPDATE, or a call to the table's _proc procedure when any property is
        /// IsProAsParam. Column parameters are prefixed with b. Key properties are prefixed with
        /// third or with "Condit_".
        /// </summary>
        public static SqlModel GetUpdateSqlModel<T>(T info, string b, string third)
        {
            DataTableField attributes = _GetAttributesFromClass<T>();
            string pKey = attributes.PKey;
            string defstrOfPKeyName = attributes.DefstrOfPKeyName;
            if (pKey == null)
                pKey = defstrOfPKeyName;

            List<SqlParameter> prms = new List<SqlParameter>();
            PropertyInfo[] pis = typeof(T).GetProperties();
            List<string> colnames = new List<string>();
            List<string> proparams = new List<string>();

            string priName = pKey;

            foreach (PropertyInfo p in pis)
            {
                ColumnMetad desttable = GetAttributeColumnMetad(p);
                var attr = Attribute.GetCustomAttribute(p, typeof(SqlMisc.Attribute)) as SqlMisc.Attribute;
                if (desttable != null && attr != null && (!attr.IsAddKey.HasValue || attr.IsAddKey.Value == false))
                {
                    if (desttable.IsOnlyGet != true)
                    {
                        // The key column is never put in the SET list, but its value is still
                        // passed as a parameter.
                        if (priName != p.Name)
                        {
                            colnames.Add(p.Name);
                        }
                        prms.Add(new SqlParameter(b + p.Name, p.GetValue(info, null) ?? DBNull.Value));
                    }
                    if (attr.IsProAsParam == true)
                    {
                        proparams.Add(p.Name);
                        if (desttable.IsOnlyGet == true)
                            prms.Add(new SqlParameter(b + p.Name, p.GetValue(info, null) ?? DBNull.Value));
                    }
                }
                else if (desttable != null && attr != null && (attr.IsAddKey.HasValue && attr.IsAddKey.Value == true) && proparams.Count > 0)
                {
                    // Key values are passed without the DBNull substitution used for the other
                    // columns.
                    prms.Add(new SqlParameter(third + p.Name, p.GetValue(info, null)));
                }
                else if (desttable != null && attr != null && attr.IsAddKey.HasValue && attr.IsAddKey.Value == true)
                {
                    prms.Add(new SqlParameter("Condit_" + p.Name, p.GetValue(info, null)));
                }
            }

            string strsql = "";
            if (proparams == null || proparams.Count == 0)
            {
                // Example with key Id, column Name and b "@": "UPDATE [@@tablename] SET [Name] =
                // @Name " followed by the clause from GetWhereClauseByID for Id.
                strsql = "UPDATE [@@tablename] SET " + string.Join(", ", colnames.Select(x => "[" + x + "] = " + b + x).ToArray()) + " " + CreateSql.GetWhereClauseByID(priName);
                // Throws when no parameter at all was collected, for instance when T has no mapped
                // properties.
                if (prms.ToArray().Length <= 0)
                {
                    throw new Exception(" prms.ToArray().Length <= 0", null);
                }
            }
            else
            {
                // Example: "[@@tablename]_proc @Name = @Name" when b is "@". The procedure text
                // has no WHERE, and the key is not among the named arguments.
                strsql = "[@@tablename]_proc " + string.Join(", ", colnames.Select(x => "@" + x + " = " + b + x).ToArray());
            }

            return new SqlModel()
            {
                Sp = prms.ToArray(),
                Sql = strsql
            };
        }

        public static string GetDeleteSql<T>(string reference)
        {
            DataTableField attributes = _GetAttributesFromClass<T>();
            string pKey = attributes.PKey;
            DataBaseType dbTyreference = attributes.DBTyinit;
            string defstrOfPKeyName = attributes.DefstrOfPKeyName;
            if (pKey == null)
                pKey = defstrOfPKeyName;

            PropertyInfo[] destElement = typeof(T).GetProperties();
            List<string> proparams = new List<string>();
            foreach (PropertyInfo p in destElement)
            {
                ColumnMetad desttable = GetAttributeColumnMetad(p);
                var attr = Attribute.GetCustomAttribute(p, typeof(SqlMisc.Attribute)) as SqlMisc.Attribute;
                if (desttable != null && attr != null)
                {
                    if (attr.IsProAsParam == true)
                    {
                        proparams.Add(p.Name);
                    }
                }
            }

            string linearSystemKey = pKey;
            string sqlstr = reference;
            //如果proparams=0 说明不是函数，那么就直接传条件；否则替换@@return为添加好的条件。
            if (proparams == null || proparams.Count <= 0)
            {
                sqlstr += " WHERE " + linearSystemKey + " = @" + linearSystemKey + ";";
            }
            else
            {
                // Mssql and the other non-Mysql types put the condition in place of the
                // RETUNSTRTOREPLACE marker. Mysql appends it as a WHERE clause, the same as the
                // plain case.
                if (dbTyreference == DataBaseType.Mssql)
                    sqlstr = sqlstr.Replace(CreateSql.RETUNSTRTOREPLACE, linearSystemKey + " = @" + linearSystemKey + ";");
                else if (dbTyreference == DataBaseType.Mysql)
                {
                    sqlstr += " WHERE " + linearSystemKey + " = @" + linearSystemKey + ";";
                }
                else
                    sqlstr = sqlstr.Replace(CreateSql.RETUNSTRTOREPLACE, linearSystemKey + " = @" + linearSystemKey + ";");
            }

            return sqlstr;
        }

        public static SqlModel GetLogicDeleteSqlModel<T>(int mean_task, int selectioncount = 1, object key = null)
        {
            DataTableField attributes = _GetAttributesFromClass<T>();
            string pKey = attributes.PKey;
            string strTableName = attributes.DataTableName;
            string strUserName = attributes.UserName;
            DataBaseType dbTyclose = attributes.DBTyinit;
            string defstrOfPKeyName = attributes.DefstrOfPKeyName;
            
            if (pKey == null)
                pKey = defstrOfPKeyName;

            PropertyInfo[] propertyInfoArray = typeof(T).GetProperties();
            List<string> proparams = new List<string>();
            foreach (PropertyInfo p in propertyInfoArray)
            {
                SqlMisc.Attribute attr = Attribute.GetCustomAttribute(p, typeof(SqlMisc.Attribute)) as SqlMisc.Attribute;
                if (attr != null)
                {
                    // Unlike the other methods, IsProAsParam counts here even on properties
                    // without column metadata.
                    if (attr.IsProAsParam == true)
                    {
                        proparams.Add(p.Name);
                    }
                }
            }

            string linearSystemKey = pKey;
            List<SqlParameter> prms = new List<SqlParameter>();
            string mainTableName = null;
            CreateSql.ParseTableName(strTableName, null, out mainTableName, out strUserName);
            // Only the bracketed table name parsed by ParseTableName is used, with no schema
            // prefix.
            string selectSql = "UPDATE [" + mainTableName + "] SET IsValidate = " + mean_task;
            if (proparams == null || proparams.Count == 0)
            {
                selectSql += " WHERE " + linearSystemKey + " = @" + linearSystemKey + ";";
            }
            else
            {
                // In the procedure case the SQL text stays the same, and two more parameters are
                // added: one named by ShutdownElement, and Num carrying selectioncount.
                prms.Add(new SqlParameter(ShutdownData.Context.ShutdownElement(dbTyclose), mean_task));
                prms.Add(new SqlParameter("Num", selectioncount));

                selectSql = "UPDATE [" + mainTableName + "] SET IsValidate = " + mean_task
                    + " WHERE " + linearSystemKey + " = @" + linearSystemKey + ";";
            }
            // The key parameter is named with the bare key name, with no prefix, and a null key is
            // passed as is.
            prms.Add(new SqlParameter(linearSystemKey, key));

            return new SqlModel()
            {
                Sp = prms.ToArray(),
                Sql = selectSql
            };
        }

        public static string GetRowsSelectSql<T>(string info, string token)
        {
            DataTableField attributes = _GetAttributesFromClass<T>();
            string reference = attributes.PKey;
            string initek = attributes.IndexKey;
            string dataTableName = attributes.DataTableName;
            string text2 = attributes.UserName;
            string defstrOfPKeyName = attributes.DefstrOfPKeyName;
            
            if (reference == null)
            {
                reference = defstrOfPKeyName;
            }
            // Here the second excluded name is DefstrOfPKeyName, not IndexKey as in
            // _GetPageSelectSql.
            string priName = reference, linearSystemKey = reference, strthree = defstrOfPKeyName;
            List<SqlParameter> prms = CreateKeyParameters<T>(linearSystemKey, default(T)).ToList();
            PropertyInfo[] propertyInfoArray = typeof(T).GetProperties();
            
            List<string> cd = propertyInfoArray
                         .Where(p =>
                         {
                             SqlMisc.Attribute attr = Attribute.GetCustomAttribute(p, typeof(SqlMisc.Attribute)) as SqlMisc.Attribute;
                             if (attr != null)
                             {
                                 // Unlike the paged select, this always overwrites IsAddKey, so
                                 // any value set on the attribute is ignored.
                                 attr.IsAddKey = (linearSystemKey == p.Name || strthree == p.Name);
                             }

                             return GetAttributeColumnMetad(p) != null && attr != null && attr.IsAddKey == false;
                         })
                         .Select(p => p.Name)
                         .ToList();

            string mainTableName = null;
            CreateSql.ParseTableName(dataTableName, null, out mainTableName, out text2);
            string resultSql = info;
            // @token becomes the bracketed key followed by the other column names without
            // brackets.
            resultSql = resultSql.Replace("@token", "[" + priName + "], " + string.Join(", ", cd.ToArray()));
            resultSql = resultSql.Replace("@@where", token);
            if (resultSql.Contains("@@tablename"))
            {
                resultSql = resultSql.Replace("@@tablename", !string.IsNullOrEmpty(text2) ? "[" + text2 + "]" + "." + "[" + mainTableName + "]" : "[" + mainTableName + "]");
            }
            string val = string.Concat(new string[]
            {
                @"SELECT * FROM 
                (SELECT t3.*,ROW_NUMBER() OVER (ORDER BY ", initek, " DESC) as rowNumber FROM (" + resultSql , ")t3) t4 WHERE t4.rowNumber between @PAGEFIRST and @PAGEINDEX " + "ORDER BY " + initek + " DESC"
            });
            val = val.Replace("@token", "[" + priName + "], " + string.Join(", ", cd.ToArray()));
            // The wrapper always contains WHERE, so the HasWhere query type is passed.
            return WhereClauseEx.GetWhereClause<T>(val, EDataQueryType.HasWhere);
        }

        /// <summary>
        /// Returns a one-element array: a parameter named ident.ToString() whose value is b.
        /// </summary>
        private static SqlParameter[] CreateKeyParameters<T>(object ident, T b)
        {
            SqlParameter[] parm = new SqlParameter[]
            {
                new SqlParameter(ident.ToString(),b)
            };
            return parm;
        }
    }
}
