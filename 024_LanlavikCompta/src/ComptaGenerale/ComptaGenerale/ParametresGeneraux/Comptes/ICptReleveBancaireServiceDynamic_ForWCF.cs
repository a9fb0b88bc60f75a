/*
 * Declares the WCF contract exposed as ICptReleveBancaireService for the CptReleveBancaire entries
 * of a dossier. Loading works by dossier, by accounting account, by identifiant or identifiant
 * interne within a domaine, by technical id, or by most recent update for a bank account. The
 * checks return bools, and saving sends additions, modifications and deletions in one call. Every
 * operation returns a BusinessResult.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.ServiceModel;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    /// <summary>
    /// ICptReleveBancaireService is the name clients bind to; the interface name does not appear on
    /// the wire.
    /// </summary>
    [Lanlavik.ServiceModel.StandardFaults()]
    [System.ServiceModel.ServiceContractAttribute(Name = "ICptReleveBancaireService")]
    public interface ICptReleveBancaireServiceDynamic_ForWCF
    {
        /// <summary>
        /// Charge la liste des comptes de relevés bancaires
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.CptReleveBancaire>> ChargerListeCompteReleveBancaire(System.Guid dossierId);

        /// <summary>
        /// compteId comes before dossierId here, while the other operations put dossierId first.
        /// Both are Guids, so a swap compiles.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.CptReleveBancaire>> ChargerListeCompteRBParCompte(System.Guid compteId,
                                                                                                                     System.Guid dossierId);

        /// <summary>
        /// This loader and ChargerCompteRBParIdentifiantInterne take a string, an int domaine and a
        /// dossier in the same order, so they accept the same arguments; only the operation chosen
        /// distinguishes them.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.CptReleveBancaire> ChargerCompteRBParIdentifiant(string identifiant, int domaineId, System.Guid dossierId);

        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.CptReleveBancaire> ChargerCompteRBParIdentifiantInterne(string identifiantInterne, int domaineId, System.Guid dossierId);

        /// <summary>
        /// Méthode permettant de charger un relevé bancaire à partir d'un identifiant unique.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.CptReleveBancaire> ChargerCompteRBParIdTechnique(System.Guid dossierId, System.Guid id);

        /// <summary>
        /// Méthode permettant de vérifier qu'un compte de rélevé bancaire est associé à un compte comptable existant dans le dossier
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<bool> ExisteCompteLieCptReleveBancaire(System.Guid dossierId);

        /// <summary>
        /// This check and the one below share an identical signature (dossierId, compteBancaireId,
        /// compteId), so only the operation name separates them. All three are Guids, so swapped
        /// arguments go unnoticed at compile time.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<bool> EstCompteBancaireLieAutreCompteComptable(System.Guid dossierId, System.Guid compteBancaireId, System.Guid compteId);

        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<bool> EstCompteComptableLieAutreCompteBancaire(System.Guid dossierId, System.Guid compteBancaireId, System.Guid compteId);

        /// <summary>
        /// Additions and modifications carry whole CptReleveBancaire objects, while deletions
        /// travel as Guids only, all in a single request.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerComptesReleveBancaire(System.Guid dossierId, 
                                                                    System.Collections.Generic.List<CptReleveBancaire> listeAAjouter,
                                                                    System.Collections.Generic.List<CptReleveBancaire> listeAModifier, 
                                                                    System.Collections.Generic.List<System.Guid> listeASupprimer);

        /// <summary>
        /// Méthode permettant de recuperer un compte Relevé bancaire avec une date de mise à jour la plus récente.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.CptReleveBancaire> ChargerCptReleveBancaireLePlusRecent(
           System.Guid dossierId,
           System.Guid compteBancaireId);
    }
}
