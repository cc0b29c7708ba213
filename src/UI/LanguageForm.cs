/*
 * Lets the user pick the UI language from the configured language codes and saves the choice. On
 * load it turns each code into a culture and drops codes that cannot be resolved. If none remain
 * it falls back to English, then fills the combo box in list order and preselects the entry
 * closest to the current UI culture. On OK the combo's selected index picks the same entry in
 * _langList. That entry's culture is applied to the current thread, and its code is stored in
 * Config and written to the language file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;
using Emu4RemoteMonitor.Util;
using Emu4RemoteMonitor.Data;

namespace Emu4RemoteMonitor.UI
{
    public partial class LanguageForm : Form
    {
        /// <summary>
        /// Built in Load in the same order as the combo box items, so SelectedIndex is also an
        /// index into this list.
        /// </summary>
        private List<LanguageOption> _langList = null;
        private class LanguageOption
        {
            /// <summary>
            /// The code exactly as it appears in Config.LanguageList; this string, not the culture
            /// name, is what gets saved.
            /// </summary>
            public string LangCode { get; set; }
            public string LangName { get; set; }
            public CultureInfo Culture { get; set; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LanguageForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Load処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LanguageForm_Load(object sender, EventArgs e)
        {
            _langList = new List<LanguageOption>();
            List<string> langCodeList = Config.LanguageList;
            foreach (string langCode in langCodeList)
            {
                // Codes that CultureUtil rejects, such as empty or unknown names, are skipped
                // rather than shown.
                CultureInfo culture = CultureUtil.GetCultureInfo(langCode);
                if (culture == null)
                {
                    continue;
                }

                LanguageOption langOption = new LanguageOption();
                langOption.LangCode = langCode;
                langOption.LangName = culture.DisplayName;
                langOption.Culture = culture;
                _langList.Add(langOption);
            }

            // 一つも追加できなかった場合は英語モードを選択する
            if (_langList.Count == 0)
            {
                string langCode = "en";
                CultureInfo culture = CultureUtil.GetCultureInfo(langCode);

                LanguageOption langOption = new LanguageOption();
                langOption.LangCode = langCode;
                langOption.LangName = culture.DisplayName;
                langOption.Culture = culture;
                _langList.Add(langOption);
            }

            cmbLang.Items.AddRange(_langList.ToArray());
            cmbLang.ValueMember = "LangCode";
            cmbLang.DisplayMember = "LangName";

            // An exact LCID match wins and ends the search; otherwise the first entry with the
            // same two-letter language is kept. Example: with UI culture en-GB and list en-US,
            // en-GB, index 0 is taken on language, then index 1 on LCID. With no match at all,
            // index 0 is used.
            int selectedIndex = -1;
            for (int i = 0; i < _langList.Count; i++)
            {
                if (_langList[i].Culture.LCID == CultureUtil.GetUICulture().LCID)
                {
                    selectedIndex = i;
                    break;
                }
                // 言語が同じ場合
                if (selectedIndex < 0 && string.Compare(_langList[i].Culture.TwoLetterISOLanguageName, CultureUtil.GetUICulture().TwoLetterISOLanguageName, true) == 0)
                {
                    selectedIndex = i;
                }
            }
            cmbLang.SelectedIndex = Math.Max(selectedIndex, 0);
        }

        /// <summary>
        /// OKボタンクリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // 言語をセットする
            CultureUtil.SetUICulture(_langList[cmbLang.SelectedIndex].Culture);

            // コンフィグに反映する
            Config.Language = _langList[cmbLang.SelectedIndex].LangCode;

            // ファイルに保存する
            try
            {
                LanguageFile file = new LanguageFile();
                file.Write(Config.LanguageFile.FilePath, _langList[cmbLang.SelectedIndex].LangCode);
            }
            catch (Exception ex)
            {
                // A failed write is reported, but the dialog still closes with OK, so the thread
                // culture and Config.Language keep the new value.
                AppMessage.ShowError(ex);
            }

            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }
    }
}
