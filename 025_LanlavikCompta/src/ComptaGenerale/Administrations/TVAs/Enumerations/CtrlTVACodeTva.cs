namespace Lanlavik.Compta.ComptaGenerale.Administrations.TVAs.Enumerations
{
    /// <summary>
    /// Code TVA contrôlé par une ligne de filtre du contrôle de la TVA.
    /// </summary>
    public enum CtrlTVACodeTva
    {
    }
}
