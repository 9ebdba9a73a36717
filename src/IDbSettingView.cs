/*
 * Database-setting view contract that holds a replaceable DbSettingViewPresenter.
 */
namespace Quanerel.MSG.Assistant
{
    public interface IDbSettingView
    {
        DbSettingViewPresenter Presenter { get; set; }
    }
}
