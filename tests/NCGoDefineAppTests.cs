/*
 * Checks NCGoDefineApp's three queries against a new SQLite file per test, seeded with order O and
 * five carton lines. The mix of disabled, unstocked and second-lot cartons shows which lines each
 * query keeps: GetAll drops C3 and C4, the detail query keeps all five, and the Excel query keeps
 * all but groups C4 under nulls.
 */
using System;
using System.Data;
using System.IO;
using ApServerProvider;
using Xunit;
namespace Com.Garravik.MES.App.Tests
{
    public class NCGoDefineAppTests
    {
        private readonly NCGoDefineApp _app;
        public NCGoDefineAppTests()
        {
            // C1 and C2 share lot L1, C3 is disabled, C4 has no stock row, C5 is in lot L2.
            RemotingProxy proxy = new RemotingProxy("Data Source=" + Path.GetTempFileName());
            // schema.sql is read from the test output directory, so it must be copied there.
            proxy.GetDataTable(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schema.sql")));
            proxy.GetDataTable("insert into sys_part values (1,'P','S');insert into sys_vendor values (1,'VN','V');"
                + "insert into sys_locate values (1,'D','R');insert into g_nc_listMain values ('O','T','U');"
                + "insert into sys_stock values ('C1',1,'L1',1),('C2',1,'L1',1),('C3',1,'L1',1),('C5',1,'L2',1);"
                + "insert into g_nc_listDetail values ('O','C1','L1',2,'d',1,1,'Y'),('O','C2','L1',3,'d',1,1,'Y'),"
                + "('O','C3','L1',7,'d',1,1,'N'),('O','C4','L1',5,'d',1,1,'Y'),('O','C5','L2',11,'d',1,1,'Y')");
            _app = new NCGoDefineApp(proxy);
        }

        [Fact]
        public void GetAllSumsEnabledStockedLinesWhateverTheStatus()
        {
            foreach (RemotingProxy.RecordStatus status in Enum.GetValues<RemotingProxy.RecordStatus>())
            {
                DataTable table = _app.GetAll(status);
                Assert.Equal(2, table.Rows.Count);
                // 5 is C1's 2 plus C2's 3; C3 (disabled, 7) and C4 (no stock, 5) are left out.
                Assert.Equal(5L, table.Select("lot_no = 'L1'")[0]["qty"]);
            }
        }

        [Fact]
        public void DetailListsEveryCartonOfTheOrderAndNoneForNull()
        {
            DataTable table = _app.Getg_Workorder_Detail("O");
            // Every carton joins to part 1 and vendor 1, including C3 and C4.
            Assert.Equal(5, table.Select("part_spec = 'S' and vendor_name = 'VN'").Length);
            Assert.Empty(_app.Getg_Workorder_Detail(null).Rows);
        }

        [Fact]
        public void ExcelDataGroupsCartonMissingFromStockUnderNulls()
        {
            DataTable table = _app.Get_ExcelData("O");
            Assert.Equal(3, table.Rows.Count);
            // 12 is 2 + 3 + 7: the disabled C3 counts here.
            Assert.Equal(12L, table.Select("lot_no = 'L1' and vendor_code = 'V' and locate_name = 'R'")[0]["qty"]);
            // C4 has no stock row, so its lot, vendor and location are null.
            Assert.Equal(5L, table.Select("lot_no is null and vendor_code is null and locate_name is null")[0]["qty"]);
            Assert.Equal("U", table.Rows[0]["ruid"]);
        }
    }
}
