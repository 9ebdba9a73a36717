using Microsoft.Practices.CompositeUI;

namespace Quanerel.MSG.Assistant.UI.Crating
{
    /// <summary>
    /// 餐饮版
    /// </summary>
    public class CratingWorkItem : WorkItem
    {
    }
}
