namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.Enumeration
{
    /// <summary>
    /// Catégorie d'un intervalle de comptes.
    /// </summary>
    public enum TypeCategorie
    {
        Regroupement
    }
}
