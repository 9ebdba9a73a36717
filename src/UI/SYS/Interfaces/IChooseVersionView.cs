/*
 * Marker interface for the version choice view; it declares no members.
 */
namespace Quanerel.MSG.Assistant.UI.SYS.Interfaces
{
    public interface IChooseVersionView
    {
    }
}
