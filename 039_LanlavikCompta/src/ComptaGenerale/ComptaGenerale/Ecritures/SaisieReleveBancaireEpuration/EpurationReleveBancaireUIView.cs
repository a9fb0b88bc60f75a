using System;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System.CodeDom.Compiler;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieReleveBancaireEpuration
{
    /// <summary>
    /// Encapsule l'accès à <see cref="EpurationReleveBancaireUI"/>
    /// </summary>
    public class EpurationReleveBancaireUIView : EntityViewBase<EpurationReleveBancaireUI>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<EpurationReleveBancaireUI, EpurationReleveBancaireUIView> EpurationReleveBancaireUIViewInstance = new EntityInstanceProperty<EpurationReleveBancaireUI, EpurationReleveBancaireUIView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EpurationReleveBancaireUI, EpurationReleveBancaireUIView, System.Guid> ExerciceIDProperty = new EntityValueProperty<EpurationReleveBancaireUI, EpurationReleveBancaireUIView, System.Guid>("ExerciceID");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EpurationReleveBancaireUI, EpurationReleveBancaireUIView, System.Guid> CompteIdProperty = new EntityValueProperty<EpurationReleveBancaireUI, EpurationReleveBancaireUIView, System.Guid>("CompteId");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EpurationReleveBancaireUI, EpurationReleveBancaireUIView, System.Nullable<System.DateTime>> DateDebutProperty = new EntityValueProperty<EpurationReleveBancaireUI, EpurationReleveBancaireUIView, System.Nullable<System.DateTime>>("DateDebut");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EpurationReleveBancaireUI, EpurationReleveBancaireUIView, System.Nullable<System.DateTime>> DateFinProperty = new EntityValueProperty<EpurationReleveBancaireUI, EpurationReleveBancaireUIView, System.Nullable<System.DateTime>>("DateFin");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EpurationReleveBancaireUI, EpurationReleveBancaireUIView, ModeEpurationReleveBancaire> ModeEpurationProperty = new EntityValueProperty<EpurationReleveBancaireUI, EpurationReleveBancaireUIView, ModeEpurationReleveBancaire>("ModeEpuration");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EpurationReleveBancaireUI, EpurationReleveBancaireUIView, System.Nullable<System.DateTime>> DateAnterieureProperty = new EntityValueProperty<EpurationReleveBancaireUI, EpurationReleveBancaireUIView, System.Nullable<System.DateTime>>("DateAnterieure");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid ExerciceID
        {
            get
            {
                return GetValue<System.Guid>(ExerciceIDProperty);
            }
            set
            {
                SetValue<System.Guid>(ExerciceIDProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid CompteId
        {
            get
            {
                return GetValue<System.Guid>(CompteIdProperty);
            }
            set
            {
                SetValue<System.Guid>(CompteIdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateDebut
        {
            get
            {
                return GetValue<System.Nullable<System.DateTime>>(DateDebutProperty);
            }
            set
            {
                SetValue<System.Nullable<System.DateTime>>(DateDebutProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateFin
        {
            get
            {
                return GetValue<System.Nullable<System.DateTime>>(DateFinProperty);
            }
            set
            {
                SetValue<System.Nullable<System.DateTime>>(DateFinProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ModeEpurationReleveBancaire ModeEpuration
        {
            get
            {
                return GetValue<ModeEpurationReleveBancaire>(ModeEpurationProperty);
            }
            set
            {
                SetValue<ModeEpurationReleveBancaire>(ModeEpurationProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateAnterieure
        {
            get
            {
                return GetValue<System.Nullable<System.DateTime>>(DateAnterieureProperty);
            }
            set
            {
                SetValue<System.Nullable<System.DateTime>>(DateAnterieureProperty, value);
            }
        }
    }
}
