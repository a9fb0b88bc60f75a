/*
 * Declares the WCF contract that administration clients use to read and change tree settings: the
 * trees themselves, the branches inside them, branch characteristics, and logos. Most operations
 * take a set of perimeter ids and a perimetreVersionId. Most reads also take a nullable versionId,
 * so the scope travels with each call. Reads return their value wrapped in BusinessResult<T>,
 * while writes return a plain BusinessResult that the caller must inspect. The Verifier operations
 * let a client check a case before calling the matching add, move, delete or save operation, but
 * the contract itself does not enforce any call order.
 */
#region

using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

#endregion

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Service des arbres pour la partie administration.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IArbreAdministrationService : IServiceBase
    {
        [OperationContract]
        BusinessResult<Guid> ObtenirProcessusIdPourArbreId(Guid arbreId, Guid perimetreVersionId, Guid? versionId);

        /// <summary>
        /// Works from a list of perimeter ids rather than from one tree id, and answers with a list
        /// of tree ids rather than a flag.
        /// </summary>
        [OperationContract]
        BusinessResult<List<Guid>> ObtenirListeParamArbreIdProcessusModifiable(IList<Guid> listePerimetreId, Guid perimetreVersionId, Guid? versionId);

        /// <summary>
        /// Unlike the other reads, this takes full VuePerimetre objects rather than bare perimeter
        /// ids, so the caller must already have the perimeter views loaded.
        /// </summary>
        [OperationContract]
        BusinessResult<ParamArbre> ObtenirParamArbre(Guid arbreId, IEnumerable<VuePerimetre> listePerimetre, Guid perimetreVersionId, Guid? versionId);

        /// <summary>
        /// The flag comes inside the result, so a caller must check both the result and the bool.
        /// Unlike most reads here, this check takes no versionId.
        /// </summary>
        [OperationContract]
        BusinessResult<bool> VerifierSuppressionArbre(Guid arbreId, List<Guid> listePerimetreId, Guid perimetreVersionId);

        /// <summary>
        /// Saves a whole batch in one call. Added, modified and removed trees come as separate
        /// lists, and the two dictionaries map a Guid to the control data ids added or removed for
        /// it. WCF rejects two operations with the same name in one contract, so a new overload
        /// here would need its own OperationContract Name.
        /// </summary>
        [OperationContract]
        BusinessResult EnregistrerListeParamArbre(Guid menuId, IList<ParamArbre> listeArbreAjoute, IList<ParamArbre> listeArbreModifie, IList<ParamArbre> listeArbreSupprime,
            Dictionary<Guid, IEnumerable<Guid>> listeDonneeControleAjoute, Dictionary<Guid, IEnumerable<Guid>> listeDonneeControleSupprime,
            IEnumerable<NomAffiche> listeNomAfficheSurcharge, Dictionary<Guid, ParamArbreCaracteristique> listeArbreCaracteristiqueSurcharge,
            List<Guid> listePerimetreIdAutorise, Guid perimetreVersionId);

        /// <summary>
        /// Obtenirs l'arbre mère de l'arbre à partir de l'id de la branche.
        /// </summary>
        /// <param name="brancheId"></param>
        /// <param name="listePerimetreId"></param>
        /// <param name="perimetreVersionId"></param>
        /// <param name="versionId"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<Guid> ObtenirBrancheMereIdDuGroupe(Guid brancheId, List<Guid> listePerimetreId, Guid perimetreVersionId, Guid? versionId);

        [OperationContract]
        BusinessResult<List<ParamArbreSimplifie>> ObtenirListeParamArbreSimplifiePourListePerimId(List<Guid> listePerimetreId, Guid perimetreVersionId, Guid? versionId);

        /// <summary>
        /// Same result type as the previous read, but narrowed to one menu by menuId as well as by
        /// the perimeter ids.
        /// </summary>
        [OperationContract]
        BusinessResult<List<ParamArbreSimplifie>> ObtenirListeParamArbreSimplifiePourMenuId(Guid menuId, List<Guid> listePerimetreId, Guid perimetreVersionId, Guid? versionId);

        [OperationContract]
        BusinessResult<List<ParamBrancheDansArbre>> ObtenirListeParamBrancheDansArbrePourBrancheId(Guid brancheId, List<Guid> listePerimetreAutoriseId, Guid perimetreVersionId,
            Guid? versionId);

        /// <summary>
        /// The estAvecConteneur flag and the two afficher flags change which child branches are
        /// returned, so two calls with the same ids but different flags can return different lists.
        /// </summary>
        [OperationContract]
        BusinessResult<List<ParamBranche>> ObtenirListeParamBrancheFille(Guid arbreId, Guid brancheMereId, bool estAvecConteneur, bool afficherBrancheSupprimeSTD,
            bool afficherBrancheDeParentSupprime, List<Guid> listePerimetreId, Guid perimetreVersionId, Guid? versionId);

        /// <summary>
        /// estAvecConteneur and estAvecCaracteristique control how much of the branch is loaded.
        /// </summary>
        [OperationContract]
        BusinessResult<ParamBranche> ObtenirParamBranche(Guid arbreId, Guid brancheId, List<Guid> listePerimetreId, bool estAvecConteneur, bool estAvecCaracteristique,
            Guid perimetreVersionId, Guid? versionId);

        [OperationContract]
        BusinessResult<bool> VerifierBranchePresenceMultiple(Guid brancheId, List<Guid> listePerimetreId, Guid perimetreVersionId, Guid? versionId);

        /// <summary>
        /// The target id comes before the source id. Both are Guid, so swapping them still compiles
        /// and gives a wrong check with no error.
        /// </summary>
        [OperationContract]
        BusinessResult<bool> VerifierExistenceBrancheCibleEtSourceDansArbre(Guid brancheIdCible, Guid brancheIdSource, List<Guid> listePerimetreId,
            Guid perimetreVersionId, Guid? versionId);

        /// <summary>
        /// Vérifier que la branche de destination est présente dans l'arbre source.
        /// </summary>
        /// <param name="brancheId"></param>
        /// <param name="paramArbreId"></param>
        /// <param name="arbreOrigineId"></param>
        /// <param name="perimetreVersionId"></param>
        /// <param name="listePerimetreId"></param>
        /// <param name="versionId"></param>
        /// <returns>False un message est retourné.</returns>
        [OperationContract]
        BusinessResult VerifierExistenceBrancheDansArbre(Guid brancheId, Guid paramArbreId, Guid arbreOrigineId, List<Guid> listePerimetreId, Guid perimetreVersionId,
            Guid? versionId);

        /// <summary>
        /// paramArbreSourceId is nullable here, so a branch can be added with no source tree, and
        /// the perimetreIdCible value sets the perimeter that receives it.
        /// </summary>
        [OperationContract]
        BusinessResult AjouterParamBranche(ParamBranche paramBrancheAAjouter, Guid paramArbreCibleId, Guid? paramArbreSourceId, List<Guid> listeArbreIdUtilisantBranche,
            List<Guid> listePerimetreId, Guid perimetreIdCible, Guid perimetreVersionId);

        /// <summary>
        /// Unlike AjouterParamBranche, the source tree id is required here, and estAvecSousBranche
        /// decides whether sub-branches come along.
        /// </summary>
        [OperationContract]
        BusinessResult AjouterParamBrancheAuContenu(ParamBranche paramBrancheAAjouter, Guid paramArbreCibleId, Guid paramArbreSourceId, bool estAvecSousBranche,
            List<Guid> listeArbreIdUtilisantBranche, List<Guid> listePerimetreId, Guid perimetreIdCible, Guid perimetreVersionId);

        /// <summary>
        /// Takes the origin version as a non-nullable Guid, and avecSousBranche decides whether
        /// sub-branches are copied as well.
        /// </summary>
        [OperationContract]
        BusinessResult DupliquerParamBranche(ParamBranche paramBrancheADupliquer, Guid versionOrigineId, Guid paramArbreOrigineId, Guid paramArbreDestinationId,
            Guid perimetreDestinationId, bool avecSousBranche, List<Guid> listeArbreIdUtilisantBranche, List<Guid> listePerimetreId, Guid perimetreVersionId);

        /// <summary>
        /// Takes no target tree other than paramArbreId, so where the branch lands must be carried
        /// by the ParamBranche that is passed in.
        /// </summary>
        [OperationContract]
        BusinessResult DeplacerBranche(ParamBranche paramBrancheADeplacer, Guid paramArbreId, List<Guid> listeArbreIdUtilisantBranche, List<Guid> listePerimetreId,
            Guid perimetreVersionId);

        /// <summary>
        /// The dictionary maps a Guid to the changed characteristics for that key, and is sent
        /// alongside the list of modified branches.
        /// </summary>
        [OperationContract]
        BusinessResult ModifierListeParamBranche(Guid arbreId, IEnumerable<ParamBranche> listeParamBrancheModifie,
            Dictionary<Guid, IEnumerable<ParamCaracteristiqueBranche>> listeParamCaracteristiqueBrancheModif, IEnumerable<Guid> listePerimetreId, Guid perimetreVersionId);

        [OperationContract]
        BusinessResult ModifierCaracteristiqueBranche(IList<ParamCaracteristiqueBranche> listeParamCaracteristiqueBranche, Guid perimetreBrancheId, Guid perimetreVersionId);

        [OperationContract]
        BusinessResult ModifierNomBranche(IList<ParamCaracteristiqueBranche> listeParamCaracteristiqueBranche, List<VuePerimetre> listePerimetre, Guid perimetreVersionId);

        /// <summary>
        /// Takes the user's perimeter id as well as the list of perimeter ids, plus the list of
        /// trees that the deletion affects.
        /// </summary>
        [OperationContract]
        BusinessResult SupprimerBranche(Guid paramBrancheId, List<Guid> listeParamArbreId, List<Guid> listePerimetreId, Guid perimetreUtilisateurId, Guid perimetreVersionId);

        /// <summary>
        /// Characteristics to add, modify and delete come as three separate lists with the branch.
        /// Logos are saved with the same pattern below.
        /// </summary>
        [OperationContract]
        BusinessResult EnregistrerCaracteristiqueBranche(ParamBranche paramBranche, IList<ParamCaracteristiqueBranche> listeParamCaracteristiqueBrancheAAjouter,
            IList<ParamCaracteristiqueBranche> listeParamCaracteristiqueBrancheAModifier, IList<ParamCaracteristiqueBranche> listeParamCaracteristiqueBrancheASupprimer,
            Guid perimetreVersionId);

        [OperationContract]
        BusinessResult<List<ParamLogo>> ObtenirListeParamLogo(List<Guid> perimetreId, Guid perimetreVersionId, Guid? versionId);

        [OperationContract]
        BusinessResult EnregistrerListeLogo(IList<ParamLogo> listeLogoAjout, IList<ParamLogo> listeLogoModif, IList<ParamLogo> listeLogoSupp, Guid perimetreVersionId);

        /// <summary>
        /// Answers with a bool inside the result, keyed only by the tree id within the given scope.
        /// </summary>
        [OperationContract]
        BusinessResult<bool> VerifierPresenceBrancheDansArbre(Guid paramArbreId, List<Guid> listePerimetreId, Guid perimetreVersionId, Guid? versionId);

        /// <summary>
        /// Vérifie si on a des doublons dans les noms de brancheMere après le déplacement
        /// </summary>
        /// <param name="brancheADeplacerId"></param>
        /// <param name="brancheMereId"></param>
        /// <param name="arbreIdEnCours"></param>
        /// <param name="listePerimetreId"></param>
        /// <param name="perimetreVersionId"></param>
        /// <param name="versionId"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<List<string>> ObtenirListeNomArbreAvecDoublonsApresDeplacement(Guid brancheADeplacerId, Guid brancheMereId, Guid arbreIdEnCours, List<Guid> listePerimetreId, Guid perimetreVersionId,
            Guid? versionId);
    }
}
