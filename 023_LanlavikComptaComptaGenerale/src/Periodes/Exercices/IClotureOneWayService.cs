// IClotureOneWayService
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using System;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntreprise;
using Lanlavik.Compta.ComptaGenerale.Immobilisations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;


namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    /// <summary>
    /// Interface du service PEP IClotureOneWayService
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute()]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IClotureOneWayService : Lanlavik.ServiceModel.IServiceBase
    {
        /// <summary>
        /// Clôturer un exercice
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">Id de l'exercice à clôturer</param>
        /// <param name="etapesAFaire">Etapes à effectuer</param>
        /// <param name="paramCloture">Paramètres de clôture</param>
        [System.ServiceModel.OperationContractAttribute(IsOneWay = true)]
        void CloturerExercice(System.Guid dossierId, System.Guid exerciceId, EtapeProcessusCloture etapesAFaire, ClotureParam paramCloture);
    }
}
