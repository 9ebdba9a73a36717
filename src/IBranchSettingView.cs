/*
 * Contract for a branch-setting view that can be asked to check user info.
 */
namespace Quanerel.MSG.Assistant
{
    public interface IBranchSettingView
    {
        void CheckUserInfo();
    }
}
