/*
 * Builds a fresh SQLite database from the schema script, seeds one NC order with four carton
 * lines, and prints what each NCGoDefineApp query returns for it. The seeded cartons differ in
 * status and stock so that the printed row counts and sums show which lines each query keeps.
 */
#:project ../src/Com.Garravik.MES.App.csproj
using System;
using System.Data;
using System.IO;
using ApServerProvider;
using Com.Garravik.MES.App;

File.Delete("example.db");
RemotingProxy proxy = new RemotingProxy("Data Source=example.db");
// The schema script must run before the inserts; its returned table is ignored.
proxy.GetDataTable(File.ReadAllText("src/schema.sql"));
// C1 and C2 share lot LOT7, C3 is disabled, C4 has no stock row.
proxy.GetDataTable("insert into sys_part values (1,'P-100','10x20 mm');insert into sys_vendor values (1,'Acme','ACME');"
    + "insert into sys_locate values (1,'Rack A','A-01');insert into g_nc_listMain values ('NC1','RET','R-1');"
    + "insert into sys_stock values ('C1',1,'LOT7',1),('C2',1,'LOT7',1),('C3',1,'LOT7',1);"
    + "insert into g_nc_listDetail values ('NC1','C1','LOT7',4,'1213',1,1,'Y'),('NC1','C2','LOT7',6,'1213',1,1,'Y'),"
    + "('NC1','C3','LOT7',9,'1213',1,1,'N'),('NC1','C4','LOT8',2,'1213',1,1,'Y')");
NCGoDefineApp app = new NCGoDefineApp(proxy);
Print("GetAll(All)", app.GetAll(RemotingProxy.RecordStatus.All));
Print("Getg_Workorder_Detail(NC1)", app.Getg_Workorder_Detail("NC1"));
Print("Getg_Workorder_Detail(null)", app.Getg_Workorder_Detail(null));
Print("Get_ExcelData(NC1)", app.Get_ExcelData("NC1"));

// Writes the row count, then each row's values joined with " | ".
static void Print(string title, DataTable table)
{
    Console.WriteLine(title + ": " + table.Rows.Count + " rows");
    foreach (DataRow row in table.Rows)
    {
        Console.WriteLine("  " + string.Join(" | ", row.ItemArray));
    }
}
