/*
 * Asks the user for one name in a popup and hands it back through Close. The constructors set the
 * title and starting text and copy the list of names already in use. OK trims the entry, checks it
 * and either shows a localized error and stays open or closes with the name. Cancel closes with an
 * empty string, which OK never returns.
 */
using CutSettingTool.Common;
using CutSettingTool.Translate;

namespace CutSettingTool.View.PopupView
{
    public partial class GeneralPurpose1EntryPopupView : CommunityToolkit.Maui.Views.Popup
    {
        /// <summary>
        /// A private copy, so later edits to the caller's list do not change the duplicate check.
        /// </summary>
        List<string> _errNameList = new List<string>();

        public GeneralPurpose1EntryPopupView(string title, List<string> errNameList, string oldName = "")
        {
            InitializeComponent();

            // タイトル
            lblTitle.Text = title;

            // 修正前の名称
            if (String.IsNullOrEmpty(oldName))
            { entNewName.Text = string.Empty; }
            else
            { entNewName.Text = oldName; }

            ErrorLabel.Text = string.Empty;

            // 重複チェック用の名称リスト
            _errNameList = new List<string>(errNameList);
        }

        public GeneralPurpose1EntryPopupView(string[] title, List<string> errNameList, string oldName = "")
        {
            InitializeComponent();

            // タイトル
            lblTitle.Text = string.Join(Environment.NewLine, title);

            // 修正前の名称
            if (String.IsNullOrEmpty(oldName))
            { entNewName.Text = string.Empty; }
            else
            { entNewName.Text = oldName; }

            ErrorLabel.Text = string.Empty;

            // 重複チェック用の名称リスト
            _errNameList = new List<string>(errNameList);
        }

        // Cancelボタン
        void btnCancel_Clicked(System.Object sender, System.EventArgs e)
        {
            this.Close(string.Empty);
        }

        // OKボタン
        void btnOK_Clicked(System.Object sender, System.EventArgs e)
        {
            // Only trailing whitespace is removed, so " A" and "A" count as different names.
            string newName = this.entNewName.Text.TrimEnd();

            // The checks run in order and the first one that fails sets the message.
            if (string.IsNullOrWhiteSpace(newName))
            {
                ErrorLabel.Text = LocalizationManager.GetString("M_NoStringErr");
                return;
            }
            else if (newName.Length>Const.NAME_LENGTH_MAX)
            {
                ErrorLabel.Text = LocalizationManager.GetString("M_OverLengthErr");
                return;
            }
            else if (checkErrNameList(newName))
            {
                ErrorLabel.Text = LocalizationManager.GetString("M_AlreadyRegisteredErr");
                return;
            }

            this.Close(newName);
        }

        // 与えられた値がリストにあるかどうか
        bool checkErrNameList(string name)
        {
            // 空欄ならリストにない扱い
            if (string.IsNullOrWhiteSpace(name)) return false;

            for (int ii = 0; ii < _errNameList.Count; ii++)
            {
                // The match is exact and case-sensitive, so "abc" does not match "ABC".
                if (_errNameList[ii] == name) return true;
            }
            return false;
        }
    }
}
