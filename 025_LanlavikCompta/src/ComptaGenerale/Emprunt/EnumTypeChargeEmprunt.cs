namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Enumération EnumTypeChargeEmprunt (valeurs nommées par le code).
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
