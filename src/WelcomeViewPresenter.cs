using Quanerel.MSG.Common.Views;

namespace Quanerel.MSG.Assistant
{
    /// <summary>
    /// 欢迎页：选择客户软件类型
    /// </summary>
    public class WelcomeViewPresenter : Presenter<IWelcomeView>
    {
    }
}
