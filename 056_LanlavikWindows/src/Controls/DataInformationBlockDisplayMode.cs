namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Mode d'affichage du bandeau d'information d'une liste de données.
    /// </summary>
    public enum DataInformationBlockDisplayMode
    {
        None,
        Information,
        Visible,
        CanBeExpanded,
        Type1,
        Type2,
        Collapsed,
        FiltreEnModification,
        Hidden,
        ChangementFiltres,
        DataAndInformation,
        Disabled,
        Error,
        ErrorMessage,
        FilterWaitForApply,
        Notify,
        Show,
        ShowRed,
        Warning,
        Authoring,
        DataOnly,
        FilterChange,
        Furtif,
        Hide,
        ObsoleteData,
        AllErrors,
        AucunAffichage,
        CompleteView,
        Draft,
        Editable,
        FilterApplied,
        FilterModified,
        Gone,
        HideVisual,
        Info,
        Normal,
        NoMessage,
        Outdated
    }
}
