namespace CompareTool.Classes;

/// <summary>
/// Imported by Model/Control.cs, Form.cs and Report.cs; it holds nothing that the program calls.
/// </summary>
public static class FormattedDataWriter
{
}
