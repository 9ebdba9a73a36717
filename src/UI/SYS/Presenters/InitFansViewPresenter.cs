using System;
using Quanerel.MSG.Assistant.UI.SYS.Interfaces;
using Quanerel.MSG.Common.Views;
using Quanerel.O2O.Entity;

namespace Quanerel.MSG.Assistant.UI.SYS.Presenters
{
    /// <summary>
    /// 一键导入粉丝
    /// </summary>
    public class InitFansViewPresenter : Presenter<IInitFans>
    {
        public string GetUser(string nextOpenId)
        {
            throw new NotImplementedException("issue 7");
        }

        public ResultEntity InitMemberInfo(string json)
        {
            throw new NotImplementedException("issue 7");
        }
    }
}
