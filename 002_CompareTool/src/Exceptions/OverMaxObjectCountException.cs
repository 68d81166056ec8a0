/*
 * A FileUnitException subtype whose main constructor supplies a fixed message and no target
 * object.
 */
namespace CompareTool.Exceptions;

public class OverMaxObjectCountException : FileUnitException
{
    public OverMaxObjectCountException() {  }

    /// <summary>
    /// fileNo is a non-nullable int here, so the file line always shows a number.
    /// </summary>
    public OverMaxObjectCountException(int fileNo, string fileName) : base(fileNo, fileName, default, "オブジェクト数が制限値を超えました。") { }

}
