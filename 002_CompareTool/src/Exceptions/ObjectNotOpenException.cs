/*
 * A FileUnitException subtype whose constructors pass the file number, file name, target object
 * name, message and inner exception unchanged to the base.
 */
using Control = Microsoft.Vbe.Interop.Control;

namespace CompareTool.Exceptions;

public class ObjectNotOpenException : FileUnitException
{
    public ObjectNotOpenException() { }
    /// <summary>
    /// Constructors without a message produce a Message of the base text followed by the appended
    /// file and object lines.
    /// </summary>
    public ObjectNotOpenException(int? fileNo, string fileName) : base(fileNo, fileName) { }
    public ObjectNotOpenException(int? fileNo, string fileName, string targetObjectName) : base(fileNo, fileName, targetObjectName) { }
    public ObjectNotOpenException(int? fileNo, string fileName,string targetObjectName, string message) : base(fileNo, fileName, targetObjectName, message) { }
    public ObjectNotOpenException(int? fileNo, string fileName, string targetObjectName, string message, System.Exception innerException) : base(fileNo, fileName, targetObjectName, message, innerException) { }
}
