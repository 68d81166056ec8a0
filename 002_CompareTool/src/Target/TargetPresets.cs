/*
 * Stores named sets of comparison targets, each a choice of six flags covering form, report and
 * module parts. TargetPreset adds an id, a custom flag and a name to Target, and converts to and
 * from a DataRow whose Value column holds the six flags in a dictionary. TargetPresets starts from
 * five fixed presets plus one custom preset with id 999. Only the custom preset is written to
 * JSON, and the JSON constructor rebuilds the fixed list and swaps in the stored custom one.
 * Lookups use Single, so ids and the custom flag must stay unique within the list.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace CompareTool.Target
{
    /// <summary>
    /// Newtonsoft.Json honours these DataContract attributes, so ToJson and the JSON constructor
    /// work with the members marked DataMember.
    /// </summary>
    [DataContract]
    public class TargetPreset : Target
    {
        [DataMember] public int Id { get; set; }
        [DataMember] public bool IsCustomPreset { get; set; }
        [DataMember] public string Name { get; set; }

        public TargetPreset() { }

        /// <summary>
        /// Expects a row from a table shaped like TargetPresets.Table; Field throws if a column
        /// holds another type, and any missing flag key throws KeyNotFoundException.
        /// </summary>
        public TargetPreset(System.Data.DataRow row)
        {
            Id = row.Field<int>("Id");
            IsCustomPreset = row.Field<bool>("IsCustomPreset");
            Name = row.Field<string>("Name");
            Dictionary<string, bool> value = row.Field<Dictionary<string, bool>>("Value");
            FormDesign = value["FormDesign"];
            FormVBA = value["FormVBA"];
            ReportDesign = value["ReportDesign"];
            ReportVBA = value["ReportVBA"];
            StandardModule = value["StandardModule"];
            ClassModule = value["ClassModule"];
        }

        /// <summary>
        /// The six flags go to the Target base constructor, and only the three preset fields are
        /// set here.
        /// </summary>
        public TargetPreset(int id, bool isCustom, string name, bool formDesign, bool formVBA, bool reportDesign, bool reportVBA, bool standardModule, bool classModule) : base(formDesign, formVBA, reportDesign, reportVBA, standardModule, classModule)
        {
            Id = id;
            IsCustomPreset = isCustom;
            Name = name;
        }

        public System.Data.DataRow ToDataRow(System.Data.DataTable table)
        {
            var row = table.NewRow();
            // The keys must match those read by the DataRow constructor, so a row built here
            // converts back to a preset with the same flags.
            Dictionary<string, bool> value = new Dictionary<string, bool>() { { "FormDesign", FormDesign }, { "FormVBA", FormVBA }, { "ReportDesign", ReportDesign }, { "ReportVBA", ReportVBA }, { "StandardModule", StandardModule }, { "ClassModule", ClassModule } };
            row["Id"] = Id;
            row["IsCustomPreset"] = IsCustomPreset;
            row["Name"] = Name;
            row["Value"] = value;
            return row;
        }

        public override object Clone()
        {
            // Builds a new preset from the current values, so changing the copy's flags leaves the
            // stored preset unchanged.
            return new TargetPreset(Id, IsCustomPreset, Name, FormDesign, FormVBA, ReportDesign, ReportVBA, StandardModule, ClassModule);
        }
    }


    public class TargetPresets
    {
        /// <summary>
        /// プリセットのリスト
        /// </summary>
        List<TargetPreset> Presets = new List<TargetPreset>();

        /// <summary>
        /// Returns the live list, so changes made through it affect CustomPreset, GetPresetCopy and
        /// ToDataTable.
        /// </summary>
        public List<TargetPreset> Items
        {
            get { return Presets; }
        }

        /// <summary>
        /// カスタムプリセット
        /// </summary>
        public TargetPreset CustomPreset
        {
            // Single throws InvalidOperationException when no preset, or more than one, has
            // IsCustomPreset set, so the list must hold exactly one.
            get { return Presets.Where(p => p.IsCustomPreset).Single(); }
        }

        /// <summary>
        /// DataTableの列を作成する
        /// </summary>
        /// <returns></returns>
        System.Data.DataTable Table()
        {
            var table = new System.Data.DataTable("TargetPresets-V1.0");
            table.Columns.AddRange(new[]
            {
                new System.Data.DataColumn("Id",typeof(int)),
                new System.Data.DataColumn("Name",typeof(string)),
                new System.Data.DataColumn("IsCustomPreset",typeof(bool)),
                new System.Data.DataColumn("Value",typeof(Dictionary<string,bool>))
            });
            return table;
        }

        public TargetPreset GetPresetCopy(int id)
        {
            // Throws InvalidOperationException if the id is absent or shared, and returns a clone
            // so callers can edit it without touching the list.
            return (TargetPreset)Presets.Where(p => p.Id == id).Single().Clone();
        }

        /// <summary>
        /// プリセット追加
        /// </summary>
        /// <param name="preset"></param>
        public void AddPreset(TargetPreset preset)
        {
            // Does not check for a duplicate id or a second custom preset; either one makes the
            // Single lookups above throw.
            Presets.Add(preset);
        }


        /// <summary>
        /// JSONに変換
        /// </summary>
        /// <returns></returns>
        public string ToJson()
        {
            // Only the custom preset is written, because Initialize recreates the fixed presets.
            return JsonConvert.SerializeObject(CustomPreset, Formatting.Indented);
        }

        /// <summary>
        /// DataTableに変換
        /// </summary>
        /// <returns></returns>
        public System.Data.DataTable ToDataTable()
        {
            // Each preset becomes one row holding Id, Name, IsCustomPreset and the flag
            // dictionary.
            System.Data.DataTable table = Table();

            foreach (TargetPreset item in Presets)
            {
                var row = item.ToDataRow(table);
                table.Rows.Add(row);
            }

            return table;
        }

        public TargetPresets(string json)
        {
            // Initialize runs first so that a custom preset exists to remove; the deserialized
            // preset then goes to the end of the list. The JSON must describe a preset with
            // IsCustomPreset true, or CustomPreset later finds none.
            Initialize();
            Presets.Remove(CustomPreset);
            Presets.Add(JsonConvert.DeserializeObject<TargetPreset>(json));
        }

        public TargetPresets()
        {
            Initialize();
        }

        /// <summary>
        /// コンストラクタから呼び出される初期化メソッド
        /// </summary>
        void Initialize()
        {
            // Ids 1 to 5 are the fixed presets, and id 999 is the single custom preset, which
            // starts with all six flags set; assigning this list discards the field's initial
            // empty list.
            Presets = new List<TargetPreset>()
            {
                new TargetPreset(1, false, "すべて", true, true, true, true, true, true),
                new TargetPreset(2, false, "フォームのみ", true, true, false, false, false, false),
                new TargetPreset(3, false, "レポートのみ", false, false, true, true, false, false),
                new TargetPreset(4, false, "モジュールのみ", false, false, false, false, true, true),
                new TargetPreset(5, false, "VBAすべて", false, true, false, true, true, true),
                new TargetPreset(999, true, "カスタム", true, true, true, true, true, true)
            };
        }
    }
}
