/*
 * A FileUnitException subtype whose constructors never set a target object name, so Message lists
 * only the file.
 */
namespace CompareTool.Exceptions;

public class FileNotOpenException :FileUnitException
{
    public FileNotOpenException() { }
    public FileNotOpenException( int? fileNo, string fileName) : base(fileNo, fileName) { }
    /// <summary>
    /// default fills the target object slot, so the message argument reaches the base's message
    /// parameter.
    /// </summary>
    public FileNotOpenException(int? fileNo, string fileName, string message) : base(fileNo, fileName,default,message) { }
    public FileNotOpenException(int? fileNo, string fileName, string message, System.Exception innerException) : base(fileNo, fileName, default, message, innerException) { }
}
