/*
 * Writes T rows to MySQL with SQL built by reflection. INSERT column lists come from the model's
 * properties, UPDATE sets every property except the key and a few excluded names, and deletes
 * either remove rows or set iSys_IsDeleted=1. Column names are taken directly from property names,
 * so they must match the table. Table and key names come from GetTableName and
 * ReflectionModelAttr, and statements run through DbHelperMySql.
 */
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text;

namespace alvonor
{
    public class MySql_BaseDAL<T> : MySql_BQuery<T> where T : class
    {
        public int Add(T config, string col, ERetunType helper = ERetunType.ReturnNormal)
        {
            StringBuilder strSql = new StringBuilder();
            string objTableName = GetTableName();
            StringBuilder strSql2 = new StringBuilder();
            StringBuilder strSql3 = new StringBuilder();
            // For ReturnID and ReturnLastID, a LAST_INSERT_ID select is queued after the INSERT so
            // the batch returns the new key; ReturnNormal adds nothing.
            if (helper == ERetunType.ReturnID)
            {
                strSql2.Append(";SELECT LAST_INSERT_ID();");
                strSql3.Append(";SELECT LAST_INSERT_ID();");
            }
            else if (helper == ERetunType.ReturnLastID)
            {
                strSql2.Append(";SELECT LAST_INSERT_ID();");
                strSql3.Append(";SELECT LAST_INSERT_ID();");
            }
            bool sign = IsConsiderVerificationCode();
            // Scans public and non-public instance properties; f and l are the same property,
            // since the array is zipped with itself. Skipped are auto-increment and key-attributed
            // properties, generic types other than Nullable<>, and a property named slicode in any
            // case when IsConsiderVerificationCode is true.
            PropertyInfo[] properties1_Y = config.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            IEnumerable<MySqlParameter> source2_Index = from s in properties1_Y.Zip(properties1_Y, (PropertyInfo f, PropertyInfo l) => new
            {
                f = f,
                l = l
            }).ToArray()
                                                        where !IsAutoIncrease(s.f) && (!sign || !(s.l.Name.ToLower() == "slicode")) && !IsAttrPrimaryKey(s.f) && (!s.l.PropertyType.IsGenericType || Nullable.GetUnderlyingType(s.l.PropertyType) != null)
                                                        select new MySqlParameter(s.l.Name, s.f.GetValue(config, null));
            strSql.Append("INSERT INTO " + objTableName + " (");
            string pri = "";
            // For example, properties Name and Age give "Name , Age" here and "@Name , @Age"
            // below; with no properties left, both lists are empty.
            pri = (source2_Index.Count() > 0) ? source2_Index.Select((MySqlParameter p) => p.ParameterName).Join<string>(" , ") : "";
            string value3 = "";
            value3 = (source2_Index.Count() > 0) ? source2_Index.Select((MySqlParameter p) => "@" + p.ParameterName).Join<string>(" , ") : "";
            strSql.Append(pri);
            strSql.Append(") values( ");
            strSql.Append(value3);
            strSql.Append(")");
            if (IsExistColunmInDB("id") && !DbHelperMySql.ExistColumnValueInTable(objTableName, "id", 1))
            {
                strSql.Append(strSql2.ToString());
            }
            else
            {
                strSql.Append(strSql3.ToString());
            }
            // When a key is requested, GetSingle returns the LAST_INSERT_ID value; otherwise the
            // ExecuteSql result becomes the return value. A null result returns 0.
            object obj = helper == ERetunType.ReturnLastID || helper == ERetunType.ReturnID ? DbHelperMySql.GetSingle(strSql.ToString(), source2_Index.ToArray()) : DbHelperMySql.ExecuteSql(strSql.ToString(), source2_Index.ToArray());
            if (obj == null)
            {
                return 0;
            }
            // This lookup runs on every non-null result, so T needs a BSTPrimaryKey attribute or
            // an id property even in ReturnNormal mode, or it throws.
            object o = GetPrimaryKeyValue(config);
            // When the key is not auto-increment, LAST_INSERT_ID does not carry it, so ReturnID
            // returns the key value already on the model.
            if (helper == ERetunType.ReturnID && !IsAutoIncrease(typeof(T).GetProperty(ReflectionModelAttr.GetPriName(typeof(T)))))
            {
                return Convert.ToInt32(o);
            }
            return Convert.ToInt32(obj);
        }

        /// <summary>
        /// Builds the INSERT the same way as the T overload, over the properties of M, but without
        /// the slicode exclusion.
        /// </summary>
        public int Add<M>(M last, string b, ERetunType field = ERetunType.ReturnNormal)
        {
            StringBuilder strSql = new StringBuilder();
            string objTableName = GetTableName();
            StringBuilder strSql2 = new StringBuilder();
            StringBuilder strSql3 = new StringBuilder();
            if (field == ERetunType.ReturnID)
            {
                strSql2.Append(";SELECT LAST_INSERT_ID();");
                strSql3.Append(";SELECT LAST_INSERT_ID();");
            }
            else if (field == ERetunType.ReturnLastID)
            {
                strSql2.Append(";SELECT LAST_INSERT_ID();");
                strSql3.Append(";SELECT LAST_INSERT_ID();");
            }
            PropertyInfo[] properties = last.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            IEnumerable<MySqlParameter> source = from s in properties.Zip(properties, (PropertyInfo f, PropertyInfo l) => new
            {
                f = f,
                l = l
            }).ToArray()
                                                 where !IsAutoIncrease(s.f) && !IsAttrPrimaryKey(s.f) && (!s.l.PropertyType.IsGenericType || Nullable.GetUnderlyingType(s.l.PropertyType) != null)
                                                 select new MySqlParameter(s.l.Name, s.f.GetValue(last, null));
            strSql.Append("INSERT INTO " + objTableName + " (");
            string pri = "";
            pri = (source.Count() > 0) ? source.Select((MySqlParameter p) => p.ParameterName).Join<string>(" , ") : "";
            string value = "";
            value = (source.Count() > 0) ? source.Select((MySqlParameter p) => "@" + p.ParameterName).Join<string>(" , ") : "";
            strSql.Append(pri);
            strSql.Append(") values( ");
            strSql.Append(value);
            strSql.Append(")");
            if (IsExistColunmInDB("id") && !DbHelperMySql.ExistColumnValueInTable(objTableName, "id", 1))
            {
                strSql.Append(strSql2.ToString());
            }
            else
            {
                strSql.Append(strSql2.ToString());
            }
            object obj = field == ERetunType.ReturnLastID || field == ERetunType.ReturnID ? DbHelperMySql.GetSingle(strSql.ToString(), source.ToArray()) : DbHelperMySql.ExecuteSql(strSql.ToString(), source.ToArray());
            if (obj == null)
            {
                return 0;
            }
            // last is cast to T only here, so for ReturnID with a non-auto-increment key, M must
            // be T or derive from it.
            if (field == ERetunType.ReturnID && !IsAutoIncrease(typeof(T).GetProperty(ReflectionModelAttr.GetPriName(typeof(T)))))
            {
                object o = GetPrimaryKeyValue(last as T);
                return Convert.ToInt32(o);
            }
            return Convert.ToInt32(obj);
        }

        /// <summary>
        /// Builds one parameterized INSERT from the first item's ToModel2Mysql names and passes it
        /// to ExecuteSqlTran with one parameter array per item, so every item must produce the same
        /// names. An empty list returns false without a database call.
        /// </summary>
        public bool AddList(List<T> init, string result)
        {
            if (init.Count == 0)
            {
                return false;
            }
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO " + GetTableName() + " (");
            List<MySqlParameter[]> values = init.Select((T temp) => temp.ToModel2Mysql().ToArray()).ToList();
            strSql.Append(init.First<T>().ToModel2Mysql().Select((MySqlParameter f) => f.ParameterName).Join<string>(" , "));
            strSql.Append(") values( ");
            strSql.Append(init.First<T>().ToModel2Mysql().Select((MySqlParameter f) => "@" + f.ParameterName).Join<string>(" , "));
            strSql.Append(") ");
            return DbHelperMySql.ExecuteSqlTran(strSql.ToString(), values);
        }

        public bool Update(T item, string visitor)
        {
            StringBuilder strSql = new StringBuilder();
            string objTableName = GetTableName();
            strSql.Append("update " + objTableName + " set ");
            PropertyInfo[] properties1_Z = item.GetType().GetProperties();
            // Properties named a_type, b_color, restnum or iscancel, in any letter case, are left
            // out of both the SET list and the parameters.
            IEnumerable<PropertyInfo> info1_Como = from w in properties1_Z
                                                   where w.Name.ToLower() != "a_type" && w.Name.ToLower() != "b_color" && w.Name.ToLower() != "restnum" && w.Name.ToLower() != "iscancel"
                                                   select w;
            string pk = ReflectionModelAttr.GetPriName(typeof(T));
            // For example, properties Id and Name with key Id give "update t set Name=@Name where
            // Id= @Id"; the key stays in the parameters for the WHERE clause.
            string value4_Info = info1_Como.Where((PropertyInfo p) => p.Name != pk).Select((PropertyInfo p) => p.Name + "=@" + p.Name).Join<string>(" , ");
            strSql.Append(value4_Info);
            strSql.Append(" where " + pk + "= @" + pk);
            MySqlParameter[] paras = info1_Como.Select((PropertyInfo p) => new MySqlParameter(p.Name, p.GetValue(item, null))).ToArray();
            return DbHelperMySql.ExecuteSql(strSql.ToString(), paras) > 0;
        }

        /// <summary>
        /// Binds to the generic four-argument overload, so result is executed as the SQL text, with
        /// an empty state and no parameters.
        /// </summary>
        public bool Update<M>(M item, string result)
        {
            return Update(item, result, "");
        }
        /// <summary>
        /// Success means DbHelperMySql.ExecuteSql returned more than zero.
        /// </summary>
        public bool Update(T info, string second, string state, params MySqlParameter[] paras)
        {
            return DbHelperMySql.ExecuteSql(second, paras, info, state) > 0;
        }

        public bool Update<M>(M param, string vis, string consumer, params MySqlParameter[] paras)
        {
            return DbHelperMySql.ExecuteSql(vis, paras, param, consumer) > 0;
        }

        /// <summary>
        /// Walks every item even after a failure and returns false if any update failed or
        /// GetExistStr returned "0". Messages accumulate in one list, which is passed to
        /// OnDataProcessing after each item together with that item's key.
        /// </summary>
        public bool UpdateList(List<T> config, string cfg, string util = "")
        {
            int prio_Item = 0;
            if (config.Count == 0)
            {
                return false;
            }
            int exist = 0;
            bool ok = true;
            List<string> exist2 = new List<string>();
            List<T> exist3 = new List<T>();
            foreach (T item in config)
            {
                // exist is the zero-based index of the item; a blank result or any value other
                // than "0" leads to an update.
                string existStr = ResultData.GetExistStr(GetType().Namespace + ".Exist", item, exist);
                prio_Item = GetPrimaryKeyValue(item).ToInt();
                if (string.IsNullOrWhiteSpace(existStr))
                {
                    if (Update(item, cfg, util))
                    {
                        exist2.Add("确实存在，已完成更新数据");
                    }
                    else
                    {
                        exist2.Add("确实存在，但更新数据失败");
                        ok = false;
                    }
                }
                else if (existStr == "0")
                {
                    exist2.Add("此数据不存在，id=" + prio_Item);
                    exist3.Add(item);
                    ok = false;
                }
                else if (Update(item, cfg, util))
                {
                    exist2.Add("已完成更新数据" + prio_Item);
                }
                else
                {
                    exist2.Add("更新数据失败" + prio_Item);
                    ok = false;
                }
                exist++;
                base.OnDataProcessing("UpdateList_Item", prio_Item, exist2);
            }
            return ok;
        }

        public bool Delete(int value_start, EDeleteType map = EDeleteType.LogicalDelete)
        {
            return Delete(" AND " + ReflectionModelAttr.GetPriName(typeof(T)) + "=@id", new[] { new MySqlParameter("id", value_start) }, map);
        }

        /// <summary>
        /// spec follows WHERE 1 = 1, so it must start with AND or be empty, and an empty spec
        /// affects every row. A null visitor becomes an empty array, and a delete type other than
        /// the two handled returns false.
        /// </summary>
        public bool Delete(string spec, MySqlParameter[] visitor, EDeleteType field = EDeleteType.LogicalDelete)
        {
            string targetTableName = GetTableName();
            if (field == EDeleteType.PhysicalDelete)
            {
                string text = "DELETE FROM " + targetTableName + " WHERE 1 = 1 " + spec;
                return DbHelperMySql.ExecuteSql(text, visitor ?? new MySqlParameter[0]) > 0;
            }
            if (field == EDeleteType.LogicalDelete)
            {
                string text = "UPDATE " + targetTableName + " SET iSys_IsDeleted=1 WHERE 1 = 1 " + spec;
                return DbHelperMySql.ExecuteSql(text, visitor ?? new MySqlParameter[0]) > 0;
            }
            return false;
        }

        public bool DeleteList(List<int> v, EDeleteType cont)
        {
            if (v.Count == 0)
            {
                return false;
            }
            if (v.Count == 1)
            {
                return Delete(v[0].ToInt(), cont);
            }
            bool pred = true;
            foreach (int id in v)
            {
                // The Delete call comes first so that it still runs after an earlier failure; for
                // ids 1, 2, 3 with 2 failing, all three are attempted and the result is false.
                pred = (Delete(id.ToInt(), cont) && pred);
            }
            return pred;
        }

        /// <summary>
        /// Sets iSys_IsActived to no__cust on the row whose id column equals key's primary key
        /// value; the WHERE clause uses the literal column id, whatever the key is named.
        /// </summary>
        public bool SetRecordActive(T key, int no__cust)
        {
            string objTableName = GetTableName();
            string value = "update " + objTableName + " set iSys_IsActived=@iSys_IsActived where id=@id";
            return DbHelperMySql.ExecuteSql(value, key, new MySqlParameter[2]
            {
            new MySqlParameter("iSys_IsActived", no__cust),
            new MySqlParameter("id", GetPrimaryKeyValue(key))
            }) > 0;
        }
    }
}
