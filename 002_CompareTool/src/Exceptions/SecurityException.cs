/*
 * A FileUnitException subtype whose constructors pass the file number, file name, target object
 * name, message and inner exception unchanged to the base.
 */
namespace CompareTool.Exceptions;

/// <summary>
/// It shares its simple name with System.Security.SecurityException; code in this namespace
/// resolves the name to this class first.
/// </summary>
public class SecurityException : FileUnitException
{
    public SecurityException() {  }
    public SecurityException(int? fileNo, string fileName) : base(fileNo, fileName) { }
    public SecurityException(int? fileNo, string fileName, string targetObjectName) : base(fileNo, fileName, targetObjectName) { }
    public SecurityException(int? fileNo, string fileName, string targetObjectName, string message) : base(fileNo, fileName, targetObjectName, message) { }
    public SecurityException(int? fileNo, string fileName, string targetObjectName, string message, System.Exception innerException) : base(fileNo, fileName, targetObjectName, message, innerException) { }
}
