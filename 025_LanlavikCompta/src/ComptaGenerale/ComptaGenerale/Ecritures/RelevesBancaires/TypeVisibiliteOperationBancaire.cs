namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    /// <summary>
    /// TypeVisibiliteOperationBancaire
    /// </summary>
    public enum TypeVisibiliteOperationBancaire
    {
        Comptable,
        Tous,
        NormaleEtMasquee,
        Rapproche,
        Collaboratif,
        CompteCollaboratif,
        Epurees,
        GroupeCollaboratif,
        Individuelle,
        Irreconciliable,
        ManqueUne,
        Masquee,
        NonEpurees,
        Normal,
        OD,
        Profil,
        Toutes,
        Visible,
        VisiblesSeulement
    }
}
