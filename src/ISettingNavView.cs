namespace Quanerel.MSG.Assistant
{
    /// <summary>
    /// Steps are identified by string view ids; IsFirst and IsEnd are read-only.
    /// </summary>
    public interface ISettingNavView
    {
        string CurrentView { get; set; }

        string UpView { get; set; }

        string DownView { get; set; }

        /// <summary>
        /// 是否为第一步
        /// </summary>
        bool IsFirst { get; }

        /// <summary>
        /// 是否是最后一步
        /// </summary>
        bool IsEnd { get; }

        void SetSelectPage(string viewId);

        /// <summary>
        /// 验证数据项
        /// </summary>
        /// <returns>true 验证通过  false 未通过</returns>
        bool Validate();
    }
}
