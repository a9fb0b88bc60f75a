using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations
{
	/// <summary>
	/// Classe outil à caractère static qui encapsule l'accès à toutes les méthodes nécessaires dans le cadre du développement 
	/// de l'outil d'harmonisation entre un dossier et son étalon
	/// </summary>
	public static class HarmonisationDossierRules
    {
        /// <summary>
        /// <para>Méthode permettant de vérifier si les conditions pour lancer le traitement d'harmonisation d'un scénario sont remplies.</para>
		/// <para>Pour cela, il faut :</para>
		/// <para>- que l'option dans le scénario soit active,</para>
		/// <para>- que la liste des correspondances ne soit pas null ou vide,</para>
		/// <para>- qu'au moins une correspondance ait son compte destination de renseigné</para>
		/// </summary>
		/// <typeparam name="TCorrespondance">Type de la correspondance</typeparam>
		/// <param name="estActif">indique si la fonctionnalité d'harmonisation est active ou non</param>
		/// <param name="listeCorrespondances">liste des correspondances</param>
		/// <returns>true s'il est possible de lancer le traitement, false sinon</returns>
        public static bool EstPossibleLancerTraitement<TCorrespondance>(bool estActif, List<TCorrespondance> listeCorrespondances) where TCorrespondance : CorrespondanceHarmo
		{
            // An inactive option stops the check before the list is looked at, so a null list is
            // harmless then.
            bool estPossible = estActif;
            if (estPossible)
            {
				// A correspondance with only an old code does not count. At least one must have a
				// non-empty new code.
				estPossible = listeCorrespondances != null && listeCorrespondances.Count > 0 && listeCorrespondances.Any(correspondance => !string.IsNullOrEmpty(correspondance.NouveauCode));
            }

            return estPossible;
        }

        /// <summary>
		/// <para>Méthode permettant de vérifier si les conditions pour lancer le traitement d'harmonisation des états de balance et situation d'un scénario sont remplies.</para>
		/// <para>Pour cela, il faut :</para>
		/// <para>- que les options pour toutes les balances et les situations soient choisies,</para>
		/// <para>- que les options dans le scénario soient actives,</para>
		/// <para>- que les listes des correspondances ne soient pas null ou vides,</para>
		/// <para>- qu'au moins une correspondance ait son compte destination de renseigné</para>
		/// </summary>
		/// <param name="scenario">scénario en cours de harmonisation</param>
		/// <returns>true s'il est possible de lancer le traitement des balances et situations, false sinon</returns>
		public static bool EstPossibleLancerTraitementBalanceSituation(ScenarioHarmonisation scenario)
		{
			//Vérification de coché des options pour Toutes les balances et toutes les situations
			if (scenario.EstGenererBalanceSituationN1 || scenario.EstGenererBalanceSituationN2)
			{
				//Vérification  si l'option de scénario scénario est cochée
				//Vérification de la liste de correspondance de comptes . si au moins une correspondance a son compte destination de remplis
				//Vérification de la liste de correspondance d'activités . si au moins une correspondance a son compte destination de remplis
				if (EstPossibleLancerTraitement<CorrespondanceComptes>(scenario.EstActiverHarmoComptes, scenario.ListeCorrespondanceComptes)
					|| EstPossibleLancerTraitement<CorrespondanceActivites>(scenario.EstActiverHarmoActivitesAna, scenario.ListeCorrespondanceActivites))
				{
					// Only account and analytic-activity correspondances can start this
					// processing. VAT and journal correspondances never do.
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Méthode permettant de savoir si les écritures doivent être contrôlées en fonction des options choisies dans le scénario
		/// </summary>
		/// <param name="scenario">scénario en cours de traitement</param>
		/// <returns>true si les écritures doivent être contrôlées</returns>
		public static bool DoitVerifierEcrituresValidees(ScenarioHarmonisation scenario)
		{
			// Entries are checked when accounts, VAT or journals are to be processed, except when
			// the scenario activates accounts and no other option. The accounts-only test looks at
			// the flags alone, not at the lists.
			return EstScenarioHarmoComptesOuTvaOuJournaux(scenario)
				&& !EstScenarioHarmoComptesUniquement(scenario);
		}

		/// <summary>
		/// Méthode permettant de savoir si les visas des écritures doivent être contrôlées en fonction des options choisies dans le scénario
		/// </summary>
		/// <param name="scenario">scénario en cours de traitement</param>
		/// <returns>true si les visas doivent être contrôlés</returns>
		public static bool DoitVerifierVisas(ScenarioHarmonisation scenario)
		{
			// Visas are checked in every case where entries are, and also for account-only
			// scenarios.
			return EstScenarioHarmoComptesOuTvaOuJournaux(scenario);
		}

		/// <summary>
		/// Méthode permettant de savoir si le scénario est un scénario d'harmonisation de comptes ou de TVA ou de journaux
		/// </summary>
		/// <param name="scenario">scénario en cours de traitement</param>
		/// <returns>true si le scénario est un scénario d'harmonisation de comptes ou de TVA ou de journaux</returns>
		private static bool EstScenarioHarmoComptesOuTvaOuJournaux(ScenarioHarmonisation scenario)
		{
			// Analytic activities and quantities never count here, even when they are active.
			if (EstPossibleLancerTraitement<CorrespondanceComptes>(scenario.EstActiverHarmoComptes, scenario.ListeCorrespondanceComptes)
				 || EstPossibleLancerTraitement<CorrespondanceTVA>(scenario.EstActiverHarmoCodeTVA, scenario.ListeCorrespondanceTVA)
				 || EstPossibleLancerTraitement<CorrespondanceJournaux>(scenario.EstActiverHarmoJournaux, scenario.ListeCorrespondanceJournaux))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Méthode permettant de savoir si le scénario est un scénario d'harmonisation de comptes uniquement
		/// </summary>
		/// <param name="scenario">scénario en cours de traitement</param>
		/// <returns>true si le scénario est un scénario d'harmonisation de comptes uniquement</returns>
		public static bool EstScenarioHarmoComptesUniquement(ScenarioHarmonisation scenario)
		{
			// Only the activation flags are compared, so a scenario with accounts active but an
			// empty account list still counts as accounts only.
			return scenario.EstActiverHarmoComptes
				&& !scenario.EstActiverHarmoCodeTVA
				&& !scenario.EstActiverHarmoJournaux
				&& !scenario.EstActiverHarmoActivitesAna
				&& !scenario.EstActiverHarmoQuantitesAna;
		}

		/// <summary>
		/// <para>Méthode permettant de savoir si un scénario d'harmonisation entre un dossier et son étalon correspond bien à un type 
		/// de scénario possible pour cet étalon en fonction du rôle qu'il a à l'intérieur du dossier où va s'executer l'harmonisation</para>
		/// </summary>
		/// <param name="scenarioHarmonisation">Scénario d'harmonisation en cours de traitement</param>
		/// <param name="lienDossierEtalonCourant">lien entre le dossier et l'étalon en cours utilisé</param>
		/// <returns>true si le scénario d'harmonisation est conforme aux rôles de l'étalon dans le dossier</returns>
		public static bool EstScenarioAutoriseParRoleDossier(ScenarioHarmonisation scenarioHarmonisation, LienDossierEtalon lienDossierEtalonCourant)
		{
			// Without a link to the reference model, no scenario is allowed.
			if (lienDossierEtalonCourant != null)
			{
				//harmonisation des comptes de l'étalon : vérification qu'il y a bien un rôle COMPTE défini pour que l'étalon soit capable de réaliser cette harmonisation
				if (scenarioHarmonisation.EstActiverHarmoComptes)
				{
					// One active option whose role is present is enough. Other active options
					// whose roles are missing do not block the scenario.
					if (lienDossierEtalonCourant.ListeRoleAssocies.Exists(ro => ro == RoleEtalon.Comptes))
					{
						return true;
					}
				}

				//harmonisation du journal de l'étalon : vérification qu'il y a bien un rôle JOURNAL défini pour que l'étalon soit capable de réaliser cette harmonisation
				if (scenarioHarmonisation.EstActiverHarmoJournaux)
				{
					if (lienDossierEtalonCourant.ListeRoleAssocies.Exists(ro => ro == RoleEtalon.Journaux))
					{
						return true;
					}
				}

				//harmonisation du code TVA de l'étalon : vérification qu'il y a bien un rôle CODE_TVA défini pour que l'étalon soit capable de réaliser cette harmonisation
				if (scenarioHarmonisation.EstActiverHarmoCodeTVA)
				{
					if (lienDossierEtalonCourant.ListeRoleAssocies.Exists(ro => ro == RoleEtalon.TVA))
					{
						return true;
					}
				}

				//harmonisation de l'activité ou des quantités analytiques de l'étalon :  : vérification qu'il y a bien un rôle ANALYTIQUE défini pour que l'étalon soit capable de réaliser cette harmonisation
				if (scenarioHarmonisation.EstActiverHarmoActivitesAna || scenarioHarmonisation.EstActiverHarmoQuantitesAna)
				{
					// Activities and quantities share the ANALYTIQUE role, so either option is
					// allowed by that single role.
					if (lienDossierEtalonCourant.ListeRoleAssocies.Exists(ro => ro == RoleEtalon.Analytique))
					{
						return true;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Méthode permettant de savoir si une violation est de type erreur bloquante
		/// </summary>
		/// <param name="violation">violation</param>
		/// <returns>true si violation est une erreur bloquante</returns>
		public static bool EstErreurBloquante(BusinessViolation violation)
		{
			// Only level-1 violations can be blocking. The same SQL error kind at any other level
			// is ignored.
			if(violation.Level == BusinessViolationLevel.Error)
			{
				// Error kinds from both families count. The second family has no unique-index kind
				// in this list.
				if (violation.ErrorKind == Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.SqlPrimaryKey
							|| violation.ErrorKind == Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.SqlForeignKey
							|| violation.ErrorKind == Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.SqlConstraint
							|| violation.ErrorKind == Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.SqlCustomError
							|| violation.ErrorKind == Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.SqlIndexUnique
							|| violation.ErrorKind == Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.SqlOther
							|| violation.ErrorKind == CFGIP.Common.BusinessErrorKindsCFGIP.SqlPrimaryKey
							|| violation.ErrorKind == CFGIP.Common.BusinessErrorKindsCFGIP.SqlForeignKey
							|| violation.ErrorKind == CFGIP.Common.BusinessErrorKindsCFGIP.SqlConstraint
							|| violation.ErrorKind == CFGIP.Common.BusinessErrorKindsCFGIP.SqlCustomError
							|| violation.ErrorKind == CFGIP.Common.BusinessErrorKindsCFGIP.SqlOther
					)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Méthode permettant de savoir si les erreurs dans BusinessResult contiennent des erreurs de type bloquante ou non 
		/// </summary>
		/// <param name="br">Erreurs</param>
		/// <returns>true si Erreurs contient une erreur bloquante</returns>
		public static bool ContientErreurBloquante(BusinessResult br)
		{
			// Only errors are scanned, not every violation, unlike the message builder, which
			// lists all violations.
			BusinessViolationCollection bvc = br.AllErrors();
			foreach (BusinessViolation bv in bvc) {
				if (EstErreurBloquante(bv)){
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Méthode permettant de déplacer les erreurs de type bloquantes d'un résultat vers un autre
		/// </summary>
		/// <param name="brSource">source contenant les erreurs</param>
		/// <param name="brDestination">destination contenant les erreurs</param>
		public static void DeplacerErreursBloquantes (BusinessResult brSource, BusinessResult brDestination)
		{
			// Each blocking error is removed from the source and added to the destination, so it
			// ends up in exactly one of the two. The loop walks the collection returned by
			// AllErrors while removing from Violations. Non-blocking errors stay in the source.
			BusinessViolationCollection bvcSource = brSource.AllErrors();
			foreach (BusinessViolation bv in bvcSource) {
				if (EstErreurBloquante(bv))
				{
					brSource.Violations.Remove(bv);
					brDestination.Violations.Add(bv);
				}
			}
		}
	}
}
