namespace Lanlavik.Compta.External.Common
{
    /// <summary>
    /// Cible d'un dictionnaire de valeurs
    /// </summary>
    public enum CibleDictionnaireV1
    {
        Aucune,
        Dossier,
        Exercice,
        Associe,
        Utilisateur
    }
}
