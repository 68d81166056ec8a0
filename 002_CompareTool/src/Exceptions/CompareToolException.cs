/*
 * Abstract base for the tool's own exceptions; each constructor forwards its arguments unchanged
 * to Exception.
 */
using System;

namespace CompareTool.Exceptions
{
    public abstract class CompareToolException : Exception
    {
        public CompareToolException(string message) : base(message) { }
        public CompareToolException(string message, Exception innerException) : base(message, innerException) { }
        public CompareToolException() : base() { }
    }
}
