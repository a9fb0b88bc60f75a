/*
 * Declares the WCF contract for dashboards (TableauBord): listing, loading, computing period data
 * and balances, adding, changing, deleting, validating and duplicating them, plus visibility
 * flags, a per-dossier validation date and five reference lists. A dashboard is always addressed
 * by a Guid together with an int domain id, while the data it reads is addressed by a separate
 * domain id and dossier Guid. Each operation returns a Lanlavik.Data.BusinessResult, typed when a
 * value comes back and untyped when the caller only learns whether the call succeeded.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord
{
    using System.ServiceModel;
    /// <summary>
    /// The Name argument publishes the contract as ITableauBordService instead of the interface
    /// name, and WCF builds each default operation action from that name, so changing it breaks
    /// clients bound to the published name.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Name="ITableauBordService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface ITableauBordServiceDynamic_ForWCF
    {
        /// <summary>
        /// All selection criteria travel inside the single FiltreTableauBord object, so adding a
        /// criterion changes that type rather than this signature.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord.TableauBord>> ObtenirListeTableauxBord(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord.FiltreTableauBord filtre);
        /// <summary>
        /// dossierCourantId is nullable, so a dashboard can be requested without naming a current
        /// dossier.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord.TableauBord> ObtenirTableauBordParId(int domaineId, System.Guid tableauBordId, System.Nullable<System.Guid> dossierCourantId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord.NiveauContenuTableauBord niveauContenu);
        /// <summary>
        /// The dashboard is keyed by tableauBordDomaineId and tableauBordId, separately from the
        /// domaineId and dossierId whose figures are read, and the PeriodeCalculTbb list sets the
        /// periods the returned DonneesPeriodeTableauBord list covers; dateValidation may be null.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord.DonneesPeriodeTableauBord>> ObtenirDonneesTableauBord(int tableauBordDomaineId, System.Guid tableauBordId, int domaineId, System.Guid dossierId, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord.PeriodeCalculTbb> listePeriodeATraiter, int longueurCompte, System.Nullable<System.DateTime> dateValidation);
        /// <summary>
        /// Adding and changing both send the whole TableauBord and return no payload, so a caller
        /// that needs the stored state must reload it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult AjouterTableauBord(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord.TableauBord tableau);
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult ModifierTableauBord(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord.TableauBord tableau);
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult SupprimerTableauBord(System.Guid tableauId, int domaineId);
        /// <summary>
        /// The dashboard is identified here by domain, Guid and code, with a nullable perimeter id;
        /// the TypeValidation value selects the kind of validation requested.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult ValiderTableauBord(int tBordDomaineId, System.Guid tBordId, string tBordCode, System.Nullable<System.Guid> tBordPerimetreId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord.TypeValidation typeValidation);
        /// <summary>
        /// The source is named by Guid and domain, the copy by label, code, perimeter and domain,
        /// and the new TableauBord is returned so the caller gets the copy without a second call.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord.TableauBord> DupliquerTableauBord(System.Guid ancienTableauBordId, int ancienTableauBordDomaineId, string tableauBordCibleLibelle, string tableauBordCibleCode, System.Guid tableauBordCiblePerimetreId, int tableauBordCibleDomaineId);
        /// <summary>
        /// Domain-level visibility is keyed by the dashboard's domain and Guid, whereas the
        /// dossier-level operation below keys it by perimeter id and code; both take the change
        /// timestamp from the caller in dtModif.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult ModifierVisualisationDomaine(int domaineId, int tableauBordDomaineId, System.Guid tableauBordId, bool estVisualisable, bool estActif, System.DateTime dtModif);
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult ModifierVisualisationDossier(int domaineId, System.Guid dossierId, System.Guid tbBordPerimetreId, string tbBordCode, bool estVisualisable, System.DateTime dtModif);
        /// <summary>
        /// Unlike ObtenirDonneesTableauBord, the dashboards are sent as full TableauBord objects
        /// rather than ids, together with the periods and the account length to use.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord.LigneBalanceTableauBord>> CalculerBalanceTableauBord(int domaineId, System.Guid dossierId, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord.PeriodeCalculTbb> periodes, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord.TableauBord> tableaux, int longeurCompte);
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord.TableauBord>> FiltrerListeTDBSurConditions(System.Guid dossierId, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord.TableauBord> listeTableauBord);
        /// <summary>
        /// Five parameterless operations return reference lists from the
        /// Lanlavik.CFGIP.General.Parametres.Tiers types.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.Activite>> ChargerListeActivite();
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.CategorieRevenu>> ChargerListeCategoriesRevenu();
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.CategorieService>> ChargerListeCategorieService();
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.CategorieJuridique>> ChargerListeCategoriesJuridiques();
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.RegimeFiscal>> ChargerListeRegimeFiscal();
        /// <summary>
        /// The loaded date is nullable, and the modify operation below accepts the same nullable
        /// type, so a dossier can carry no validation date in either direction.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Nullable<System.DateTime>> ChargerDateValidationTableauBord(System.Guid dossierId);
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult ModifierDateValidationTableauBord(System.Guid dossierId, System.Nullable<System.DateTime> dateValidationTableauBord);
    }
}
