/*
 * Builds SQL queries over the nc list main and detail tables and runs them through _remotingProxy,
 * returning each result as a DataTable. The constructor sets the detail table and its order_no key
 * on inherited members, and the three query methods are independent of one another.
 */
using System.Data;
using ApServerProvider;
using System.Collections;
namespace Com.Garravik.MES.App
{
    public class NCGoDefineApp : BaseApp
    {
        public NCGoDefineApp(RemotingProxy remotingProxy)
            : base(remotingProxy)
        {
            TABLE_NAME = "[g_nc_listDetail]";
            PK_NAME = "order_no";            
        }
        public DataTable GetAll(RemotingProxy.RecordStatus status)
        {
            // Inner joins drop detail rows whose carton has no sys_stock record or whose part or
            // location is missing. Quantity is summed per order, date, type, location, lot and
            // part, so two rows of qty 5 and 3 in one such group give a single row of qty 8.
            string sqlCommand = "select e.part_no part_no,sum(b.qty) qty,a.type_code type_code,b.lot_no lot_no,"
                + "b.create_ymd create_ymd,d.locate_desc locate_desc,a.order_no order_no from [g_nc_listMain] as A "
                + "inner join [g_nc_listDetail] as B on a.order_no=b.order_no inner join sys_stock c on b.carton_no=c.carton_no "
                + "inner join [sys_locate] d on d.locate_id=c.locate_id inner join sys_part as e on e.part_id=b.part_id where  "
                + "b.enabled='Y' group by a.order_no,b.create_ymd, a.type_code,d.locate_desc,b.lot_no,e.part_no";
            return _remotingProxy.GetDataTable(sqlCommand);
        }
        /// <summary>
        /// 获取工单详细信息
        /// </summary>
        public DataTable Getg_Workorder_Detail(string order_no)
        {
            Hashtable ht = new Hashtable();
            // Left joins keep detail rows that lack a part or vendor, with nulls in those columns.
            // Grouping on every selected column merges identical rows instead of summing them.
            string sql = "select a.carton_no carton_no,a.lot_no lot_no,a.qty qty,a.order_no order_no, "
                        + "c.part_no part_no,c.part_spec part_spec,d.vendor_name vendor_name "
                        + "  from [g_nc_listDetail] a left join [g_nc_listMain] b on a.order_no=b.order_no "
                        + "  left join [sys_part] c on c.part_id=a.part_id "
                        + "            left join [sys_vendor] d on a.vendor_id=d.vendor_id "
                        + " where a.order_no=@order_no"
                        + " "
                        + " group by a.carton_no,a.lot_no,a.qty,c.part_no,c.part_spec,d.vendor_name,a.order_no ";
            // A null order number is sent as an empty string, so the parameter always has a value.
            ht.Add("@order_no", order_no ?? string.Empty);
            return _remotingProxy.GetDataTable(sql, ht);
        }
        public DataTable Get_ExcelData(string order_no)
        {
            Hashtable ht = new Hashtable();            
            // Starting from the main table with left joins, an order with no detail rows still
            // yields one row with null part and qty. Nu is a blank column, and grouping by
            // vendor_name can split rows that look identical.
            string sql = "select c.part_spec part_spec,c.part_no part_no,' ' Nu,sum(b.qty) qty,d.lot_no lot_no,e.vendor_code vendor_code,f.locate_name locate_name,a.ruid ruid from  [g_nc_listMain] a "
            + "  left join [g_nc_listDetail]  b on a.order_no=b.order_no "
            + "  left join sys_part c  on b.part_id=c.part_id "
            + "  left join sys_stock d on d.carton_no=b.carton_no "
            + "  left join sys_vendor e on d.vendor_id=e.vendor_id "
            + "  left join sys_locate f on d.locate_id=f.locate_id "
            + "  where a.order_no=@order_no group by c.part_no,c.part_spec,a.order_no,e.vendor_code,e.vendor_name,f.locate_name,d.lot_no,a.ruid";
            ht.Add("@order_no", order_no);
            return _remotingProxy.GetDataTable(sql, ht);
        }
    }
}
