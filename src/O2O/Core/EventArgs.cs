/*
 * Event arguments that carry one value, set once in the constructor and read-only afterwards.
 */
namespace Quanerel.O2O.Core
{
    /// <summary>
    /// 带数据的事件参数
    /// </summary>
    public class EventArgs<T> : System.EventArgs
    {
        public EventArgs(T data)
        {
            Data = data;
        }

        public T Data { get; private set; }
    }
}
