/*
 * Pairs two standard modules for diffing, handing both unchanged to the DiffModule base
 * constructor.
 */
namespace CompareTool.Diff;

public class DiffStandardModule : DiffModule
{
    /// <summary>
    /// Adds no members, so all diff behavior is inherited from DiffModule.
    /// </summary>
    public DiffStandardModule(Model.StandardModule obj1, Model.StandardModule obj2) :
        base(obj1, obj2)
    {
    }

}
