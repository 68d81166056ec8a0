/*
 * Base exception that records the file a failure concerns (an optional number and a name) and
 * optionally an object name, and appends them to Message. Subclasses choose among the
 * constructors; only the ones taking a message pass it to CompareToolException.
 */
using System.Text;

namespace CompareTool.Exceptions;

public abstract class FileUnitException : CompareToolException
{

    public int? FileNo { get; private set; }
    public string FileName { get; private set; }

    public string TargetObjectName { get; private set; }


    public FileUnitException(int? fileNo, string fileName)
    {
        FileNo = fileNo;
        FileName = fileName;
    }
    public FileUnitException(int? fileNo, string fileName,string targetObjectName)
    {
        FileNo = fileNo;
        FileName = fileName;
        TargetObjectName = targetObjectName;
    }

    public FileUnitException(int? fileNo, string fileName, string targetObjectName, string message) : base(message)
    {
        FileNo = fileNo;
        FileName = fileName;
        TargetObjectName = targetObjectName;
    }

    public FileUnitException(int? fileNo, string fileName, string targetObjectName, string message, System.Exception innerException) : base(message, innerException)
    {
        FileNo = fileNo;
        FileName = fileName;
        TargetObjectName = targetObjectName;
    }
    public FileUnitException() { }

    /// <summary>
    /// Overrides Message so that every subclass reports its file context below a separator line
    /// after the base text.
    /// </summary>
    public override string Message
    {
        get
        {
            var sb = new StringBuilder(base.Message);

            sb.AppendLine("\r\n ------------------------");

            // FileNo is shown as FileNo + 1: FileNo 0 with name a.accdb prints "ファイル1: a.accdb",
            // and a null FileNo prints only the name.
            sb.AppendLine((FileNo is null ? "" : $"ファイル{FileNo + 1}: ") + FileName);
            // The object line appears only when a name is set.
            if (!string.IsNullOrEmpty(TargetObjectName))
            {
                sb.AppendLine("コントロール: " + TargetObjectName);
            }

            return sb.ToString();
        }
    }
}
