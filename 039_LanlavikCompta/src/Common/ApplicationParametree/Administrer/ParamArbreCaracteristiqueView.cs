/*
 * Exposes a ParamArbreCaracteristique entity to the UI through typed property descriptors, each
 * wrapped by a get/set accessor, with the display-condition formula exposed as a read-only
 * reference to a DonneeFormuleView. The static constructor wires the instance-level events once.
 * New entities receive a fresh Id, the active perimeter from the application UI context and an
 * empty formula. Validation compiles that formula as a boolean expression before copying
 * IsModifying into the view-only EstEnModification flag. Length limits on the comment and icon
 * strings are set on the shared descriptors, so they apply to every view.
 */
using System;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.Common.ApplicationParametree;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Windows;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Jira #506 : Simplification du calcul d'une donnée alimentée 
    /// </summary>
    public class ParamArbreCaracteristiqueView : EntityViewBase<ParamArbreCaracteristique>
    {
        #region Public static properties
        /// <summary>
        /// Declared as a view value rather than an entity value, so this flag lives on the view
        /// alone; the validation handler sets it from IsModifying.
        /// </summary>
        public static readonly ViewValueProperty<ParamArbreCaracteristiqueView, bool> EstEnModificationProperty =
            new ViewValueProperty<ParamArbreCaracteristiqueView, bool>("EstEnModification");

        /// <summary>
        /// Instance-level descriptor whose SetDefaultValues and Validating events are subscribed in
        /// the static constructor; those handlers receive both the entity and its view through the
        /// event arguments.
        /// </summary>
        public static readonly EntityInstanceProperty<ParamArbreCaracteristique, ParamArbreCaracteristiqueView> ParamArbreCaracteristiqueViewInstance =
            new EntityInstanceProperty<ParamArbreCaracteristique, ParamArbreCaracteristiqueView>();

        /// <summary>
        /// Each entity descriptor takes a name string equal to the name of its wrapper property
        /// below, so keep the two in step when renaming.
        /// </summary>
        public static readonly EntityValueProperty<ParamArbreCaracteristique, ParamArbreCaracteristiqueView, Guid> IdProperty =
            new EntityValueProperty<ParamArbreCaracteristique, ParamArbreCaracteristiqueView, Guid>("Id");

        public static readonly EntityValueProperty<ParamArbreCaracteristique, ParamArbreCaracteristiqueView, Guid> PerimetreIdProperty =
            new EntityValueProperty<ParamArbreCaracteristique, ParamArbreCaracteristiqueView, Guid>("PerimetreId");

        /// <summary>
        /// A reference descriptor pairing the DonneeFormule entity with its DonneeFormuleView, so
        /// the getter below returns a view rather than the raw formula.
        /// </summary>
        public static readonly EntityReferenceProperty<ParamArbreCaracteristique, ParamArbreCaracteristiqueView, DonneeFormule, DonneeFormuleView> ConditionAffichageFormuleProperty =
            new EntityReferenceProperty<ParamArbreCaracteristique, ParamArbreCaracteristiqueView, DonneeFormule, DonneeFormuleView>("ConditionAffichageFormule");

        /// <summary>
        /// These usage flags are nullable EnumOuiNon values, so each can be unset as well as yes or
        /// no; nothing in this class fills them in for new entities.
        /// </summary>
        public static readonly EntityValueProperty<ParamArbreCaracteristique, ParamArbreCaracteristiqueView, EnumOuiNon?> EstVisaUtilisableProperty =
            new EntityValueProperty<ParamArbreCaracteristique, ParamArbreCaracteristiqueView, EnumOuiNon?>("EstVisaUtilisable");

        public static readonly EntityValueProperty<ParamArbreCaracteristique, ParamArbreCaracteristiqueView, EnumOuiNon?> EstUtilisableGestionProperty =
            new EntityValueProperty<ParamArbreCaracteristique, ParamArbreCaracteristiqueView, EnumOuiNon?>("EstUtilisableGestion");

        public static readonly EntityValueProperty<ParamArbreCaracteristique, ParamArbreCaracteristiqueView, EnumOuiNon?> EstUtilisableExtraComptableProperty =
            new EntityValueProperty<ParamArbreCaracteristique, ParamArbreCaracteristiqueView, EnumOuiNon?>("EstUtilisableExtraComptable");

        public static readonly EntityValueProperty<ParamArbreCaracteristique, ParamArbreCaracteristiqueView, EnumOuiNon?> EstUtilisableSituationProperty =
            new EntityValueProperty<ParamArbreCaracteristique, ParamArbreCaracteristiqueView, EnumOuiNon?>("EstUtilisableSituation");

        public static readonly EntityValueProperty<ParamArbreCaracteristique, ParamArbreCaracteristiqueView, EnumOuiNon?> EstUtilisableExercicePartielProperty =
            new EntityValueProperty<ParamArbreCaracteristique, ParamArbreCaracteristiqueView, EnumOuiNon?>("EstUtilisableExercicePartiel");

        public static readonly EntityValueProperty<ParamArbreCaracteristique, ParamArbreCaracteristiqueView, EnumOuiNon?> EstUtilisableN1ActifProperty =
            new EntityValueProperty<ParamArbreCaracteristique, ParamArbreCaracteristiqueView, EnumOuiNon?>("EstUtilisableN1Actif");

        public static readonly EntityValueProperty<ParamArbreCaracteristique, ParamArbreCaracteristiqueView, EnumOuiNon?> EstUtilisableProratisationProperty =
            new EntityValueProperty<ParamArbreCaracteristique, ParamArbreCaracteristiqueView, EnumOuiNon?>("EstUtilisableProratisation");

        public static readonly EntityValueProperty<ParamArbreCaracteristique, ParamArbreCaracteristiqueView, string> IconeProperty =
            new EntityValueProperty<ParamArbreCaracteristique, ParamArbreCaracteristiqueView, string>("Icone");

        public static readonly EntityValueProperty<ParamArbreCaracteristique, ParamArbreCaracteristiqueView, string> CommentaireProperty =
            new EntityValueProperty<ParamArbreCaracteristique, ParamArbreCaracteristiqueView, string>("Commentaire");
        #endregion

        #region Public instance properties
        /// <summary>
        /// Written by the validation handler; its setter is public, so other code can also change
        /// it.
        /// </summary>
        public bool EstEnModification
        {
            get { return GetValue<bool>(EstEnModificationProperty); }
            set { SetValue<bool>(EstEnModificationProperty, value); }
        }

        public Guid Id
        {
            get { return GetValue<Guid>(IdProperty); }
            set { SetValue<Guid>(IdProperty, value); }
        }

        public Guid PerimetreId
        {
            get { return GetValue<Guid>(PerimetreIdProperty); }
            set { SetValue<Guid>(PerimetreIdProperty, value); }
        }

        /// <summary>
        /// Getter only, so the formula is assigned on the entity, as the default-values handler
        /// does, and not through this view.
        /// </summary>
        public DonneeFormuleView ConditionAffichageFormule
        {
            get { return GetValue<DonneeFormuleView>(ConditionAffichageFormuleProperty); }
        }

        public EnumOuiNon? EstVisaUtilisable
        {
            get { return GetValue<EnumOuiNon?>(EstVisaUtilisableProperty); }
            set { SetValue<EnumOuiNon?>(EstVisaUtilisableProperty, value); }
        }

        public EnumOuiNon? EstUtilisableGestion
        {
            get { return GetValue<EnumOuiNon?>(EstUtilisableGestionProperty); }
            set { SetValue<EnumOuiNon?>(EstUtilisableGestionProperty, value); }
        }

        public EnumOuiNon? EstUtilisableExtraComptable
        {
            get { return GetValue<EnumOuiNon?>(EstUtilisableExtraComptableProperty); }
            set { SetValue<EnumOuiNon?>(EstUtilisableExtraComptableProperty, value); }
        }

        public EnumOuiNon? EstUtilisableSituation
        {
            get { return GetValue<EnumOuiNon?>(EstUtilisableSituationProperty); }
            set { SetValue<EnumOuiNon?>(EstUtilisableSituationProperty, value); }
        }

        public EnumOuiNon? EstUtilisableExercicePartiel
        {
            get { return GetValue<EnumOuiNon?>(EstUtilisableExercicePartielProperty); }
            set { SetValue<EnumOuiNon?>(EstUtilisableExercicePartielProperty, value); }
        }

        public EnumOuiNon? EstUtilisableN1Actif
        {
            get { return GetValue<EnumOuiNon?>(EstUtilisableN1ActifProperty); }
            set { SetValue<EnumOuiNon?>(EstUtilisableN1ActifProperty, value); }
        }

        public EnumOuiNon? EstUtilisableProratisation
        {
            get { return GetValue<EnumOuiNon?>(EstUtilisableProratisationProperty); }
            set { SetValue<EnumOuiNon?>(EstUtilisableProratisationProperty, value); }
        }

        public string Icone
        {
            get { return GetValue<string>(IconeProperty); }
            set { SetValue<string>(IconeProperty, value); }
        }

        public string Commentaire
        {
            get { return GetValue<string>(CommentaireProperty); }
            set { SetValue<string>(CommentaireProperty, value); }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// static constructor
        /// </summary>
        static ParamArbreCaracteristiqueView()
        {
            // Static field initializers have run before this body, so the descriptors exist when
            // the handlers attach; attaching here registers each handler once for the type rather
            // than once per view instance.
            ParamArbreCaracteristiqueViewInstance.SetDefaultValues += ParamArbreCaracteristiqueViewInstance_SetDefaultValues;
            ParamArbreCaracteristiqueViewInstance.Validating += ParamArbreCaracteristiqueViewInstance_Validating;

            // The limit is set on the static descriptor and therefore holds for every view of this
            // type.
            CommentaireProperty.MaxLength = 255;

            //Dans la donnée caractéristique, l'icône constitue le chemin + nom de l'icône : on a arbitrairement mis 80 comme longueur max, à mettre à jour si le chemin + nom de l'icône dépasse cette valeur
            IconeProperty.MaxLength = 80;
        }
        #endregion

        /// <summary>
        /// Evenement InstanceProperty.Validating
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void ParamArbreCaracteristiqueViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<ParamArbreCaracteristique, ParamArbreCaracteristiqueView> e)
        {
            //JIRA 740: Profil - La règle de gestion des problèmes d'autoréférences n'est pas complète
            // ajout de la vérification de la validité de la formule du bloc Condition d'affichage
 
            BusinessResult businessResult = new BusinessResult();

            //Contrôles de la condition d'affichage de la donnée
            if (e.BusinessResult.IsSuccess && e.EntityView.ConditionAffichageFormule != null)
            {
                // Compilation runs only when earlier validation left e.BusinessResult successful
                // and a formula exists. The condition is compiled against EnumTypeDonnee.Bool
                // within the authorised and active perimeters of the UI context, and any errors
                // are merged into the local result rather than into e.BusinessResult.
                businessResult.Merge(DonneeFormuleView.CompilerFormule(e.EntityView.ConditionAffichageFormule, EnumTypeDonnee.Bool, false, null, null, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif, null, true, false));
            }

            // When a formula exists, the result goes through the formula view's CheckBusinessResult
            // even when the compile step was skipped; in that case businessResult is still the empty new BusinessResult.
            if (e.EntityView.ConditionAffichageFormule == null || e.EntityView.ConditionAffichageFormule.CheckBusinessResult(businessResult))
            {
                // Reached when there is no formula or the formula view's check accepts the result;
                // otherwise EstEnModification keeps its previous value.
                e.EntityView.EstEnModification = e.EntityView.IsModifying;
            }
        }

        /// <summary>
        /// Evenement InstanceProperty.SetDefaultValues
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void ParamArbreCaracteristiqueViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<ParamArbreCaracteristique, ParamArbreCaracteristiqueView> e)
        {
            // Each new entity gets a fresh Guid, so two created entities do not share an Id.
            e.NewEntity.Id = Guid.NewGuid();
            // The perimeter is the active one in the application UI context at creation time, not
            // one taken from the authorised list.
            e.NewEntity.PerimetreId = UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif;
            // Entities created here start with a non-null condition formula, so the compile step
            // in Validating runs for them whenever earlier validation succeeded.
            e.NewEntity.ConditionAffichageFormule = new DonneeFormule();
        }
    }
}
