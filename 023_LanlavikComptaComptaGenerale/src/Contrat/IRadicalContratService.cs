using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    /// <summary>
    /// Interface du service RadicalContrat
    /// </summary>
    [ServiceContract, StandardFaults]
    public interface IRadicalContratService : IServiceBase
    {
        /// <summary>
        /// Charger liste Radical Contrat : Retour les Radicaux Contrat
        /// </summary>
        /// <param name="criteresEtendue"></param>
        /// <param name="dossierId"></param>
        /// <param name="typeDossier"></param>
        /// <param name="radicauxSupprimes"></param>
        /// <param name="businessResult"></param>
        /// <returns></returns>
        [OperationContract]
        List<RadicalContrat> ChargerListeRadicalContratAvecSuppressionRadicauxMauvaisTypeDossier(EnumCriteresEtendueRadicalContrat criteresEtendue, Guid dossierId, string typeDossier, out bool radicauxSupprimes, out BusinessResult businessResult);

        /// <summary>
        /// Charger liste Radical Contrat
        /// </summary>
        /// <param name="criteresEtendue"></param>
        /// <param name="dossierId"></param>
        /// <param name="businessResult"></param>
        /// <returns></returns>
        [OperationContract]
        List<RadicalContrat> ChargerListeRadicalContrat(EnumCriteresEtendueRadicalContrat criteresEtendue, Guid dossierId, out BusinessResult businessResult);

        /// <summary>
        /// Mettre à jour ou ajouter un Radical Contrat
        /// </summary>
        /// <param name="radicalContrat"></param>
        /// <param name="criteresEtendue"></param>
        /// <param name="businessResult"></param>
        [OperationContract]
        RadicalContrat EnregistrerRadicalContrat(RadicalContrat radicalContrat, EnumCriteresEtendueRadicalContrat criteresEtendue, out BusinessResult businessResult);

        /// <summary>
        /// Supprimer un Radical Contrat
        /// </summary>
        /// <param name="idRadicalContrat"></param>
        /// <param name="dossierId"></param>
        /// <param name="businessResult"></param>
        [OperationContract]
        void SupprimerRadicalContrat(Guid idRadicalContrat, Guid dossierId, out BusinessResult businessResult);
    }
}
