namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// EnumTypeChargeEmprunt
    /// </summary>
    public enum EnumTypeChargeEmprunt
    {
        AutreFrais,
        Assurances,
        Ht,
        Assurance,
        Interet,
        AutresFrais,
        Frais,
        Interets
    }
}
