namespace Lanlavik.Compta.ComptaGenerale.Administrations.TVAs.Enumerations
{
    /// <summary>
    /// Date de déclaration contrôlée par une ligne de filtre du contrôle de la TVA.
    /// </summary>
    public enum CtrlTVADateDeclaration
    {
    }
}
