/*
 * Two shapes a loading progress indicator can take: line or circle.
 */
namespace Quanerel.MSG.Assistant.UI.Controls
{
    /// <summary>
    /// 样式
    /// </summary>
    public enum LoadingProgressStyle
    {
        Line,
        Circle
    }
}
