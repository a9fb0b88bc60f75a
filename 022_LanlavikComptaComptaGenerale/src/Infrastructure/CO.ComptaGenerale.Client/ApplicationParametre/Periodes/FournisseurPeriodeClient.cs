using System;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Exploiter
{
    /// <summary>
    /// Fournisseur sur le client dont le service est exposé derrière un proxy Wcf. 
    /// On redispatch dans le contrat du service.
    /// </summary>
    /// <remarks>
    /// [Early binding], le proxy Wcf respecte l'interface du service. 
    /// Les types des paramètres et retours sont donc fortement typés.
    /// </remarks>
    public class FournisseurPeriodeClient : FournisseurPeriodeBase
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        public FournisseurPeriodeClient(ContextePourFormuleOuValeur contexte)
            : base(contexte)
        {
        }

        /// <summary>
		/// Obtient la liste des périodes pour un ensemble de classes passé en paramètre.
		/// </summary>
        /// <param name="periodeId">[IN,NULLABLE]. Id de la période.</param>
        /// <param name="dossierId">[IN]. Id du dossier.</param>
        /// <param name="domaineId">[IN]. Id du domaine.</param>
        /// <returns>Dictionnaire associant à l'Id de la période la liste des Ids des classesMétierInstance associée à cette période.</returns>
        protected override BusinessResult<Dictionary<Guid, List<Guid>>> ObtenirListeInstanceClasseMetierPeriodeInstanceIdPourPeriodeId(Guid? periodeId, Guid dossierId, int domaineId)
        {
            // A null periodeId is passed through as is; this client adds no filtering or
            // defaulting and returns the service result unchanged, errors included.
            return ServiceProviderHelper<IInstanceClasseMetierService>.Instance.ObtenirListeInstanceClasseMetierPeriodeInstanceIdPourPeriodeId(periodeId, dossierId, domaineId);
        }

        /// <summary>
		/// Obtient la liste de périodes instance qui correspondent aux exercices passés en paramètres.
		/// </summary>
        /// <param name="listeExerciceId">Liste des Id des exercices.</param>
        /// <param name="contexte">Le contexte.</param>
        /// <returns>Dictionnaire(TKey=Guid de l'exercice, TValue=Guid de la période instance qui correspond à l'exercice).</returns>
        protected override BusinessResult<Dictionary<Guid, Guid>> ObtenirListePeriodeExercice(List<Guid> listeExerciceId, ContextePourFormuleOuValeur contexte)
        {
            // The returned dictionary is keyed by exercise Id, so duplicate Ids in listeExerciceId
            // can yield at most one entry each.
            return ServiceProviderHelper<IInstanceClasseMetierService>.Instance.ObtenirListePeriodeExercice(listeExerciceId, contexte);
        }

        /// <summary>
		/// Obtient la liste des périodes pour un intervalle temporel défini par le troisième paramètre
		/// correspondant à un intervalle temporel limité à une période (Exercices, Trimestres, Mois) ou un intervalle
		/// délimité par des dates (Du 01/04/2011 au 15/09/2012) pour un ensemble de classes passé en paramètre.
		/// </summary>
        /// <param name="listeClasseId">La liste des identifiants des classes instances.</param>
		/// <param name="dateLimite">La date qui borne les périodes retournées.</param>
        /// <param name="contexte">Le contexte.</param>
		/// <returns>Le résultat, contenant un dictionnaire(TKey=ClasseId, TValue=Liste des périodes dans l'intervalle).</returns>
        protected override BusinessResult<Dictionary<Guid, List<PeriodePourUtilisation>>> ObtenirListePeriodeIntervallePourClasseId(IEnumerable<Guid> listeClasseId, DateTime dateLimite, ContextePourFormuleOuValeur contexte)
        {
            // dateLimite is not checked or normalised here; any bounding of the periods is done by
            // the service.
            return ServiceProviderHelper<IInstanceClasseMetierService>.Instance.ObtenirListePeriodeIntervallePourClasseId(listeClasseId, dateLimite, contexte);
        }

        /// <summary>
		/// Obtient la liste des périodes jusqu'à un millésime limite pour un ensemble de classes passé en paramètre.
		/// </summary>
		/// <param name="listeClasseId">La liste des identifiants des classes instances.</param>
        /// <param name="millesimeLimite">Millésime au delà duquel les périodes sont ignorées.</param>
		/// <param name="contexte">Le contexte.</param>
		/// <returns>Le résultat, contenant un dictionnaire(TKey=ClasseId, TValue=Liste des périodes dans l'intervalle).</returns>
        protected override BusinessResult<Dictionary<Guid, List<PeriodePourUtilisation>>> ObtenirListePeriodeMillesimePourClasseId(IEnumerable<Guid> listeClasseId, int millesimeLimite, ContextePourFormuleOuValeur contexte)
        {
            // millesimeLimite is forwarded without a range check; periods beyond it are dropped on
            // the service side, not here.
            return ServiceProviderHelper<IInstanceClasseMetierService>.Instance.ObtenirListePeriodeMillesimePourClasseId(listeClasseId, millesimeLimite, contexte);
        }

        /// <summary>
		/// Obtient ou ajoute la période instance correspondant au type de date application.
		/// </summary>
		/// <param name="typeDateAppli">Enumération du type de date application.</param>
		/// <param name="contexte">Le contexte.</param>
		/// <returns>Le résultat, contenant la période.</returns>
        protected override BusinessResult<PeriodePourUtilisation> ObtenirOuAjouterPeriodeInstancePourTypeDateApplication(EnumTypeDateApplication typeDateAppli, ContextePourFormuleOuValeur contexte)
        {
            // This call may create a period instance, so it is not read-only: calling it again
            // should return the existing period rather than add another.
            return ServiceProviderHelper<IInstanceClasseMetierService>.Instance.ObtenirOuAjouterPeriodeInstancePourTypeDateApplication(typeDateAppli, contexte);
        }

        /// <summary>
        /// Thin WCF redirect: periodeInstanceId may be null and is sent together with
        /// typeDateApplication for the service to resolve.
        /// </summary>
        protected override BusinessResult<PeriodePourUtilisation> ObtenirPeriode(Guid? periodeInstanceId, EnumTypeDateApplication typeDateApplication, ContextePourFormuleOuValeur contexte)
	    {
            return ServiceProviderHelper<IInstanceClasseMetierService>.Instance.ObtenirPeriode(periodeInstanceId, typeDateApplication, contexte);
	    }

	    /// <summary>
		/// Récupère la période correspondant à l'exercice. Si cette période n'existe pas elle est d'abord créée.
		/// Permet de prendre en compte le cas ou l'utilisateur a créée de nouveaux exercices alors que la période applicative est "MES".
		/// </summary>
		/// <param name="exerciceId">L'identifiant de l'exercice.</param>
		/// <param name="contexte">Le contexte.</param>
        protected override BusinessResult<PeriodePourUtilisation> ObtenirOuAjouterPeriodeInstanceExercice(Guid exerciceId, ContextePourFormuleOuValeur contexte)
	    {
            // May create the period before returning it, which covers exercises added while the
            // application period is "MES"; callers should not assume a pure lookup.
            return ServiceProviderHelper<IInstanceClasseMetierService>.Instance.ObtenirOuAjouterPeriodeInstanceExercice(exerciceId, contexte);
	    }

	    /// <summary>
		/// Retourne la liste de PériodeInstance pour chacun des TypeDateApplication gérés par le fournisseur.
		/// </summary>
		/// <param name="contexte">Le contexte.</param>
        protected override BusinessResult<Dictionary<EnumTypeDateApplication, List<PeriodePourUtilisation>>> ObtenirListePeriode(ContextePourFormuleOuValeur contexte)
        {
            // A single round trip returns the periods for every managed TypeDateApplication, keyed
            // by the enumeration value.
            return ServiceProviderHelper<IInstanceClasseMetierService>.Instance.ObtenirListePeriode(contexte);
        }

    }
}
