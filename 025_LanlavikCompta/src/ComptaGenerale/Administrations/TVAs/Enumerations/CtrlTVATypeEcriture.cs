namespace Lanlavik.Compta.ComptaGenerale.Administrations.TVAs.Enumerations
{
    /// <summary>
    /// Type d'écriture retenu par une ligne de filtre du contrôle de la TVA.
    /// </summary>
    public enum CtrlTVATypeEcriture
    {
    }
}
