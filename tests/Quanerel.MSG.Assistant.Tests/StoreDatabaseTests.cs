/*
 * Covers BaseSysAdapterLogic's store queries against a database built from the POS script, with
 * each test in its own temp folder and database. Connected() returns a logic whose connection test
 * passed, and the lookups depend on that. The script's rows give customer 1001 with branches
 * 000101 and 000102 of type 1, which the assertions expect.
 */
using System;
using System.IO;
using Quanerel.MSG.Assistant.Services;
using Quanerel.MSG.Business;
using Quanerel.MSG.Common;
using Quanerel.MSG.Models;
using Xunit;

namespace Quanerel.MSG.Assistant.Tests
{
    /// <summary>
    /// The store database through BaseSysAdapterLogic: the saved configuration, the branch and
    /// customer lookups, the connection test and the creation of the assistant's own tables.
    /// </summary>
    public class StoreDatabaseTests : IDisposable
    {
        private readonly string oldDir = Environment.CurrentDirectory;
        private readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        private readonly TestDb db = new TestDb();

        public StoreDatabaseTests()
        {
            Directory.CreateDirectory(dir);
            Environment.CurrentDirectory = dir;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = oldDir;
            Directory.Delete(dir, true);
            db.Dispose();
        }

        /// <summary>
        /// Lookups use the connection that TestDbConnection last accepted, so tests that query the
        /// store start from here.
        /// </summary>
        private BaseSysAdapterLogic Connected()
        {
            var logic = new BaseSysAdapterLogic();
            Assert.True(logic.TestDbConnection(db.Config));
            return logic;
        }

        [Theory]
        [InlineData("1", true)]
        [InlineData("3", false)]
        public void SetSysConfigReadsBranchAndCustomerOfTheSavedType(string productionType, bool hasConfig)
        {
            // ProductionType selects the branch type. Type 1 has branches in the script and gives
            // HasConfig. Type 3 has none, which leaves Branch and Customer null while DbConfig is
            // still read from the file.
            XmlUtils.Serializer(new SysConfig
            {
                DbConfig = db.Config,
                ServiceConfig = new ServiceConfig { Ip = "127.0.0.1", Port = "8123" },
                ProductionType = productionType
            }, BaseSysAdapterLogic.ConfigFile);

            var config = new BaseSysAdapterLogic().SetSysConfig();

            Assert.Equal(hasConfig, config.HasConfig);
            Assert.Equal(db.Name, config.SystemConfig.DbConfig.DataBase);
            if (hasConfig)
            {
                Assert.Equal("000102", config.CustomerConfig.Branch.No);
                Assert.Equal(1001, config.CustomerConfig.Branch.CustId);
                Assert.Equal("示例超市", config.CustomerConfig.Customer.CustName);
                Assert.Equal("示例超市总部", config.CustomerConfig.Customer.organName);
                Assert.Equal("1", config.CustomerConfig.Customer.ProductionType);
            }
            else
            {
                Assert.Null(config.CustomerConfig.Branch);
                Assert.Null(config.CustomerConfig.Customer);
            }
        }

        [Fact]
        public void BranchOfATypeIsTheOneWithTheHighestBranchType()
        {
            var logic = Connected();
            // Adds a type 1 branch with branch type 2. SelectBranchType returns the highest value,
            // 2, and SelectBranchNo and GetLocalBranchInfo follow it to 000100 instead of 000102.
            db.Execute("INSERT INTO or_base_branch VALUES ('000100', '示例超市三店', '2', '1', 1001)");

            Assert.Equal("2", logic.SelectBranchType("1"));
            Assert.Equal("000100", logic.SelectBranchNo("1"));
            Assert.Equal("示例超市三店", logic.GetLocalBranchInfo("1").Name);
            // An unknown type or a null type gives null, not an exception.
            Assert.Null(logic.SelectBranchType("3"));
            Assert.Null(logic.SelectBranchNo("3"));
            Assert.Null(logic.GetLocalBranchInfo(null));
        }

        [Fact]
        public void OfflineBranchesAreAllBranchesOfTheType()
        {
            // Rows come in branch-number order with the columns No, Name, BranchType and CustId;
            // an unknown type gives an empty table rather than null.
            var table = Connected().GetOfflineBranchInfo("1");

            Assert.Equal(new[] { "000101", "000102" }, new[] { table.Rows[0]["No"], table.Rows[1]["No"] });
            Assert.Equal("示例超市一店", table.Rows[0]["Name"]);
            Assert.Equal("1", table.Rows[0]["BranchType"]);
            Assert.Equal(1001, table.Rows[0]["CustId"]);
            Assert.Equal(0, Connected().GetOfflineBranchInfo("3").Rows.Count);
        }

        [Fact]
        public void WrongPasswordFailsAndKeepsTheLastWorkingDatabase()
        {
            var logic = Connected();
            // db.Config builds a new object on each read, so changing the password here leaves the
            // fixture's own config unchanged.
            var wrong = db.Config;
            wrong.Password = "wrong";

            Assert.False(logic.TestDbConnection(wrong));
            // After the failed test the logic stays on the previous database, so the branch lookup
            // still answers.
            Assert.Equal("000102", logic.GetLocalBranchInfo("1").No);
        }

        [Fact]
        public void AllDatabasesAreListedWithoutTemplates()
        {
            var config = db.Config;
            // With DataBase empty, GetAllDataBase lists the server's databases: postgres and the
            // test database, but no template databases.
            config.DataBase = "";

            var names = new BaseSysAdapterLogic().GetAllDataBase(config);

            Assert.Contains(db.Name, names.ToArray());
            Assert.Contains("postgres", names.ToArray());
            Assert.DoesNotContain("template1", names.ToArray());
        }

        [Fact]
        public void DbTableCheckCreatesOnlyTheMissingTables()
        {
            var logic = Connected();
            // A one-column wx_marketing_message table with one row, made beforehand, must survive:
            // Check creates only missing tables and leaves existing ones unaltered and unfilled.
            db.Execute("CREATE TABLE wx_marketing_message (msg_id varchar(40)); INSERT INTO wx_marketing_message VALUES ('kept')");

            Assert.True(new DbTableCheck().Check(logic, "1"));
            // A second Check finds every table already present and still returns true.
            Assert.True(new DbTableCheck().Check(logic, "1"));

            foreach (var table in new[] { "wx_order_master", "wx_order_detail", "wx_pay_flow" })
            {
                Assert.True(logic.ExistTable(table));
                Assert.Equal(0L, db.Scalar("SELECT count(*) FROM " + table));
            }
            Assert.Equal("kept", db.Scalar("SELECT msg_id FROM wx_marketing_message"));
            Assert.Equal(1L, db.Scalar("SELECT count(*) FROM information_schema.columns WHERE table_name = 'wx_marketing_message'"));
        }
    }
}
