/*
 * Declares the WCF contract that drives closing and reopening (décloture) of a folder's fiscal
 * year. It covers checking whether closing may start, finalising or cancelling a provisional
 * closing, and finalising the closing with its ClotureParam. A ClotureEtatProcessus record is kept
 * so that a process still running, or one interrupted by a given user on a given machine, can be
 * found again. Other operations delete opening-balance and reversal entries, unused accounts and
 * activities, and record treatment reports. Every operation returns a BusinessResult, typed when
 * it carries a value, so status and data travel in one reply.
 */
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.ServiceModel;
using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    [ServiceContract(Name = "IClotureService")]
	[StandardFaults]
    public interface IClotureServiceDynamic_ForWCF
    {
		[OperationContract]
        BusinessResult AnnulerClotureProvisoire(System.Guid dossierId, System.Guid exerciceId);        
		
		[OperationContract]
        BusinessResult FinaliserCloture(System.Guid dossierId, System.Guid exerciceId, ClotureParam paramCloture);        
		
		[OperationContract]
        BusinessResult FinaliserClotureProvisoire(System.Guid dossierId, System.Guid exerciceId);        
		
		/// <summary>
		/// exerciceSuivantId is nullable, so coherence can be checked even when no following year
		/// id is supplied.
		/// </summary>
		[OperationContract]
        BusinessResult VerifierCoherenceClotureParam(ClotureParam paramCloture, System.Nullable<System.Guid> exerciceSuivantId);        
		
		/// <summary>
		/// etapesAFaire and paramCloture are sent along with the ids, so the answer depends on the
		/// requested steps and parameters, not only on the year's stored state.
		/// </summary>
		[OperationContract]
        BusinessResult<bool> EstPossibleLancerCloture(System.Guid dossierId, System.Guid exerciceId, EtapeProcessusCloture etapesAFaire, ClotureParam paramCloture);        
		
		/// <summary>
		/// Creation and update send the whole ClotureEtatProcessus, while reading and deleting
		/// address it by the dossierId/exerciceId pair alone.
		/// </summary>
		[OperationContract]
        BusinessResult CreerEtatProcessusCloture(ClotureEtatProcessus etatProcessusCloture);        
		
		[OperationContract]
        BusinessResult<ClotureEtatProcessus> DonnerEtatProcessusCloture(System.Guid dossierId, System.Guid exerciceId);        
		
		[OperationContract]
        BusinessResult MettreAJourEtatProcessus(ClotureEtatProcessus etatProcessusCloture);        
		
		[OperationContract]
        BusinessResult SupprimerEtatProcessusCloture(System.Guid dossierId, System.Guid exerciceId);        
		
		/// <summary>
        /// Permet de savoir si un processus de clot/décloture est en cours sur le dossier soit pour un exercice soit pour un autre qui est en antér et donc non supprimé
        /// </summary>
        /// <param name="dossierId"></param>
        /// <returns></returns>
		[OperationContract]
        BusinessResult<ClotureEtatProcessus> ExisteProcessusCloture(System.Guid dossierId);        
		
		/// <summary>
        /// Permet de savoir si l utilisateur courant a interrompu un processus de clot/décloture
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="codeUtilisateur"></param>
        /// <param name="nomMachineUtilisateur"></param>
        /// <returns></returns>
		[OperationContract]
        BusinessResult<ClotureEtatProcessus> ExisteProcessusClotureEnContexteReprise(System.Guid dossierId, string codeUtilisateur, string nomMachineUtilisateur);        
		
		/// <summary>
		/// Takes no parameter, so the list is not limited to one folder.
		/// </summary>
		[OperationContract]
        BusinessResult<List<ClotureEtatProcessus>> ChargerListeEtatProcessusCloture();        
		
		/// <summary>
		/// Only this deletion takes a ModuleAppelant; the reversal-entry deletion below takes just
		/// the folder and reopened year.
		/// </summary>
		[OperationContract]
        BusinessResult SupprimerEcrituresANouveaux(System.Guid dossierId, System.Guid exerciceDeclotureId, ModuleAppelant appelant);        
		
		[OperationContract]
        BusinessResult SupprimerEcrituresExtourne(System.Guid dossierId, System.Guid exerciceDeclotureId);        
		
		/// <summary>
		/// Accounts to exclude come as string codes, while accounts to process come as Guids, so
		/// callers must supply two kinds of key; epurerPC is a separate flag passed with them.
		/// </summary>
		[OperationContract]
        BusinessResult<bool> SupprimerComptesNonUtilises(System.Guid dossierId, List<string> listeComptesExclus, List<System.Guid> listeCompteATraiter, bool epurerPC);        
		
		/// <summary>
		/// Takes two input lists of activity codes and returns a list of CodeActivite rather than a
		/// bare status.
		/// </summary>
		[OperationContract]
        BusinessResult<List<CodeActivite>> SupprimerListeActivitesNonUtilisees(System.Guid dossierId, System.Guid exerciceId, List<CodeActivite> listeActiUtiliseesDelphi, List<CodeActivite> listeActiSupprimeesExoN);        
		
		[OperationContract]
        BusinessResult HarmoniserPCPourDecloture(System.Guid dossierId, System.Guid exerciceDeclotureId, System.Guid exerciceN1Id);        
		
		/// <summary>
		/// The three flags let the caller choose whether opening-balance entries, reversal entries
		/// and the harmonisation situation are removed during reopening.
		/// </summary>
		[OperationContract]
        BusinessResult<bool> DecloturerExercice(System.Guid dossierId, System.Guid exerciceDeclotureId, bool supprimerANouveaux, bool supprimerExtournes, bool supprimerSituationHarmonisation);        
		
		[OperationContract]
        BusinessResult DecloturerEmpruntContrat(System.Guid dossierId, System.Guid exerciceDeclotureId, string codeCollaborateur);        
		
		[OperationContract]
        BusinessResult AjouterRapportTraitement(Lanlavik.Progiciel.Data.Treatment.TreatmentReport rapportTraitement);        
		
		[OperationContract]
        BusinessResult<bool> ResultatNecessiteFiscalGestion(System.Guid dossierId, System.Guid exerciceId);        
		
		/// <summary>
		/// Returns a plain BusinessResult, so the answer is carried by its status and not by a
		/// value.
		/// </summary>
		[OperationContract]
        BusinessResult GCGIAutoriseClotureExercice(System.Guid dossierId, System.Guid exerciceId);        
		
		/// <summary>
        /// Vérifie qu'il existe une écriture A NOUVEAUX avec un solde non nul sur l'exercice suivant.
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<bool> VerifierSoldesComptesResultat(Guid dossierId, Guid exerciceId);
        
    }
}
