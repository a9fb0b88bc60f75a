using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.ConsultationBalanceAna
{
    public class FiltreBalanceAnaView : EntityViewBase<FiltreBalanceAna> 
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<FiltreBalanceAna, FiltreBalanceAnaView> FiltreBalanceAnaViewInstance;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<FiltreBalanceAna, FiltreBalanceAnaView, CodeActivite, CodeActiviteView> ActiviteProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltreBalanceAna, FiltreBalanceAnaView, string> CompteDebutProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltreBalanceAna, FiltreBalanceAnaView, string> CompteFinProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltreBalanceAna, FiltreBalanceAnaView, Nullable<DateTime>> DateDebutProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltreBalanceAna, FiltreBalanceAnaView, Nullable<DateTime>> DateFinProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltreBalanceAna, FiltreBalanceAnaView, Guid> DossierIdProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltreBalanceAna, FiltreBalanceAnaView, Nullable<bool>> EstActiviteNonAffecteProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltreBalanceAna, FiltreBalanceAnaView, Nullable<Guid>> SituationHarmoIdProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListPrimitiveProperty<FiltreBalanceAna, FiltreBalanceAnaView, ClasseEcriture> FiltreClasseEcritureProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltreBalanceAna, FiltreBalanceAnaView, Nullable<Guid>> SituationIdProperty;

        static FiltreBalanceAnaView()
        {
            FiltreBalanceAnaViewInstance = new EntityInstanceProperty<FiltreBalanceAna, FiltreBalanceAnaView>();
            ActiviteProperty = new EntityReferenceProperty<FiltreBalanceAna, FiltreBalanceAnaView, CodeActivite, CodeActiviteView>("Activite");
            CompteDebutProperty = new EntityValueProperty<FiltreBalanceAna, FiltreBalanceAnaView, string>("CompteDebut");
            CompteFinProperty = new EntityValueProperty<FiltreBalanceAna, FiltreBalanceAnaView, string>("CompteFin");
            DateDebutProperty = new EntityValueProperty<FiltreBalanceAna, FiltreBalanceAnaView, Nullable<DateTime>>("DateDebut");
            DateFinProperty = new EntityValueProperty<FiltreBalanceAna, FiltreBalanceAnaView, Nullable<DateTime>>("DateFin");
            DossierIdProperty = new EntityValueProperty<FiltreBalanceAna, FiltreBalanceAnaView, Guid>("DossierId");
            EstActiviteNonAffecteProperty = new EntityValueProperty<FiltreBalanceAna, FiltreBalanceAnaView, Nullable<bool>>("EstActiviteNonAffecte");
            SituationHarmoIdProperty = new EntityValueProperty<FiltreBalanceAna, FiltreBalanceAnaView, Nullable<Guid>>("SituationHarmoId");
            FiltreClasseEcritureProperty = new EntityListPrimitiveProperty<FiltreBalanceAna, FiltreBalanceAnaView, ClasseEcriture>("FiltreClasseEcriture");
            SituationIdProperty = new EntityValueProperty<FiltreBalanceAna, FiltreBalanceAnaView, Nullable<Guid>>("SituationId");
            EstActiviteNonAffecteProperty.Changed += EstActiviteNonAffecteProperty_Changed;
        }

        public FiltreBalanceAnaView()
        {
        }

        private static void EstActiviteNonAffecteProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltreBalanceAna, FiltreBalanceAnaView, Nullable<bool>> e)
        {
            if (e.CurrentValue == false && CodeActiviteRules.IsNullOrEmpty(e.EntityView.Activite))
            {
                e.EntityView.Activite.CodeFusion = MasqueActiviteRules.MASQUE1.ToString();
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public CodeActiviteView Activite
        {
            get { return GetValue<CodeActiviteView>(ActiviteProperty); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CompteDebut
        {
            get { return GetValue<string>(CompteDebutProperty); }
            set { SetValue<string>(CompteDebutProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CompteFin
        {
            get { return GetValue<string>(CompteFinProperty); }
            set { SetValue<string>(CompteFinProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<DateTime> DateDebut
        {
            get { return GetValue<Nullable<DateTime>>(DateDebutProperty); }
            set { SetValue<Nullable<DateTime>>(DateDebutProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<DateTime> DateFin
        {
            get { return GetValue<Nullable<DateTime>>(DateFinProperty); }
            set { SetValue<Nullable<DateTime>>(DateFinProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid DossierId
        {
            get { return GetValue<Guid>(DossierIdProperty); }
            set { SetValue<Guid>(DossierIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<bool> EstActiviteNonAffecte
        {
            get { return GetValue<Nullable<bool>>(EstActiviteNonAffecteProperty); }
            set { SetValue<Nullable<bool>>(EstActiviteNonAffecteProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<Guid> SituationHarmoId
        {
            get { return GetValue<Nullable<Guid>>(SituationHarmoIdProperty); }
            set { SetValue<Nullable<Guid>>(SituationHarmoIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public IList<ClasseEcriture> FiltreClasseEcriture
        {
            get { return GetValue<IList<ClasseEcriture>>(FiltreClasseEcritureProperty); }
            set { SetValue<IList<ClasseEcriture>>(FiltreClasseEcritureProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<Guid> SituationId
        {
            get { return GetValue<Nullable<Guid>>(SituationIdProperty); }
            set { SetValue<Nullable<Guid>>(SituationIdProperty, value); }
        }
    }
}
