/*
 * Imports followers page by page: after confirmation it reads a resume id from
 * Cache/userConfig.ini and runs DoInput on a worker thread. DoInput fetches a page of user ids
 * through Presenter.GetUser, stores the next id in the ini file, sends the ids to
 * Presenter.InitMemberInfo in batches of 100, and appends each batch's outcome to memo. The
 * running count and the log reach the controls through setLabelText and setTextBox, which marshal
 * to the form's thread. sum and memo carry across batches and recursive page calls, and
 * linklblClear empties memo and the log box.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using Quanerel.MSG.Common.Utils;
using Quanerel.MSG.Models;
using Microsoft.Practices.ObjectBuilder;
using Quanerel.MSG.Assistant.UI.SYS.Interfaces;
using Quanerel.MSG.Assistant.UI.SYS.Presenters;
using Quanerel.MSG.Assistant.UI.Controls;
using Quanerel.MSG.Assistant.UI;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Quanerel.MSG.Assistant.UI.SYS
{
    public partial class InitFansView : BaseForm, IInitFans
    {
        private static log4net.ILog log = log4net.LogManager.GetLogger("RollingLogFileAppender");

        /// <summary>
        /// Guards OnLoad so base.OnLoad runs and the button and link handlers are attached only the
        /// first time, even if OnLoad is raised again.
        /// </summary>
        private bool isLoaded = false;
        private InitFansViewPresenter _presenter;

        private string next_openId = string.Empty;//下次开始的openId
        private string iniFilePath = string.Empty;
        /// <summary>
        /// Users accepted so far in the current run; it grows across batches and recursive page
        /// calls and is reset to 0 when a page finishes.
        /// </summary>
        private int sum = 0;

        /// <summary>
        /// Whole log text: each batch appends to it, then replaces txtLogs.Text with all of it.
        /// </summary>
        private string memo = string.Empty;

        [CreateNew]
        public InitFansViewPresenter Presenter
        {
            get { return _presenter; }
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }


        /// <summary>
        /// The Cache folder is created under the current working directory if missing, and
        /// userConfig.ini in it keeps the resume id between runs.
        /// </summary>
        public InitFansView()
        {
            string currPath = Environment.CurrentDirectory;
            currPath = Path.Combine(currPath, "Cache");
            if (!FileHelper.IsExistDirectory(currPath))
            {
                FileHelper.CreateDirectory(currPath);
            }
            iniFilePath = Path.Combine(currPath, "userConfig.ini");

            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            if (!isLoaded)
            {
                base.OnLoad(e);
                isLoaded = true;

                memo = "";
                btnOk.Click += new EventHandler(btnOk_Click);
                linklblClear.Click += new EventHandler(linklblClear_Click);
            }
        }

        void linklblClear_Click(object sender, EventArgs e)
        {
            memo = "";
            txtLogs.Text = "";
        }

        void btnOk_Click(object sender, EventArgs e)
        {

            //判断是否一键初始化粉丝数据
            DialogResult dr = MessageBoxEx.Show("确定开始导入吗？", "通讯助手", MessageBoxButtons.YesNo);
            if (dr == DialogResult.Yes)
            {

                // Only the text box is cleared here; memo keeps its content until linklblClear or
                // the end of a page resets it.
                txtLogs.Text = "";
                setLabelText(lbl_Total, "正在准备导入数据……");
                next_openId = INIFile.iniFile_GetVal(iniFilePath, "userInfo", "next_openId");

                Func<string, bool> doInput = DoInput;
                // The import runs on a thread-pool thread through BeginInvoke, so every UI update
                // in DoInput has to go through setLabelText, setTextBox or Invoke.
                // A failed import (already logged by DoInput) is shown in lbl_Total, not rethrown on
                // the worker thread.
                doInput.BeginInvoke(next_openId, delegate(IAsyncResult aresult)
                {
                    try
                    {
                        // EndInvoke rethrows any exception from DoInput; its bool result is not
                        // used.
                        doInput.EndInvoke(aresult);
                    }
                    catch (Exception ex)
                    {
                        setLabelText(lbl_Total, "导入失败：" + ex.Message);
                    }
                }, null);

            }
        }

        /// <summary>
        /// The first call gets the ini string and the recursive call a JToken, so the parameter is
        /// object and read with ToString.
        /// </summary>
        private bool DoInput(object nextopenid)
        {
            bool imported = false;
            try
            {
                // The raw reply is logged before parsing, and the cast below throws if the JSON
                // top level is not an object.
                string json = Presenter.GetUser(nextopenid.ToString());
                log.Info(json);
                JObject jo = (JObject)JsonConvert.DeserializeObject(json);
                JToken total = jo.SelectToken("total");
                JToken count = jo.SelectToken("count");
                JToken next_openid = jo.SelectToken("next_openid");
                // An error reply has neither field; its text is the import's error.
                if (count == null || next_openid == null) throw new Exception(json);

                // The next id is saved before any batch is sent, so the file already points past
                // this page even if a batch later fails.
                INIFile.iniFile_SetVal(iniFilePath, "userInfo", "next_openid", next_openid.ToString());

                if (Convert.ToInt32(count.ToString()) > 0)
                {
                    JToken data = jo.SelectToken("data");
                    JToken[] openIds = data.SelectToken("openid").ToArray();
                    List<object> batch = new List<object>();
                    for (int i = 0; i < openIds.Length; i++)
                    {
                        batch.Add(new
                        {
                            cust_user_id = openIds[i].ToString(),
                            language = "zh-CN"
                        });

                        // Batches hold 100 users: for 250 ids the loop sends two full batches, and
                        // the remaining 50 go out after the loop.
                        if (batch.Count == 100)
                        {
                            var userInfo = new
                            {
                                users = batch
                            };

                            string userInfos = JsonConvert.SerializeObject(userInfo);
                            // The payload is
                            // {"users":[{"cust_user_id":id,"language":"zh-CN"},...]}; a rejected
                            // batch only adds its error text to the log, and the loop goes on.
                            var rm = Presenter.InitMemberInfo(userInfos);
                            string dt = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            if (rm.resultBool)
                            {
                                // Only accepted batches are counted, so the label below shows how
                                // many users the server took so far.
                                sum = sum + batch.Count;
                                memo += "************************************" + dt + "************************************************\r\n";
                                this.memo += "成功导入" + batch.Count + "条数据……\r\n";
                                memo += "导入成功\r\n";
                                memo += "************************************************************************************\r\n";

                            }
                            else
                            {
                                memo += "************************************" + dt + "************************************************\r\n";
                                memo += rm.resultError + "\r\n";
                                memo += "导入失败\r\n";
                                memo += "************************************************************************************\r\n";
                            }
                            setLabelText(lbl_Total, string.Format("已经完成：{0}", sum));
                            setTextBox(txtLogs, memo);
                            batch.Clear();
                        }
                    }
                    if (batch.Count > 0)
                    {
                        var userInfo = new
                        {
                            users = batch
                        };

                        string userInfos = JsonConvert.SerializeObject(userInfo);
                        var rm = Presenter.InitMemberInfo(userInfos);
                        string dt = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        if (rm.resultBool)
                        {
                            sum = sum + batch.Count;
                            memo += "************************************" + dt + "************************************************\r\n";
                            this.memo += "成功导入" + batch.Count + "条数据……\r\n";
                            memo += "导入成功\r\n";
                            memo += "************************************************************************************\r\n";

                        }
                        else
                        {
                            memo += "************************************" + dt + "************************************************\r\n";
                            memo += rm.resultError + "\r\n";
                            memo += "导入失败\r\n";
                            memo += "************************************************************************************\r\n";
                        }
                        setLabelText(lbl_Total, string.Format("已经完成：{0}", sum));
                        setTextBox(txtLogs, memo);
                        batch.Clear();
                    }
                    // A page of exactly 10000 ids starts a recursive call for the next page, and a
                    // smaller count ends the chain; after each call returns, that level resets sum
                    // and memo and sets the label to done.
                    if (Convert.ToInt32(count.ToString()) == 10000) DoInput(next_openid);
                    imported = true;
                    sum = 0;
                    memo = "";
                    setLabelText(lbl_Total, "导入完成");
                }
                else
                {
                    // Shown and closed on the form's thread, as DoInput runs on a worker thread.
                    this.Invoke(new Action(() =>
                    {
                        MessageBoxEx.Show("不存在可导入数据!", "通讯助手", MessageBoxButtons.OK);
                        // With nothing to import the form closes itself, and DoInput then returns
                        // false.
                        this.Close();
                    }));
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                // Rethrown after logging; EndInvoke in btnOk_Click's callback catches it and shows it.
                throw ex;
            }
            return imported;
        }

        /// <summary>
        /// Called from the worker thread, it calls itself again through Invoke on the form's
        /// thread, which waits until the label is set; setTextBox works the same way.
        /// </summary>
        private void setLabelText(Label lb, string msg)
        {
            if (lb.InvokeRequired)
            {
                Action<Label, string> act = setLabelText;
                this.Invoke(act, lb, msg);
            }
            else
            {
                lb.Text = msg;
            }
        }

        private void setTextBox(TextBox tb, string msg)
        {
            if (tb.InvokeRequired)
            {
                Action<TextBox, string> act = setTextBox;
                this.Invoke(act, tb, msg);
            }
            else
            {
                tb.Text = msg;
            }
        }

        /// <summary>
        /// The log text is replaced as a whole, so the caret is moved to the end to keep the newest
        /// lines in view.
        /// </summary>
        private void txtLogs_TextChanged(object sender, EventArgs e)
        {
            txtLogs.SelectionStart = this.txtLogs.Text.Length;
            this.txtLogs.ScrollToCaret();
        }

    }
}
