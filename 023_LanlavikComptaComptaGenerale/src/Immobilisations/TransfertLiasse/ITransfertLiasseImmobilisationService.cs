namespace Lanlavik.Compta.ComptaGenerale.Immobilisations.TransfertLiasse
{
    using Lanlavik.Compta.ComptaGenerale.Migrations.Immobilisations;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;

    /// <summary>
    /// Interface du service de transfert des particularités liasse des immobilisations
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ITransfertLiasseImmobilisationService : IServiceBase
    {
        /// <summary>
        /// Transférer les données des états financiers
        /// </summary>
        /// <param name="listeDonneesImmo">Données concernant les EF</param>
        /// <param name="clientId">Id du client cible (dossier ou etalon)</param>
        /// <returns>Business result de l'enregistrement</returns>
        [OperationContract]
        BusinessResult Transferer(List<ImmobilisationDonneesEtatsFinanciers> listeDonneesImmo, Guid clientId);
    }
}
