/*
 * Holds a platform call's outcome flag, its error text, and an untyped payload in Message.
 */
namespace Quanerel.O2O.Entity
{
    /// <summary>
    /// 平台调用结果
    /// </summary>
    public class ResultEntity
    {
        public bool resultBool { get; set; }

        public string resultError { get; set; }

        public object Message { get; set; }
    }
}
