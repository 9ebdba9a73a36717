/*
 * Contract for a step that can save itself and report a bool result.
 */
namespace Quanerel.MSG.Assistant
{
    public interface IFinashOperation
    {
        bool Save();
    }
}
