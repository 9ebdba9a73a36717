/*
 * Throws ArgumentNullException, named after the given argument, when a value is null; otherwise it
 * returns without doing anything.
 */
using System;

namespace Quanerel.O2O.Core
{
    /// <summary>
    /// 参数检查
    /// </summary>
    public static class Guard
    {
        public static void ArgumentNotNull(object argumentValue, string argumentName)
        {
            if (argumentValue == null)
                throw new ArgumentNullException(argumentName);
        }
    }
}
