using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System.ServiceModel;


namespace Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables
{
    /// <summary>
    /// Contrat WCF du service IInterfaceParametrageServiceV1
    /// </summary>
    [ServiceContract(Name = "IInterfaceParametrageServiceV1")]
    [StandardFaults]
    public interface IInterfaceParametrageServiceV1Dynamic_ForWCF
    {
        /// <summary>
        /// Charge la saisie réelle de la date limite locale du dossier courant d’un domaine donné
        /// </summary>
        /// <param name="paramChargerParametrageDossierIpa">paramètre "domaine id"</param>
        /// <returns>Retourne la saisie réelle telle que saisie par le client (pas d'ordre dans les query), la date de clôture est celle du dernier exercice (100% perf)
        /// Retourne une exception/fault si dossier null/problème technique</returns>
        [OperationContract]
        SimpleBusinessResultV2<ParamChargerParametrageDossierIpaV1> ChargerParametrageDossierIpa(ParamChargerParametrageDossierIpaV1 paramChargerParametrageDossierIpa);

        /// <summary>
        /// Permet de contrôler la liste des comptes (cf contrat)
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<System.Collections.Generic.List<EtatControleCompteV1>> ControleListeCompte(ParamDonnerEtatControleCompteV1 paramControle);

        /// <summary>
        /// Charge la liste des IpaV1 en fonction du périmètre du domaine en input à option avec les exercices et le fichier si options renseignées
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<System.Collections.Generic.List<InterfaceParametrageV1>> ChargerListeInterfaceEnFonctionPerimetreDomaine(int domaineId);

        /// <summary>
        /// Charge la liste des IpaV1 en fonction des id en input à option avec les exercices et le fichier si options renseignées
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<System.Collections.Generic.List<InterfaceParametrageV1>> ChargerListeInterfaceParListeId(System.Collections.Generic.IEnumerable<IdentifiantInterfaceParametrageV1> listeInterfaceParamId);

        /// <summary>
        /// Charge un Ipa par son id donc itf Id + dossier Id en précisant le niveau de contenu à charger
        /// en niveau "liste d'exercice" ou "fichier"
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<InterfaceParametrageV1> ChargerInterfaceParId(IdentifiantInterfaceParametrageAvecNiveauContenuV1 interfaceParamId);

        /// <summary>
        /// Permet de vérifier si une écriture est supprimable
        /// </summary>
        /// <param name="ecritureSuppressionParam">paramètre de la suppression d’une écriture</param>
        /// <returns>SimpleBusinessResultV2 si non supprimable ou erreur technique</returns>
        [OperationContract]
        SimpleBusinessResultV2 VerifierSuppressionEstPossibleDansImport(SuppressionEcrituresParamV1 ecritureSuppressionParam);
    }
}
