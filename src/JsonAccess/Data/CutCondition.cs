/*
 * Models one named cut-condition template for JSON: the list is stored under the singular key
 * "Condition", and both properties start empty rather than null.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace CutSettingTool.JsonAccess.Data;
public class CutCondition {
	/// <summary>
	/// テンプレート名称
	/// </summary>
	[JsonPropertyName("Name")]
	public string Name { get; set; } = string.Empty;

	/// <summary>
	/// χカット条件リスト
	/// </summary>
	[JsonPropertyName("Condition")]
	public List<Condition> Conditions { get; set; } = new List<Condition>();

}
