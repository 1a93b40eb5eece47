namespace Utils
{
    /// <summary>
    /// A user control used as a panel; LanguageHelper.OutInfos collects the texts of its controls.
    /// </summary>
    public class UCPanel : UserControls.UserControlX { }
}
