namespace Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations
{
    /// <summary>
    /// Action par défaut sur une feuille de travail.
    /// </summary>
    public enum FeuilTrvActionDefaut
    {
        Aucune,
        Afficher,
        Editer,
        Imprimer,
        OuvrirApercu,
        OuvrirGrille,
        RaftraichirGL
    }
}
