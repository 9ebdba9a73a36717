/*
 * Empty view contract for the mall system settings view.
 */
namespace Quanerel.MSG.Assistant.UI.Mall.Interfaces
{
    public interface ISysConfigView
    {
    }
}
