namespace Lanlavik.Compta.External.ComptaGenerale.Consultations.Favoris
{
    /// <summary>
    /// Provenance d'un favori de consultation
    /// </summary>
    public enum ProvenanceFavorisV1
    {
        Compte,
        Categorie,
        Rubrique,
        FavoriTDB
    }
}
