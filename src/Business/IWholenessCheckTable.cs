/*
 * Contract for checking that a table exists and for running a creation script.
 */
namespace Quanerel.MSG.Business
{
    /// <summary>
    /// 数据库完整性检查：表是否存在、执行建表脚本
    /// </summary>
    public interface IWholenessCheckTable
    {
        bool ExistTable(string tableName);

        void ExecuteScript(string sql);
    }
}
