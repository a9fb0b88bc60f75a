using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.DettesEtCreances
{
    /// <summary>
    /// Contrat d'interface des services liés aux lettrage de l'écran Dette et Créance Client Fournisseur
    /// </summary>
    [StandardFaults]
    [ServiceContract]
    public interface ITDCLettrageService : IServiceBase
    {
        /// <summary>
        /// Service permettant de créer, valider, supprimer et enregistrer un nouveau lettrage manuel
        /// </summary>
        /// <param name="dossierId">Le dossier en cours </param>
        /// <param name="collaborateur">Le collaborateur en cours </param>
        /// <param name="estPourPropositionEcrEcartOD">true si le lettrage est en vu de proposer une EOD, sinon false</param>
        /// <param name="paramCreationLettrage">Param contenant les mouvements à lettrer qui sont cochés dans l'écran</param>        
        [OperationContract]
        BusinessResult<Tuple<LettrageManuel, TDCInfoComplementaireEcrOD>> CreerEtEnregistrerNouveauLettrage(Guid dossierId, string collaborateur, bool estPourPropositionEcrEcartOD, TDCParamCreationLettrage paramCreationLettrage);

        /// <summary>
        /// Service permettant de supprimer le lettrage ou les lettrages liés aux mouvements en paramètres
        /// </summary>
        /// <param name="dossierId">Le dossier en cours </param>
        /// <param name="listeIdentifiantMvt">Liste d'identifiant de mouvements dont on doit supprimer le lettrage</param>        
        [OperationContract]
        BusinessResult SupprimerLettrage(Guid dossierId, List<Guid> listeIdentifiantMvt);

        /// <summary>
        /// Service permettant de charger le ou les codes de lettrage incrémentés par rapport au code de lettrage le plus élevé
        /// </summary>
        /// <param name="dossierId">Le dossier en cours </param>
        /// <param name="compteId">Le compte de lettrage</param>
        /// <param name="exerciceId">L'exercice de lettrage</param>
        [OperationContract]
        BusinessResult<string> ChargerDernierCodeLettrageIncremente(Guid dossierId, Guid compteId, Guid exerciceId);
    }
}
