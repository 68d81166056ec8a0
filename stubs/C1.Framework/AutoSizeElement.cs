// Stand-in for C1.Framework.AutoSizeElement of the ComponentOne element framework (no registry serves it):
// the value the split container's designer code sets (see README, "Stand-ins").
namespace C1.Framework
{
    /// <summary>
    /// Which dimensions of an element follow its content or container.
    /// </summary>
    public enum AutoSizeElement
    {
        None,
        Width,
        Height,
        Both,
    }
}
