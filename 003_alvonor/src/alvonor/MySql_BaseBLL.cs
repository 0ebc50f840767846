/*
 * Thin business layer over MySql_BaseDAL<T>: each method forwards to the private DAL instance
 * created with the object, turning counts into booleans where needed. AddReturnId asks for
 * ReturnID mode, and Delete always asks for a logical delete.
 */
using System.Collections.Generic;

namespace alvonor
{
    public class MySql_BaseBLL<T> : MySql_BQuery<T> where T : class
    {
        private MySql_BaseDAL<T> client = new MySql_BaseDAL<T>();

        /// <summary>
        /// True when the DAL returns a value above zero.
        /// </summary>
        public bool Add(T res, string second)
        {
            return client.Add(res, second) > 0;
        }

        public int Add<M>(M last, string connection, ERetunType c = ERetunType.ReturnNormal)
        {
            return client.Add(last, connection, c);
        }

        public int AddReturnId(T task, string counter)
        {
            return client.Add(task, counter, ERetunType.ReturnID);
        }

        public bool AddList(List<T> i, string reg)
        {
            return client.AddList(i, reg);
        }
        public bool Update(T def, string cust)
        {
            return client.Update(def, cust);
        }

        public bool Update<M>(M last, string map)
        {
            return client.Update(last, map);
        }

        public bool UpdateList(List<T> asset, string map, string res = "")
        {
            return client.UpdateList(asset, map, res);
        }

        public bool Delete(int config_Low)
        {
            return client.Delete(config_Low, EDeleteType.LogicalDelete);
        }
    }
}
