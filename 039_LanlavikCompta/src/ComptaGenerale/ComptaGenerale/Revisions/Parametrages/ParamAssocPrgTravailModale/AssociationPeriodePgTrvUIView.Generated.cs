/*
 * Presents an association record that links a period to a version of a work program as a bindable
 * view. Key, PeriodeId, VerPrgTrvId and the nullable flag EstContinuerAvecProgTrv are each read
 * and written through the base EntityViewBase, using a static descriptor named after the entity
 * member. The constructor attaches two lookups, keyed by the PeriodeId and VerPrgTrvId
 * descriptors, to two overloads of a single handler name. When a lookup initializes, its handler
 * fills that lookup's filter. The period lookup gets the DossierId placed on the view, and the
 * version lookup gets the current collaborator, the domain and the entity's PeriodeId, so both
 * must hold the intended values before the lookup opens.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModale
{
    /// <summary>
    /// Vue permettant de manipuler les données de l'entité AssociationPeriodePgTrvUI.
    /// </summary>
    public class AssociationPeriodePgTrvUIView : global::Lanlavik.Windows.Data.EntityViewBase<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.AssociationPeriodePgTrvUI>
    {
        /// <summary>
        /// Référence à l'instance de la vue.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.AssociationPeriodePgTrvUI, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModale.AssociationPeriodePgTrvUIView> AssociationPeriodePgTrvUIViewInstance = new global::Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.AssociationPeriodePgTrvUI, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModale.AssociationPeriodePgTrvUIView>();

        /// <summary>
        /// Référence à la propriété Key.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.AssociationPeriodePgTrvUI, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModale.AssociationPeriodePgTrvUIView, global::System.Guid> KeyProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.AssociationPeriodePgTrvUI, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModale.AssociationPeriodePgTrvUIView, global::System.Guid>("Key");

        /// <summary>
        /// Référence à la propriété PeriodeId.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.AssociationPeriodePgTrvUI, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModale.AssociationPeriodePgTrvUIView, global::System.Guid> PeriodeIdProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.AssociationPeriodePgTrvUI, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModale.AssociationPeriodePgTrvUIView, global::System.Guid>("PeriodeId");

        /// <summary>
        /// Référence à la propriété VerPrgTrvId.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.AssociationPeriodePgTrvUI, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModale.AssociationPeriodePgTrvUIView, global::System.Guid> VerPrgTrvIdProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.AssociationPeriodePgTrvUI, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModale.AssociationPeriodePgTrvUIView, global::System.Guid>("VerPrgTrvId");

        /// <summary>
        /// Référence à la propriété EstContinuerAvecProgTrv.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.AssociationPeriodePgTrvUI, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModale.AssociationPeriodePgTrvUIView, global::System.Nullable<bool>> EstContinuerAvecProgTrvProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.AssociationPeriodePgTrvUI, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModale.AssociationPeriodePgTrvUIView, global::System.Nullable<bool>>("EstContinuerAvecProgTrv");

        /// <summary>
        /// Obtient ou définit la valeur de la propriété Key.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Guid Key
        {
            // Key has no backing field in this class; the getter asks the base view for the value
            // registered under KeyProperty, whose "Key" name is what ties it to the entity member.
            get
            {
                // The Guid type argument matches the value type declared on KeyProperty.
                return base.GetValue<global::System.Guid>(KeyProperty);
            }
            // Key has a public setter, so bound controls or callers can overwrite the
            // association's key through the view.
            set
            {
                // Writes go through the same KeyProperty descriptor the getter uses, so both sides
                // address the same entity member.
                base.SetValue<global::System.Guid>(KeyProperty, value);
            }
        } // property Key

        /// <summary>
        /// Obtient ou définit la valeur de la propriété PeriodeId.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Guid PeriodeId
        {
            // PeriodeIdProperty, behind this getter, is also the key under which the constructor
            // registers the period lookup.
            get
            {
                // This reads the period through the view's descriptor, whereas the version lookup
                // handler reads it straight from base.UpdatingEntity.
                return base.GetValue<global::System.Guid>(PeriodeIdProperty);
            }
            set
            {
                // The period chosen here matters later: the version lookup handler copies the
                // entity's PeriodeId into its filter when that lookup initializes.
                base.SetValue<global::System.Guid>(PeriodeIdProperty, value);
            }
        } // property PeriodeId

        /// <summary>
        /// Obtient ou définit la valeur de la propriété VerPrgTrvId.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Guid VerPrgTrvId
        {
            // VerPrgTrvIdProperty, behind this getter, is the key under which the constructor
            // registers the version lookup.
            get
            {
                // The value is a Guid, the same type as the Id member of VersionPrgTrvAssoView,
                // the row view of that lookup.
                return base.GetValue<global::System.Guid>(VerPrgTrvIdProperty);
            }
            set
            {
                // The set is passed on unchanged; nothing here checks that the version belongs to
                // the selected period.
                base.SetValue<global::System.Guid>(VerPrgTrvIdProperty, value);
            }
        } // property VerPrgTrvId

        /// <summary>
        /// Obtient ou définit la valeur de la propriété EstContinuerAvecProgTrv.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<bool> EstContinuerAvecProgTrv
        {
            // EstContinuerAvecProgTrv is a nullable bool, so it has three states: true, false and
            // null.
            get
            {
                // A null from the base view is returned as null and is not turned into false.
                return base.GetValue<global::System.Nullable<bool>>(EstContinuerAvecProgTrvProperty);
            }
            set
            {
                // Null can be written as well as true or false; this view adds no default.
                base.SetValue<global::System.Nullable<bool>>(EstContinuerAvecProgTrvProperty, value);
            }
        } // property EstContinuerAvecProgTrv

        /// <summary>
        /// Initialise une nouvelle instance de la classe AssociationPeriodePgTrvUIView.
        /// </summary>
        public AssociationPeriodePgTrvUIView()
        {
            // Attaches the handler overload that takes VersionPrgTrvLookupAssoFilter arguments to
            // the lookup tied to VerPrgTrvIdProperty. LookupEvents is reached through the generic
            // type, so the indexer is static and keyed by the static descriptor. Each view
            // instance subscribes its own handler, so the handler uses that instance's
            // UpdatingEntity.
            global::Lanlavik.Windows.Lookups.Internal.UILookupModuleBase<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Listes.VersionProgTravailLookupModule, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.VersionPrgTrvAsso, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModale.VersionPrgTrvAssoView, global::System.Guid, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.VersionPrgTrvLookupAssoFilter, global::Lanlavik.Windows.Data.EntityViewBase<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.VersionPrgTrvLookupAssoFilter>>.LookupEvents[VerPrgTrvIdProperty].Initialize += AssociationPeriodePgTrvUIView_Initialize;
            // Does the same for the period lookup keyed by PeriodeIdProperty. Overload resolution
            // picks the FiltrePeriodeLookupUI handler because this event's argument type differs
            // from the version lookup's.
            global::Lanlavik.Windows.Lookups.Internal.UILookupModuleBase<global::Lanlavik.Compta.ComptaGenerale.Periodes.Listes.PeriodeLookupModule, global::Lanlavik.Compta.ComptaGenerale.Periodes.PeriodeLookupUI, global::Lanlavik.Compta.ComptaGenerale.Periodes.Listes.PeriodeLookupUIView, global::System.Guid, global::Lanlavik.Compta.ComptaGenerale.Periodes.FiltrePeriodeLookupUI, global::Lanlavik.Windows.Data.EntityViewBase<global::Lanlavik.Compta.ComptaGenerale.Periodes.FiltrePeriodeLookupUI>>.LookupEvents[PeriodeIdProperty].Initialize += AssociationPeriodePgTrvUIView_Initialize;
        } // constructor

        /// <summary>
        /// Evènement appelé lors de l'initialisation du lookup des versions de programme de travail.
        /// </summary>
        private void AssociationPeriodePgTrvUIView_Initialize(object sender, global::Lanlavik.Windows.Lookups.InitializeLookupModuleEventArgs<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.VersionPrgTrvLookupAssoFilter> e)
        {
            // The version lookup filter identifies the user by the collaborator id of the default
            // accounting entry UI context.
            e.Params.IdUtilisateur = global::Lanlavik.Compta.Common.EntreeComptaUIContext.DefaultContext.IdCollaborateur;
            // The period comes from base.UpdatingEntity rather than through PeriodeIdProperty, so
            // the filter gets whatever period the entity holds when this lookup initializes.
            e.Params.PeriodeId = base.UpdatingEntity.PeriodeId;
            // The third filter value, the domain, comes from the current client context.
            e.Params.DomaineUtilisateurId = Lanlavik.Progiciel.ServiceModel.ClientContext.Current.DomainId;
        }

        /// <summary>
        /// This handler fills the period lookup filter; unlike the version handler, it does not
        /// read the entity being updated.
        /// </summary>
        private void AssociationPeriodePgTrvUIView_Initialize(object sender, global::Lanlavik.Windows.Lookups.InitializeLookupModuleEventArgs<global::Lanlavik.Compta.ComptaGenerale.Periodes.FiltrePeriodeLookupUI> e)
        {
            // DossierId is never assigned in this class, so it must be set from outside before the
            // period lookup opens for the filter to carry the intended dossier.
            e.Params.DossierId = DossierId;
            // Both flags are set to true on every initialization, so the period lookup is always
            // asked for periods and situations together.
            e.Params.EstPeriode = true;
            e.Params.EstSituation = true;
        }

        /// <summary>
        /// Obtient ou définit l'identifiant du dossier, utilisé pour les lookups.
        /// </summary>
        public global::System.Guid DossierId
        {
            // A plain auto-property that is not registered with a descriptor, so it lives only on
            // this view object and is not one of the entity's values.
            get;
            set;
        } // property DossierId
    } // class AssociationPeriodePgTrvUIView
}
