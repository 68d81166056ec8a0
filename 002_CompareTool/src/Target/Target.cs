/*
 * Holds six boolean flags, each serialized as a data member, which can be set together, copied
 * from another instance or cloned into a new one.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace CompareTool.Target
{
    [DataContract]
    public class Target : ICloneable
    {
        [DataMember] public bool FormDesign { get; set; }
        [DataMember] public bool FormVBA { get; set; }
        [DataMember] public bool ReportDesign { get; set; }
        [DataMember] public bool ReportVBA { get; set; }
        [DataMember] public bool StandardModule { get; set; }
        [DataMember] public bool ClassModule { get; set; }
        public Target()
        {
        }

        public Target(bool formDesign, bool formVBA, bool reportDesign, bool reportVBA, bool standardModule, bool classModule)
        {
            FormDesign = formDesign;
            FormVBA = formVBA;
            ReportDesign = reportDesign;
            ReportVBA = reportVBA;
            StandardModule = standardModule;
            ClassModule = classModule;
        }

        /// <summary>
        /// Copies all six flags from preset, overwriting the current values; a null preset throws.
        /// </summary>
        public void SetPresetValue(Target preset)
        {
            FormDesign = preset.FormDesign;
            FormVBA = preset.FormVBA;
            ReportDesign = preset.ReportDesign;
            ReportVBA = preset.ReportVBA;
            StandardModule = preset.StandardModule;
            ClassModule = preset.ClassModule;
        }

        /// <summary>
        /// Builds a new Target from the six flags, so a subclass that does not override this gets a
        /// plain Target back rather than its own type.
        /// </summary>
        public virtual object Clone()
        {
            return new Target(FormDesign, FormVBA, ReportDesign, ReportVBA, StandardModule, ClassModule);
        }
    }
}
