using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntreprise;
using Lanlavik.Compta.ComptaGenerale.Immobilisations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Progiciel.Data;
using Lanlavik.Progiciel.Data.Treatment;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    /// <summary>
    /// Interface du service IClotureService
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute()]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IClotureService : Lanlavik.ServiceModel.IServiceBase
    {
        /// <summary>
        /// Annuler une clôture provisoire
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">Id de l'exercice concerné</param>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult AnnulerClotureProvisoire(System.Guid dossierId, System.Guid exerciceId);

        /// <summary>
        /// Finaliser la clôture d'un exercice
        /// </summary>
        /// <param name="dossierId">Id du dossier à traiter</param>
        /// <param name="exerciceId">Id de l'exercice concerné</param>
        /// <param name="paramCloture">Paramètres de la clôture</param>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult FinaliserCloture(System.Guid dossierId, System.Guid exerciceId, ClotureParam paramCloture);

        /// <summary>
        /// Finaliser la clôture provisoire d'un exercice
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">Id de l'exercice concerné</param>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult FinaliserClotureProvisoire(System.Guid dossierId, System.Guid exerciceId);

        /// <summary>
        /// Vérifier la cohérence des paramètres d'une clôture
        /// </summary>
        /// <param name="paramCloture">paramètres de la clôture</param>
        /// <param name="exerciceSuivantId">Id de l'exercice suivant</param>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult VerifierCoherenceClotureParam(ClotureParam paramCloture, Guid? exerciceSuivantId);

        /// <summary>
        /// Vérifier s'il est possible de lancer la clôture
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        /// <param name="etapesAFaire">Etapes à effectuer</param>
        /// <param name="paramCloture">Paramètres de clôture</param>
        /// <returns>True si la clôture est possible</returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<bool> EstPossibleLancerCloture(System.Guid dossierId, System.Guid exerciceId,
            EtapeProcessusCloture etapesAFaire, ClotureParam paramCloture);

        /// <summary>
        /// Créer la ligne d'état du processus de clôtrue.
        /// </summary>
        /// <param name="etatProcessusCloture">Etat du processus de clôture.</param>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult CreerEtatProcessusCloture(ClotureEtatProcessus etatProcessusCloture);

        /// <summary>
        /// Donne l'état du processus de clôture en cours.
        /// </summary>
        /// <param name="dossierId">Id du dossier à vérifier.</param>
        /// <param name="exerciceId">Id du dossier à vérifier.</param>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<ClotureEtatProcessus> DonnerEtatProcessusCloture(Guid dossierId, Guid exerciceId);

        /// <summary>
        /// Met à jour l'état du processus de clôtrue.
        /// </summary>
        /// <param name="etatProcessusCloture">Etat du processus de clôture.</param>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult MettreAJourEtatProcessus(ClotureEtatProcessus etatProcessusCloture);

        /// <summary>
        /// Supprimer l'état du processus de clôture en cours.
        /// </summary>
        /// <param name="dossierId">Id du dossier à vérifier.</param>
        /// <param name="exerciceId">Id de l'exo à supprimer.</param>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult SupprimerEtatProcessusCloture(Guid dossierId, Guid exerciceId);

        /// <summary>
        /// Indique si le dossier a un processus de clôture en attente de traitement et retourne la version de dossier la plus basse
        /// </summary>
        /// <param name="dossierId">Id du dossier à vérifier.</param>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<ClotureEtatProcessus> ExisteProcessusCloture(Guid dossierId);

        /// <summary>
        /// Indique s'il existe un processus de clôture en prenant en compte le code utilisateur et la machine de l'utilisateur lors
        /// de la reprise d'un processus de clôture
        /// </summary>
        /// <remarks>
        /// Le dossier insidé ne doit pas être le bon car lors de la reprise on peut avoir un autre dossier que celui enregistré en
        /// installation de reprise, et il restera ce dossier pour la reprise. Car historicaliser le bon dossier serait vain dans la
        /// mesure où l'utilisateur va ignorer ce processus annulé, qu'il ait repris ou non
        /// </remarks>
        /// <param name="dossierId">Id du dossier à vérifier.</param>
        /// <param name="codeUtilisateur">code sitiming de l'utilisateur courant (peut être pour des traitements classiques)</param>
        /// <param name="nomMachineUtilisateur">nom de la machine en cours d'utilisation (peut être pour des traitements classiques, ou reprise d'un autre iinstallé sur une autre machine, à l'exception d'VersionClotureCollectif)</param>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<ClotureEtatProcessus> ExisteProcessusClotureEnContexteReprise(Guid dossierId, string codeUtilisateur, string nomMachineUtilisateur);

        /// <summary>
        /// Donne la liste des états de processus de clôture en cours.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ClotureEtatProcessus>> ChargerListeEtatProcessusCloture();

        /// <summary>
        /// Supprime les écritures d'à nouveaux pour réinitialiser l'exercice.
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceDeclotureId">Id de l'exercice à traiter</param>
        /// <param name="appelant">module appelant</param>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult SupprimerEcrituresANouveaux(System.Guid dossierId, System.Guid exerciceDeclotureId, ModuleAppelant appelant);

        /// <summary>
        /// Supprime les écritures d'extourne pour réinitialiser l'exercice.
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceDeclotureId">Id de l'exercice à traiter</param>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult SupprimerEcrituresExtourne(System.Guid dossierId, System.Guid exerciceDeclotureId);

        /// <summary>
        /// Supprime les comptes non mouvementés pour réinitialiser l'exercice.
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="listeComptesExclus">Liste des codes comptes à exclure de la suppression</param>
        /// <param name="listeCompteATraiter">Liste des comptes à traiter</param>
        /// <param name="epurerPC"></param>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<bool> SupprimerComptesNonUtilises(System.Guid dossierId, System.Collections.Generic.List<string> listeComptesExclus, System.Collections.Generic.List<System.Guid> listeCompteATraiter, bool epurerPC);

        /// <summary>
        /// Supprimer les activités qui ne sont plus utilisées et non utilisées dans l'exo N
        /// </summary>        
        /// <param name="dossierId">Dossier en cours</param>
        /// <param name="exerciceId">Exercice déclôturé</param>
        /// <param name="listeActiUtiliseesDelphi">Liste des activités utilisées dans les écritures</param>
        /// <param name="listeActiSupprimeesExoN">Liste des activités dans tous les plans qui sont utilisées mais plus dans les écritures</param>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<List<CodeActivite>> SupprimerListeActivitesNonUtilisees(System.Guid dossierId, System.Guid exerciceId, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.CodeActivite> listeActiUtiliseesDelphi, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.CodeActivite> listeActiSupprimeesExoN);

        /// <summary>
        /// Vérifier que le plan comptable du dossier traité est le même sur l'exercice N et N-1.
        /// </summary>
        /// <param name="dossierId">Id du dossier à traiter.</param>
        /// <param name="exerciceDeclotureId">Id de l'exercice actuelle.</param>
        /// <param name="exerciceN1Id">Id de l'exercice N+1.</param>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult HarmoniserPCPourDecloture(System.Guid dossierId, System.Guid exerciceDeclotureId, System.Guid exerciceN1Id);        

        /// <summary>
        /// Méthode permettant de décloturer l'exercice actuelle
        /// </summary>
        /// <param name="dossierId">Id du dossier à traiter.</param>
        /// <param name="exerciceDeclotureId">Id de l'exercice principal à décloturer.</param>
        /// <param name="supprimerANouveaux">Décrit si il faut supprimer les à nouveaux</param>
        /// <param name="supprimerExtournes">Décrit si il faut supprimer les extournes</param>
        /// <param name="supprimerSituationHarmonisation">Decrit si il faut supprimer la situation d'harmonisation</param>
        /// <returns></returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<bool> DecloturerExercice(System.Guid dossierId, System.Guid exerciceDeclotureId, 
                                            bool supprimerANouveaux,
                                            bool supprimerExtournes,  
                                            bool supprimerSituationHarmonisation);

        /// <summary>
        /// Méthode permettant de décloturer l'exercice actuelle
        /// </summary>
        /// <param name="dossierId">Id du dossier à traiter.</param>
        /// <param name="exerciceDeclotureId">Id de l'exercice principal à décloturer.</param>
        /// <param name="codeCollaborateur">code collaborateur</param>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult DecloturerEmpruntContrat(System.Guid dossierId, System.Guid exerciceDeclotureId, string codeCollaborateur);

        /// <summary>
        /// Ajouter un rapport d'erreur.
        /// </summary>
        /// <param name="rapportTraitement">Rapport de traitement à enregistrer.</param>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult AjouterRapportTraitement(TreatmentReport rapportTraitement);

        /// <summary>
        /// Vérifuier si le résultat nécessite une écriture de fiscal gestion
        /// </summary>
        /// <param name="dossierId">id du dossier</param>
        /// <param name="exerciceId">id de l'exercice à traiter</param>
        /// <returns></returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<bool> ResultatNecessiteFiscalGestion(Guid dossierId, Guid exerciceId);

        /// <summary>
        /// Vérifie si la comptabilité Gainba est autorisée lors de la clôture d'un exercice
        /// </summary>
        /// <param name="dossierId">Id du dossier en cours.</param>
        /// <param name="exerciceId">Id de l'exercice à vérifier.</param>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult GCGIAutoriseClotureExercice(Guid dossierId, Guid exerciceId);

        /// <summary>
        /// Vérifie si les soldes des comptes de résultats sont tous établis à "0"
        /// </summary>
        /// <param name="dossierId">Id du dossier à vérifier.</param>
        /// <param name="exerciceId">Id de l'exercice à vérifier.</param>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<bool> VerifierSoldesComptesResultat(Guid dossierId, Guid exerciceId);
    }
}
