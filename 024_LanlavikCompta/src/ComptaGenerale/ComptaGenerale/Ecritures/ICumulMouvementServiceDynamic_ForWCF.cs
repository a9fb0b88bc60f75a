/*
 * Declares the WCF contract for reading summed accounting movements of a dossier between two
 * dates. Three operations take included account ranges as IntervalleDetail lists, journal types to
 * exclude and an account length: two return CumulMouvement lists and one returns a single decimal
 * balance over the same inputs. A fourth returns CumulMensuel items for one account given as
 * strings.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    using System.ServiceModel;
    [System.ServiceModel.ServiceContractAttribute(Name="ICumulMouvementService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface ICumulMouvementServiceDynamic_ForWCF
    {
        /// <summary>
        /// tailleCompte is passed with the range list, so account numbers are compared at the
        /// length the caller chooses.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.CumulMouvement>> LanceRecuperationCumulMouvementContrat(System.Guid dossierId, System.DateTime dateDebut, System.DateTime dateFin, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleDetail> listeIntervCptInclus, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations.TypeJournal> listeTypeJnlExclus, int tailleCompte);
        /// <summary>
        /// Differs from the previous operation only by listeIntervCptExclus, a list of short values
        /// sent alongside the included ranges.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.CumulMouvement>> LanceRecuperationCumulMouvementEmprunt(System.Guid dossierId, System.DateTime dateDebut, System.DateTime dateFin, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleDetail> listeIntervCptInclus, System.Collections.Generic.List<short> listeIntervCptExclus, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations.TypeJournal> listeTypeJnlExclus, int tailleCompte);
        /// <summary>
        /// The account and number arrive as strings rather than ranges, and gererNumerosVides tells
        /// the service whether entries with an empty number are to be handled.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.CumulMensuel>> LanceRecuperationCumulMensuel(System.Guid dossierId, System.DateTime dateDebut, System.DateTime dateFin, string compte, string numero, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations.TypeJournal> typeJournauxExclus, bool gererNumerosVides);
        /// <summary>
        /// Takes exactly the arguments of LanceRecuperationCumulMouvementContrat but returns one
        /// decimal, so a caller needing only the balance gets it without the full list.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<decimal> LanceRecuperationSoldeCumulMouvementContrat(System.Guid dossierId, System.DateTime dateDebut, System.DateTime dateFin, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleDetail> listeIntervCptInclus, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations.TypeJournal> listeTypeJnlExclus, int tailleCompte);
    }
}
