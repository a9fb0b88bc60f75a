namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents
{
    /// <summary>
    /// Contrat du gestionnaire d'indices
    /// </summary>
    public interface IGestionnaireIndices
    {
        /// <summary>
        /// Ajout d'un indice libre 
        /// </summary>
        /// <param name="indice">indice</param>
        void AjouterIndiceLibre(int? indice, object parametre = null);

        /// <summary>
        /// Ajout d'un indice occupé (doit être exclu du dictionnaire de création d'indices libres)
        /// </summary>
        /// <param name="indice"></param>
        void AjouterIndiceOccupe(int indice, object parametre = null);

        /// <summary>
        /// Obtenir le prochain indice libre suivant
        /// </summary>
        /// <returns></returns>
        int ObtenirIndiceLibre(object parametre = null);
    }
}
