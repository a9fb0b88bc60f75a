namespace Lanlavik.Data.FormatState
{
    /// <summary>
    /// Visibilité par défaut d'une colonne de grille dans un format d'affichage.
    /// </summary>
    public enum EnumVisibiliteColonne
    {
        Visible,
        VisibleAuDemarrage,
        VisibleAffichageDefaut,
        VisibleForceVisible,
        VisibleSection,
        Fixe,
        Libre,
        Favori,
        AffichableNonSelectionnable,
        AffichableModifiableSelectionnable,
        AffichableModifiableSelectionnablePreferablementVisible,
        Privee,
        Bloquee,
        Cachee,
        Masquee,
        Supprimee,
    }
}
