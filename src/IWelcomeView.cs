/*
 * Welcome view contract that holds a replaceable WelcomeViewPresenter.
 */
namespace Quanerel.MSG.Assistant
{
    public interface IWelcomeView
    {
        WelcomeViewPresenter Presenter { get; set; }
    }
}
