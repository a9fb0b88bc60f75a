using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Journaux
{
    /// <summary>
    /// Contrat de l'interface des services liés à l'écran virement d'écritures
    /// </summary>
    [StandardFaults]
    [ServiceContract]
    public interface IVirementJournalService : IServiceBase
    {
        /// <summary>
        /// Service permettant de vérifier l'existence de mouvements ayant une autre classe d'écriture que celle en paramètre
        /// </summary>
        /// <param name="ClasseEcriId">Classe d'écriture</param>
        /// <param name="listeEcritureId">Liste des identifiants des écritures</param>        
        [OperationContract]
        BusinessResult<bool> ExisteAutreClasseEcritureSurMvt(int ClasseEcriId, IEnumerable<Guid> listeEcritureId);

        /// <summary>
        /// Virer une liste d'écritures vers un autre journal
        /// </summary>
        /// <param name="idDossier">Le dossier de la session de l'appli</param>
        /// <param name="ecrituresAVirer">Liste des écritures à virer</param>
        /// <param name="nouveauJnl">Le nouveau journal qui recevra les écritures virées</param>
        [OperationContract]
        BusinessResult<int> VirerEcritures(Guid idDossier, List<EcritureLegerePourVrmt> ecrituresAVirer, Guid nouveauJnl);
    }
}
