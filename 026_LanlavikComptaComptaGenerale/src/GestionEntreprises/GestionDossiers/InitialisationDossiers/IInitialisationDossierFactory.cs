using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers
{
    /// <summary>
    /// Contrat de la factory qui fournit la liste des initialisations
    /// </summary>
    public interface IInitialisationDossierFactory
    {
        /// <summary>
        /// Donner le controller initialize dossier
        /// </summary>
        /// <returns></returns>
        IControleurInitialisationDossier DonnerControleur();

        /// <summary>
        /// Donner les initialisateurs
        /// </summary>
        /// <returns></returns>
        IEnumerable<IInitialisateurDossier> DonnerListeInitialisateur();
    }
}
