using System;

using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Data;
using Lanlavik.Rights;
using Lanlavik;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Vue d'un objet <see cref="RelationClasseMetierTriee"/>.
    /// </summary>
    public partial class RelationClasseMetierTrieeView : Lanlavik.Windows.Data.EntityViewBase<RelationClasseMetierTriee>
    {
        // Ce champ ne doit pas être déclaré en statique pour le graphe d'objets.
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes", Justification="Contre l'esprit de WPF.")]
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<RelationClasseMetierTriee, RelationClasseMetierTrieeView> RelationClasseMetierTrieeViewInstance;

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId="float", Justification="Terme utilisé pour l'enregistrement.")]
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<RelationClasseMetierTriee, RelationClasseMetierTrieeView, System.Guid> EcranIdProperty;

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "float", Justification = "Terme utilisé pour l'enregistrement.")]
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<RelationClasseMetierTriee, RelationClasseMetierTrieeView, System.Nullable<bool>> EstRelationFiltreeProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<RelationClasseMetierTriee, RelationClasseMetierTrieeView, System.Guid> IdProperty;

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId="float", Justification="Terme utilisé pour l'enregistrement.")]
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<RelationClasseMetierTriee, RelationClasseMetierTrieeView, System.Guid> PerimetreIdProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<RelationClasseMetierTriee, RelationClasseMetierTrieeView, System.Nullable<System.Guid>> ReferenceRelationOuFiltreIdProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<RelationClasseMetierTriee, RelationClasseMetierTrieeView, Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumSensTri> SensTriProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<RelationClasseMetierTriee, RelationClasseMetierTrieeView, Lanlavik.Compta.Common.ApplicationParametree.Commun.DonneeFormule, Lanlavik.Compta.Common.ApplicationParametree.Commun.DonneeFormuleView> FormuleTriageProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<RelationClasseMetierTriee, RelationClasseMetierTrieeView, System.Nullable<int>> OrdreProperty;

        /// <summary>
        /// Permet de vérifier si le retour de l'expression d'une formule est de type simple.
        /// </summary>
        public Func<Noeud, BusinessResult> VerifierRetourTypeSimple { get; set; }

        /// <summary>
        /// Initialise l'objet <see cref="RelationClasseMetierTrieeView"/>.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline", Justification="Le code généré doit être capable de gérer tous les cas.")]
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        static RelationClasseMetierTrieeView()
        {
            RelationClasseMetierTrieeViewInstance = new EntityInstanceProperty<RelationClasseMetierTriee, RelationClasseMetierTrieeView>();
            EcranIdProperty = new EntityValueProperty<RelationClasseMetierTriee, RelationClasseMetierTrieeView, System.Guid>("EcranId");
            EstRelationFiltreeProperty = new EntityValueProperty<RelationClasseMetierTriee, RelationClasseMetierTrieeView, System.Nullable<bool>>("EstRelationFiltree");
            IdProperty = new EntityValueProperty<RelationClasseMetierTriee, RelationClasseMetierTrieeView, System.Guid>("Id");
            PerimetreIdProperty = new EntityValueProperty<RelationClasseMetierTriee, RelationClasseMetierTrieeView, System.Guid>("PerimetreId");
            ReferenceRelationOuFiltreIdProperty = new EntityValueProperty<RelationClasseMetierTriee, RelationClasseMetierTrieeView, System.Nullable<System.Guid>>("ReferenceRelationOuFiltreId");
            SensTriProperty = new EntityValueProperty<RelationClasseMetierTriee, RelationClasseMetierTrieeView, Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumSensTri>("SensTri");
            FormuleTriageProperty = new EntityReferenceProperty<RelationClasseMetierTriee, RelationClasseMetierTrieeView, Lanlavik.Compta.Common.ApplicationParametree.Commun.DonneeFormule, Lanlavik.Compta.Common.ApplicationParametree.Commun.DonneeFormuleView>("FormuleTriage");
            OrdreProperty = new EntityValueProperty<RelationClasseMetierTriee, RelationClasseMetierTrieeView, System.Nullable<int>>("Ordre");
            RelationClasseMetierTrieeViewInstance.SetDefaultValues += new System.EventHandler<EntityInstancePropertySetDefaultValuesEventArgs<RelationClasseMetierTriee, RelationClasseMetierTrieeView>>(RelationClasseMetierTrieeViewInstance_SetDefaultValues);
            RelationClasseMetierTrieeViewInstance.Validating += new System.EventHandler<EntityInstancePropertyValidatingEventArgs<RelationClasseMetierTriee, RelationClasseMetierTrieeView>>(RelationClasseMetierTrieeViewInstance_Validating);
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="RelationClasseMetierTrieeView"/>.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public RelationClasseMetierTrieeView()
        {
            VerifierRetourTypeSimple = (n) => DonneeFormuleView.VerifierExpressionCompileeTypeSimple(n, FormuleTriage);
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        private static void RelationClasseMetierTrieeViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<RelationClasseMetierTriee, RelationClasseMetierTrieeView> e)
        {
            e.NewEntity.Id = System.Guid.NewGuid();
            e.NewEntity.SensTri = EnumSensTri.Ascendant;
            e.NewEntity.FormuleTriage = new DonneeFormule();
            e.NewEntity.PerimetreId = ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif;
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validateargumentsofpubliciclemethods")]
        private static void RelationClasseMetierTrieeViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<RelationClasseMetierTriee, RelationClasseMetierTrieeView> e)
        {
            RelationClasseMetierTriee relationAValider = e.EntityView.Entity;
            if (GuidHelper.IsNullOrEmpty(e.EntityView.EcranId))
            {
                e.BusinessResult.AddError(() => relationAValider.EcranId, BusinessErrorKindsApplicationParametree.DonneeObligatoire, BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
            }
            if (GuidHelper.IsNullOrEmpty(e.EntityView.ReferenceRelationOuFiltreId))
            {
                e.BusinessResult.AddError(() => relationAValider.ReferenceRelationOuFiltreId, BusinessErrorKindsApplicationParametree.DonneeObligatoire, BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
            }
            if (String.IsNullOrEmpty(e.EntityView.FormuleTriage.ExpressionMetier)) // La formule de tri ne doit pas etre vide
            {
                e.BusinessResult.AddError(() => relationAValider.FormuleTriage.ExpressionMetier, BusinessErrorKindsApplicationParametree.DonneeObligatoire, BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
            }
            else //on check le retour d'expression seulement si la formule n est pas vide car on l a déjà vérifié
            {
                e.EntityView.CheckBusinessResult(DonneeFormuleView.VerifierFormuleRetourneTypeSimple(e.EntityView.FormuleTriage, false, 
                    ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null, true, false));
            }
        }

        /// <summary>
        /// Obtient ou définit l'identifiant unique <see cref="Guid"/> de l'écran ayant donné la relation.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "float", Justification = "Terme utilisé pour l'enregistrement.")]
        public System.Guid EcranId
        {
            get
            {
                return base.GetValue(RelationClasseMetierTrieeView.EcranIdProperty);
            }
            set
            {
                base.SetValue(RelationClasseMetierTrieeView.EcranIdProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur indiquant si la relation est un filtre.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "float", Justification = "Terme utilisé pour l'enregistrement.")]
        public System.Nullable<bool> EstRelationFiltree
        {
            get
            {
                return base.GetValue(RelationClasseMetierTrieeView.EstRelationFiltreeProperty);
            }
            set
            {
                base.SetValue(RelationClasseMetierTrieeView.EstRelationFiltreeProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit l'Id de RelationClasseMetierTriee
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            get
            {
                return base.GetValue(RelationClasseMetierTrieeView.IdProperty);
            }
            set
            {
                base.SetValue(RelationClasseMetierTrieeView.IdProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit l'identifiant unique <see cref="Guid"/> du périmètre auquel la version est rattachée.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "float", Justification = "Terme utilisé pour l'enregistrement.")]
        public System.Guid PerimetreId
        {
            get
            {
                return base.GetValue(RelationClasseMetierTrieeView.PerimetreIdProperty);
            }
            set
            {
                base.SetValue(RelationClasseMetierTrieeView.PerimetreIdProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la l'Id de la référence de la relation ou du filtre
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Guid> ReferenceRelationOuFiltreId
        {
            get
            {
                return base.GetValue(RelationClasseMetierTrieeView.ReferenceRelationOuFiltreIdProperty);
            }
            set
            {
                base.SetValue(RelationClasseMetierTrieeView.ReferenceRelationOuFiltreIdProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit le sens du tri.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumSensTri SensTri
        {
            get
            {
                return base.GetValue(RelationClasseMetierTrieeView.SensTriProperty);
            }
            set
            {
                base.SetValue(RelationClasseMetierTrieeView.SensTriProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la vue de la formule concernant le tri de la relation
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.Common.ApplicationParametree.Commun.DonneeFormuleView FormuleTriage
        {
            get
            {
                return base.GetValue(RelationClasseMetierTrieeView.FormuleTriageProperty);
            }
        }

        /// <summary>
        /// Obtient ou définit l'ordre du tri.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> Ordre
        {
            get
            {
                return base.GetValue(RelationClasseMetierTrieeView.OrdreProperty);
            }
            set
            {
                base.SetValue(RelationClasseMetierTrieeView.OrdreProperty, value);
            }
        }

    }

    #region RelationClasseMetierTrieeViewPartiel

    /// <summary>
    /// Vue de la relation d'une classe métier.
    /// </summary>
    public partial class RelationClasseMetierTrieeView
    {
        /// <summary>
        /// Lecture seule pour les relations et filtres natifs non modifiables
        /// </summary>
        [DependOn("IsAdding")]
        [DependOn("IsAdded")]
        public RightType DroitModificationRelationClasseMetier
        {
            get
            {
                if (IsAdding)
                    return RightType.Update;
                return RightType.ReadOnly;
            }

        }
    }

    #endregion
}
