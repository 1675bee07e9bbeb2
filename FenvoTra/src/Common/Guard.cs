using System;

namespace FenvoTra.Common
{
    /// <summary>
    /// Argument and state checks; always evaluated, since some conditions read data.
    /// </summary>
    public static class Guard
    {
        /// <summary>
        /// Throws a new TException when the condition is false.
        /// </summary>
        public static void IsTrue<TException>(bool condition) where TException : Exception, new()
        {
            if (!condition)
            {
                throw new TException();
            }
        }

        /// <summary>
        /// Throws an InvalidOperationException when the condition is false.
        /// </summary>
        public static void IsTrue(bool condition)
        {
            IsTrue<InvalidOperationException>(condition);
        }
    }
}
