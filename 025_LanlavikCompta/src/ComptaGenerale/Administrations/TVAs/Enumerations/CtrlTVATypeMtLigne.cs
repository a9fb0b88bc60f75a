namespace Lanlavik.Compta.ComptaGenerale.Administrations.TVAs.Enumerations
{
    /// <summary>
    /// Type de montant d'une ligne du contrôle de la TVA.
    /// </summary>
    public enum CtrlTVATypeMtLigne
    {
    }
}
