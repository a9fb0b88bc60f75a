/*
 * Declares the WCF contract IEmpruntCalculChargesService, which computes loan charges for an
 * exercice in four settings: closing, consultation display, closing editions and passing entries.
 * It also exposes a check for visas on the module. The operations take a similar set of inputs:
 * dossier, exercice, etalon id and optional domain, dossier type, rounding decimals, account
 * number size and the CO_PrefEmprunt preferences. Results travel either as a BusinessResult with
 * out lists or inside BusinessResult<T>.
 */
#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    [global::System.ServiceModel.ServiceContractAttribute(Name="IEmpruntCalculChargesService")]
    [global::Lanlavik.ServiceModel.StandardFaults()]
    public partial interface IEmpruntCalculChargesServiceDynamic_ForWCF
    {
        /// <summary>
        /// Computes the charges for year N and the carry-forward to N+1 over the range dateDebut to
        /// dateFin. Only a BusinessResult comes back, so no computed figures are returned to the
        /// caller. idEtalon1 is the etalon id, and domaineEtalonId may be null.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult CalculerChargesNEtReportNPlus1PourCloture(global::System.Guid dossierId, System.Guid idExercice, System.Guid idEtalon1, global::System.Nullable<int> domaineEtalonId, string typeDossier, short nombreDecimalesArrondiMontant, short tailleNumeroCompte, global::Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences.CO_PrefEmprunt prefEmprunt, System.DateTime dateDebut, System.DateTime dateFin);
        
        /// <summary>
        /// Obtenir les charges pour affichage
        /// </summary>
        /// <param name="empruntCalcules"> Liste des informations de calcul</param>
        /// <param name="dossierId"> Identifiant du dossier</param>
        /// <param name="nombreDecimalesArrondiMontant"> Nombre de decimales</param>
        /// <param name="prefEmprunt"> Preferences</param>
        /// <param name="listeEmprunts">Liste des comptes emprunts</param>
        /// <returns>Résultat métier</returns>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult ObtenirChargesConsultation(global::System.Guid dossierId, short nombreDecimalesArrondiMontant, Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences.CO_PrefEmprunt prefEmprunt, System.DateTime dateReference, global::System.Collections.Generic.List<Emprunt> listeEmprunts, global::System.Collections.Generic.List<CompteEmprunt> listeCompte, global::System.Collections.Generic.List<DonneesCalculeesEmpruntConsultationEmprunt> empruntCalcules, global::System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.CumulMouvement> listeCumulMouvements, out global::System.Collections.Generic.List<string> comptesChargesUtilises, out global::System.Collections.Generic.List<InfoChargeClotureEmprunt> listeInfoChargeClotureEmprunt);
    
        /// <summary>
        /// The attribute without parentheses is equivalent to the parameterless form used
        /// elsewhere. dateSituation is nullable, so the edition data can be requested without a
        /// reference date. The radicals are returned as an out list alongside the closing charge
        /// lines, so both come back from one call. filtre and analytique are passed in as selection
        /// inputs.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute]
        global::Lanlavik.Data.BusinessResult ObtenirDonneeCloturePourEdition(global::System.Guid dossierId, global::System.Guid idExercice,global::System.Guid etalonEmpruntContratId,global::System.Nullable<int> domaineEtalonId,string typeDossier, short nbDecimalesArrondiMontant, short tailleNumeroCompte, Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences.CO_PrefEmprunt prefEmprunt, global::System.Nullable<global::System.DateTime> dateSituation, bool analytique, FiltresConsultationEmprunt filtre, out global::System.Collections.Generic.List<RadicalConsultationEmprunt> listeRadicaux, out global::System.Collections.Generic.List<InfoChargeClotureEmprunt> listeClotureEmprunt);

        /// <summary>
        /// Two separate ranges are passed, the consultation period and the calculation period, and
        /// they need not be equal. listeEnumCateg and stadeRemboursement are ordinary inputs placed
        /// after the out parameters, which WCF accepts because out values only appear in the reply.
        /// The charge lines come back inside BusinessResult&lt;T&gt;, while the loans and their
        /// calculated data come back as out lists.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.InfoChargeClotureEmprunt>> ObtenirChargesPassageEcritures(global::System.Guid dossierId, global::System.Guid idExercice, global::System.Guid etalonEmpruntContratId, global::System.Nullable<int> domaineEtalonId, string typeDossier, short tailleNumeroCompte, short nombreDecimalesArrondiMontant, Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences.CO_PrefEmprunt prefEmprunt, System.DateTime dateDebutConsultation, System.DateTime dateFinConsultation, System.DateTime dateDebutCalcul, System.DateTime dateFinCalcul, bool simulation, bool analytique, out global::System.Collections.Generic.List<Emprunt> emprunts, out global::System.Collections.Generic.List<DonneesCalculeesEmpruntConsultationEmprunt> empruntsCalcules, global::System.Collections.Generic.List<EnumCategorieEmprunt> listeEnumCateg, EnumStadeRemboursementEmprunt stadeRemboursement);

        /// <summary>
        /// Vérifier la presence de visas sur les emprunts
        /// </summary>
        /// <param name="dossierId">identifiant dossier</param>
        /// <param name="dateReference">date en cours de consultation</param>
        /// <param name="br">business resultat</param>
        /// <returns>true si visas sur echeances</returns>
        [global::System.ServiceModel.OperationContractAttribute()]
        bool VerifierPresenceVisaModule(global::System.Guid dossierId, System.DateTime dateReference, out global::Lanlavik.Data.BusinessResult br);
    }
}
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Comptes
{
}
#pragma warning restore 1591
