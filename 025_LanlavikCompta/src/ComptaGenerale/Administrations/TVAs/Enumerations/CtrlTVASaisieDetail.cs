namespace Lanlavik.Compta.ComptaGenerale.Administrations.TVAs.Enumerations
{
    /// <summary>
    /// Mode de saisie du détail d'une ligne du contrôle de la TVA.
    /// </summary>
    public enum CtrlTVASaisieDetail
    {
    }
}
