using Lanlavik.Compta.Common.LibrairiesTechniques.RapportTraitementsMAJ;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitementsMAJ
{
    /// <summary>
    /// Contrat du service des rapports de traitements
    /// </summary>
    [StandardFaults]
    [ServiceContract]
    public interface IRapportTraitementsMAJService
    {
        /// <summary>
        /// Retourner la liste des MAJ
        /// </summary>
        /// <param name="filtre">le filtre de recherche des rapports de MAJ</param>
        /// <returns>La liste des MAJ</returns>
        [OperationContract]
        BusinessResult<List<FichierTraitementMaj>> ChargerListeFichiersTraitementMAJ(FiltreFichierTraitementsMAJ filtre);

        /// <summary>
        /// Retourner la liste des fichiers de MAJ pour une liste de fichiers
        /// </summary>
        /// <param name="fichiers">la liste de fichiers pour lesquels ont doit charger les fichiers de MAJ</param>
        /// <returns>La liste des fichiers de MAJ</returns>
        [OperationContract]
        BusinessResult<List<FichierTraitementMaj>> ChargerListeFichiersTraitementMAJParFichiers(List<FichierTraitementMaj> fichiers);

        /// <summary>
        /// Supprimer une liste de fichiers de traitement de MAJ
        /// </summary>
        /// <param name="idFichiersTraitementMaj">Liste des ids de fichiers à supprimer</param>
        /// <returns>BusinessErrorCollection</returns>
        [OperationContract]
        BusinessResult SupprimerListeFichiersTraitementMAJ(List<Guid> idFichiersTraitementMaj);

        /// <summary>
        /// Enregistrer une liste de fichiers de traitement de MAJ
        /// </summary>
        /// <param name="fichiersTraitementMaj">rapport à enregistrer</param>
        /// <param name="dateTraitement">Date de traitement du rapport</param>
        /// <param name="versionIntegration">Version d'intégration du rapport de traitement de MAJ</param>
        /// <returns>un résultat avec le résultat du service</returns>
        [OperationContract]
        BusinessResult EnregistrerListeFichiersTraitementMAJ(List<FichierTraitementMaj> fichiersTraitementMaj, DateTime dateTraitement, string versionIntegration);

        /// <summary>
        /// Purger les versions des fichiers de MAJ d'avant N-1
        /// </summary>
        /// <returns>un résultat avec le résultat du service</returns>
        [OperationContract]
        BusinessResult PurgerAnciennesVersions();
    }
}
