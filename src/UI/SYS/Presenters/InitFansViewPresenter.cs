/*
 * Passes follower-list paging and member upload requests from the fan import view straight through
 * to the injected chat logic service.
 */
using System;
using Microsoft.Practices.CompositeUI;
using Quanerel.MSG.Assistant.UI.SYS.Interfaces;
using Quanerel.MSG.Business;
using Quanerel.MSG.Common.Views;
using Quanerel.O2O.Entity;

namespace Quanerel.MSG.Assistant.UI.SYS.Presenters
{
    /// <summary>
    /// 一键导入粉丝
    /// </summary>
    public class InitFansViewPresenter : Presenter<IInitFans>
    {
        /// <summary>
        /// Injected by the CompositeUI container; both methods dereference it without a null check.
        /// </summary>
        [ServiceDependency]
        public IWeChatLogic WeChatLogic { get; set; }

        /// <summary>
        /// 从nextOpenId开始取关注者列表(微信格式的json)
        /// </summary>
        public string GetUser(string nextOpenId)
        {
            return WeChatLogic.GetUser(nextOpenId);
        }

        /// <summary>
        /// 上传一批会员
        /// </summary>
        public ResultEntity InitMemberInfo(string json)
        {
            return WeChatLogic.InitMemberInfo(json);
        }
    }
}
