/*
 * Exposes lettrage operations as ITDCLettrageService. Creating and saving a new lettrage returns
 * the LettrageManuel and a TDCInfoComplementaireEcrOD together in one Tuple. Lettrage is deleted
 * by a list of movement ids, and a third call loads the next incremented lettrage code for an
 * account and exercice.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.DettesEtCreances {
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages;
    using Lanlavik.Data;

    [ServiceContract(Name = "ITDCLettrageService")]
    [Lanlavik.ServiceModel.StandardFaults]
    public interface ITDCLettrageServiceDynamic_ForWCF {
        [OperationContract]
        Lanlavik.Data.BusinessResult<Tuple<LettrageManuel, TDCInfoComplementaireEcrOD>> CreerEtEnregistrerNouveauLettrage(Guid dossierId, String collaborateur, Boolean estPourPropositionEcrEcartOD, TDCParamCreationLettrage paramCreationLettrage);

        [OperationContract]
        Lanlavik.Data.BusinessResult SupprimerLettrage(Guid dossierId, List<Guid> listeIdentifiantMvt);

        [OperationContract]
        Lanlavik.Data.BusinessResult<String> ChargerDernierCodeLettrageIncremente(Guid dossierId, Guid compteId, Guid exerciceId);

    }
}
