namespace Lanlavik.Compta.ComptaGenerale.Administrations.TVAs.Enumerations
{
    /// <summary>
    /// Type de filtre d'une ligne de filtre du contrôle de la TVA.
    /// </summary>
    public enum CtrlTVATypeFiltre
    {
    }
}
