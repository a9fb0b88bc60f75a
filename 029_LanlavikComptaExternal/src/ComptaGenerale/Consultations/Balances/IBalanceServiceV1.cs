using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.External.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.External.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Service externe de la balance
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IBalanceServiceV1 : IServiceBase
    {
        /// <summary>
        /// Solde d'un compte à une date
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<SoldeCompteV1> DonnerSoldeCompte(ExternalContextV1 context, Guid entrepriseId, string numeroCompte, DateTime dtFin, ModeCalculSoldeV1 modeCalcul);

        /// <summary>
        /// Soldes des comptes d'un intervalle à une date
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<List<SoldeCompteV1>> DonnerSoldeComptes(ExternalContextV1 context, Guid entrepriseId, short codeIntervalle, DateTime dtFin, ModeCalculSoldeV1 modeCalcul);

        /// <summary>
        /// Consultation de balance
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<ConsultationBalanceV1> ChargerConsultationBalance(ExternalContextV1 contexte, ParamFiltreConsultationBalanceV1 paramFiltre);
    }
}
