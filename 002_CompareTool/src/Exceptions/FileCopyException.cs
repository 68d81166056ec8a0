/*
 * A FileUnitException subtype whose constructors pass the file number, file name, target object
 * name, message and inner exception unchanged to the base.
 */
namespace CompareTool.Exceptions;

public class FileCopyException : FileUnitException
{
    public FileCopyException() { }
    /// <summary>
    /// The base class appends the file and object details to Message.
    /// </summary>
    public FileCopyException(int? fileNo, string fileName) : base(fileNo, fileName) { }
    public FileCopyException(int? fileNo, string fileName, string targetObjectName) : base(fileNo, fileName, targetObjectName) { }
    public FileCopyException(int? fileNo, string fileName, string targetObjectName, string message) : base(fileNo, fileName, targetObjectName, message) { }
    public FileCopyException(int? fileNo, string fileName, string targetObjectName, string message, System.Exception innerException) : base(fileNo, fileName, targetObjectName, message, innerException) { }
}
