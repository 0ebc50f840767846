using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using alvonor;
using MySql.Data.MySqlClient;
using Xunit;

namespace tests.alvonor_
{
    /// <summary>Against the MariaDB of ALVONOR_MYSQL; each test lays the table alv_item anew.</summary>
    public class MySqlTests
    {
        class TableAttribute : Attribute { public TableAttribute(string name) { } }

        [Table("alv_item")]
        public class Item
        {
            public int id { get; set; }
            public string name { get; set; }
            public int? qty { get; set; }
            public int iSys_IsDeleted { get; set; }
            public int iSys_IsActived { get; set; } = 1;
        }

        public MySqlTests()
        {
            DbHelperMySql.connectionString = Environment.GetEnvironmentVariable("ALVONOR_MYSQL")
                ?? "Server=127.0.0.1;Port=3306;Database=alvonor_test;Uid=alvonor;Pwd=alvonor;SslMode=Disabled;Allow User Variables=True";
            MySqlHelperEx.ExecuteNonQuery("DROP TABLE IF EXISTS alv_item", CommandType.Text);
            MySqlHelperEx.ExecuteNonQuery("CREATE TABLE alv_item (id INT AUTO_INCREMENT PRIMARY KEY, name VARCHAR(50), qty INT NULL, iSys_IsDeleted INT NOT NULL DEFAULT 0, iSys_IsActived INT NOT NULL DEFAULT 1)", CommandType.Text);
        }

        static Item[] Rows()
        {
            return MySqlHelperEx.GetDataTable("SELECT * FROM alv_item ORDER BY id", CommandType.Text).ToList<Item>().ToArray();
        }

        /// <summary>A7: statements, scalars, tables and transactions on ConnectStr; a failing transaction rolls back.</summary>
        [Fact]
        public void HelperRunsStatementsAndTransactions()
        {
            Assert.Equal(1, MySqlHelperEx.ExecuteNonQuery("INSERT INTO alv_item (name, qty) VALUES (@n, @q)", CommandType.Text, new MySqlParameter("@n", "a'b"), new MySqlParameter("@q", 3)));
            Assert.True(MySqlHelperEx.ExecuteTrans(new List<string> { "INSERT INTO alv_item (name) VALUES ('b')", "UPDATE alv_item SET qty = 9 WHERE name = 'b'" }));
            Assert.False(MySqlHelperEx.ExecuteTrans(new List<string> { "INSERT INTO alv_item (name) VALUES ('c')", "INSERT INTO no_such_table VALUES (1)" }));
            Assert.Equal(2L, Convert.ToInt64(MySqlHelperEx.ExecuteScalar("SELECT COUNT(*) FROM alv_item", CommandType.Text)));
            Assert.Equal(new[] { "a'b", "b" }, Rows().Select(r => r.name));
            Assert.Equal(9, Rows()[1].qty);
            using (var rd = MySqlHelperEx.ExecuteReader("SELECT name FROM alv_item WHERE qty = @q", CommandType.Text, new MySqlParameter("@q", 3)))
                Assert.Equal("a'b", rd.ToList<string>().Single());
            Assert.Throws<MySqlException>(() => MySqlHelperEx.GetDataSet("SELECT * FROM no_such_table", CommandType.Text));
            string msg = null;
            Assert.False(MySqlHelperEx.TryConnect("Server=127.0.0.1;Port=1;Uid=x;Pwd=x;Connection Timeout=2", ref msg));
            Assert.NotNull(msg);
        }

        /// <summary>A5: MySql_CreateSql's statements run as built, values as parameters.</summary>
        [Fact]
        public void CreateSqlStatementsRun()
        {
            MySql_SqlModel ins = MySql_CreateSql.GetInsertSqlModel(new Item { name = "x", qty = 1 }, "@", ERetunType.ReturnLastId);
            int id = Convert.ToInt32(MySqlHelperEx.ExecuteScalar(ins.CommandText, ins.CommandType, ins.ParameterArray));
            MySql_SqlModel upd = MySql_CreateSql.GetUpdateSqlModel(new Item { id = id, name = "y", qty = 2 }, "@", null);
            Assert.Equal(1, MySqlHelperEx.ExecuteNonQuery(upd.CommandText, upd.CommandType, upd.ParameterArray));
            Assert.Equal("y", Rows().Single().name);
            MySql_SqlModel del = MySql_CreateSql.GetLogicDeleteSqlModel<Item>(id);
            Assert.True(MySqlHelperEx.ExecuteTransSimple((cmd, m) => m.Setting(del.CommandText, del.CommandType, del.ParameterArray)));
            Assert.Equal(1, Rows().Single().iSys_IsDeleted);
            var rows = MySqlHelperEx.GetDataTable(MySql_CreateSql.GetRowsSelectSql<Item>(null, "qty = 2"), CommandType.Text, new MySqlParameter("@PAGEFIRST", 1), new MySqlParameter("@PAGEINDEX", 5));
            Assert.Equal(id, rows.ToObject<Item>().id);
            Assert.Equal(1, MySqlHelperEx.ExecuteNonQuery(MySql_CreateSql.GetDeleteSql<Item>(null), CommandType.Text, new MySqlParameter("@id", id)));
            Assert.Empty(Rows());
        }

        /// <summary>A13: the BLL adds, updates, lists and deletes logically; the DAL deletes physically.</summary>
        [Fact]
        public void BllAddsUpdatesAndDeletes()
        {
            var bll = new MySql_BaseBLL<Item>();
            Assert.True(bll.Add(new Item { name = "a", qty = null }, null));
            Assert.True(bll.AddList(new List<Item> { new Item { name = "b", qty = 2 }, new Item { name = "c", qty = 3 } }, null));
            Assert.False(bll.AddList(new List<Item>(), null));
            Item[] r = Rows();
            Assert.Equal(new[] { "a", "b", "c" }, r.Select(x => x.name));
            Assert.Null(r[0].qty);
            r[0].qty = 7;
            Assert.True(bll.Update(r[0], null));
            Assert.True(bll.UpdateList(new List<Item> { r[1] }, "UPDATE alv_item SET qty = qty + 10 WHERE id = @id"));
            Assert.False(bll.UpdateList(new List<Item> { new Item { id = 99 } }, "UPDATE alv_item SET qty = 0 WHERE id = @id"));
            Assert.True(bll.Delete(r[2].id));
            Assert.Equal(new int?[] { 7, 12, 3 }, Rows().Select(x => x.qty));
            Assert.Equal(new[] { 0, 0, 1 }, Rows().Select(x => x.iSys_IsDeleted));
            var dal = new MySql_BaseDAL<Item>();
            int newId = bll.AddReturnId(new Item { id = 101, name = "d" }, null);
            Assert.Equal(Rows().Last().id, newId);
            Assert.True(dal.SetRecordActive(r[1], 0));
            Assert.True(dal.DeleteList(new List<int> { r[0].id, r[1].id }, EDeleteType.PhysicalDelete));
            Assert.Equal(new[] { "c", "d" }, Rows().Select(x => x.name));
            Assert.False(dal.DeleteList(new List<int> { 98, Rows()[1].id }, EDeleteType.PhysicalDelete));
            Assert.Equal(new[] { "c" }, Rows().Select(x => x.name));
        }

        /// <summary>A12: paging in one round trip, counts (an empty condition counts all), existence and logically deleted rows.</summary>
        [Fact]
        public void QueryPagesCountsAndTellsExistence()
        {
            for (int i = 1; i <= 5; i++)
                MySqlHelperEx.ExecuteNonQuery("INSERT INTO alv_item (name, qty, iSys_IsDeleted) VALUES (@n, @n, @d)", CommandType.Text, new MySqlParameter("@n", i), new MySqlParameter("@d", i == 5 ? 1 : 0));
            var q = new MySql_BQuery<Item>();
            PageModel<Item> page = q.GetPagingListBySql<Item>("alv_item", " AND qty > @q", "id DESC", 2, 1, new[] { new MySqlParameter("@q", 1) });
            Assert.Equal(new[] { 4, 3 }, page.PageList.Select(x => x.id));
            Assert.Equal(3, page.DataCount);
            Assert.Equal(2, page.PageCount);
            Assert.Equal(new[] { 3, 4 }, q.GetPagingListBySql<Item>("alv_item", null, "id", 2, 2).PageList.Select(x => x.id));
            Assert.Equal(4, q.GetCount("", null));
            Assert.True(q.Exist("", null));
            Assert.Equal(new[] { 2, 3 }, q.GetModelList(" AND qty IN (2, 3)").Select(x => x.id));
            Assert.Equal("2", q.GetModel(" AND id = 2", "SELECT * FROM alv_item WHERE 1=1", null).name);
            Assert.Null(q.GetModel(" AND id = 5", "SELECT * FROM alv_item WHERE 1=1", null));
            Assert.Equal(5, q.GetLogicDeletedModel(" AND id = 5", "SELECT * FROM alv_item WHERE 1=1", null).id);
            Assert.Equal(new[] { 5 }, q.GetDeletedModelList("1, 5").Select(x => x.id));
            Assert.True(q.ExistId(5));
            Assert.True(q.ExistButIsDeleted("id", "5"));
            Assert.Equal(EDataExistType.DataIsUseful, q.GetExistType("id", "1"));
            Assert.Equal(EDataExistType.DataIsDeleted, q.GetExistType("id", "5"));
            Assert.Equal(EDataExistType.DataIsNoExisted, q.GetExistType("id", "9"));
            Assert.Equal(5, q.GetLastId());
            Assert.Throws<MySqlException>(() => q.GetCount("no_such_column = 1", null));
            MySqlHelperEx.ExecuteNonQuery("DROP PROCEDURE IF EXISTS alv_page", CommandType.Text);
            MySqlHelperEx.ExecuteNonQuery("CREATE PROCEDURE alv_page(IN n INT) BEGIN SELECT id, name FROM alv_item LIMIT n; SELECT COUNT(*) AS total FROM alv_item; END", CommandType.Text);
            List<string> cols;
            PageModel<Item> byProc = q.GetPagingListByProc<Item>("alv_page", new[] { new MySqlParameter("n", 2) }, "total", out cols);
            Assert.Equal(new[] { "id", "name" }, cols);
            Assert.Equal(2, byProc.PageList.Count);
            Assert.Equal(5, byProc.DataCount);
            Assert.Equal(1, byProc.PageCount);
        }
    }
}
