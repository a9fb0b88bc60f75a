namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations
{
    /// <summary>
    /// Mode de recherche d'un élément selon son identifiant et son collaborateur de création.
    /// </summary>
    public enum TypeFiltreCollaCreation
    {
        RechercheParId,
        RechercheParIdEtCollaCreation,
        RechercheParIdSansCollaCreationPuisAvecCollaCreation
    }
}
