/*
 * Lets the user search for and pick an accounting exercice, driven by a FiltreExercice held in
 * Params.Entity. OnInitialize makes sure a filter is passed on and fills in its dossier from the
 * default accounting context when it has none. LoadEntities then asks the exercice data provider
 * for the filtered list, orders it by end date and sets TitreListe from the filter's state.
 * KeyToEntity resolves one exercice from that same dossier and a key. Every provider result goes
 * through CheckBusinessResult, and when a load is not a success the methods fall back to an empty
 * list or null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ConsultationExercices;
using Lanlavik.Compta.Common;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Windows;
using Lanlavik.Windows.ComponentModel;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Listes
{
    /// <summary>
    /// Module de lookup pour la recherche d'exercices comptables
    /// </summary>
    /// <remarks>
    /// Ce module permet de rechercher et sélectionner un exercice comptable
    /// dans une liste déroulante ou un dialogue de recherche.
    /// </remarks>
    public class ExerciceLookupModule : UICustomLookupModule<ExerciceLookupModule, Exercice, ExerciceView, Guid, FiltreExercice>
    {
        /// <summary>
        /// Propriété dépendance du titre de la liste
        /// </summary>
        public static readonly ViewValueProperty<UILookupModuleEntity<Exercice, FiltreExercice>, ExerciceLookupModule, string> TitreListeProperty =
            new ViewValueProperty<UILookupModuleEntity<Exercice, FiltreExercice>, ExerciceLookupModule, string>("TitreListe");

        /// <summary>
        /// Titre de la liste
        /// </summary>
        public string TitreListe
        {
            // The title is kept in the module's view value property rather than in a field, so
            // LoadEntities writes it through SetValue.
            get { return GetValue<string>(TitreListeProperty); }
            set { SetValue(TitreListeProperty, value); }
        }

        /// <summary>
        /// Fournisseur de données pour les exercices.
        /// </summary>
        private ExerciceDataProvider ExerciceProvider
        {
            get
            {
                // Resolved through InstanceFor on every access; no field keeps the provider.
                return InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description);
            }
        }

        /// <inheritdoc />
        protected override void OnInitialize(InitializeTrigger trigger, ref object param)
        {
            // The base initialisation runs first; only after it is param inspected and possibly
            // replaced.
            base.OnInitialize(trigger, ref param);

            // A caller that passes no parameter still gets a FiltreExercice, so the steps below
            // always have a filter to complete.
            if (param == null)
            {
                param = new FiltreExercice();
            }

            // Only a FiltreExercice is touched; any other param type passes through unchanged. A
            // filter that already names a dossier keeps it, while a null or empty DossierId is
            // taken from the default context, giving the provider query and KeyToEntity a dossier
            // to work with.
            if (param is FiltreExercice filtre && GuidHelper.IsNullOrEmpty(filtre.DossierId))
            {
                filtre.DossierId = EntreeComptaUIContext.DefaultContext.DossierId;
            }
        }

        /// <summary>
        /// Charge la liste des exercices (Implémentation UILookupModule).
        /// </summary>
        protected override IEnumerable<Exercice> LoadEntities()
        {
            // This empty list is what gets returned when the load is not a success.
            IEnumerable<Exercice> listeExercices = new List<Exercice>();

            BusinessResult<List<Exercice>> brListeExercices = ExerciceProvider.ChargerListeExercice(Params.Entity);

            if (brListeExercices.IsSuccess)
            {
                // Latest end date first: an exercice ending later is listed before one ending
                // earlier. OrderByDescending is deferred, so the sort runs when the result is
                // enumerated.
                listeExercices = brListeExercices.Value.OrderByDescending(e => e.DtFin);
            }

            // Set before CheckBusinessResult, so the title matches the filter even when the load
            // failed.
            TitreListe = AffecterNomTitreLookupExercice();

            CheckBusinessResult(brListeExercices);

            return listeExercices;
        }

        /// <summary>
        /// Picks the title's resource key from the filter's EtatExercice. A null state and any
        /// value not named in the switch both give the generic ListeExercices title; for example
        /// ClosNonArchive yields the ListeExercicesClosNonArchives text.
        /// </summary>
        private string AffecterNomTitreLookupExercice()
        {
            string titre = string.Empty;

            FiltreEtatExercice? etatExercice = Params.Entity.EtatExercice;
            if (etatExercice != null)
            {
                switch (etatExercice)
                {
                    case FiltreEtatExercice.Ouvert:
                        titre = ApplicationResources.Instance.GetString("ComptaGenerale.Periodes.Listes.ExerciceLookupKind.ListeExercicesOuverts");
                        break;
                    case FiltreEtatExercice.Clos:
                        titre = ApplicationResources.Instance.GetString("ComptaGenerale.Periodes.Listes.ExerciceLookupKind.ListeExercicesClos");
                        break;
                    case FiltreEtatExercice.ClosEtProvisoire:
                        titre = ApplicationResources.Instance.GetString("ComptaGenerale.Periodes.Listes.ExerciceLookupKind.ListeExercicesClosProvisoires");
                        break;
                    case FiltreEtatExercice.ClosNonArchive:
                        titre = ApplicationResources.Instance.GetString("ComptaGenerale.Periodes.Listes.ExerciceLookupKind.ListeExercicesClosNonArchives");
                        break;
                    case FiltreEtatExercice.NonArchive:
                        titre = ApplicationResources.Instance.GetString("ComptaGenerale.Periodes.Listes.ExerciceLookupKind.ListeExercicesNonArchives");
                        break;
                    case FiltreEtatExercice.Archive:
                        titre = ApplicationResources.Instance.GetString("ComptaGenerale.Periodes.Listes.ExerciceLookupKind.ListeExercicesArchives");
                        break;
                    default:
                        titre = ApplicationResources.Instance.GetString("ComptaGenerale.Periodes.Listes.ExerciceLookupKind.ListeExercices");
                        break;
                }
            }
            else
            {
                titre = ApplicationResources.Instance.GetString("ComptaGenerale.Periodes.Listes.ExerciceLookupKind.ListeExercices");
            }

            return titre;
        }

        /// <summary>
        /// Charge un exercice à partir de sa clé (id)  (Implémentation UILookupModule).
        /// </summary>
        /// <param name="key">Clé de l'exercice.</param>
        protected override Exercice KeyToEntity(Guid key)
        {
            // Uses the filter's DossierId, which OnInitialize fills in when it was empty, together
            // with the key.
            BusinessResult<Exercice> brExercice =
                ExerciceProvider.ChargerExercice(Params.Entity.DossierId, key);

            // Stays null when the load is not a success.
            Exercice exercice = null;
            if (brExercice.IsSuccess)
            {
                exercice = brExercice.Value;
            }

            CheckBusinessResult(brExercice);

            return exercice;
        }

        /// <summary>
        /// Convertit la vue des fiches exercice en valeur texte (Implémentation UILookupModule).
        /// </summary>
        /// <param name="view"></param>
        protected override string ViewToText(ExerciceView view)
        {
            // Only CodeAlpha is shown; the libelle variant of this module overrides this to append
            // the start and end dates.
            return view.Entity.CodeAlpha;
        }
    }
}
