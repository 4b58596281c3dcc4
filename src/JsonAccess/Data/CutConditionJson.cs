using CutSettingTool.ViewModels;
using System;
using System.Collections.Generic;

namespace CutSettingTool.JsonAccess.Data
{
    /// <summary>
    /// JSN単体Cut条件データ
    /// </summary>
    public class CutConditionJson
    {
        public string CutNo { get; set; } = "";
        /// <summary>
        /// Set when the object is constructed, so a file without this field loads with the load
        /// time, not an empty date.
        /// </summary>
        public DateTime EditDatetime { get; set; } = DateTime.Now;
        public string CutName { get; set; } = "";
        public string TableType { get; set; } = "";
        public string ThickType { get; set; } = "";
        public string CutMaterialThickness { get; set; } = "";
        public string CutMaterialWidth { get; set; } = "";
        public string CutMaterialHight { get; set; } = "";
        public string Bikou { get; set; } = "";
        /// <summary>
        /// Starts as an empty list, so a new object serializes an empty array instead of null.
        /// </summary>
        public List<ViewModels.Condition> Datas { get; set; } = new List<ViewModels.Condition> { };
    }
}
