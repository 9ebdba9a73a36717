/*
 * Single-method contract for anything that checks itself and returns a bool.
 */
namespace Quanerel.MSG.Assistant
{
    public interface IValidator
    {
        bool Validate();
    }
}
