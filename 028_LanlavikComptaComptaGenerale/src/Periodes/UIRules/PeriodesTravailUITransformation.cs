/*
 * Maps working periods between the selection screen model and the domain PeriodeTravail.
 * ObtenirListePeriodeTravail turns the seven slots of a SelectionPeriodeUI into domain periods
 * through ObtenirPeriodeTravailAPartirUI. Each period is stamped with the dossier, the domain and
 * the TypePeriodeTravail of its slot. ObtenirPeriodeTravailUI maps one domain period back for
 * display.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;
using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.UIRules
{
	public static class PeriodesTravailUITransformation
	{
        /// <summary>
        /// Obtenir liste des PeriodeTravail à partir d'une selectionPeriodeUI
        /// </summary>
        /// <param name="selections"></param>
        /// <param name="dossierId"></param>
        /// <param name="domaineId"></param>
        /// <returns></returns>
        public static List<PeriodeTravail> ObtenirListePeriodeTravail(SelectionPeriodeUI selections,Guid dossierId, int domaineId)
        {
	        // Always seven items, in the order PPlus1, P, then PMoins1 to PMoins5, inactive slots
	        // included. Every slot of selections must be non-null, since each one is dereferenced.
	        return new List<PeriodeTravail>
	        {
		        ObtenirPeriodeTravailAPartirUI(selections.PPlus1, dossierId, domaineId, TypePeriodeTravail.PPlus1),
		        ObtenirPeriodeTravailAPartirUI(selections.P, dossierId, domaineId, TypePeriodeTravail.P),
		        ObtenirPeriodeTravailAPartirUI(selections.PMoins1, dossierId, domaineId, TypePeriodeTravail.PMoins1),
		        ObtenirPeriodeTravailAPartirUI(selections.PMoins2, dossierId, domaineId, TypePeriodeTravail.PMoins2),
		        ObtenirPeriodeTravailAPartirUI(selections.PMoins3, dossierId, domaineId, TypePeriodeTravail.PMoins3),
		        ObtenirPeriodeTravailAPartirUI(selections.PMoins4, dossierId, domaineId, TypePeriodeTravail.PMoins4),
		        ObtenirPeriodeTravailAPartirUI(selections.PMoins5, dossierId, domaineId, TypePeriodeTravail.PMoins5)
	        };
        }

        /// <summary>
        /// Obtenir une PeriodeTravail à partir d'une PeriodeTravailUI
        /// </summary>
        /// <param name="periodeTravailUI"></param>
        /// <param name="dossierId"></param>
        /// <param name="domaineId"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static PeriodeTravail ObtenirPeriodeTravailAPartirUI(PeriodeTravailUI periodeTravailUI, Guid dossierId, int domaineId, TypePeriodeTravail type)
        {
	        // The type comes from the slot argument, not from the UI object's TypePeriodeTravail.
	        // EstActive must hold a value because .Value is read. An id for which IsNullOrEmpty is
	        // true is replaced by a new Guid, so each call gives a different id to such a period,
	        // while other ids are kept.
	        return new PeriodeTravail()
	        {
		        DateDebut = periodeTravailUI.DateDebut,
		        DateFin = periodeTravailUI.DateFin,
		        EstActive = periodeTravailUI.EstActive.Value,
		        PeriodeId = periodeTravailUI.PeriodeSituationId,
		        DomaineId = domaineId,
		        DossierId = dossierId,
		        TypePeriodeTravail = type,
		        Id = periodeTravailUI.Id.IsNullOrEmpty() == true ? Guid.NewGuid() : periodeTravailUI.Id
	        };
        }

        /// <summary>
        /// Obtenir une periodeTravailUI à partir d'une periodeTravail
        /// </summary>
        /// <param name="periodeTravail"></param>
        /// <returns></returns>
        public static PeriodeTravailUI ObtenirPeriodeTravailUI(PeriodeTravail periodeTravail)
        {
	        // Dossier and domain ids are not carried back to the UI object. The type is carried
	        // back, but the mapping to PeriodeTravail ignores it in favour of the slot type.
	        return new PeriodeTravailUI
	        {
		        DateDebut = periodeTravail.DateDebut,
		        DateFin = periodeTravail.DateFin,
		        EstActive = periodeTravail.EstActive,
		        PeriodeSituationId = periodeTravail.PeriodeId,
		        TypePeriodeTravail = periodeTravail.TypePeriodeTravail,
		        Id = periodeTravail.Id
	        };
        }
	}
}
