/*
 * Builds the module tree from a DiffAccessFile as four root groups in a fixed order: forms,
 * reports, standard modules and class modules. Each group's modules are sorted by name and carry
 * their own diff status, object id and category icon. After all groups are filled, each root
 * derives its own status from its modules.
 */
using CompareTool.Diff;
using System.Collections.Generic;
using System.Linq;

namespace CompareTool.View.Module
{
    public class Tree
    {
        public List<RootType> RootTypes { get; private set; } = new List<RootType>();

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="accessFile"></param>
        public Tree(DiffAccessFile accessFile)
        {
            //フォームのモジュールを登録
            RootTypes.Add(new RootType("フォーム"));
            // Each root is reached by its hard-coded index, so the Add calls must stay in this
            // order.
            foreach (var formModule in accessFile.FormModules.OrderBy(f => f.Name))
            {
                // The diff status and object id are copied from the source module unchanged.
                RootTypes[0].Modules.Add(new Module(formModule.Name, formModule.DiffType, formModule.ObjectId, ResourceImages.FormTreeIcon));
            }

            //レポートのモジュール
            RootTypes.Add(new RootType("レポート"));
            foreach (var reportModule in accessFile.ReportModules.OrderBy(r => r.Name))
            {
                RootTypes[1].Modules.Add(new Module(reportModule.Name, reportModule.DiffType, reportModule.ObjectId, ResourceImages.ReportTreeIcon));
            }

            //標準モジュール
            RootTypes.Add(new RootType("標準モジュール"));
            foreach (var module in accessFile.StandardModules.OrderBy(r => r.Name))
            {
                RootTypes[2].Modules.Add(new Module(module.Name, module.DiffType, module.ObjectId, ResourceImages.StandardModuleTreeIcon));
            }

            //クラスモジュールのClassModuleノードを登録
            RootTypes.Add(new RootType("クラスモジュール"));
            foreach (var module in accessFile.ClassModules.OrderBy(r => r.Name))
            {
                RootTypes[3].Modules.Add(new Module(module.Name, module.DiffType, module.ObjectId, ResourceImages.ClassModuleTreeIcon));
            }

            //DiffTypeを確認
            foreach (RootType root in RootTypes)
            {
                // This must run after every Modules list is complete, because the result is read
                // from the modules present at the call.
                root.SetDiffType();
            }
        }
    }
}
