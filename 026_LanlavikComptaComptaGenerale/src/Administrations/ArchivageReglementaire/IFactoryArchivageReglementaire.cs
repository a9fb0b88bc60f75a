namespace Lanlavik.Compta.ComptaGenerale.Administrations.ArchivageReglementaire
{
    /// <summary>
    /// Fabrique des concepts de l'archivage réglementaire.
    /// </summary>
    public interface IFactoryArchivageReglementaire
    {
        /// <summary>
        /// Donne le concept qui produit les données d'un concept paramétré.
        /// </summary>
        /// <param name="enumConcept">Concept paramétré.</param>
        /// <param name="paramArchivageReglementaire">Paramètres de la génération de l'archivage.</param>
        /// <returns>Le concept, ou null si le concept n'est pas pris en charge.</returns>
        ConceptArchivageReglementaireBase DonnerConcept(EnumConcept enumConcept, IParamArchivageReglementaire paramArchivageReglementaire);
    }
}
