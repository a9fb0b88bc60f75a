using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Windows;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Editions;
using Lanlavik.Compta.ComptaGenerale.Editions.Views;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.Analytiques;

namespace Lanlavik.Compta.ComptaGenerale.Editions.SelectionActivites
{
    /// <summary>
    /// Représente la vue des critères généraux d'une édition
    /// </summary>
    public class CriteresEditionSelectionActivitesView : EntityViewBase<CriteresEditionSelectionActivites>
    {
        /// <summary>
        /// Obtient ou définit l'identifiant du dossier
        /// </summary>
        public Guid DossierId { get; set; }

        /// <summary>
        /// Obtient ou définit l'identifiant de l'exercice
        /// </summary>
        public Guid ExerciceId { get; set; }

        /// <summary>
        /// Obtient ou définit l'identifiant de l'axe analytique
        /// </summary>
        public Guid AxeAnalytiqueId { get; set; }

        /// <summary>
        /// Obtient ou définit la donnée indiquant si l'on gère le decoupe analytique
        /// </summary>
        public bool GererDecoupe { get; set; }

        /// <summary>
        /// Obtient ou définit la visibilité des activités non affectées
        /// </summary>
        public System.Windows.Visibility ActiviteNonAffecteeVisibilite { get; set; }

        /// <summary>
        /// Obtient ou définit le masque de sélection des activités
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Masque
        {
            // Masque, ListeActivite, DoitIntegrerActivitesNonAffectees and TypeSelection are
            // stored through the entity property system, so they follow the underlying criteria
            // entity. DossierId, ExerciceId, AxeAnalytiqueId, GererDecoupe and the visibility are
            // plain fields that exist only on the view.
            get { return this.GetValue(MasqueProperty); }
            set { this.SetValue(MasqueProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la liste des activités sélectionnées
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public IList<string> ListeActivite
        {
            // The list is reached through a primitive-list property, so its entries are strings
            // rather than activity entities.
            get { return this.GetValue<IList<string>>(ListeActiviteProperty); }
            set { this.SetValue<IList<string>>(ListeActiviteProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la donnée indiquant si l'on intègre les activités non affectées
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? DoitIntegrerActivitesNonAffectees
        {
            // Nullable so that the tri-state check box bound to it can hold an undetermined state.
            get { return this.GetValue(DoitIntegrerActivitesNonAffecteesProperty); }
            set { this.SetValue(DoitIntegrerActivitesNonAffecteesProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit le type de sélection des activités
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public CriteresEditionActivitesTypeSelection TypeSelection
        {
            get { return this.GetValue(TypeSelectionProperty); }
            set { this.SetValue(TypeSelectionProperty, value); }
        }

        /// <summary>
        /// Propriété permettant de gérer l'initialisation de la vue
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<CriteresEditionSelectionActivites, CriteresEditionSelectionActivitesView> CriteresEditionSelectionActivitesViewInstance = new EntityInstanceProperty<CriteresEditionSelectionActivites, CriteresEditionSelectionActivitesView>();

        /// <summary>
        /// Masque de CriteresEditionSelectionActivitesView
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CriteresEditionSelectionActivites, CriteresEditionSelectionActivitesView, string> MasqueProperty = new EntityValueProperty<CriteresEditionSelectionActivites, CriteresEditionSelectionActivitesView, string>("Masque");

        /// <summary>
        /// ListeActivite de CriteresEditionSelectionActivitesView
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListPrimitiveProperty<CriteresEditionSelectionActivites, CriteresEditionSelectionActivitesView, string> ListeActiviteProperty = new EntityListPrimitiveProperty<CriteresEditionSelectionActivites, CriteresEditionSelectionActivitesView, string>("ListeActivite");

        /// <summary>
        /// DoitIntegrerActivitesNonAffectees de CriteresEditionSelectionActivitesView
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CriteresEditionSelectionActivites, CriteresEditionSelectionActivitesView, System.Nullable<bool>> DoitIntegrerActivitesNonAffecteesProperty = new EntityValueProperty<CriteresEditionSelectionActivites, CriteresEditionSelectionActivitesView, System.Nullable<bool>>("DoitIntegrerActivitesNonAffectees");

        /// <summary>
        /// TypeSelection de CriteresEditionSelectionActivitesView
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CriteresEditionSelectionActivites, CriteresEditionSelectionActivitesView, CriteresEditionActivitesTypeSelection> TypeSelectionProperty = new EntityValueProperty<CriteresEditionSelectionActivites, CriteresEditionSelectionActivitesView, CriteresEditionActivitesTypeSelection>("TypeSelection");

        /// <summary>
        /// Hooks the default-value callback once per type, so every instance of this view gets the
        /// same defaults when the framework initializes it, not when it is constructed.
        /// </summary>
        static CriteresEditionSelectionActivitesView()
        {
            CriteresEditionSelectionActivitesViewInstance.Initialized += CriteresEditionSelectionActivitesViewInstance_Initialized;
        }

        /// <summary>
        /// Callback sur l'initialisation de la vue du tri par traitement d'édition
        /// </summary>
        private static void CriteresEditionSelectionActivitesViewInstance_Initialized(
            object sender,
            EntityInstancePropertyInitializedEventArgs<CriteresEditionSelectionActivites, CriteresEditionSelectionActivitesView> e)
        {
            // Initialiser le dossier et l'exercice par le dossier et l'exercice de context
            e.EntityView.DossierId = EntreeComptaUIContext.DefaultContext.DossierId;
            // The fiscal year is read from the current-file context, not from the view, so it must
            // be set before the axis lookup below, which filters by this year.
            e.EntityView.ExerciceId = e.EntityView.Module.InstanceFor(ContextDossierCourant.Description).IdentifiantExerciceParDefaut;

            // Trouver l'axe analytique par défaut
            var resultatAxes = e.EntityView.Module.InstanceFor(AxeDataProvider.Description).ChargerListeAxe(null, EntreeComptaUIContext.DefaultContext.DossierId, e.EntityView.ExerciceId);
            // When the business result fails or the file has no analytic axis, AxeAnalytiqueId
            // stays Guid.Empty and no error is raised here.
            if (e.EntityView.CheckBusinessResult(resultatAxes) && !resultatAxes.Value.IsNullOrEmpty())
            {
                // The first axis in the list returned by the provider is taken as the default, so
                // the provider's ordering decides which axis is preselected.
                e.EntityView.AxeAnalytiqueId = resultatAxes.Value.First().Id;
            }

            // Trouver si on gère le decoupe ou non
            var resultatPreference = e.EntityView.Module.InstanceFor(AnalytiquePrefDataProvider.Description).ChargerSynthese(EntreeComptaUIContext.DefaultContext.DossierId);
            // If loading the preferences fails, GererDecoupe keeps its default of false.
            if (e.EntityView.CheckBusinessResult(resultatPreference))
            {
                var preferences = resultatPreference.Value;
                // A null preference object or an unset GereDecoupe both leave the flag untouched,
                // so "not configured" behaves like "split not managed".
                if (preferences != null && preferences.GereDecoupe.HasValue)
                {
                    e.EntityView.GererDecoupe = preferences.GereDecoupe.Value;
                }
            }

            // On affiche pas les activités non affectées dans certains écrans spécifiques.
            // Note : C'est pas super logique, mais somme toute ces écrans ne doivent pas
            // sortir des activités non affectées ET ne possèdent pas le facon d'écrire afin
            // d'être simple.
            if (e.EntityView.Owner.GetType() == typeof(SaisieCriteresEditionCompteExploitationAnalytiqueView) || e.EntityView.ParentView.GetType() == typeof(EntityViewBase<SaisieCriteresEditionCompteExploitationAnalytique>))
            {
               // The check matches either the concrete operating-account view as owner or a bare
               // entity view of that criteria type as parent. A subclass of either would not
               // match, because the comparison uses exact types.
               e.EntityView.ActiviteNonAffecteeVisibilite = System.Windows.Visibility.Collapsed;
            }
        }
    }
}
