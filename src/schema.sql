create table g_nc_listMain (order_no text primary key, type_code text, ruid text);
create table g_nc_listDetail (order_no text, carton_no text, lot_no text, qty integer, create_ymd text, part_id integer, vendor_id integer, enabled text);
create table sys_stock (carton_no text primary key, locate_id integer, lot_no text, vendor_id integer);
create table sys_locate (locate_id integer primary key, locate_desc text, locate_name text);
create table sys_part (part_id integer primary key, part_no text, part_spec text);
create table sys_vendor (vendor_id integer primary key, vendor_name text, vendor_code text);
