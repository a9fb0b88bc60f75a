using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    /// <summary>
    /// Interface du service RadicalContratEtalon
    /// </summary>
    [ServiceContract, StandardFaults]
    public interface IRadicalContratEtalonService : IServiceBase
    {
        /// <summary>
        /// Charger liste Radical Contrat Etalon : Retour les Radicaux Contrat Etalon
        /// </summary>
        /// <param name="criteresEtendue"></param>
        /// <param name="domaineId">Le domaine de l'etalon</param>
        /// <param name="idEtalon">Le plan de l'etalon</param>
        /// <param name="radicauxSupprimes">Retourne un radical supprimés</param>
        /// <param name="businessResult"></param>
        /// <returns></returns>
        [OperationContract]
        List<RadicalContratEtalon> ChargerListeRadicalContratEtalonAvecSuppressionRadicauxMauvaisTypeDossier(EnumCriteresEtendueRadicalContratEtalon criteresEtendue, int? domaineId, Guid idEtalon, out bool radicauxSupprimes, out BusinessResult businessResult);

        /// <summary>
        /// Charger liste Radical Contrat Etalon
        /// </summary>
        /// <param name="criteresEtendue"></param>
        /// <param name="domaineId">Le domaine de l'etalon</param>
        /// <param name="idEtalon">Le plan de l'etalon</param>
        /// <param name="businessResult"></param>
        /// <returns></returns>
        [OperationContract]
        List<RadicalContratEtalon> ChargerListeRadicalContratEtalon(EnumCriteresEtendueRadicalContratEtalon criteresEtendue, int? domaineId, Guid idEtalon, out BusinessResult businessResult);

        /// <summary>
        /// Mettre à jour ou ajouter un Radical Contrat Etalon
        /// </summary>
        /// <param name="radicalContratEtalon"></param>
        /// <param name="businessResult"></param>
        [OperationContract]
        RadicalContratEtalon EnregistrerRadicalContratEtalon(RadicalContratEtalon radicalContratEtalon, EnumCriteresEtendueRadicalContratEtalon criteresEtendue, out BusinessResult businessResult);

        /// <summary>
        /// Supprimer un Radical Contrat Etalon
        /// </summary>
        /// <param name="idRadicalContratEtalon"></param>
        /// <param name="dossierId"></param>
        /// <param name="businessResult"></param>
        [OperationContract]
        void SupprimerRadicalContratEtalon(Guid idRadicalContratEtalon, Guid dossierId, out BusinessResult businessResult);

    }
}
