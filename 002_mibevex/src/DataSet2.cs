// Typed DataSet of the register's loan ledger 流水帐 (returnForm).
namespace mibevex
{
    public class DataSet2 : System.Data.DataSet
    {
        public DataSet2()
        {
            Tables.Add(流水帐);
        }

        public GridTable 流水帐 { get; } = new GridTable("流水帐", ("编号", typeof(int)), ("资料编号", typeof(int)),
            ("名称", typeof(string)), ("借用人", typeof(string)), ("数量", typeof(short)), ("借用时间", typeof(string)),
            ("归还时间", typeof(string)), ("备注", typeof(string)));
    }
}
