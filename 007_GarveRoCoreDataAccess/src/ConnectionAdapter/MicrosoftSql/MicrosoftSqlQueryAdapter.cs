/*
 * Builds SQL Server statement text for data object types: DataObjectSchemaManager.GetSchema
 * supplies the table name, id field and property list, and the query methods fill fixed pattern
 * strings with them. Values are embedded as literals, not parameters, formatted by
 * GetFieldValueString, while DDL column types come from GetFieldTypeString or GetSqlType. Format
 * and TransposeIntoPairs pair parallel name and value arrays into per-column fragments. The
 * discovery methods return scripts that test for, create and drop tables, columns, foreign keys
 * and unique indexes, deriving object names from table and member names so each create, exists and
 * delete script agrees.
 */
namespace GarveRo.Core.DataAccess.ConnectionAdapter.MicrosoftSql
{
	using GarveRo.Core.Common.Exceptions;
	using GarveRo.Core.DataObjects;

	using System;
	using System.Globalization;
	using System.Reflection;

	/// <summary>
	/// Query adapter for generating SQL queries.
	/// </summary>
	public sealed class MicrosoftSqlQueryAdapter
	{
		#region Constants, static fields

		/// <summary>
		/// T-SQL bit literals written for bool values.
		/// </summary>
		private const string TrueValue = "1";
		private const string FalseValue = "0";
		/// <summary>
		/// Opens a Unicode string literal that QuoteChar closes, so a string becomes N'...' for
		/// nvarchar columns.
		/// </summary>
		private const string PrefixString = "N'";
		private const string QuoteChar = "'";
		/// <summary>
		/// Written for a null string, so a null property is stored as an empty string, not as NULL.
		/// </summary>
		private const string EmptyStringValue = "''";
		/// <summary>
		/// ISO 8601 form with a T separator, which SQL Server reads the same way under any language
		/// or date-format setting; fractions of a second are not written.
		/// </summary>
		private const string TimeStampFormat = "yyyy-MM-ddTHH:mm:ss";
		/// <summary>
		/// Joined between names inside a pattern's outer brackets: Id and Name give Id],[Name,
		/// which the pattern turns into [Id],[Name].
		/// </summary>
		private const string BracketQuoteComma = "],[";
		private const string Comma = ",";
		/// <summary>
		/// Shared by update assignments and by the id conditions of select, update and delete, for
		/// example [Name] = N'Ann'.
		/// </summary>
		private const string FieldAssignExpressionPattern = "[{0}] = {1}";

		// Prefabricated query strings

		// SELECT
		private const string SelectAllPattern = "select [{0}] from [{1}];";
		/// <summary>
		/// The condition in {2} is inserted exactly as the caller wrote it.
		/// </summary>
		private const string SelectAllWherePattern = "select [{0}] from [{1}] where {2};";
		private const string SelectAllOrderByPattern = "select [{0}] from [{1}] order by {2};";

		// INSERT
		private const string InsertSingleValueRowPattern = "insert into [{0}] ([{1}]) values ({2});";
		/// <summary>
		/// Head, body and tail together form one multi-row insert: the head carries the column list
		/// and the first row, each body row ends with a comma, and the tail row ends the statement.
		/// </summary>
		private const string InsertHeadMultipleValueRowPattern = "insert into [{0}] ([{1}])\nvalues\n({2}),\n";
		private const string InsertBodyMultipleValueRowPattern = "({0}),\n";
		private const string InsertTailMultipleValueRowPattern = "({0});";

		// UPDATE
		private const string UpdatePattern = "update [{0}] set {1} where {2};";

		// DELETE
		private const string DeletePattern = "delete from [{0}] where {1};";

		// COUNT
		private const string CountAllPattern = "select count(*) from [{0}]";
		private const string CountWherePattern = "select count(*) from [{0}] where {1}";

		// SELECT PAGE
		private const string PageSelectAllPattern = "declare @Sort sql_variant;SET ROWCOUNT {2};SELECT @Sort = [{1}] FROM [{0}] ORDER BY [{1}];SET ROWCOUNT {3};SELECT [{4}] FROM [{0}] WHERE [{1}] >= @Sort and (SELECT count(*) FROM [{0}]) >= {2} ORDER BY [{1}];SET ROWCOUNT 0;";
		private const string PageSelectWherePattern = "declare @Sort sql_variant;SET ROWCOUNT {3};SELECT @Sort = [{2}] FROM [{0}] WHERE {1} ORDER BY [{2}];SET ROWCOUNT {4};SELECT [{5}] FROM [{0}] WHERE {1} and [{2}] >= @Sort and (SELECT count(*) FROM [{0}] WHERE {1}) >= {3} ORDER BY [{2}];SET ROWCOUNT 0;";

		// STORED PROCEDURE
		private const string StoredProcedurePattern = "exec {0} {1};";

		// C# datatypes
		private const string TypeSqlBool = "bit";
		/// <summary>
		/// Column types for generated DDL; decimals are fixed at 18 digits with 4 after the point,
		/// and strings have no length limit.
		/// </summary>
		private const string TypeSqlInt = "int";
		private const string TypeSqlDecimal = "decimal(18,4)";
		private const string TypeSqlString = "nvarchar(max)";
		private const string TypeSqlGuid = "uniqueidentifier";
		private const string TypeSqlDate = "datetime";

		// Discovery
		private const string DiscoveryTableExistsPattern = "select count(*) from [dbo].[sysobjects] where [xtype]='U' and [name]='{0}';";
		/// <summary>
		/// Each generated table lives in the dbo schema and gets a clustered primary key on the id
		/// column, named PK_ plus the table name.
		/// </summary>
		private const string DiscoveryTableCreatePattern = "create table [dbo].[{0}]({1}, constraint [PK_{0}] primary key clustered ([{2}] asc));";
		private const string DiscoveryTableDeletePattern = "drop table [dbo].[{0}]";
		/// <summary>
		/// One NOT NULL column definition; these are joined with commas into the create pattern's
		/// column list.
		/// </summary>
		private const string DiscoveryTableAddColumn1Pattern = "[{0}] {1} NOT NULL";
		/// <summary>
		/// Adding a column is split in two: it is first added as NULL, since existing rows have no
		/// value for it, and only after the update below fills every row can it be altered to NOT
		/// NULL.
		/// </summary>
		private const string DiscoveryTableAddColumn2Pattern = "ALTER TABLE [dbo].[{0}] ADD [{1}] {2} NULL;";
		private const string DiscoveryTableAddColumn3Pattern = "UPDATE [dbo].[{0}] set [{1}] = {2};ALTER TABLE [dbo].[{0}] ALTER COLUMN [{1}] {3} NOT NULL;";
		/// <summary>
		/// Counts foreign keys on the table whose referencing column is named {1}, whatever the
		/// constraint is called; the second join resolves the referenced column.
		/// </summary>
		private const string DiscoveryForeignKeyExistsPattern = "select count(*) from [dbo].[sysforeignkeys] f inner join [dbo].[syscolumns] c1 on f.fkeyid = c1.id and f.fkey = c1.colid inner join [dbo].[syscolumns] c2 on f.rkeyid = c2.id and f.rkey = c2.colid where object_name(f.fkeyid) = '{0}' and  c1.[name] = '{1}'";
		private const string DiscoveryForeignKeyCreatePattern = "alter table [dbo].[{0}] with check add constraint [fk_{0}_{1}] foreign key([{1}]) references [dbo].[{2}] ([{3}]);";
		private const string DiscoveryForeignKeyDeletePattern = "alter table [dbo].[{0}] drop [fk_{0}_{1}];";
		/// <summary>
		/// Looks for the index under the IX_ name that the unique create pattern gives it; the
		/// delete pattern drops that same name as a constraint.
		/// </summary>
		private const string DiscoveryIndexExistsPattern = "select count(*) from [dbo].[sysindexes] i where object_name(i.id) = '{0}' and  i.[name] = 'IX_{0}_{1}';";
		private const string DiscoveryIndexDeletePattern = "alter table [dbo].[{0}] drop constraint [IX_{0}_{1}];";
		private const string DiscoveryIndexUniqueCreatePattern = "alter table [dbo].[{0}] add constraint [IX_{0}_{1}] unique nonclustered ([{1}] asc);";

		// Invariant culture
		private static CultureInfo invariantCultureInfo;

		#endregion Constants, static fields

		#region SELECT queries

		/// <summary>
		/// Selects all rows with every column, id included, with no condition or order.
		/// </summary>
		public string GetQuerySelect(Type dataObjectType)
		{
			DataObjectSchema schema = DataObjectSchemaManager.GetSchema(dataObjectType);
			string fieldNamesString = string.Join(BracketQuoteComma, schema.GetFieldNameArrayIncludingId());
			return string.Format(CultureInfo.InvariantCulture, MicrosoftSqlQueryAdapter.SelectAllPattern, fieldNamesString, schema.TableName);
		}

		/// <summary>
		/// pageNumber counts from zero: with pageNumber 2 and pageSize 10, recordStart is 21, and
		/// rows 21 to 30 in sort order are returned.
		/// </summary>
		public string GetQuerySelectPage(Type dataObjectType, string whereCondition, string orderFieldName, int pageNumber, int pageSize)
		{
			DataObjectSchema schema = DataObjectSchemaManager.GetSchema(dataObjectType);
			string fieldNamesString = string.Join(BracketQuoteComma, schema.GetFieldNameArrayIncludingId());
			int recordStart = (pageNumber * pageSize) + 1;
			// A null or empty order field falls back to the id field.
			string sortField = (orderFieldName == null || orderFieldName.Length == 0) ? schema.IdFieldName : orderFieldName;
			// Doubles any closing bracket so the name stays a single identifier inside the
			// pattern's brackets.
			sortField = sortField.Replace("]", "]]");
			if (whereCondition == null || whereCondition.Length == 0)
			{
				// SET ROWCOUNT recordStart stops the first select after that many rows, so @Sort
				// ends up holding the sort value of row recordStart. SET ROWCOUNT pageSize then
				// caps the second select, which returns rows from that value on, and SET ROWCOUNT
				// 0 restores the unlimited default. The count test returns nothing when the table
				// has fewer than recordStart rows, where @Sort would otherwise hold the last row's
				// value.
				return string.Format(CultureInfo.InvariantCulture, MicrosoftSqlQueryAdapter.PageSelectAllPattern, schema.TableName, sortField, recordStart, pageSize, fieldNamesString);
			}
			else
			{
				// The condition is repeated in both selects and in the count, so paging runs over
				// the filtered rows only.
				return string.Format(CultureInfo.InvariantCulture, MicrosoftSqlQueryAdapter.PageSelectWherePattern, schema.TableName, whereCondition, sortField, recordStart, pageSize, fieldNamesString);
			}
		}

		public string GetQuerySelectById(Type dataObjectType, Guid id)
		{
			DataObjectSchema schema = DataObjectSchemaManager.GetSchema(dataObjectType);
			// The id is formatted by its property type, so a Guid id yields a condition such as
			// [Id] = 'guid text'.
			string whereCondition = string.Format(MicrosoftSqlQueryAdapter.FieldAssignExpressionPattern, schema.IdFieldName, this.GetFieldValueString(schema.IdFieldInfo.PropertyType, id));
			return GetQuerySelectWhere(dataObjectType, whereCondition);
		}

		public string GetQuerySelectWhere(Type dataObjectType, string whereCondition)
		{
			// A whole query (the workflow's, its @names bound by DABase) runs as it is.
			if (System.Text.RegularExpressions.Regex.IsMatch(whereCondition, DABase.WholeQueryPattern, System.Text.RegularExpressions.RegexOptions.IgnoreCase))
			{
				return whereCondition;
			}
			// Only a plain condition reaches this point, and it is wrapped as written into a
			// select of all columns.
			DataObjectSchema schema = DataObjectSchemaManager.GetSchema(dataObjectType);
			string fieldNamesString = string.Join(BracketQuoteComma, schema.GetFieldNameArrayIncludingId());
			return string.Format(CultureInfo.InvariantCulture, MicrosoftSqlQueryAdapter.SelectAllWherePattern, fieldNamesString, schema.TableName, whereCondition);
		}

		public string GetQuerySelectOrderBy(Type dataObjectType, string orderBy)
		{
			DataObjectSchema schema = DataObjectSchemaManager.GetSchema(dataObjectType);
			string fieldNamesString = string.Join(BracketQuoteComma, schema.GetFieldNameArrayIncludingId());
			// orderBy is inserted raw, so it may name several columns or directions, for example
			// [Name] desc.
			return string.Format(CultureInfo.InvariantCulture, MicrosoftSqlQueryAdapter.SelectAllOrderByPattern, fieldNamesString, schema.TableName, orderBy);
		}

		#endregion SELECT queries

		#region INSERT queries

		/// <summary>
		/// Gets the SQL insert query.
		/// </summary>
		/// <param name="dataObject">The data object.</param>
		/// <returns>SQL query</returns>
		public string GetQueryInsert(DOBase dataObject)
		{
			DataObjectSchema schema = DataObjectSchemaManager.GetSchema(dataObject.GetType());
			// Values are read through the same property list that supplies the names, so value i
			// lines up with column i.
			string[] fieldValues = this.GetFormattedFieldValuesArray(schema.GetFieldInfoArrayIncludingId(), dataObject);
			string fieldNamesString = string.Join(BracketQuoteComma, schema.GetFieldNameArrayIncludingId());
			string valueNamesString = string.Join(MicrosoftSqlQueryAdapter.Comma, fieldValues);
			return string.Format(CultureInfo.InvariantCulture, MicrosoftSqlQueryAdapter.InsertSingleValueRowPattern, schema.TableName, fieldNamesString, valueNamesString);
		}

		public string GetQueryInsert(DOBaseCollection dataObjects)
		{
			// A single object goes through the one-row form.
			if (dataObjects.Count == 1)
			{
				return GetQueryInsert(dataObjects[0]);
			}

			string queryString = string.Empty;
			// The schema comes from the first object's type and is used to read every row, so all
			// objects are read through that type's properties.
			DataObjectSchema schema = DataObjectSchemaManager.GetSchema(dataObjects[0].GetType());
			string fieldNamesString = string.Join(BracketQuoteComma, schema.GetFieldNameArrayIncludingId());
			for (int i = 0; i < dataObjects.Count; i++)
			{
				string[] fieldValues = this.GetFormattedFieldValuesArray(schema.GetFieldInfoArrayIncludingId(), dataObjects[i]);
				string valueNamesString = string.Join(MicrosoftSqlQueryAdapter.Comma, fieldValues);

				// With three objects the result is the head with row 1, a body line with row 2,
				// then the tail with row 3; with two, only the head and the tail are written.
				if (i == 0)
				{
					queryString = queryString + string.Format(CultureInfo.InvariantCulture, MicrosoftSqlQueryAdapter.InsertHeadMultipleValueRowPattern, schema.TableName, fieldNamesString, valueNamesString);
				}
				else if (i == (dataObjects.Count - 1))
				{
					queryString = queryString + string.Format(CultureInfo.InvariantCulture, MicrosoftSqlQueryAdapter.InsertTailMultipleValueRowPattern, valueNamesString);
				}
				else
				{
					queryString = queryString + string.Format(CultureInfo.InvariantCulture, MicrosoftSqlQueryAdapter.InsertBodyMultipleValueRowPattern, valueNamesString);
				}
			}
			return queryString;
		}

		#endregion INSERT queries

		#region UPDATE queries

		/// <summary>
		/// Gets the SQL update query.
		/// </summary>
		/// <param name="dataObject">The data object.</param>
		/// <returns>SQL query</returns>
		public string GetQueryUpdate(DOBase dataObject)
		{
			DataObjectSchema schema = DataObjectSchemaManager.GetSchema(dataObject.GetType());
			// Every field except the id is assigned, whether or not it changed; the id only
			// selects the row.
			string[] fieldValues = this.GetFormattedFieldValuesArray(schema.GetFieldInfoArrayExcludingId(), dataObject);
			// Pairs each name with its value, so Name and N'Ann' become [Name] = N'Ann'.
			string[] assignments = Format(MicrosoftSqlQueryAdapter.FieldAssignExpressionPattern, schema.GetFieldNameArrayExcludingId(), fieldValues);
			string valuesString = string.Join(MicrosoftSqlQueryAdapter.Comma, assignments);
			string whereCondition = string.Format(CultureInfo.InvariantCulture, MicrosoftSqlQueryAdapter.FieldAssignExpressionPattern, schema.IdFieldName, this.GetFormattedFieldValue(schema.IdFieldInfo, dataObject));
			return string.Format(CultureInfo.InvariantCulture, MicrosoftSqlQueryAdapter.UpdatePattern, schema.TableName, valuesString, whereCondition);
		}

		#endregion UPDATE queries

		#region DELETE queries

		/// <summary>
		/// Gets the SQL delete query.
		/// </summary>
		/// <param name="dataObject">The data object.</param>
		/// <returns>SQL query</returns>
		public string GetQueryDelete(DOBase dataObject)
		{
			DataObjectSchema schema = DataObjectSchemaManager.GetSchema(dataObject.GetType());
			// The statement deletes the rows whose id column equals the object's id value.
			string whereCondition = string.Format(CultureInfo.InvariantCulture, MicrosoftSqlQueryAdapter.FieldAssignExpressionPattern, schema.IdFieldName, this.GetFormattedFieldValue(schema.IdFieldInfo, dataObject));
			return string.Format(CultureInfo.InvariantCulture, MicrosoftSqlQueryAdapter.DeletePattern, schema.TableName, whereCondition);
		}

		#endregion DELETE queries

		#region COUNT queries

		public string GetQueryRecordCount(Type dataObjectType)
		{
			DataObjectSchema schema = DataObjectSchemaManager.GetSchema(dataObjectType);
			return string.Format(CultureInfo.InvariantCulture, MicrosoftSqlQueryAdapter.CountAllPattern, schema.TableName);
		}

		public string GetQueryRecordCount(Type dataObjectType, string whereCondition)
		{
			DataObjectSchema schema = DataObjectSchemaManager.GetSchema(dataObjectType);
			// The condition is inserted as written.
			return string.Format(CultureInfo.InvariantCulture, MicrosoftSqlQueryAdapter.CountWherePattern, schema.TableName, whereCondition);
		}

		#endregion COUNT queries

		#region STORED PROCEDURE queries

		public string GetQueryStoredProcedure(string name, params string[] args)
		{
			// The arguments are joined as given, so they must already be T-SQL literals: name p
			// with 1 and N'x' gives exec p 1,N'x';.
			return string.Format(CultureInfo.InvariantCulture, MicrosoftSqlQueryAdapter.StoredProcedurePattern, name, string.Join(MicrosoftSqlQueryAdapter.Comma, args));
		}

		#endregion STORED PROCEDURE queries

		#region Discovery scripts

		public string DiscoveryTableExists(Type dataObjectType)
		{
			DataObjectSchema schema = DataObjectSchemaManager.GetSchema(dataObjectType);
			// The query counts user tables of that name; a result above 0 means the table exists.
			return string.Format(CultureInfo.InvariantCulture, MicrosoftSqlQueryAdapter.DiscoveryTableExistsPattern, schema.TableName);
		}

		public string DiscoveryTableCreate(Type dataObjectType)
		{
			DataObjectSchema schema = DataObjectSchemaManager.GetSchema(dataObjectType);
			// Types and names come from the same property list, so each definition pairs a column
			// with its own type, for example [Id] uniqueidentifier NOT NULL.
			string[] columns = this.GetFormattedFieldTypesArray(schema.GetFieldInfoArrayIncludingId());
			string[] values = Format(MicrosoftSqlQueryAdapter.DiscoveryTableAddColumn1Pattern, schema.GetFieldNameArrayIncludingId(), columns);
			string valuesString = string.Join(MicrosoftSqlQueryAdapter.Comma, values);
			return string.Format(CultureInfo.InvariantCulture, MicrosoftSqlQueryAdapter.DiscoveryTableCreatePattern, schema.TableName, valuesString, schema.IdFieldName);
		}

		public string DiscoveryTableDelete(Type dataObjectType)
		{
			DataObjectSchema schema = DataObjectSchemaManager.GetSchema(dataObjectType);
			return string.Format(CultureInfo.InvariantCulture, MicrosoftSqlQueryAdapter.DiscoveryTableDeletePattern, schema.TableName);
		}

		/// <summary>
		/// Runs before DiscoveryTableAddColumn2 for the same column. The value only chooses the SQL
		/// type through its runtime type, so it must be non-null. An enum value throws
		/// DataAccessException here, because GetSqlType has no enum case.
		/// </summary>
		public string DiscoveryTableAddColumn1(Type dataObjectType, string columnName, object columnValue)
		{
			DataObjectSchema schema = DataObjectSchemaManager.GetSchema(dataObjectType);
			return string.Format(CultureInfo.InvariantCulture, MicrosoftSqlQueryAdapter.DiscoveryTableAddColumn2Pattern, schema.TableName, columnName, this.GetSqlType(columnValue.GetType()));
		}

		public string DiscoveryTableAddColumn2(Type dataObjectType, string columnName, object columnValue)
		{
			DataObjectSchema schema = DataObjectSchemaManager.GetSchema(dataObjectType);
			// The value is written twice: once as the fill for existing rows, and once, through
			// its runtime type, as the column type.
			return string.Format(CultureInfo.InvariantCulture, MicrosoftSqlQueryAdapter.DiscoveryTableAddColumn3Pattern, schema.TableName, columnName, this.GetFieldValueString(columnValue.GetType(), columnValue), this.GetSqlType(columnValue.GetType()));
		}

		public string DiscoveryForeignKeyExists(Type dataObjectType, string memberName)
		{
			DataObjectSchema schema = DataObjectSchemaManager.GetSchema(dataObjectType);
			// memberName is the referencing column looked for, not the constraint name.
			return string.Format(CultureInfo.InvariantCulture, MicrosoftSqlQueryAdapter.DiscoveryForeignKeyExistsPattern, schema.TableName, memberName);
		}

		public string DiscoveryForeignKeyCreate(Type dataObjectType, string memberName, Type memberReference)
		{
			DataObjectSchema schema = DataObjectSchemaManager.GetSchema(dataObjectType);
			DataObjectSchema schema2 = DataObjectSchemaManager.GetSchema(memberReference);
			// The constraint references the id column of the member type's table, so
			// memberReference needs a schema of its own.
			return string.Format(CultureInfo.InvariantCulture, MicrosoftSqlQueryAdapter.DiscoveryForeignKeyCreatePattern, schema.TableName, memberName, schema2.TableName, schema2.IdFieldName);
		}

		public string DiscoveryForeignKeyDelete(Type dataObjectType, string memberName)
		{
			DataObjectSchema schema = DataObjectSchemaManager.GetSchema(dataObjectType);
			// Drops by the fk_ name that DiscoveryForeignKeyCreate assigns, so only keys made
			// there match this name.
			return string.Format(CultureInfo.InvariantCulture, MicrosoftSqlQueryAdapter.DiscoveryForeignKeyDeletePattern, schema.TableName, memberName);
		}

		public string DiscoveryIndexExists(Type dataObjectType, string memberName)
		{
			DataObjectSchema schema = DataObjectSchemaManager.GetSchema(dataObjectType);
			return string.Format(CultureInfo.InvariantCulture, MicrosoftSqlQueryAdapter.DiscoveryIndexExistsPattern, schema.TableName, memberName);
		}

		public string DiscoveryIndexUniqueCreate(Type dataObjectType, string memberName)
		{
			DataObjectSchema schema = DataObjectSchemaManager.GetSchema(dataObjectType);
			// A unique constraint also creates an index of the same name, which is what
			// DiscoveryIndexExists finds in sysindexes.
			return string.Format(CultureInfo.InvariantCulture, MicrosoftSqlQueryAdapter.DiscoveryIndexUniqueCreatePattern, schema.TableName, memberName);
		}

		public string DiscoveryIndexDelete(Type dataObjectType, string memberName)
		{
			DataObjectSchema schema = DataObjectSchemaManager.GetSchema(dataObjectType);
			// The index is removed by dropping its constraint, since SQL Server does not drop an
			// index that enforces a constraint on its own.
			return string.Format(CultureInfo.InvariantCulture, MicrosoftSqlQueryAdapter.DiscoveryIndexDeletePattern, schema.TableName, memberName);
		}

		#endregion Discovery scripts

		#region Transformation of fields to SQL query; field value, field type , field String

		/// <summary>
		/// Returns one literal per property, in the order of the given array.
		/// </summary>
		private string[] GetFormattedFieldValuesArray(PropertyInfo[] fieldsInfo, DOBase dataObject)
		{
			string[] formattedFieldValues = new string[fieldsInfo.Length];
			for (int i = 0; i < fieldsInfo.Length; i++)
			{
				PropertyInfo fieldInfo = fieldsInfo[i];
				formattedFieldValues[i] = this.GetFormattedFieldValue(fieldInfo, dataObject);
			}
			return formattedFieldValues;
		}

		/// <summary>
		/// Formateds the field value.
		/// </summary>
		/// <param name="fieldInfo">The field info.</param>
		/// <param name="dataObject">The data object.</param>
		/// <returns>String value of type</returns>
		/// <exception cref="DataAccessException">Unsupported field type: + fieldInfo.PropertyType.ToString()</exception>
		private string GetFormattedFieldValue(PropertyInfo fieldInfo, DOBase dataObject)
		{
			// Reads the property's current value and formats it by the declared property type, not
			// by the value's runtime type.
			return this.GetFieldValueString(fieldInfo.PropertyType, fieldInfo.GetValue(dataObject, null));
		}

		/// <summary>
		/// Maps a property type to the column type used in CREATE TABLE; enums become int, and any
		/// other type, nullable types included, throws DataAccessException.
		/// </summary>
		private string GetFieldTypeString(Type dataType)
		{
			if (dataType.Equals(typeof(int)))
			{
				return MicrosoftSqlQueryAdapter.TypeSqlInt;
			}
			if (dataType.Equals(typeof(decimal)))
			{
				return MicrosoftSqlQueryAdapter.TypeSqlDecimal;
			}
			if (dataType.Equals(typeof(bool)))
			{
				return MicrosoftSqlQueryAdapter.TypeSqlBool;
			}
			if (dataType.Equals(typeof(string)))
			{
				return MicrosoftSqlQueryAdapter.TypeSqlString;
			}
			if (dataType.Equals(typeof(Guid)))
			{
				return MicrosoftSqlQueryAdapter.TypeSqlGuid;
			}
			if (dataType.Equals(typeof(DateTime)))
			{
				return MicrosoftSqlQueryAdapter.TypeSqlDate;
			}
			// An enum's BaseType is System.Enum, which is how this test recognizes every enum
			// type.
			if (dataType.BaseType.Equals(typeof(Enum)))
			{
				return MicrosoftSqlQueryAdapter.TypeSqlInt;
			}
			throw new DataAccessException("Unsupported data type: " + dataType.ToString());
		}

		private string[] GetFormattedFieldTypesArray(PropertyInfo[] fieldsInfo)
		{
			string[] formattedFieldValues = new string[fieldsInfo.Length];
			for (int i = 0; i < fieldsInfo.Length; i++)
			{
				PropertyInfo fieldInfo = fieldsInfo[i];
				formattedFieldValues[i] = this.GetFormattedFieldType(fieldInfo);
			}
			return formattedFieldValues;
		}

		/// <summary>
		/// Formateds the field type.
		/// </summary>
		/// <param name="fieldInfo">The field info.</param>
		/// <returns>String value of field type</returns>
		/// <exception cref="DataAccessException">Unsupported field type: + fieldInfo.PropertyType.ToString()</exception>
		private string GetFormattedFieldType(PropertyInfo fieldInfo)
		{
			return this.GetFieldTypeString(fieldInfo.PropertyType);
		}

		#endregion Transformation of fields to SQL query; field value, field type, field String

		#region Enhanced functionality

		/// <summary>
		/// Created on first use as en-US with the decimal separator set to a point, so decimals,
		/// floats and doubles are written with a point and no grouping, for example 1234.5.
		/// </summary>
		private static CultureInfo InvariantCultureInfo
		{
			get
			{
				if (invariantCultureInfo == null)
				{
					invariantCultureInfo = new CultureInfo("en-US");
					invariantCultureInfo.NumberFormat.NumberDecimalSeparator = ".";
				}
				return invariantCultureInfo;
			}
		}

		/// <summary>
		/// Turns a value into the T-SQL literal placed in query text, choosing the form from
		/// fieldType; the branches are tried in order, and unmatched types, such as nullable ones,
		/// throw DataAccessException.
		/// </summary>
		public string GetFieldValueString(Type fieldType, object fieldValueObject)
		{
			if (fieldType.Equals(typeof(int)) || fieldType.Equals(typeof(long)))
			{
				return fieldValueObject.ToString();
			}
			else if (fieldType.Equals(typeof(decimal)))
			{
				return ((decimal)fieldValueObject).ToString(MicrosoftSqlQueryAdapter.InvariantCultureInfo);
			}
			else if (fieldType.Equals(typeof(float)))
			{
				return ((float)fieldValueObject).ToString(MicrosoftSqlQueryAdapter.InvariantCultureInfo);
			}
			else if (fieldType.Equals(typeof(double)))
			{
				return ((double)fieldValueObject).ToString(MicrosoftSqlQueryAdapter.InvariantCultureInfo);
			}
			else if (fieldType.Equals(typeof(bool)))
			{
				// true becomes 1 and false becomes 0.
				return ((bool)fieldValueObject) ? MicrosoftSqlQueryAdapter.TrueValue : MicrosoftSqlQueryAdapter.FalseValue;
			}
			else if (fieldType.Equals(typeof(string)))
			{
				if (fieldValueObject == null)
				{
					return MicrosoftSqlQueryAdapter.EmptyStringValue;
				}
				else
				{
					// Each single quote is doubled so it stays inside the literal: O'Neil becomes
					// N'O''Neil'.
					return MicrosoftSqlQueryAdapter.PrefixString + fieldValueObject.ToString().Replace("'", "''") + MicrosoftSqlQueryAdapter.QuoteChar;
				}
			}
			else if (fieldType.Equals(typeof(Guid)))
			{
				return MicrosoftSqlQueryAdapter.QuoteChar + fieldValueObject.ToString() + MicrosoftSqlQueryAdapter.QuoteChar;
			}
			else if (fieldType.Equals(typeof(DateTime)))
			{
				// The format writes neither fractions of a second nor the DateTime kind.
				return MicrosoftSqlQueryAdapter.QuoteChar + ((DateTime)fieldValueObject).ToString(TimeStampFormat, CultureInfo.InvariantCulture) + MicrosoftSqlQueryAdapter.QuoteChar;
			}
			else if (fieldType.BaseType.Equals(typeof(Enum)))
			{
				// Unboxing to int succeeds only for enums whose underlying type is int; the number
				// is written, not the name.
				return ((int)fieldValueObject).ToString();
			}
			else if (fieldType.Equals(typeof(byte[])))
			{
				// Tested before the general array branch, because byte[] also has Array as its
				// base type; the bytes become one binary literal such as 0x3CAF.
				return "0x" + ByteArrayToHexString((byte[])fieldValueObject);
			}
			else if (fieldType.BaseType.Equals(typeof(Array)))
			{
				Array arrayObject = (Array)fieldValueObject;
				string[] singleValues = new string[arrayObject.Length];
				for (int j = 0; j < arrayObject.Length; j++)
				{
					object singleValueObject = arrayObject.GetValue(j);
					// Each element is formatted by its own runtime type, and the results are
					// joined with commas, so an int array of 1, 2 and 3 gives 1,2,3.
					singleValues[j] = this.GetFieldValueString(singleValueObject.GetType(), singleValueObject);
				}

				return string.Join(MicrosoftSqlQueryAdapter.Comma, singleValues);
			}

			throw new DataAccessException("Unsupported field type: " + fieldType.ToString());
		}

		/// <summary>
		/// Writes two uppercase hex digits per byte, high nibble first: adding 0x30 gives the
		/// digits 0 to 9 and adding 0x37 gives A to F, so 0x3C becomes 3C.
		/// </summary>
		private static string ByteArrayToHexString(byte[] Bytes)
		{
			int Length = Bytes.Length;
			char[] Chars = new char[Length * 2];

			for (int i = 0; i < Length; i++)
			{
				byte Byte;
				Byte = (byte)(Bytes[i] >> 4);
				Chars[i * 2] = (char)((Byte > 9) ? Byte + 0x37 : Byte + 0x30);

				Byte = (byte)(Bytes[i] & 0xF);
				Chars[(i * 2) + 1] = (char)((Byte > 9) ? Byte + 0x37 : Byte + 0x30);
			}

			return new string(Chars);
		}

		/// <summary>
		/// Joins already formatted literals with commas, the same separator used for value lists
		/// elsewhere.
		/// </summary>
		public string JoinValues(params string[] args)
		{
			return string.Join(MicrosoftSqlQueryAdapter.Comma, args);
		}

		/// <summary>
		/// Unlike GetFieldTypeString, this has no enum case, so only bool, int, decimal, string,
		/// Guid and DateTime are accepted.
		/// </summary>
		private string GetSqlType(Type dataType)
		{
			if (dataType.Equals(typeof(bool)))
			{
				return MicrosoftSqlQueryAdapter.TypeSqlBool;
			}
			if (dataType.Equals(typeof(int)))
			{
				return MicrosoftSqlQueryAdapter.TypeSqlInt;
			}
			if (dataType.Equals(typeof(decimal)))
			{
				return MicrosoftSqlQueryAdapter.TypeSqlDecimal;
			}
			if (dataType.Equals(typeof(string)))
			{
				return MicrosoftSqlQueryAdapter.TypeSqlString;
			}
			if (dataType.Equals(typeof(Guid)))
			{
				return MicrosoftSqlQueryAdapter.TypeSqlGuid;
			}
			if (dataType.Equals(typeof(DateTime)))
			{
				return MicrosoftSqlQueryAdapter.TypeSqlDate;
			}
			throw new DataAccessException("Unsupported data type: " + dataType.ToString());
		}

		/// <summary>
		/// Applies pattern once per position across parallel arrays: pattern [{0}] = {1} with A, B
		/// and 1, 2 gives [A] = 1 and [B] = 2. The result count comes from the first array, and a
		/// shorter later array throws IndexOutOfRangeException.
		/// </summary>
		public string[] Format(string pattern, params string[][] args)
		{
			int Length = args[0].Length;
			string[][] Pairs = TransposeIntoPairs(args);

			string[] Results = new string[Length];
			for (int i = 0; i < Length; i++)
			{
				Results[i] = string.Format(CultureInfo.InvariantCulture, pattern, Pairs[i]);
			}
			return Results;
		}

		/// <summary>
		/// Turns k arrays of length n into n arrays of length k, the i-th holding the i-th item of
		/// each input, so each can serve as the argument list of one string.Format call.
		/// </summary>
		private static string[][] TransposeIntoPairs(string[][] args)
		{
			int Count = args.Length;
			int Length = args[0].Length;

			string[][] Results = new string[Length][];
			for (int i = 0; i < Length; i++)
			{
				string[] Pair = new string[Count];
				for (int j = 0; j < Count; j++)
				{
					Pair[j] = args[j][i];
				}
				Results[i] = Pair;
			}
			return Results;
		}

		#endregion Enhanced functionality
	}
}
