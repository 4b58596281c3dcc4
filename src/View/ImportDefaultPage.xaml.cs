/*
 * Lets the user choose color entries to import, either from the design-data colors JSON or from
 * the tool or condition section of the favorites JSON. The constructor uses the start mode to
 * choose which panel is visible and which file to load. In favorite mode, the radio buttons and
 * the view model's selection event drive UpdateDesignDataList, which rebuilds the shared
 * DesignDataList from the FavoriteJson already in memory and then selects every row. On Add, the
 * selected rows and the chosen source are stored in public members before the page closes its own
 * window.
 */
using CutSettingTool.Data;
using CutSettingTool.Common;
using CutSettingTool.ViewModel;
using CutSettingTool.JsonAccess.Data;
using CommunityToolkit.Maui.Views;
using System.Runtime.CompilerServices;

using CommunityToolkit.Maui.Layouts;

namespace CutSettingTool.View;

public partial class ImportDefaultPage : ContentPage
{
	[field: NonSerialized]
	private ImportColorViewModel _viewModel = null;

	/// <summary>
	/// Stays null until Add is clicked, so it is still null after Cancel.
	/// </summary>
	public List<ColorInportList> SelectedList { get; private set; }
	private CutSettingTool.Common.ColorMode _colorMode;

	/// <summary>
	/// Assigned only in btnAdd_Clicked; otherwise it keeps the enum's default value.
	/// </summary>
	public ConditionSelectType LoadConditionSelectType;

	private CutSettingTool.JsonAccess.Data.FavoriteJson FavoriteJson;
 
	#region コンストラクタ

	/// <summary>
	/// カラーの読み込み画面のコンストラクタ
	/// </summary>
	/// <param name="defoStartMode">デフォルト動作モード　0:設計データから読み込み 1:登録された色の読み込み</param>
	/// <param name="colorMode">カラーモード</param>
	#region "カラーの読み込み画面のコンストラクタ"
	public ImportDefaultPage(DefoStartMode defoStartMode, ColorMode colorMode)
	{
		InitializeComponent();
		_colorMode = colorMode;

		_viewModel = new ImportColorViewModel();
		this.BindingContext = _viewModel;

		//機種名の入力
		string modelName = string.Empty;
		// ModelName is set only when the lookup succeeds; otherwise it keeps the view model's
		// default.
		if (Utility.GetStringFromTagname(DataManager.Instance.ModoInfo.Machine.Name, ref modelName))
		{
			_viewModel.ModelName = modelName;
		}
		//リスト選択時のイベント追加。
		_viewModel.FavoriteSetConditionsSelected += UpdateDesignDataList;
		// The condition option is the default, and the checks below may switch it to the tool
		// option.
		rbtSetConditionTool.IsChecked = false;
		rbtSetConditionOuput.IsChecked = true;

		// Created before the switch so the favorite branch can read ColorTool even when the file
		// is missing or its path is null; in that case both lists count as empty.
		FavoriteJson = new FavoriteJson();

		//初動のデータをデフォで選択されている値から読み込む。
		switch (defoStartMode)
		{
			case DefoStartMode.Design:
				Design.IsVisible = true;
				Favorite.IsVisible = false;
				LoadDesignDataColorsJson();
				break;

			case DefoStartMode.Favorite:
			default:
				Design.IsVisible = false;
				Favorite.IsVisible = true;
				LoadFavoriteColorsJson();
				// Tool favorites are checked first. If they are empty, only the tool option is
				// disabled and the condition option stays checked. If tool favorites exist but
				// condition favorites are empty, the condition option is disabled and the
				// selection moves to the tool option. For example, with 3 tool entries and 0
				// condition entries, the tool option is checked and the list shows 3 rows.
				if (FavoriteJson.ColorTool == null || (FavoriteJson.ColorTool.FavoriteList?.Count ?? 0) < 1)
				{
					_viewModel.EnableToolSelected = false;
				}
				else
				{
					if (FavoriteJson.ColorCondition == null || (FavoriteJson.ColorCondition.FavoriteList?.Count ?? 0) < 1)
					{
						_viewModel.EnableConditionSelected = false;
						rbtSetConditionTool.IsChecked = true;
						rbtSetConditionOuput.IsChecked = false;
					}
				}
				UpdateDesignDataList();
				// The check column is hidden only in favorite mode.
				_viewModel.ListCheckVisible = false;
				break;

		}

	}



	#endregion

	#endregion

	#region メソッド

	#region "デザインデータ側のJsonファイルからリストを読み込む"
	/// <summary>
	/// デザインデータ側のJsonファイルからリストを読み込む
	/// </summary>
	/// <returns></returns>
	private bool LoadDesignDataColorsJson()
	{
		// A null path returns before the list is cleared. A missing file still clears the list and
		// returns true.
		if (DataManager.Instance.InputFileList.InputFilePaths.DesignDataColors == null)
		{
			return false;
		}

		//Jsonファイルを開いて
		DesignDataColorsJson designDataColorsJson = null;
		string filename = DataManager.Instance.InputFileList.InputFilePaths.DesignDataColors;
		if (File.Exists(filename))
		{
			designDataColorsJson = DesignDataColorsJson.ReadFromJson(filename);
		}

		ColorInportList newCond;
		ColorItem paint = null;
		ColorItem line = null;
		//リストにセットする
		_viewModel.DesignDataList.Clear();
		if (designDataColorsJson != null)
		{
			if (designDataColorsJson.ColorSet != null)
			{
				for (int i = 0; i < designDataColorsJson.ColorSet.Count; i++)
				{
					// Null entries are skipped, so the list can be shorter than ColorSet. Each row
					// gets new ColorItem objects even when a color is null, so Paint and Line are
					// never null.
					if (designDataColorsJson.ColorSet[i] != null)
					{
						paint = new ColorItem();
						//ペイントの色
						if (designDataColorsJson.ColorSet[i].FillColor != null)
						{
							Utility.ConvertColorInfoToColorItem(designDataColorsJson.ColorSet[i].FillColor, ref paint, designDataColorsJson.ColorMode);
						}
						line = new ColorItem();
						//ラインの色
						if (designDataColorsJson.ColorSet[i].StrokeColor != null)
						{
							Utility.ConvertColorInfoToColorItem(designDataColorsJson.ColorSet[i].StrokeColor, ref line, designDataColorsJson.ColorMode);
						}

						//モード・ペイント・ラインをセットする
						newCond = new ColorInportList()
						{
							Mode = designDataColorsJson.ColorMode,
							Paint = paint,
							Line = line
						};
						//リストに追加する。
						_viewModel.DesignDataList.Add(newCond);
					}
				}
			}
		}
		return true;
	}

	#endregion

	#region "Favorite側のJsonファイルからリストを読み込む"
	/// <summary>
	/// Favorite側のJsonファイルからリストを読み込む
	/// </summary>
	/// <returns></returns>
	private bool LoadFavoriteColorsJson()
	{
		// With a null path, FavoriteJson keeps whatever instance it already had.
		if (DataManager.Instance.InputFileList.InputFilePaths.Favorite == null)
		{
			return false;
		}

		//Jsonファイルを開いて
		string filename = DataManager.Instance.InputFileList.InputFilePaths.Favorite;
		if (File.Exists(filename))
		{
			// Replaces the instance created in the constructor with the file's contents.
			FavoriteJson = FavoriteJson.ReadFromJson(filename);
		}
		return true;
	}
	#endregion

	#region UpdateDesignDataList()
	/// <summary>
	/// リストの選択時のイベント。リストの更新を行う
	/// </summary>
	private void UpdateDesignDataList()
	{
		// If the tool option is checked, it takes priority. If neither option is checked, the list
		// is not cleared, but all existing rows are still selected at the end.
		bool selectTool = rbtSetConditionTool.IsChecked;
		bool selectCondition = rbtSetConditionOuput.IsChecked;

		ColorInportList newCond;
		ColorItem paint = null;
		ColorItem line = null;


		if (selectTool)
		{
			_viewModel.DesignDataList.Clear();

			//Favorite.jsonを読み込む
			if ((FavoriteJson != null) && (FavoriteJson.ColorTool != null))
			{
				if (FavoriteJson.ColorTool.FavoriteList != null)
				{
					for (int i = 0; i < FavoriteJson.ColorTool.FavoriteList.Count; i++)
					{
						// Null favorites are skipped. Every row uses its section's ColorMode, not
						// a per-entry mode.
						if (FavoriteJson.ColorTool.FavoriteList[i] != null)
						{
							paint = new ColorItem();
							//ペイントの色
							if (FavoriteJson.ColorTool.FavoriteList[i].FillColor != null)
							{
								Utility.ConvertColorInfoToColorItem(FavoriteJson.ColorTool.FavoriteList[i].FillColor, ref paint, FavoriteJson.ColorTool.ColorMode);
							}
							line = new ColorItem();
							//ラインの色
							if (FavoriteJson.ColorTool.FavoriteList[i].StrokeColor != null)
							{
								Utility.ConvertColorInfoToColorItem(FavoriteJson.ColorTool.FavoriteList[i].StrokeColor, ref line, FavoriteJson.ColorTool.ColorMode);
							}

							//モード・ペイント・ラインをセットする
							newCond = new ColorInportList()
							{
								Mode = FavoriteJson.ColorTool.ColorMode,
								Paint = paint,
								Line = line
							};
							//リストに追加する。
							_viewModel.DesignDataList.Add(newCond);
						}
					}
				}
			}

		}
		else if (selectCondition)
		{
			_viewModel.DesignDataList.Clear();

			//Favorite.jsonを読み込む
			if ((FavoriteJson != null) && (FavoriteJson.ColorCondition != null))
			{
				if (FavoriteJson.ColorCondition.FavoriteList != null)
				{

					for (int i = 0; i < FavoriteJson.ColorCondition.FavoriteList.Count; i++)
					{
						if (FavoriteJson.ColorCondition.FavoriteList[i] != null)
						{
							paint = new ColorItem();
							//ペイントの色
							if (FavoriteJson.ColorCondition.FavoriteList[i].FillColor != null)
							{
								Utility.ConvertColorInfoToColorItem(FavoriteJson.ColorCondition.FavoriteList[i].FillColor, ref paint, FavoriteJson.ColorCondition.ColorMode);
							}
							line = new ColorItem();
							//ラインの色
							if (FavoriteJson.ColorCondition.FavoriteList[i].StrokeColor != null)
							{
								Utility.ConvertColorInfoToColorItem(FavoriteJson.ColorCondition.FavoriteList[i].StrokeColor, ref line, FavoriteJson.ColorCondition.ColorMode);
							}

							//モード・ペイント・ラインをセットする
							newCond = new ColorInportList()
							{
								Mode = FavoriteJson.ColorCondition.ColorMode,
								Paint = paint,
								Line = line
							};
							//リストに追加する。
							_viewModel.DesignDataList.Add(newCond);
						}
					}
				}
			}


		}
		// After any rebuild, every row starts out selected.
		_viewModel.SelectAllItems(true);
	}
	#endregion

	#region "追加Clickを押下"

	private void btnAdd_Clicked(object sender, EventArgs e)
	{
		try
		{
			// Read from the view model at click time. Any exception is logged and the window stays
			// open.
			SelectedList = _viewModel.GetSelectedData();

			//選択されているデータを記録する
			if (_viewModel.IsFavoriteToolSelected)
			{
				LoadConditionSelectType = ConditionSelectType.Tool;
			}
			else
			{
				LoadConditionSelectType = ConditionSelectType.Condition;
			}
			
			Close();
		}
		catch (Exception ex)
		{
			LogOut.Instance.LogError(ex);
		}
	}
	#endregion

	#region "キャンセルボタンを押下"
	/// <summary>
	/// Closes without changing SelectedList or LoadConditionSelectType.
	/// </summary>
	private void btnCancel_Clicked(object sender, EventArgs e)
	{
		try
		{
			LogOut.Instance.LogInfo("Cancel Button Clicked");
			Close();

		}
		catch (Exception ex)
		{
			LogOut.Instance.LogError(ex);
		}
	}
	#endregion

	/// <summary>
	/// Closes the window that hosts this page. If the page is not attached to a window, nothing
	/// happens.
	/// </summary>
	private void Close()
	{
		// 自身のWindowを取得
		var window = this.Window;

		// nullでなければCloseWindowを呼び出す
		if (window != null)
		{
			Application.Current?.CloseWindow(window);
		}
	}

	#endregion

}
