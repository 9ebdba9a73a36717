/*
 * Creates the assistant's own tables from an embedded SQL script. The script is split into one
 * section per table, and each section runs only when IWholenessCheckTable reports that table as
 * missing. Any error, including a missing resource, is logged and turns the result into false.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using Quanerel.MSG.Business;

namespace Quanerel.MSG.Assistant.Services
{
    /// <summary>
    /// 检查并创建通讯助手自己的表
    /// </summary>
    public class DbTableCheck : IDbTableCheck
    {
        private static log4net.ILog log = log4net.LogManager.GetLogger("RollingLogFileAppender");

        /// <summary>
        /// 建表脚本(嵌入资源)，每张表一段，以 "-- table: 表名" 开头
        /// </summary>
        public const string ScriptResource = "Quanerel.MSG.Assistant.Services.DbTables.sql";

        /// <summary>
        /// 逐表检查，只创建缺少的表；各版本用同一组表
        /// </summary>
        public bool Check(IWholenessCheckTable wholenessCheckTable, string productionType)
        {
            try
            {
                string script;
                using (var stream = typeof(DbTableCheck).Assembly.GetManifestResourceStream(ScriptResource))
                using (var reader = new StreamReader(stream))
                {
                    script = reader.ReadToEnd();
                }
                // Multiline makes ^ match at every line start. For example, "-- table:
                // msg_log\nCREATE TABLE ..." yields the name "msg_log" and the body "CREATE TABLE
                // ...".
                string[] sections = Regex.Split(script, @"^-- table: ", RegexOptions.Multiline);
                // 第一段是文件头的说明
                for (int i = 1; i < sections.Length; i++)
                {
                    int lineEnd = sections[i].IndexOf('\n');
                    // Trim also removes a trailing \r left by Windows line endings.
                    string tableName = sections[i].Substring(0, lineEnd).Trim();
                    if (!wholenessCheckTable.ExistTable(tableName))
                    {
                        wholenessCheckTable.ExecuteScript(sections[i].Substring(lineEnd + 1));
                        log.Info("创建表" + tableName);
                    }
                }
                // Tables created before a failure stay created, and a later run skips them.
                return true;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                return false;
            }
        }
    }
}
