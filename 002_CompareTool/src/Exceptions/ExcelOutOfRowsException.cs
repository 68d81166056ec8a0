/*
 * A CompareToolException subtype that carries only an optional message.
 */
namespace CompareTool.Exceptions;

public class ExcelOutOfRowsException : CompareToolException
{
    public ExcelOutOfRowsException(string message) :base(message){  }
    public ExcelOutOfRowsException() {}
}
