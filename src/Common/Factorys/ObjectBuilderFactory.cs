namespace Quanerel.MSG.Common.Factorys
{
    /// <summary>
    /// 在WorkItem之外创建对象(不注入服务)
    /// </summary>
    public static class ObjectBuilderFactory
    {
        public static T Get<T>() where T : new()
        {
            return new T();
        }
    }
}
