namespace Quanerel.MSG.Assistant.UI
{
    /// <summary>
    /// 重新加载
    /// </summary>
    public interface IReLoad
    {
        /// <summary>
        /// Takes no arguments and returns nothing; the implementer refreshes itself.
        /// </summary>
        void ReLoad();
    }
}
