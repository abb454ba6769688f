// Stand-in for the captions object (RapidSpellDialog.Texts) of the Keyoti RapidSpell spell checker.
namespace Keyoti.RapidSpell
{
    /// <summary>
    /// The captions of the spelling dialog, its messages and its context menu items.
    /// </summary>
    public class DialogTexts
    {
        /// <summary>
        /// Every text here starts as null and holds only what is set, while RapidSpell's dialog
        /// texts come with default English captions.
        /// </summary>
        public string AddButtonText { get; set; }
        public string CancelButtonText { get; set; }
        public string ChangeAllButtonText { get; set; }
        public string ChangeButtonText { get; set; }
        public string CheckCompletePopUpText { get; set; }
        public string CheckCompletePopUpTitle { get; set; }
        public string CheckingSpellingText { get; set; }
        public string DialogTitleText { get; set; }
        public string FindingSuggestionsLabelText { get; set; }
        public string FindSuggestionsLabelText { get; set; }
        public string FinishedCheckingSelectionPopUpText { get; set; }
        public string FinishedCheckingSelectionPopUpTitle { get; set; }
        public string IgnoreAllButtonText { get; set; }
        public string IgnoreButtonText { get; set; }
        public string InDictionaryLabelText { get; set; }
        public string LoadingDictionaryText { get; set; }
        public string NoSuggestionsText { get; set; }
        public string NotInDictionaryLabelText { get; set; }
        public string OptionsButtonText { get; set; }
        public string OptionsFormAdvancedSettingsText { get; set; }
        public string OptionsFormAlwaysSuggestCorrectionsText { get; set; }
        public string OptionsFormBasicSettingsText { get; set; }
        public string OptionsFormCancelText { get; set; }
        public string OptionsFormCheckAsYouTypeText { get; set; }
        public string OptionsFormIgnoreImproperCaseText { get; set; }
        public string OptionsFormIgnoreInternetAddressesText { get; set; }
        public string OptionsFormIgnoreWordsInUppercaseText { get; set; }
        public string OptionsFormIgnoreWordsWithNumbersText { get; set; }
        public string OptionsFormOKText { get; set; }
        public string OptionsFormRecheckTextText { get; set; }
        public string OptionsFormSuggestFromMainDictionaryOnlyText { get; set; }
        public string OptionsFormTitleText { get; set; }
        public string OptionsFormUserDictionaryEditText { get; set; }
        public string RemoveDuplicateWordText { get; set; }
        public string ResumeButtonText { get; set; }
        public string SuggestionsLabelText { get; set; }
        public string UndoButtonText { get; set; }
        public string UserDictionaryFormAddText { get; set; }
        public string UserDictionaryFormCancelText { get; set; }
        public string UserDictionaryFormContentsText { get; set; }
        public string UserDictionaryFormDeleteText { get; set; }
        public string UserDictionaryFormDictionaryLabelText { get; set; }
        public string UserDictionaryFormOKText { get; set; }
        public string UserDictionaryFormTitleText { get; set; }
        public string UserDictionaryFormWordLabelText { get; set; }
        public string UserDictionarySelectFormAddFileText { get; set; }
        public string UserDictionarySelectFormCancelText { get; set; }
        public string UserDictionarySelectFormChangeDefaultText { get; set; }
        public string UserDictionarySelectFormDeleteText { get; set; }
        public string UserDictionarySelectFormDictionaryLabelText { get; set; }
        public string UserDictionarySelectFormEditFileText { get; set; }
        public string UserDictionarySelectFormGroupBoxTitleText { get; set; }
        public string UserDictionarySelectFormNewFileText { get; set; }
        public string UserDictionarySelectFormOKText { get; set; }
        public string UserDictionarySelectFormRemoveFileText { get; set; }
        public string UserDictionarySelectFormTitleText { get; set; }
    }
}
