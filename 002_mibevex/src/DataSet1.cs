// Typed DataSet of the register's stock table 入库表 (datumForm).
namespace mibevex
{
    public class DataSet1 : System.Data.DataSet
    {
        public DataSet1()
        {
            Tables.Add(入库表);
        }

        public GridTable 入库表 { get; } = new GridTable("入库表", ("编号", typeof(int)), ("存放位置", typeof(string)),
            ("公司", typeof(string)), ("数量", typeof(short)), ("图号", typeof(string)), ("入库时间", typeof(string)),
            ("柜号", typeof(string)), ("备注", typeof(string)));
    }
}
