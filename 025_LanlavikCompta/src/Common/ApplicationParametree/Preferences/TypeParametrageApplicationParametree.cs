namespace Lanlavik.Compta.Common.ApplicationParametree.Preferences
{
    /// <summary>
    /// Type de paramétrage de l'application paramétrée
    /// </summary>
    public enum TypeParametrageApplicationParametree
    {
        SurchargeDossierPossible,
        UtiliseBrameRio
    }
}
