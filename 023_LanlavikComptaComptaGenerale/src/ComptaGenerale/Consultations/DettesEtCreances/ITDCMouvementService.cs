using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.DettesEtCreances
{
    /// <summary>
    /// Contrat d'interface des services liés aux mouvements de l'écran Dette et Créance Client Fournisseur
    /// </summary>
    [StandardFaults]
    [ServiceContract]
    public interface ITDCMouvementService : IServiceBase
    {
        /// <summary>
        /// Service permettant de charger la liste des mouvements à lettrer, avec les montants d'échéances
        /// </summary>
        /// <param name="filtre">Filtre de mouvement(s) possédant les identifiants des comptes, exercices et collectifs</param>
        /// <param name="dossierId">Le dossier utilisé</param>
        /// <param name="domaineId">Le domaine utilisé</param>
        /// <param name="estPourEcranLettrage">Vrai si on affiche les mouvements pour l'écran de lettrage, faux pour un export</param>
        [OperationContract]
        BusinessResult<List<TDCMouvement>> ChargerListeMouvementTDCAvecEcheance(FiltreTDCListeMvt filtre, Guid dossierId, int domaineId, bool estPourEcranLettrage);

        /// <summary>
        /// Service permettant de charger le montant total des échéances des mouvements à lettrer par échéance
        /// </summary>
        /// <param name="filtre">Filtre de mouvement(s) possédant les identifiants des comptes, exercices et collectifs</param>
        /// <param name="dossierId">Le dossier utilisé</param>
        /// <param name="domaineId">Le domaine utilisé</param>
        [OperationContract]
        BusinessResult<TDCMontantEcheance> ChargerMontantsEchnances(FiltreTDCListeMvt filtre, Guid dossierId, int domaineId);
    }
}
