/*
 * Declares a WCF service contract that loads, saves and deletes the ClasseMetier data attached to
 * a DeclarationTVA, either as a whole or as name and value pairs. ChargerDonneesClasseMetier takes
 * a list of expression strings and answers with KeyValuePair<string, Object> entries.
 * EnregistrerDonneesClasseMetier accepts a list of the same pair type.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs {
    using System;
    using System.Collections.Generic;
    using Lanlavik.ServiceModel;
    using Lanlavik.Data;
    using System.ServiceModel;


    [ServiceContract]
    [StandardFaults]
    public interface IDonneesParametreesTVAService : IServiceBase {
        #region ChargerClasseMetier

        [OperationContract]
        BusinessResult<DeclarationTVA> ChargerClasseMetier(DeclarationTVA declarationTva);

        #endregion

        #region ChargerDonneesClasseMetier

        [OperationContract]
        BusinessResult<List<KeyValuePair<string, Object>>> ChargerDonneesClasseMetier(DeclarationTVA declarationTva, List<string> listeExpression);
        #endregion

        #region EnregistrerClasseMetier

        [OperationContract]

        BusinessResult EnregistrerClasseMetier(DeclarationTVA declarationTva);
        #endregion

        #region EnregistrerDonneesClasseMetier

        [OperationContract]
        BusinessResult EnregistrerDonneesClasseMetier(DeclarationTVA declarationTva, List<KeyValuePair<string, Object>> listeDonnees);
        #endregion

        #region SupprimerClasseMetier

        [OperationContract]
        BusinessResult SupprimerClasseMetier(DeclarationTVA declarationTva);

        #endregion
    }
}
