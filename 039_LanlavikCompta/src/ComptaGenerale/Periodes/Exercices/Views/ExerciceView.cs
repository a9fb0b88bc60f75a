using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;


namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Views
{
    public class ExerciceView : EntityViewBase<Exercice>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<Exercice, ExerciceView> ExerciceViewInstance;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Exercice, ExerciceView, int?> CodeProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Exercice, ExerciceView, string> CodeAlphaProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Exercice, ExerciceView, string> DernierNoPieceProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Exercice, ExerciceView, int?> DernierNoTransfertProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Exercice, ExerciceView, Guid> DossierIdProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Exercice, ExerciceView, DateTime?> DtClotureProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Exercice, ExerciceView, DateTime?> DtDebProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Exercice, ExerciceView, DateTime?> DtFinProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Exercice, ExerciceView, bool?> EstClosProvisoireProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Exercice, ExerciceView, bool?> EstSvgArchiveProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Exercice, ExerciceView, EtatExercice> EtatContratIdProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Exercice, ExerciceView, EtatExercice> EtatEmpruntIdProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Exercice, ExerciceView, EtatExercice> EtatExerciceIdProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Exercice, ExerciceView, EtatExercice> EtatImmoIdProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Exercice, ExerciceView, EtatExercice> EtatStockIdProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Exercice, ExerciceView, Guid> IdProperty;

        static ExerciceView()
        {
            ExerciceViewInstance = new EntityInstanceProperty<Exercice, ExerciceView>();
            CodeProperty = new EntityValueProperty<Exercice, ExerciceView, int?>("Code");
            CodeAlphaProperty = new EntityValueProperty<Exercice, ExerciceView, string>("CodeAlpha");
            DernierNoPieceProperty = new EntityValueProperty<Exercice, ExerciceView, string>("DernierNoPiece");
            DernierNoTransfertProperty = new EntityValueProperty<Exercice, ExerciceView, int?>("DernierNoTransfert");
            DossierIdProperty = new EntityValueProperty<Exercice, ExerciceView, Guid>("DossierId");
            DtClotureProperty = new EntityValueProperty<Exercice, ExerciceView, DateTime?>("DtCloture");
            DtDebProperty = new EntityValueProperty<Exercice, ExerciceView, DateTime?>("DtDeb");
            DtFinProperty = new EntityValueProperty<Exercice, ExerciceView, DateTime?>("DtFin");
            EstClosProvisoireProperty = new EntityValueProperty<Exercice, ExerciceView, bool?>("EstClosProvisoire");
            EstSvgArchiveProperty = new EntityValueProperty<Exercice, ExerciceView, bool?>("EstSvgArchive");
            EtatContratIdProperty = new EntityValueProperty<Exercice, ExerciceView, EtatExercice>("EtatContratId");
            EtatEmpruntIdProperty = new EntityValueProperty<Exercice, ExerciceView, EtatExercice>("EtatEmpruntId");
            EtatExerciceIdProperty = new EntityValueProperty<Exercice, ExerciceView, EtatExercice>("EtatExerciceId");
            EtatImmoIdProperty = new EntityValueProperty<Exercice, ExerciceView, EtatExercice>("EtatImmoId");
            EtatStockIdProperty = new EntityValueProperty<Exercice, ExerciceView, EtatExercice>("EtatStockId");
            IdProperty = new EntityValueProperty<Exercice, ExerciceView, Guid>("Id");

            CodeAlphaProperty.MaxLength = ExerciceRules.TAILLECODEALPHA;
            DtDebProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<Exercice, ExerciceView, DateTime?>>(DtProperty_Changed);
            DtFinProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<Exercice, ExerciceView, DateTime?>>(DtProperty_Changed);
        }

        /// <summary>Appelé lorsque DtDeb ou DtFin de l'exercice est changée</summary>
        private static void DtProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<Exercice, ExerciceView, Nullable<System.DateTime>> e)
        {
            // Recalcul du code alpha lorsque l'année change.

            if (e.CurrentValue.HasValue)
                if (e.OldValue != null && e.OldValue.HasValue)
                    if (e.CurrentValue.Value.Year != e.OldValue.Value.Year)
                    {
                        List<Exercice> litExercice = new List<Exercice>();
                       
                        if (e.EntityView.Module != null)
                        {
                            BusinessResult<List<Exercice>> res = e.EntityView.Module.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerListeExercice(e.EntityView.DossierId);

                            if (e.EntityView.CheckBusinessResult(res) && res.Value != null)
                            {
                                litExercice = res.Value;
                               
                            }

                        }

                        e.EntityView.CodeAlpha = ExerciceRules.CalculerCodeAlphaExerciceUnique(e.EntityView.UpdatingEntity,litExercice);
                    }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public int? Code
        {
            get { return GetValue<int?>(CodeProperty); }
            set { SetValue<int?>(CodeProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeAlpha
        {
            get { return GetValue<string>(CodeAlphaProperty); }
            set { SetValue<string>(CodeAlphaProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string DernierNoPiece
        {
            get { return GetValue<string>(DernierNoPieceProperty); }
            set { SetValue<string>(DernierNoPieceProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public int? DernierNoTransfert
        {
            get { return GetValue<int?>(DernierNoTransfertProperty); }
            set { SetValue<int?>(DernierNoTransfertProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid DossierId
        {
            get { return GetValue<Guid>(DossierIdProperty); }
            set { SetValue<Guid>(DossierIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DtCloture
        {
            get { return GetValue<DateTime?>(DtClotureProperty); }
            set { SetValue<DateTime?>(DtClotureProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DtDeb
        {
            get { return GetValue<DateTime?>(DtDebProperty); }
            set { SetValue<DateTime?>(DtDebProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DtFin
        {
            get { return GetValue<DateTime?>(DtFinProperty); }
            set { SetValue<DateTime?>(DtFinProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstClosProvisoire
        {
            get { return GetValue<bool?>(EstClosProvisoireProperty); }
            set { SetValue<bool?>(EstClosProvisoireProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstSvgArchive
        {
            get { return GetValue<bool?>(EstSvgArchiveProperty); }
            set { SetValue<bool?>(EstSvgArchiveProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public EtatExercice EtatContratId
        {
            get { return GetValue<EtatExercice>(EtatContratIdProperty); }
            set { SetValue<EtatExercice>(EtatContratIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public EtatExercice EtatEmpruntId
        {
            get { return GetValue<EtatExercice>(EtatEmpruntIdProperty); }
            set { SetValue<EtatExercice>(EtatEmpruntIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public EtatExercice EtatExerciceId
        {
            get { return GetValue<EtatExercice>(EtatExerciceIdProperty); }
            set { SetValue<EtatExercice>(EtatExerciceIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public EtatExercice EtatImmoId
        {
            get { return GetValue<EtatExercice>(EtatImmoIdProperty); }
            set { SetValue<EtatExercice>(EtatImmoIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public EtatExercice EtatStockId
        {
            get { return GetValue<EtatExercice>(EtatStockIdProperty); }
            set { SetValue<EtatExercice>(EtatStockIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Id
        {
            get { return GetValue<Guid>(IdProperty); }
            set { SetValue<Guid>(IdProperty, value); }
        }

        public ExerciceView()
        {
        }
    }
}
