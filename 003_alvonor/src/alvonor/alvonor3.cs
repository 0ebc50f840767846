/*
 * Enumerations for database kind, record existence state, query filtering, delete mode, return
 * kind and SQL operation kind. Each starts at 1, so a default value of 0 matches no named member,
 * and the alias names reuse earlier values.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Collections.Concurrent;
using System.Data.SqlClient;

namespace alvonor
{
	public enum EDataBaseType
	{
		SqlServerDb = 1,
		MySqlDb,
		SQLite,
		/// <summary>
		/// Mssql equals SqlServerDb (1), so Enum.ToString on 1 may give either name.
		/// </summary>
		Mssql = SqlServerDb,
		Mysql = MySqlDb
	}

	public enum EDataExistType
	{
		ExistAndEffective = 1,
		ExistButLogicDeleted,
		NotExist,
		DataIsUseful = ExistAndEffective,
		DataIsDeleted = ExistButLogicDeleted,
		DataIsNoExisted = NotExist
	}

	public enum EDataQueryType
	{
		AllData = 1,
		ValidData,
		LogicDeletedData,
		/// <summary>SQL 里尚无 WHERE / 已有 WHERE</summary>
		NoWhere,
		HasWhere,
		Normal = AllData,
		OnlyActived = ValidData
	}

	public enum EDeleteType
	{
		LogicalDelete = 1,
		RealDelete,
		PhysicalDelete = RealDelete
	}

	public enum ERetunType
	{
		ReturnNormal = 1,
		ReturnLastId,
		ReturnID,
		ReturnRecord,
		ReturnLastID = ReturnLastId
	}

	public enum ESQLOperType
	{
		eSQLOperTypeAdd = 1,
		eSQLOperTypeUpdate,
		eSQLOperTypeDelete,
		eSQLOperTypeSearch
	}
}
