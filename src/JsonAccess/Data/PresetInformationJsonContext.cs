using CutSettingTool.Common;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Reflection;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace CutSettingTool.JsonAccess.Data
{
    [JsonSerializable(typeof(PresetInfoJson))]
    [GeneratedCode("System.Text.Json.SourceGeneration", "9.0.11.11010")]
    internal partial class PresetInformationJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        private JsonTypeInfo<Boolean> _Boolean;
        private JsonTypeInfo<Double> _Double;
        private JsonTypeInfo<ColorMode> _ColorMode;
        private JsonTypeInfo<ConditionSelectType> _ConditionSelectType;
        private JsonTypeInfo<CutConditionSetType> _CutConditionSetType;
        private JsonTypeInfo<EdgeCornerType> _EdgeCornerType;
        private JsonTypeInfo<EdgeProcType> _EdgeProcType;
        private JsonTypeInfo<HeadMovePoint> _HeadMovePoint;
        private JsonTypeInfo<IdCutOutputFormat> _IdCutOutputFormat;
        private JsonTypeInfo<ModelType> _ModelType;
        private JsonTypeInfo<Move> _Move;
        private JsonTypeInfo<PresetType> _PresetType;
        private JsonTypeInfo<ReverseCutMethod> _ReverseCutMethod;
        private JsonTypeInfo<Rotate> _Rotate;
        private JsonTypeInfo<SortType> _SortType;
        private JsonTypeInfo<TileBuildOrder> _TileBuildOrder;
        private JsonTypeInfo<TomboDetectionType> _TomboDetectionType;
        private JsonTypeInfo<TomboRepeatType> _TomboRepeatType;
        private JsonTypeInfo<TomboSearchPos> _TomboSearchPos;
        private JsonTypeInfo<ApplicationInfo> _ApplicationInfo;
        private JsonTypeInfo<AutoCut> _AutoCut;
        private JsonTypeInfo<ColorInfo> _ColorInfo;
        private JsonTypeInfo<CutSetting> _CutSetting;
        private JsonTypeInfo<HeadMove> _HeadMove;
        private JsonTypeInfo<LongXDivitionCut> _LongXDivitionCut;
        private JsonTypeInfo<PlotCutCondition> _PlotCutCondition;
        private JsonTypeInfo<PlotEdge> _PlotEdge;
        private JsonTypeInfo<PlotOption> _PlotOption;
        private JsonTypeInfo<PresetFavorite> _PresetFavorite;
        private JsonTypeInfo<PresetFavoriteList> _PresetFavoriteList;
        private JsonTypeInfo<PresetInfo> _PresetInfo;
        private JsonTypeInfo<PresetInfoJson> _PresetInfoJson;
        private JsonTypeInfo<Tiling> _Tiling;
        private JsonTypeInfo<Tombo> _Tombo;
        private JsonTypeInfo<List<Double>> _ListDouble;
        private JsonTypeInfo<List<PresetFavoriteList>> _ListPresetFavoriteList;
        private JsonTypeInfo<String> _String;

        private const BindingFlags InstanceMemberBindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;


        public JsonTypeInfo<Boolean> Boolean => _Boolean ??= (JsonTypeInfo<Boolean>)Options.GetTypeInfo(typeof(Boolean));
        private JsonTypeInfo<Boolean> Create_Boolean(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<Boolean>(options, out JsonTypeInfo<Boolean> jsonTypeInfo))
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<Boolean>(options, JsonMetadataServices.BooleanConverter);
            }


            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        public JsonTypeInfo<Double> Double => _Double ??= (JsonTypeInfo<Double>)Options.GetTypeInfo(typeof(Double));
        private JsonTypeInfo<Double> Create_Double(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<Double>(options, out JsonTypeInfo<Double> jsonTypeInfo))
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<Double>(options, JsonMetadataServices.DoubleConverter);
            }


            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        public JsonTypeInfo<ColorMode> ColorMode => _ColorMode ??= (JsonTypeInfo<ColorMode>)Options.GetTypeInfo(typeof(ColorMode));
        private JsonTypeInfo<ColorMode> Create_ColorMode(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<ColorMode>(options, out JsonTypeInfo<ColorMode> jsonTypeInfo))
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<ColorMode>(options, JsonMetadataServices.GetEnumConverter<ColorMode>(options));
            }


            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        public JsonTypeInfo<ConditionSelectType> ConditionSelectType => _ConditionSelectType ??= (JsonTypeInfo<ConditionSelectType>)Options.GetTypeInfo(typeof(ConditionSelectType));
        private JsonTypeInfo<ConditionSelectType> Create_ConditionSelectType(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<ConditionSelectType>(options, out JsonTypeInfo<ConditionSelectType> jsonTypeInfo))
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<ConditionSelectType>(options, JsonMetadataServices.GetEnumConverter<ConditionSelectType>(options));
            }


            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        public JsonTypeInfo<CutConditionSetType> CutConditionSetType => _CutConditionSetType ??= (JsonTypeInfo<CutConditionSetType>)Options.GetTypeInfo(typeof(CutConditionSetType));
        private JsonTypeInfo<CutConditionSetType> Create_CutConditionSetType(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<CutConditionSetType>(options, out JsonTypeInfo<CutConditionSetType> jsonTypeInfo))
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<CutConditionSetType>(options, JsonMetadataServices.GetEnumConverter<CutConditionSetType>(options));
            }


            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        public JsonTypeInfo<EdgeCornerType> EdgeCornerType => _EdgeCornerType ??= (JsonTypeInfo<EdgeCornerType>)Options.GetTypeInfo(typeof(EdgeCornerType));
        private JsonTypeInfo<EdgeCornerType> Create_EdgeCornerType(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<EdgeCornerType>(options, out JsonTypeInfo<EdgeCornerType> jsonTypeInfo))
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<EdgeCornerType>(options, JsonMetadataServices.GetEnumConverter<EdgeCornerType>(options));
            }


            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        public JsonTypeInfo<EdgeProcType> EdgeProcType => _EdgeProcType ??= (JsonTypeInfo<EdgeProcType>)Options.GetTypeInfo(typeof(EdgeProcType));
        private JsonTypeInfo<EdgeProcType> Create_EdgeProcType(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<EdgeProcType>(options, out JsonTypeInfo<EdgeProcType> jsonTypeInfo))
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<EdgeProcType>(options, JsonMetadataServices.GetEnumConverter<EdgeProcType>(options));
            }


            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        public JsonTypeInfo<HeadMovePoint> HeadMovePoint => _HeadMovePoint ??= (JsonTypeInfo<HeadMovePoint>)Options.GetTypeInfo(typeof(HeadMovePoint));
        private JsonTypeInfo<HeadMovePoint> Create_HeadMovePoint(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<HeadMovePoint>(options, out JsonTypeInfo<HeadMovePoint> jsonTypeInfo))
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<HeadMovePoint>(options, JsonMetadataServices.GetEnumConverter<HeadMovePoint>(options));
            }


            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        public JsonTypeInfo<IdCutOutputFormat> IdCutOutputFormat => _IdCutOutputFormat ??= (JsonTypeInfo<IdCutOutputFormat>)Options.GetTypeInfo(typeof(IdCutOutputFormat));
        private JsonTypeInfo<IdCutOutputFormat> Create_IdCutOutputFormat(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<IdCutOutputFormat>(options, out JsonTypeInfo<IdCutOutputFormat> jsonTypeInfo))
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<IdCutOutputFormat>(options, JsonMetadataServices.GetEnumConverter<IdCutOutputFormat>(options));
            }


            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        public JsonTypeInfo<ModelType> ModelType => _ModelType ??= (JsonTypeInfo<ModelType>)Options.GetTypeInfo(typeof(ModelType));
        private JsonTypeInfo<ModelType> Create_ModelType(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<ModelType>(options, out JsonTypeInfo<ModelType> jsonTypeInfo))
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<ModelType>(options, JsonMetadataServices.GetEnumConverter<ModelType>(options));
            }


            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        public JsonTypeInfo<Move> Move => _Move ??= (JsonTypeInfo<Move>)Options.GetTypeInfo(typeof(Move));
        private JsonTypeInfo<Move> Create_Move(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<Move>(options, out JsonTypeInfo<Move> jsonTypeInfo))
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<Move>(options, JsonMetadataServices.GetEnumConverter<Move>(options));
            }


            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        public JsonTypeInfo<PresetType> PresetType => _PresetType ??= (JsonTypeInfo<PresetType>)Options.GetTypeInfo(typeof(PresetType));
        private JsonTypeInfo<PresetType> Create_PresetType(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<PresetType>(options, out JsonTypeInfo<PresetType> jsonTypeInfo))
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<PresetType>(options, JsonMetadataServices.GetEnumConverter<PresetType>(options));
            }


            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        public JsonTypeInfo<ReverseCutMethod> ReverseCutMethod => _ReverseCutMethod ??= (JsonTypeInfo<ReverseCutMethod>)Options.GetTypeInfo(typeof(ReverseCutMethod));
        private JsonTypeInfo<ReverseCutMethod> Create_ReverseCutMethod(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<ReverseCutMethod>(options, out JsonTypeInfo<ReverseCutMethod> jsonTypeInfo))
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<ReverseCutMethod>(options, JsonMetadataServices.GetEnumConverter<ReverseCutMethod>(options));
            }


            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        public JsonTypeInfo<Rotate> Rotate => _Rotate ??= (JsonTypeInfo<Rotate>)Options.GetTypeInfo(typeof(Rotate));
        private JsonTypeInfo<Rotate> Create_Rotate(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<Rotate>(options, out JsonTypeInfo<Rotate> jsonTypeInfo))
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<Rotate>(options, JsonMetadataServices.GetEnumConverter<Rotate>(options));
            }


            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        public JsonTypeInfo<SortType> SortType => _SortType ??= (JsonTypeInfo<SortType>)Options.GetTypeInfo(typeof(SortType));
        private JsonTypeInfo<SortType> Create_SortType(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<SortType>(options, out JsonTypeInfo<SortType> jsonTypeInfo))
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<SortType>(options, JsonMetadataServices.GetEnumConverter<SortType>(options));
            }


            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        public JsonTypeInfo<TileBuildOrder> TileBuildOrder => _TileBuildOrder ??= (JsonTypeInfo<TileBuildOrder>)Options.GetTypeInfo(typeof(TileBuildOrder));
        private JsonTypeInfo<TileBuildOrder> Create_TileBuildOrder(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<TileBuildOrder>(options, out JsonTypeInfo<TileBuildOrder> jsonTypeInfo))
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<TileBuildOrder>(options, JsonMetadataServices.GetEnumConverter<TileBuildOrder>(options));
            }


            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        public JsonTypeInfo<TomboDetectionType> TomboDetectionType => _TomboDetectionType ??= (JsonTypeInfo<TomboDetectionType>)Options.GetTypeInfo(typeof(TomboDetectionType));
        private JsonTypeInfo<TomboDetectionType> Create_TomboDetectionType(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<TomboDetectionType>(options, out JsonTypeInfo<TomboDetectionType> jsonTypeInfo))
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<TomboDetectionType>(options, JsonMetadataServices.GetEnumConverter<TomboDetectionType>(options));
            }


            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        public JsonTypeInfo<TomboRepeatType> TomboRepeatType => _TomboRepeatType ??= (JsonTypeInfo<TomboRepeatType>)Options.GetTypeInfo(typeof(TomboRepeatType));
        private JsonTypeInfo<TomboRepeatType> Create_TomboRepeatType(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<TomboRepeatType>(options, out JsonTypeInfo<TomboRepeatType> jsonTypeInfo))
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<TomboRepeatType>(options, JsonMetadataServices.GetEnumConverter<TomboRepeatType>(options));
            }


            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        public JsonTypeInfo<TomboSearchPos> TomboSearchPos => _TomboSearchPos ??= (JsonTypeInfo<TomboSearchPos>)Options.GetTypeInfo(typeof(TomboSearchPos));
        private JsonTypeInfo<TomboSearchPos> Create_TomboSearchPos(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<TomboSearchPos>(options, out JsonTypeInfo<TomboSearchPos> jsonTypeInfo))
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<TomboSearchPos>(options, JsonMetadataServices.GetEnumConverter<TomboSearchPos>(options));
            }


            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
