/*
 * Exercises the query builder, where clauses, combo loading and column lists against a fresh
 * Access database made for each test. The constructor points the shared Globals.Connection and
 * Globals.DbStrcuture at a new .mdb file in a unique temp folder. It then creates and seeds the
 * education and member tables, so every test starts with two education rows, and Dispose deletes
 * the folder again. Insert and MemberList assemble QueryBuilder objects from Table, ColumnBase,
 * JoinClause, WhereClauseBase and OrderByClause pieces, and the tests run the built SQL through
 * the same global connection.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using ElvaRio.Core;
using ElvaRio.Core.Collections;
using ElvaRio.Core.Models;
using ElvaRio.Data.OleDb;
using Xunit;

namespace Attendance.Tests.Core
{
    /// <summary>ElvaRio.Core's query builder and combo loading on the Access stand-in.</summary>
    public class CoreTests : IDisposable
    {
        /// <summary>
        /// A GUID in the folder name keeps each test's database apart; xUnit builds a new instance,
        /// and so a new folder and file, for every test.
        /// </summary>
        readonly string _dir = Path.Combine(Path.GetTempPath(), "attendance-core-" + Guid.NewGuid().ToString("N"));

        public CoreTests()
        {
            Directory.CreateDirectory(_dir);
            string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path.Combine(_dir, "myDB.mdb");
            // The builder and loader under test are handed no connection, so the shared globals
            // are set here before any test body runs.
            Globals.Connection = new OleDbDBConnection(connectionString);
            Globals.DbStrcuture = new OleDbStructure(new OleDbKeywords(), connectionString);
            // As ChangeDBStructure creates them.
            Globals.Connection.ExecuteNonQuery("\n CREATE TABLE education ( \n education_id AUTOINCREMENT PRIMARY KEY NOT NULL,\n education_name varchar (100) NULL )");
            Globals.Connection.ExecuteNonQuery(@"CREATE TABLE member ( member_id AUTOINCREMENT PRIMARY KEY NOT NULL,
                member_name varchar(100), education_id int REFERENCES education(education_id), join_date_ad date,
                EnrollNo int, status Bit DEFAULT 1 )");
            // The autoincrement key starts at 1, so BBA gets id 1 and MBA id 2. Insert's education
            // arguments and the combo test's expected values 1 and 2 rely on this order.
            Globals.Connection.ExecuteNonQuery("INSERT INTO education (education_name) VALUES ('BBA')");
            Globals.Connection.ExecuteNonQuery("INSERT INTO education (education_name) VALUES ('MBA')");
        }

        public void Dispose()
        {
            // The recursive flag is needed because the folder still holds the database file.
            Directory.Delete(_dir, true);
        }

        /// <summary>A where clause bound to fixed values, as 009's WhereClause is to its controls.</summary>
        class Where : WhereClauseBase
        {
            /// <summary>
            /// The first form holds one value plus the operator joining it to earlier clauses; the
            /// second holds a from/to pair for BETWEEN.
            /// </summary>
            public Where(LogicOperator logic, string column, DataTypes dataType, ComparisionTypes comparision, object value)
                : base(logic, column, dataType, comparision, value) { }
            public Where(string column, DataTypes dataType, ComparisionTypes comparision, object from, object to)
                : base(column, dataType, comparision, from, to) { }
            /// <summary>
            /// Returns the stored upper bound unchanged; the empty-value test passes null here and
            /// expects the BETWEEN clause to add no condition.
            /// </summary>
            public override object GetToValue() { return _toValue; }
        }

        /// <summary>
        /// Only name, type, key role and ID source are set; the other constructor arguments stay
        /// blank or null, and Value is assigned through the initializer.
        /// </summary>
        static ColumnBase Column(string name, DataTypes dataType, object value, ColumnKeyTypes key = ColumnKeyTypes.None, NewIDSources source = NewIDSources.None)
        {
            return new ColumnBase(name, dataType, key, source, "", false, "", "", null, null) { Value = value };
        }

        static void Insert(string name, int education, DateTime joined, int enrollNo, bool status)
        {
            // member_id gets no value and is marked PK and Identity, so the caller never supplies
            // the key. The assert expects exactly one affected row.
            QueryBuilder insert = new QueryBuilder(QueryTypes.New);
            insert.AddTable(new Table("member", true));
            insert.AddColumn(Column("member_id", DataTypes.Int, null, ColumnKeyTypes.PK, NewIDSources.Identity));
            insert.AddColumn(Column("member_name", DataTypes.Text, name));
            insert.AddColumn(Column("education_id", DataTypes.Int, education));
            insert.AddColumn(Column("join_date_ad", DataTypes.Date, joined));
            insert.AddColumn(Column("EnrollNo", DataTypes.Int, enrollNo));
            insert.AddColumn(Column("status", DataTypes.Boolean, status));
            // BuildQuery's result is turned into text with ToString here, while MemberList's
            // result is passed to ExecuteDataTable directly.
            Assert.Equal(1, Globals.Connection.ExecuteNonQuery(insert.BuildQuery().ToString()));
        }

        static QueryBuilder MemberList(params WhereClauseBase[] filters)
        {
            // Joins member (alias e) to education (alias dp) with a left join on education_id,
            // adds any filters given, and sorts by EnrollNo ascending; only member is passed true
            // in the Table constructor.
            QueryBuilder select = new QueryBuilder(QueryTypes.Select);
            Table member = new Table("member", "e", true);
            Table education = new Table("education", "dp", false);
            select.AddTable(member);
            select.AddTable(education);
            select.AddJoin(new JoinClause(member, "education_id", JoinType.Left, education, "education_id"));
            select.AddColumn(Column("e.member_id", DataTypes.Int, null));
            // member_name needs no alias because only the member table has that column.
            select.AddColumn(Column("member_name", DataTypes.None, null));
            select.AddColumn(Column("dp.education_name", DataTypes.None, null));
            foreach (WhereClauseBase filter in filters)
                select.AddWhere(filter);
            select.AddOrderBy(new OrderByClause("e.EnrollNo", SortTypes.Ascending, member));
            return select;
        }

        [Fact]
        public void QueryBuilder_inserts_selects_updates_and_deletes_members()
        {
            // Each filter below removes a different member: Hari joined in February and Gita has
            // status false. The apostrophe in O'Hara must be escaped for this insert to succeed.
            Insert("Ram O'Hara", 1, new DateTime(2024, 1, 31), 9, true);
            Insert("Sita", 2, new DateTime(2024, 1, 1), 3, true);
            Insert("Hari", 1, new DateTime(2024, 2, 1), 5, true);
            Insert("Gita", 1, new DateTime(2024, 1, 15), 4, false);

            // Joined, filtered with LIKE, BETWEEN dates, = True and > a number, sorted by EnrollNo.
            DataTable rows = Globals.Connection.ExecuteDataTable(MemberList(
                new Where(LogicOperator.NULL, "member_name", DataTypes.None, ComparisionTypes.Like, "a"),
                new Where("join_date_ad", DataTypes.Date, ComparisionTypes.BETWEEN, "2024-01-01", "2024-01-31"),
                new Where(LogicOperator.NULL, "status", DataTypes.Boolean, ComparisionTypes.Equals, "true"),
                new Where(LogicOperator.And, "EnrollNo", DataTypes.Int, ComparisionTypes.GREATERTHAN, "2")).BuildQuery());
            // No name equals "a", so Like must be a partial match. BETWEEN keeps both end dates,
            // Sita on 1 January and Ram on 31 January. EnrollNo > 2 keeps 3 and 9, and the sort
            // puts Sita (3) before Ram (9).
            Assert.Equal(new[] { "Sita MBA", "Ram O'Hara BBA" }, rows.Rows.Cast<DataRow>().Select(r => r["member_name"] + " " + r["education_name"]));

            // The first row is Sita because of the EnrollNo order, so her id drives the update and
            // the delete.
            int sita = Convert.ToInt32(rows.Rows[0]["member_id"]);
            QueryBuilder update = new QueryBuilder(QueryTypes.Edit);
            update.AddTable(new Table("member", "e", true));
            update.AddColumn(Column("member_id", DataTypes.Int, sita, ColumnKeyTypes.PK, NewIDSources.Identity));
            update.AddColumn(Column("member_name", DataTypes.Text, "Sita Devi"));
            // An empty string for a Date column is written as NULL, which the read-back below sees
            // as DBNull.
            update.AddColumn(Column("join_date_ad", DataTypes.Date, ""));
            update.AddWhere(new Where(LogicOperator.NULL, "member_id", DataTypes.Numeric, ComparisionTypes.Equal, sita));
            Assert.Equal(1, Globals.Connection.ExecuteNonQuery(update.BuildQuery().ToString()));
            DataRow updated = Globals.Connection.ExecuteDataTable("SELECT * FROM member WHERE member_id = " + sita).Rows[0];
            Assert.Equal("Sita Devi", updated["member_name"]);
            Assert.Equal(DBNull.Value, updated["join_date_ad"]);

            QueryBuilder delete = new QueryBuilder(QueryTypes.Delete);
            delete.AddTable(new Table("member", "e", true));
            // The delete uses DataTypes.Int32 and ComparisionTypes.Eual and still expects exactly
            // one row removed, so these members must build the same key match as Numeric and Equal
            // above.
            delete.AddWhere(new Where(LogicOperator.NULL, "member_id", DataTypes.Int32, ComparisionTypes.Eual, sita));
            Assert.Equal(1, Globals.Connection.ExecuteNonQuery(delete.BuildQuery().ToString()));
            // The count is expected as a long: four members inserted, one deleted, three left.
            Assert.Equal(3L, Globals.Connection.ExecuteScalar("SELECT COUNT(*) FROM member"));
        }

        [Fact]
        public void A_where_clause_with_an_empty_value_adds_no_condition()
        {
            Insert("Ram", 1, new DateTime(2024, 1, 31), 9, true);
            Insert("Sita", 2, new DateTime(2024, 1, 1), 3, false);
            // Each filter holds a value the builder has to skip: an empty Like text, a BETWEEN
            // with no upper bound, and text that is no number for an Int column.
            string sql = MemberList(
                new Where(LogicOperator.NULL, "member_name", DataTypes.None, ComparisionTypes.Like, ""),
                new Where("join_date_ad", DataTypes.Date, ComparisionTypes.BETWEEN, "2024-01-01", null),
                new Where(LogicOperator.NULL, "EnrollNo", DataTypes.Int, ComparisionTypes.Equals, "x")).BuildQuery().ToString();
            Assert.DoesNotContain("WHERE", sql);
            // With no WHERE, the left join gives one row per member, two here.
            Assert.Equal(2, Globals.Connection.ExecuteDataTable(sql).Rows.Count);
        }

        [Fact]
        public void ComboItemsLoader_fills_two_lists_from_one_query()
        {
            Insert("Sita", 2, DateTime.Today, 3, true);
            Insert("Ram", 1, DateTime.Today, 9, true);
            ComboItemsLoader<ComboItemsLoadInfo> loader = new ComboItemsLoader<ComboItemsLoadInfo>();
            // Given value, text and table only, this list is expected to start with a blank item
            // whose DB value is NULL, followed by ids 1 and 2 as bare numbers.
            ComboItemsLoadInfo educations = loader.ComboLoadinfoItems.Add(new ComboItemsLoadInfo("education_id", "education_name", "education"));
            // This list also names EnrollNo as its code column and String as its type, so its DB
            // values come back quoted. It is expected to have no blank item and to list Ram before
            // Sita, although Sita was inserted first.
            ComboItemsLoadInfo members = loader.ComboLoadinfoItems.Add(
                new ComboItemsLoadInfo("member_name", "member_name", "EnrollNo", DataTypes.String, "member", true));

            // One LoadData call fills every ComboItemsLoadInfo added to the loader and reports
            // true when rows came back.
            Assert.True(loader.LoadData());
            Assert.Equal(new[] { "", "BBA", "MBA" }, educations.ComboItemList.Select(i => i.ToString()));
            Assert.Equal(new[] { "NULL", "1", "2" }, educations.ComboItemList.Select(ComboItem.GetDBValue));
            Assert.Equal(new[] { "'Ram'", "'Sita'" }, members.ComboItemList.Select(ComboItem.GetDBValue));
            Assert.Equal("9", members.ComboItemList[0].Code);

            Globals.Connection.ExecuteNonQuery("DELETE FROM member");
            Globals.Connection.ExecuteNonQuery("DELETE FROM education");
            // With both tables emptied, LoadData reports false and clears the member list instead
            // of keeping the earlier items.
            Assert.False(loader.LoadData());
            Assert.Empty(members.ComboItemList);
        }

        [Fact]
        public void Column_lists_find_columns_by_name()
        {
            ColumnListBase<ColumnBase> columns = new ColumnListBase<ColumnBase>();
            ColumnBase name = columns.Add(Column("member_name", DataTypes.String, "Ram"));
            columns.Add(Column("EnrollNo", DataTypes.Int, 9));
            Assert.Same(name, columns["member_name"]);
            Assert.Equal(1, columns.GetColumnIndex("EnrollNo"));
            // Lookup by name is case sensitive: EnrollNo is at index 1, but enrollno gives -1.
            Assert.Equal(-1, columns.GetColumnIndex("enrollno"));
            columns.Remove("member_name");
            Assert.Equal(0, columns.GetColumnIndex("EnrollNo"));
            // After the removal, EnrollNo shifts to index 0, and the name indexer throws
            // ArgumentOutOfRangeException instead of returning null.
            Assert.Throws<ArgumentOutOfRangeException>(() => columns["member_name"]);
        }

        [Fact]
        public void An_invalid_column_gives_its_name_and_message()
        {
            ColumnListBase<ColumnBase> columns = new ColumnListBase<ColumnBase>();
            columns.Add(Column("member_name", DataTypes.String, "Ram", ColumnKeyTypes.Required));
            columns.Add(new ColumnBase("EnrollNo", DataTypes.Int, ColumnKeyTypes.None, NewIDSources.None, "", false, "Enroll No.", "must be a number", null, null) { Value = "9a" });
            Assert.False(columns.AreAllFieldsValid());
            // member_name holds Ram and passes, so the failure is EnrollNo's "9a" in an Int
            // column. The message uses the column name, not the "Enroll No." text also given,
            // followed by its error text.
            Assert.Equal("EnrollNo must be a number", columns.ErrorMsg);

            columns[1].Value = "9";
            // A single space counts as empty for a Required column, so once EnrollNo holds 9 the
            // failure moves to member_name, and the ErrorMsg set on it supplies the text.
            columns[0].Value = " ";
            columns[0].ErrorMsg = "is required";
            Assert.False(columns.AreAllFieldsValid());
            Assert.Equal("member_name is required", columns.ErrorMsg);
        }
    }
}
