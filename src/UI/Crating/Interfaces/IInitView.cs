/*
 * Empty view contract that InitViewPresenter is typed against.
 */
namespace Quanerel.MSG.Assistant.UI.Crating.Interfaces
{
    public interface IInitView
    {
    }
}
