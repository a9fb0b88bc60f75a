namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Enumerations
{
    /// <summary>
    /// Type de structure ElreNex.
    /// </summary>
    public enum TypeStructure
    {
        AgriEntreprise,
        CA,
        Udp
    }
}
