/*
 * Lookup module that offers application periods built from the dates in its parameter entity.
 * ChargerListePeriode rebuilds the period list, and refreshes the button callback, on every key
 * lookup and every entity load. It pairs each sorted date with the next one, then removes periods
 * whose start date is excluded. KeyToEntity maps a date to the last period that starts on or
 * before it. The command only runs the parameter's callback, and the command counts as visible
 * only when that callback is set.
 */
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Module de recherche à utiliser pour la sélection d'une période d'application.
    /// </summary>
    public class UIPeriodeApplicationLookupModule : UICustomLookupModule<UIPeriodeApplicationLookupModule, UIPeriodeApplication, DateTime?, ParamUIPeriodeApplication>
    {
        /// <summary>
        /// Stays null until the first call to ChargerListePeriode, which then replaces it on each
        /// call.
        /// </summary>
        List<UIPeriodeApplication> _listePeriode;

        System.Action _methodeSurBouton;

        protected override UIPeriodeApplication KeyToEntity(DateTime? key)
        {
            ChargerListePeriode();

            if (_listePeriode != null)
            {
                // The list is sorted by start date, so LastOrDefault returns the latest period
                // that starts on or before key. For periods starting 1 January and 1 July, a key
                // of 15 March returns the January period.
                var entityFind = _listePeriode.LastOrDefault(d => DateHelper.IsLessThanOrEqualTo(d.DateDebutApplication, key));
                if (entityFind != null)
                {
                    return entityFind;
                }
			}

            return null;
        }

#pragma warning disable IDE1006 // Styles d'affectation de noms

        public static readonly ViewCommandProperty<UIPeriodeApplicationLookupModule> GestionPeriodeApplicationCommandProperty = new ViewCommandProperty<UIPeriodeApplicationLookupModule>(
                                                                                        nameof(GestionPeriodeApplicationCommand),
                                                                                        GestionPeriodeApplicationCommandProperty_Execute);

#pragma warning restore IDE1006 // Styles d'affectation de noms

        public ViewCommand GestionPeriodeApplicationCommand
        {
            get { return GetValue(GestionPeriodeApplicationCommandProperty); }
        }

        private static void GestionPeriodeApplicationCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<UIPeriodeApplicationLookupModule> e)
        {
            // The callback is taken from Params at each load, so when the parameter has none, the
            // command does nothing.
            if (e.EntityView._methodeSurBouton != null)
            {
                e.EntityView._methodeSurBouton.Invoke();
            }
        }

        /// <summary>
        /// Reflects the callback captured at the last load, so it is false before any load.
        /// </summary>
        public bool VisibiliteCommandeAdministrer
        {
            get { return _methodeSurBouton != null; }
        }

        protected override IEnumerable<UIPeriodeApplication> LoadEntities()
        {
            ChargerListePeriode();
            return _listePeriode;
		}

        protected override string ViewToText(EntityViewBase<UIPeriodeApplication> view)
        {
            if (view != null)
            {
                // The text uses the display dates and the date type, not DateDebutApplication.
                return DateApplicationRules.ObtenirPeriodeEnChaine(view.Entity.DateDebutPourAffichage, view.Entity.DateFinPourAffichage, view.Entity.TypeDateApplication);
            }

            return null;
        }

        private void ChargerListePeriode()
        {
            _methodeSurBouton = Params.Entity.MehtodeExecutee;
            // The dates are sorted before pairing because each period is built from date i and
            // date i + 1. For the last date, ElementAtOrDefault passes the default value as the
            // following date.
            var listeDate = Params.Entity.ListeDateApplication.OrderBy(d => d.DateDebutApplication);

            if(listeDate != null)
            {
                _listePeriode = new List<UIPeriodeApplication>();

                // Construire la liste
                for (int i = 0; i < listeDate.Count(); i++)
                {
                    // Créer element
                    UIPeriodeApplication item = UIDateApplicationRules.ObtenirPeriode(
                                                                listeDate.ElementAt(i), 
                                                                listeDate.ElementAtOrDefault(i + 1), 
                                                                Params.Entity.TypeDateApplication);

                    // Ajouter le noeud à la liste
                    if (item != null)
                    {
                        // Any date for which ObtenirPeriode returns null adds no period.
                        _listePeriode.Add(item);
                    }


                }
            }
            
            var listeDateExclure = Params.Entity.ListeDateApplicationAExclure;
            if (!listeDateExclure.IsNullOrEmpty())
            {
				// Retirer la liste d'exclusion
				foreach (var date in listeDateExclure)
                {
                    // Removes every period whose start date equals an excluded start date.
                    _listePeriode.RemoveWhere(p => DateHelper.IsEqualTo(p.DateDebutApplication, date.DateDebutApplication));
                }
			}
		}
    }
}
