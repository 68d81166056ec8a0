namespace CompareTool;

/// <summary>
/// Imported by Diff/DIffModule.cs; it holds nothing that the program reads.
/// </summary>
public static class GlobalVariable
{
}
