using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// grille de la donnée calculée paramétrée (MWC).
    /// </summary>
    public class UIDonneeCalculeeParametrageGrilleView : EntityViewBase<UIDonneeCalculeeParametrageGrille>
    {
        private static readonly IObjectProvider _objectProvider = new ObjectContext(null);
        
        
        /// <summary>
        /// la date de début de période.
        /// </summary>
        public static readonly ViewValueProperty<UIDonneeCalculeeParametrageGrilleView, Nullable<DateTime>> DateDebutPeriodeProperty = new ViewValueProperty<UIDonneeCalculeeParametrageGrilleView, Nullable<DateTime>>("DateDebutPeriode");

        /// <summary>
        /// type de date d'application (code exercice ou période).
        /// </summary>
        public static readonly ViewValueProperty<UIDonneeCalculeeParametrageGrilleView, EnumTypeDateApplication> TypeDateApplicationProperty = new ViewValueProperty<UIDonneeCalculeeParametrageGrilleView, EnumTypeDateApplication>("TypeDateApplication");
        
        /// <summary>
        /// Périmètre de la vue, chargé à la demande.
        /// </summary>
        private Lanlavik.Compta.Common.ApplicationParametree.Commun.VuePerimetre _perimetreActuel;

        #region Initialisation
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<UIDonneeCalculeeParametrageGrille, UIDonneeCalculeeParametrageGrilleView> UIDonneeCalculeeParametrageGrilleViewInstance = new EntityInstanceProperty<UIDonneeCalculeeParametrageGrille, UIDonneeCalculeeParametrageGrilleView>();
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<UIDonneeCalculeeParametrageGrille, UIDonneeCalculeeParametrageGrilleView, System.Guid> IdProperty = new EntityValueProperty<UIDonneeCalculeeParametrageGrille, UIDonneeCalculeeParametrageGrilleView, System.Guid>("Id");
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<UIDonneeCalculeeParametrageGrille, UIDonneeCalculeeParametrageGrilleView, System.Guid> DonneeDefinitionIdProperty = new EntityValueProperty<UIDonneeCalculeeParametrageGrille, UIDonneeCalculeeParametrageGrilleView, System.Guid>("DonneeDefinitionId");
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<UIDonneeCalculeeParametrageGrille, UIDonneeCalculeeParametrageGrilleView, System.Guid> PerimetreIdProperty = new EntityValueProperty<UIDonneeCalculeeParametrageGrille, UIDonneeCalculeeParametrageGrilleView, System.Guid>("PerimetreId");
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<UIDonneeCalculeeParametrageGrille, UIDonneeCalculeeParametrageGrilleView, System.Nullable<bool>> EstPlanComptableAgricoleProperty = new EntityValueProperty<UIDonneeCalculeeParametrageGrille, UIDonneeCalculeeParametrageGrilleView, System.Nullable<bool>>("EstPlanComptableAgricole");
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<UIDonneeCalculeeParametrageGrille, UIDonneeCalculeeParametrageGrilleView, DonneeCalculeeParametrage, DonneeCalculeeParametrageView> ListeParametrageProperty = new EntityListProperty<UIDonneeCalculeeParametrageGrille, UIDonneeCalculeeParametrageGrilleView, DonneeCalculeeParametrage, DonneeCalculeeParametrageView>("ListeParametrage");
        
        
        /// <summary>
        /// Abonne l'initialisation des valeurs par défaut d'une nouvelle entité.
        /// </summary>
        static UIDonneeCalculeeParametrageGrilleView()
        {
            // Subscribed once in the static constructor, so the defaults apply to every new entity
            // of this type.
            UIDonneeCalculeeParametrageGrilleViewInstance.SetDefaultValues += UIDonneeCalculeeParametrageGrilleViewInstance_SetDefaultValues;
        }
        
        private static void UIDonneeCalculeeParametrageGrilleViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<UIDonneeCalculeeParametrageGrille, UIDonneeCalculeeParametrageGrilleView> e)
        {
            // A new grid entity gets a fresh identifier, an empty settings list so
            // ListeParametrage is never null when created here, and the scope active at creation.
            e.NewEntity.Id = Guid.NewGuid();
            e.NewEntity.ListeParametrage = new global::System.Collections.Generic.List<DonneeCalculeeParametrage>();
            // Because EstLectureSeule compares PerimetreId with the active scope, a grid created
            // here starts out editable as far as the scope goes.
            e.NewEntity.PerimetreId = UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif;
        }
        #endregion
        
        
        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public UIDonneeCalculeeParametrageGrilleView()
        {
            // permet de lancer la fenêtre des dates d'application au même moment que the reste des sélections des dates sur l'étendue d'application des données calculées paramétrées.
            UIPeriodeApplicationLookupModule.LookupEvents[DateDebutPeriodeProperty].Initialize += UIPeriodeApplicationLookupModule_Initialize;
            // Changing runs before Changed: validation can cancel the new period before the grid
            // moves to it.
            DateDebutPeriodeProperty.Changing += DateDebutPeriodeProperty_Changing;
            DateDebutPeriodeProperty.Changed += DateDebutPeriodeProperty_Changed;
            // The period start may not be cleared; the grid always points at some application
            // period.
            DateDebutPeriodeProperty.IsNullable = false;
        }

        #region logique
        /// <summary>
        /// Accès au texte de retour plan comptable pour une donnée définition paramétrée tous plan comptable.
        /// </summary>
        [DependOn("EstPlanComptableAgricole")]
        public string TextePlanComptable
        {
            get
            {
                // The text depends only on EstPlanComptableAgricole, which may be null when the
                // definition covers every chart of accounts.
                return UIPerimetreEtPlanComptableRules.ObtenirChainePlanComptable(EstPlanComptableAgricole);
            }
        }
        
        /// <summary>
        /// Spécifie si le périmètre activé autorise la modification des données calculée, s'il autorise seulement la consultation, ou s'il ne les autorise pas du tout.
        /// </summary>
        [DependOn("PerimetreId")]
        public RightType DroitModificationDonneeCalculeeParametrage
        {
            get
            {
                // Read-only views map to RightType.ReadOnly and all others to RightType.Update; this
                // property never returns a no-access right.
                if (!EstLectureSeule)
                {
                    return RightType.Update;
                }
                else
                {
                    return RightType.ReadOnly;
                }
            }
        }

        /// <summary>
        /// Indique si le périmètre actif n'est pas le périmètre ciblé par la vue 
        /// </summary>
        [DependOn("PerimetreId")]
        public bool EstLectureSeule
        {
            get
            {
                // bEstLectureSeule is true when the view's scope is set and equals the active
                // scope; despite its name it means "editable" here, and the property returns its
                // negation.
                bool bEstLectureSeule = (!PerimetreId.IsNullOrEmpty() && Equals(PerimetreId, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif));

                DonneeDefinitionParametrageHorsDossierModule module = Module as DonneeDefinitionParametrageHorsDossierModule;
                UIDonneeDefinitionView uiDonneDefinitionView = ParentView as UIDonneeDefinitionView;
                if (uiDonneDefinitionView != null)
                {
                    // dans le cadre de l'initialisation depuis la donnée définition : il faut restreindre les droits d'écriture
                    bEstLectureSeule = bEstLectureSeule && !uiDonneDefinitionView.EstEnConsultation.GetValueOrDefault() && (module != null && !module.LectureSeule);
                }

                // Example: PerimetreId equals the active scope and the parent is not in
                // consultation with a writable module, so bEstLectureSeule is true and the
                // property returns false (editable).
                return !bEstLectureSeule;
            }
        }

        /// <summary>
        /// Accesseur au périmètre grace à son Id et lui rend sa valeur.
        /// </summary>
        public VuePerimetre PerimetreActuel
        {
            get
            {
                // Loaded once on first access; if the lookup fails its business check, the field
                // stays null and the load is retried on the next access.
                if (_perimetreActuel == null)
                {
                    // Uses a shared static object provider created with no context, so every
                    // instance reads scopes through the same provider.
                    var perimetre = UIVuePerimetreRules.ObtenirPerimetre(PerimetreId, _objectProvider);
                    if (CheckBusinessResult(perimetre))
                    {
                        _perimetreActuel = perimetre.Value;
                    }
                }

                return _perimetreActuel;
            }
        }
        #endregion

        #region Validation
        private void DateDebutPeriodeProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<UIDonneeCalculeeParametrageGrille, UIDonneeCalculeeParametrageGrilleView, Nullable<DateTime>> e)
        {
            // With no list or no current row there is nothing to validate, and the change goes
            // through.
            if (ListeParametrage != null && ListeParametrage.CurrentItem != null)
            {
                // The period change is refused while the current row fails validation, so the user
                // cannot leave a row holding invalid values.
                e.CancelValue = !ListeParametrage.CurrentItem.Validate(Thread.CurrentThread.CurrentUICulture);
            }
        }
        
        private void DateDebutPeriodeProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<UIDonneeCalculeeParametrageGrille, UIDonneeCalculeeParametrageGrilleView, Nullable<DateTime>> e)
        {
            // après modification de la date de début de période, on cherche la première cellule avec la date de début du bloc sélectionné (pour avoir au final la synchro avec les données en session).
           ListeParametrage.MoveCurrentToFirst(
               f => f.DateDebutApplication.IsEqualTo(e.CurrentValue, DateComparisonType.DateOnly));
        }

        /// <summary>
        /// Mettre à jour la liste des dates d'application utilisées (concernées par les données calculées paramétrées)
        /// </summary>
        private void UIPeriodeApplicationLookupModule_Initialize(object sender, InitializeLookupModuleEventArgs<ParamUIPeriodeApplication> e)
        {
            // The lookup receives the grid rows as the application dates already in use, so its
            // choices match what the grid holds.
            e.Params.ListeDateApplication = ListeParametrage.Select(d => (IDateApplication)d);
            // The edit action is offered only when the user has more than read rights and the
            // parent definition is not in consultation; otherwise the lookup gets null and opens
            // no window. This cast assumes ParentView is a UIDonneeDefinitionView.
            e.Params.MehtodeExecutee = DroitModificationDonneeCalculeeParametrage != RightType.ReadOnly && !((UIDonneeDefinitionView)ParentView).EstEnConsultation.GetValueOrDefault() ? (Action)OuvrirFenetreDateAppli : null;
            // The lookup always works by period here, whatever TypeDateApplication holds on this
            // view.
            e.Params.TypeDateApplication = EnumTypeDateApplication.Periode;
        }
        #endregion
        
        #region Accessors
        /// <summary>
        /// Gets the view value property <see cref="P:Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIDonneeCalculeeParametrageGrilleView.DateDebutPeriode" /> from the bindable source of the view.
        /// </summary>
        public System.Nullable<System.DateTime> DateDebutPeriode
        {
            get
            {
                return this.GetValue(DateDebutPeriodeProperty);
            }
            set
            {
                this.SetValue(DateDebutPeriodeProperty, value);
            }
        }
        
        /// <summary>
        /// Gets or sets the view value property  <see cref="P:Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIDonneeCalculeeParametrageGrilleView.TypeDateApplication" />from the bindable source of the view.
        /// </summary>
        public EnumTypeDateApplication TypeDateApplication
        {
            get
            {
                return this.GetValue(TypeDateApplicationProperty);
            }
            set
            {
                this.SetValue(TypeDateApplicationProperty, value);
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            get
            {
                return this.GetValue(IdProperty);
            }
            set
            {
                this.SetValue(IdProperty, value);
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid DonneeDefinitionId
        {
            get
            {
                return this.GetValue(DonneeDefinitionIdProperty);
            }
            set
            {
                this.SetValue(DonneeDefinitionIdProperty, value);
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid PerimetreId
        {
            get
            {
                return this.GetValue(PerimetreIdProperty);
            }
            set
            {
                this.SetValue(PerimetreIdProperty, value);
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstPlanComptableAgricole
        {
            get
            {
                return this.GetValue(EstPlanComptableAgricoleProperty);
            }
            set
            {
                this.SetValue(EstPlanComptableAgricoleProperty, value);
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<DonneeCalculeeParametrageView> ListeParametrage
        {
            get
            {
                return this.GetValue(ListeParametrageProperty);
            }
        }
        #endregion
        
        /// <summary>
        /// Ouvrir la fenêtre de sélection des dates d'application sur le bloc sélectionné
        /// </summary>
        private void OuvrirFenetreDateAppli()
        {
            UIDonneeDefinitionView uiDonneDefinitionView = ParentView as UIDonneeDefinitionView;
            // Without a data definition parent, the window opens on an empty list and with no
            // return or selection callbacks.
            var liste = uiDonneDefinitionView != null ? uiDonneDefinitionView.ObtenirListeParametrageCalculeePourFenetreDateApplication(PerimetreId, EstPlanComptableAgricole, uiDonneDefinitionView.DonneeDefinition.ObtenirTypeDateApplication()) : new List<UIParametrageDonneeDefinitionCalculeeDateApplication>();
            // Read before the dialog opens, since the dialog may change the list; with zero or one
            // application date the cells are refreshed afterwards.
            bool date1Date = liste.Count <= 1;

            var p = new FenetreDateApplicationParams<UIParametrageDonneeDefinitionCalculeeDateApplication>()
            {
                ListeDonneeDateApplication = liste,
                TypeDateApplication = TypeDateApplication
            };
            if (uiDonneDefinitionView != null)
            {
                p.MethodeRetour = uiDonneDefinitionView.ValiderDateApplicationDonneeCalculeeParametrage;
                p.MethodeSelectionDateApplication = uiDonneDefinitionView.SelectionPeriodeApplication;
            }
            DateApplicationDonneeCalculeeFormProxy.Instance.ShowDialog(p);

            // On ne fait la réinitialisation qu'en cas de date unique
            if (date1Date && uiDonneDefinitionView != null)
            {
                // on vient de changer la période avec un clic sur "bouton éditer" d'une unique période => on demande à l'IHM de mettre à jour les cellules.
                uiDonneDefinitionView.ListeUIParametrageDonneeCalculee.ForEach(DateDebutPeriodeProperty.RaiseProperty);
            }
        }
    }
}
