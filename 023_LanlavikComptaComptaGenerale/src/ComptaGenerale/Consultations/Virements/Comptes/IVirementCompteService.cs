using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes
{
    /// <summary>
    /// Contrat de l'interface des services liés à l'écran virement de mouvement de comptes
    /// </summary>
    [StandardFaults]
    [ServiceContract]
    public interface IVirementCompteService : IServiceBase
    {
        /// <summary>
        /// Service permettant de rechercher les ventilations stocks ou approvisionnement pour les mouvements à virer
        /// </summary>
        /// <param name="dossierId">identifiant du dossier sélectionné</param>
        /// <param name="listeMouvement">liste des identifiants de mouvements</param>
        [OperationContract]
        BusinessResult<bool> ControlerExisteVentilationStocksAppros(Guid dossierId, List<Guid> listeMouvement);

        /// <summary>
        /// Service permettant de vérifier et de virer des mouvements du compte 7900 vers le compte 7910
        /// </summary>
        /// <param name="paramVirement">les paramètres de recherche des mouvements à virer</param>
        [OperationContract]
        BusinessResult<int> VerifierEtVirerMouvements(ParamVirement paramVirement);

        /// <summary>
        /// Service permettant de virer des mouvements du compte 7900 vers le compte 7910
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="virementOD">Paramètres du virement</param>
        /// <param name="mvtAVirer">Mouvement à virer</param>
        /// <param name="dicoJournal">Dictionnaire des journaux</param>
        /// <param name="ecriture">Ecriture d'origine du mouvement</param>
        /// <returns>Un nb de résulats à 1 si OK, sinon -1 </returns>
        [OperationContract]
        BusinessResult<int> VerifVrmtMvtsParOD(Guid dossierId, VirmtMvtSurCptOD virementOD, Mouvement mvtAVirer, Dictionary<Guid, Journal> dicoJournal, Ecriture ecriture);

        /// <summary>
        /// Récupère la liste de ecritures légère du Compte en paramètre
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="periodeId">Identifiant de la période</param>
        /// <param name="compteId">Identifiant du compte</param>
        /// <param name="estExtraCptable">Extra comptabilité ou non</param>
        /// <param name="estClasseEcriUnique">Indique si plusieurs mouvements possédent des écritures différentes</param>
        /// <returns>Return la liste des ecritures légère du compte</returns>
        [OperationContract]
        BusinessResult<List<EcritureLegerePourVrmt>> ChargerListeEcritureLegereParCpt(Guid dossierId, Guid periodeId, Guid compteId, bool estExtraCptable, out bool estClasseEcriUnique);
    }
}
