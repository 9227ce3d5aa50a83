using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using BRIRITOR.Definitions.BusinessObject.Data;
using BRIRITOR.Definitions.BusinessObject.PropertyInfo;
using BRIRITOR.Definitions.Enumerations.Collections;
using BRIRITOR.Definitions.Query;
using BRIRITOR.Definitions.Reflection;
using BRIRITOR.Definitions.TypeExtension;
using BRIRITOR.Utilities.Query;
using Xunit;

namespace Leitstand.Tests
{
    /// <summary>
    /// Checks the SQL text, parameter values and display text built by the fluent query builder.
    /// </summary>
    public class QueryTests
    {
        /// <summary>
        /// Every column uses alias "BA", the same alias as the Betauf source, so columns render as
        /// [BA].[column] next to FROM [BETAUF] [BA].
        /// </summary>
        static readonly ObjectPropertyInfo<string> Betaufnr = new ObjectPropertyInfo<string>("BA", "Betaufnr");
        static readonly ObjectPropertyInfo<int> Status = new ObjectPropertyInfo<int>("BA", "Status");
        static readonly ObjectPropertyInfo<DateTime> Wunschtermin = new ObjectPropertyInfo<DateTime>("BA", "Wunschtermin");
        static readonly ObjectPropertyInfo<bool> Gesperrt = new ObjectPropertyInfo<bool>("BA", "Gesperrt");
        static readonly QuerySource Betauf = new QuerySource("BETAUF", "BA");
        /// <summary>
        /// The builder puts each clause on a new line with Environment.NewLine, so the expected
        /// text uses it too and holds on any platform.
        /// </summary>
        static readonly string N = Environment.NewLine;

        [Fact]
        public void SelectWithBracketsGivesSqlTextAndParameters()
        {
            IFluentQuery lQuery = Query.Select(Betaufnr).From(Betauf)
                .Where(Status.EqualTo(3)).And()
                .OpenBracket().Or(Betaufnr.StartsWith("47")).Or(Wunschtermin.IsNull()).CloseBracket()
                .OrderBy(Betaufnr, true);

            var lCommand = new SqlCommand();
            lQuery.PrepareCommand(lCommand);

            // Parameter names are read back rather than written out, so the expected text does not
            // depend on how they are numbered; they are stored without the "@" that the SQL text
            // carries.
            string[] lNames = lCommand.Parameters.Cast<SqlParameter>().Select(x => "@" + x.ParameterName).ToArray();
            Assert.Equal("SELECT [BA].[Betaufnr]" + N + "FROM [BETAUF] [BA]" + N +
                         $"WHERE ([BA].[Status] = {lNames[0]}) AND (([BA].[Betaufnr] LIKE {lNames[1]}) OR ([BA].[Wunschtermin] IS NULL))" + N +
                         "ORDER BY\t[BA].[Betaufnr] DESC", lCommand.CommandText);
            // StartsWith("47") becomes LIKE with the value "47%"; IS NULL adds no parameter, so
            // there are exactly two values.
            Assert.Equal(new object[] { 3, "47%" }, lCommand.Parameters.Cast<SqlParameter>().Select(x => x.Value));
            // PreparedSQL puts the values inline as literals (strings quoted), whereas CommandText
            // uses parameters.
            Assert.Contains("WHERE ([BA].[Status] = 3) AND (([BA].[Betaufnr] LIKE '47%') OR", lQuery.PreparedSQL);

            var lPlain = new SqlCommand();
            // Plain text passes through unchanged and adds no parameters.
            Query.Plain("SELECT * FROM BETAUF").PrepareCommand(lPlain);
            Assert.Equal("SELECT * FROM BETAUF", lPlain.CommandText);
            Assert.Empty(lPlain.Parameters);
        }

        [Fact]
        public void AggregatesWithAliasGroupByAndTop()
        {
            // The ISNULL default is written as an inline ISO literal with milliseconds, not a
            // parameter; GROUP BY joins its columns with a comma and no space.
            IFluentQuery lQuery = ((IFluentQuery)Query.SelectTop(5, Betaufnr, Query.Count(Status).As("Anzahl"), Query.IsNull(Wunschtermin, new DateTime(2099, 12, 31)).As("Termin"))
                .From(Betauf)).GroupBy(Betaufnr, Wunschtermin);

            Assert.Equal("SELECT TOP 5 [BA].[Betaufnr], COUNT([BA].[Status]) AS Anzahl, ISNULL([BA].[Wunschtermin], '2099-12-31T00:00:00.000') AS Termin" + N +
                         "FROM [BETAUF] [BA]" + N + "GROUP BY [BA].[Betaufnr],[BA].[Wunschtermin]", lQuery.PreparedSQL);
        }

        [Fact]
        public void ComparisonRulesForNullFalseAndMatchAll()
        {
            // The object cast passes a real null; comparing with null renders IS NULL and adds no
            // parameter.
            Assert.Equal("([BA].[Wunschtermin] IS NULL)", Prepare(Wunschtermin.EqualTo((object)null), out int lNullParameters));
            Assert.Equal(0, lNullParameters);
            // Comparing with false also matches NULL columns; comparing with true does not.
            Assert.Equal("([BA].[Gesperrt] = @Parameter1 OR ([BA].[Gesperrt] IS NULL))", Prepare(Gesperrt.EqualTo(false), out _));
            Assert.Equal("([BA].[Gesperrt] = @Parameter1)", Prepare(Gesperrt.EqualTo(true), out _));
            // Contains("") would match every row, so it renders as the always-true 1=1.
            Assert.Equal("1=1", Prepare(Betaufnr.Contains(""), out _));
        }

        [Fact]
        public void BracketAndWhereMisuseIsRefused()
        {
            // The bracket opened here is never closed, so building the text or copying the query
            // must throw.
            IFluentQuery lOpen = Query.Select().From(Betauf).Where().OpenBracket();
            lOpen.And(Status.GreaterThan(1));
            Assert.Equal("All Brackets have to be closed", Assert.Throws<InvalidOperationException>(() => lOpen.PreparedSQL).Message);
            Assert.Throws<InvalidOperationException>(() => lOpen.CopyQuery());
            // A second Where, or a CloseBracket with no open bracket, is refused at once.
            Assert.Throws<InvalidOperationException>(() => Query.Select().From(Betauf).Where().Where());
            Assert.Throws<InvalidOperationException>(() => Query.Select().From(Betauf).Where(Status.EqualTo(1)).CloseBracket());
        }

        [Fact]
        public void NotBracketAndSelectOnACopy()
        {
            // Not() opens a negated bracket that CloseBracket ends; the first Or inside it adds no
            // leading OR.
            IFluentQuery lQuery = Query.Select().From(Betauf).Where(Status.SmallerThan(9)).And()
                .Not().Or(Status.EqualTo(5)).Or(Status.EqualTo(6)).CloseBracket();
            // Select on an existing query returns a copy with the new column list; the original
            // keeps [BA].*, as the next assertion shows.
            IFluentQuery lCopy = lQuery.Select(Status);

            Assert.Equal("SELECT [BA].*" + N + "FROM [BETAUF] [BA]" + N +
                         "WHERE ([BA].[Status] < 9) AND NOT (([BA].[Status] = 5) OR ([BA].[Status] = 6))", lQuery.PreparedSQL);
            Assert.StartsWith("SELECT [BA].[Status]" + N, lCopy.PreparedSQL);
        }

        /// <summary>
        /// Renders one expression on a fresh command; parameter numbering starts again at
        /// Parameter1 for each call.
        /// </summary>
        static string Prepare(IColumnReference xExpression, out int xParameters)
        {
            var lCommand = new SqlCommand();
            var lText = new StringBuilder();
            xExpression.Prepare(lCommand, lText);
            xParameters = lCommand.Parameters.Count;
            return lText.ToString();
        }
    }

    public class DefinitionsTests
    {
        enum EFarbe { Rot, Gruen, Blau }

        class Position { public string Name { get; set; } }

        class Auftrag { public List<Position> Positionen { get; set; } }

        [Fact]
        public void InMatchesAnyGivenValue()
        {
            Assert.True(2099.In(2099, 9999));
            Assert.False(2024.In(2099, 9999));
            Assert.True(EFarbe.Blau.In(EFarbe.Gruen, EFarbe.Blau));
            // No conversion takes place: "" equals neither null nor "0".
            Assert.False("".In(null, "0"));
            Assert.True(ListExtension.In("P", new[] { "P", "S", "TP" }));
        }

        [Fact]
        public void CalendarWeekFollowsIso8601()
        {
            // ISO weeks: 31 Dec 2024 is a Tuesday, so it falls in week 1 of 2025, and the week's
            // year differs from the date's year.
            Assert.Equal("01/2025", new DateTime(2024, 12, 31).GetCalendarWeek().ToString());
            // 3 Jan 2021 is a Sunday and still in week 53 of 2020; Monday 4 Jan starts week 1.
            Assert.Equal("53/2020", new DateTime(2021, 1, 3).GetCalendarWeek().ToString());
            Assert.Equal("01/2021", new DateTime(2021, 1, 4).GetCalendarWeek().ToString());
            // A CalendarWeek built separately must find the key, so equality and hashing go by
            // week and year.
            var lWochen = new Dictionary<CalendarWeek, int> { [new CalendarWeek(1, 2025)] = 1 };
            Assert.True(lWochen.ContainsKey(new DateTime(2025, 1, 2).GetCalendarWeek()));
        }

        [Fact]
        public void DataStoreInsertModeDecidesOnDuplicateKeys()
        {
            // Overwrite keeps the last value for a repeated key; RaiseError throws
            // ArgumentException.
            var lOverwrite = new BusinessObjectDataStore(EHashtableInsertMode.Overwrite, true);
            lOverwrite.Add("ID", new ObjectDataStoreEntry(1));
            lOverwrite.Add("ID", new ObjectDataStoreEntry(2));
            Assert.Equal(2, ((ObjectDataStoreEntry)lOverwrite["ID"]).CurrentValue);

            var lRaise = new BusinessObjectDataStore(EHashtableInsertMode.RaiseError, false);
            lRaise.Add("ID", new ObjectDataStoreEntry(1));
            Assert.Throws<ArgumentException>(() => lRaise.Add("ID", new ObjectDataStoreEntry(2)));
        }

        [Fact]
        public void NestedPropertyPathRunsThroughListItems()
        {
            var lAuftrag = new Auftrag { Positionen = new List<Position> { new Position { Name = "A" }, new Position { Name = "B" } } };

            // The "Item" step goes into every list element; the leaves come back in list order.
            var lNamen = (NestedPropertyValues)lAuftrag.GetNestedPropertyValue("Positionen.Item.Name");
            Assert.Equal(new object[] { "A", "B" }, lNamen.GetLeafs().Cast<object>());
            // An unknown property in the path gives null, not an exception.
            Assert.Null(lAuftrag.GetNestedPropertyValue("Positionen.Fehlt"));
            Assert.Equal(typeof(Position), lAuftrag.Positionen.GetElementType());
        }

        [Fact]
        public void UnboundTypeIdIsReported()
        {
            // A fresh Guid is bound to no type; the exception carries the id that was asked for.
            var lId = Guid.NewGuid();
            Assert.Equal(lId, Assert.Throws<TypeNotFoundException>(() => TypeManager.GetRealType(lId)).TypeId);
            Assert.False(TypeManager.TryGetInterface(typeof(Auftrag), out _));
        }
    }
}
