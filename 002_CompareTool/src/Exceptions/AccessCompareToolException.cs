namespace CompareTool.Exceptions;

/// <summary>
/// Error of one compared file while Access lists its objects; the original error is kept as the
/// inner exception.
/// </summary>
public class AccessCompareToolException : FileUnitException
{
    public AccessCompareToolException(int fileNo, string message, System.Exception innerException) : base(fileNo, null, default, message, innerException) { }
}
