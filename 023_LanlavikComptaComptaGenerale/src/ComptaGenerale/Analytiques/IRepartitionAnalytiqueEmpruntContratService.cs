using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations;
using Lanlavik.Data;
using System;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// Interface service layer emprunt contrat
    /// </summary>
    [ServiceContract]
    [Lanlavik.ServiceModel.StandardFaults]
    public interface IRepartitionAnalytiqueEmpruntContratService : Lanlavik.ServiceModel.IServiceBase
    {
        #region Répartition analytique
        /// <summary>
        /// Charge une répartition analytique en fonction du dossier, de l'entité, de l'exercice et de la provenance
        /// </summary>
        /// <param name="dossierId">L'id du dossier</param>
        /// <param name="entiteId">IL'identifiant de l'entité</param>
        /// <param name="idExercice">L'identifiant de l'exercice</param>
        /// <param name="provenance">La provenance de la répartition analytique</param>
        /// <param name="codeActivite">Le code de l'activité</param>
        /// <param name="codeDecoupe">Le code du découpage</param>
        /// <returns>Objet busines result</returns>
        [OperationContract]
        BusinessResult RecupererAffAnaEmpruntContratEdition(Guid dossierId, Guid entiteId, Guid idExercice, ProvenanceRepartitionAnalytique provenance, 
                                                            out string codeActivite, out string codeDecoupe);
        #endregion
    }

}
