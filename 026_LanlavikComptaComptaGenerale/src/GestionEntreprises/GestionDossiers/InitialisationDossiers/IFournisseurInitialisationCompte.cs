using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers
{
    /// <summary>
    /// Contrat du fournisseur de données pour l'initialisation des comptes
    /// </summary>
    public interface IFournisseurInitialisationCompte
    {
        /// <summary>
        /// Fournir le guid du dossier
        /// </summary>
        /// <returns></returns>
        Guid FournirDossierId();

        /// <summary>
        /// Fournir la liste des comptes à créer
        /// </summary>
        /// <returns></returns>
        IEnumerable<String> FournirListeCompteACreer();
    }
}
