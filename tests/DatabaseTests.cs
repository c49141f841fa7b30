/*
 * Checks ODBCinterface on a fresh Env's static database: the text NULL goes in as a database NULL
 * that execSQL reads back as "", and a statement on a missing table gives an empty result instead
 * of throwing.
 */
using Xunit;

namespace MilkLivePDAClient.Tests
{
    public class DatabaseTests
    {
        [Fact]
        public void RawInsertReplacesRowsAndStoresNullText()
        {
            ODBCinterface oi = new Env().Pc.oiStatic;
            Assert.Equal(2, oi.rawInsert("CHOVATELE", new string[,] { { "1", "A", "NULL" }, { "2", "B", "b" } }, true));
            Assert.Equal(new string[,] { { "1", "A", "" }, { "2", "B", "b" } }, oi.execSQL("SELECT ID, NAZEV, NAZEVD FROM CHOVATELE ORDER BY ID"));
            // The IS NULL count tells the stored NULL apart from an empty string, which the
            // execSQL result alone cannot.
            Assert.Equal("1", oi.execSQL("SELECT COUNT(*) FROM CHOVATELE WHERE NAZEVD IS NULL")[0, 0]);
        }

        [Fact]
        public void FailingStatementGivesEmptyResult()
        {
            ODBCinterface oi = new Env().Pc.oiStatic;
            Assert.Equal(new string[0, 0], oi.execSQL("SELECT ID FROM NOTHING"));
            Assert.Equal(0, oi.updSQL("UPDATE NOTHING SET ID=1"));
        }
    }
}
