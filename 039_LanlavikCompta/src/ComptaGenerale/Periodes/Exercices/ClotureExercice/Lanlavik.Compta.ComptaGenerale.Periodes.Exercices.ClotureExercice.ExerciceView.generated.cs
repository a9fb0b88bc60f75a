namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ClotureExercice
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics.CodeAnalysis;
    using Lanlavik.Data;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Windows.Data.Internal;
    
    
    public class ExerciceView : EntityViewBase<Exercice>
    {		
        #region Properties

				#region ViewValueProperty

				/// <summary>The backing store for the <see cref="EtatExerciceVVP"/> property.</summary>		
				public static readonly ViewValueProperty<ExerciceView, string> EtatExerciceVVPProperty = 
                new ViewValueProperty<ExerciceView, string>(
                    "EtatExerciceVVP");
											
				/// <summary>The backing store for the <see cref="EtatImmoVVP"/> property.</summary>		
				public static readonly ViewValueProperty<ExerciceView, string> EtatImmoVVPProperty = 
                new ViewValueProperty<ExerciceView, string>(
                    "EtatImmoVVP");
											
				/// <summary>The backing store for the <see cref="EtatEmpruntVVP"/> property.</summary>		
				public static readonly ViewValueProperty<ExerciceView, string> EtatEmpruntVVPProperty = 
                new ViewValueProperty<ExerciceView, string>(
                    "EtatEmpruntVVP");
											
				/// <summary>The backing store for the <see cref="EtatStockVVP"/> property.</summary>		
				public static readonly ViewValueProperty<ExerciceView, string> EtatStockVVPProperty = 
                new ViewValueProperty<ExerciceView, string>(
                    "EtatStockVVP");
											
				/// <summary>The backing store for the <see cref="EstClosImmoVVP"/> property.</summary>		
				public static readonly ViewValueProperty<ExerciceView, bool> EstClosImmoVVPProperty = 
                new ViewValueProperty<ExerciceView, bool>(
                    "EstClosImmoVVP");
											
				/// <summary>The backing store for the <see cref="EstClosEmpruntVVP"/> property.</summary>		
				public static readonly ViewValueProperty<ExerciceView, bool> EstClosEmpruntVVPProperty = 
                new ViewValueProperty<ExerciceView, bool>(
                    "EstClosEmpruntVVP");
											
				/// <summary>The backing store for the <see cref="EstClosStocksVVP"/> property.</summary>		
				public static readonly ViewValueProperty<ExerciceView, bool> EstClosStocksVVPProperty = 
                new ViewValueProperty<ExerciceView, bool>(
                    "EstClosStocksVVP");
											
				#endregion
								
				/// <summary>The backing store for the <see cref="ExerciceViewInstance"/> property.</summary>		
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<Exercice, ExerciceView> ExerciceViewInstance = 
            new EntityInstanceProperty<Exercice, ExerciceView>();
						
				/// <summary>The backing store for the <see cref="Code"/> property.</summary>		
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Exercice, ExerciceView, Nullable<int>> CodeProperty = 
            new EntityValueProperty<Exercice, ExerciceView, Nullable<int>>(
                "Code");
						
				/// <summary>The backing store for the <see cref="CodeAlpha"/> property.</summary>		
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Exercice, ExerciceView, string> CodeAlphaProperty = 
            new EntityValueProperty<Exercice, ExerciceView, string>(
                "CodeAlpha");
						
				/// <summary>The backing store for the <see cref="DernierNoPiece"/> property.</summary>		
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Exercice, ExerciceView, string> DernierNoPieceProperty = 
            new EntityValueProperty<Exercice, ExerciceView, string>(
                "DernierNoPiece");
						
				/// <summary>The backing store for the <see cref="DernierNoTransfert"/> property.</summary>		
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Exercice, ExerciceView, Nullable<int>> DernierNoTransfertProperty = 
            new EntityValueProperty<Exercice, ExerciceView, Nullable<int>>(
                "DernierNoTransfert");
						
				/// <summary>The backing store for the <see cref="DossierId"/> property.</summary>		
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Exercice, ExerciceView, Guid> DossierIdProperty = 
            new EntityValueProperty<Exercice, ExerciceView, Guid>(
                "DossierId");
						
				/// <summary>The backing store for the <see cref="DtCloture"/> property.</summary>		
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Exercice, ExerciceView, Nullable<DateTime>> DtClotureProperty = 
            new EntityValueProperty<Exercice, ExerciceView, Nullable<DateTime>>(
                "DtCloture");
						
				/// <summary>The backing store for the <see cref="DtDeb"/> property.</summary>		
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Exercice, ExerciceView, Nullable<DateTime>> DtDebProperty = 
            new EntityValueProperty<Exercice, ExerciceView, Nullable<DateTime>>(
                "DtDeb");
						
				/// <summary>The backing store for the <see cref="DtFin"/> property.</summary>		
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Exercice, ExerciceView, Nullable<DateTime>> DtFinProperty = 
            new EntityValueProperty<Exercice, ExerciceView, Nullable<DateTime>>(
                "DtFin");
						
				/// <summary>The backing store for the <see cref="EstClosProvisoire"/> property.</summary>		
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Exercice, ExerciceView, Nullable<bool>> EstClosProvisoireProperty = 
            new EntityValueProperty<Exercice, ExerciceView, Nullable<bool>>(
                "EstClosProvisoire");
						
				/// <summary>The backing store for the <see cref="EstSvgArchive"/> property.</summary>		
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Exercice, ExerciceView, Nullable<bool>> EstSvgArchiveProperty = 
            new EntityValueProperty<Exercice, ExerciceView, Nullable<bool>>(
                "EstSvgArchive");
						
				/// <summary>The backing store for the <see cref="EtatContratId"/> property.</summary>		
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Exercice, ExerciceView, Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtatExercice> EtatContratIdProperty = 
            new EntityValueProperty<Exercice, ExerciceView, Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtatExercice>(
                "EtatContratId");
						
				/// <summary>The backing store for the <see cref="EtatEmpruntId"/> property.</summary>		
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Exercice, ExerciceView, Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtatExercice> EtatEmpruntIdProperty = 
            new EntityValueProperty<Exercice, ExerciceView, Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtatExercice>(
                "EtatEmpruntId");
						
				/// <summary>The backing store for the <see cref="EtatExerciceId"/> property.</summary>		
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Exercice, ExerciceView, Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtatExercice> EtatExerciceIdProperty = 
            new EntityValueProperty<Exercice, ExerciceView, Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtatExercice>(
                "EtatExerciceId");
						
				/// <summary>The backing store for the <see cref="EtatImmoId"/> property.</summary>		
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Exercice, ExerciceView, Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtatExercice> EtatImmoIdProperty = 
            new EntityValueProperty<Exercice, ExerciceView, Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtatExercice>(
                "EtatImmoId");
						
				/// <summary>The backing store for the <see cref="EtatStockId"/> property.</summary>		
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Exercice, ExerciceView, Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtatExercice> EtatStockIdProperty = 
            new EntityValueProperty<Exercice, ExerciceView, Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtatExercice>(
                "EtatStockId");
						
				/// <summary>The backing store for the <see cref="Id"/> property.</summary>		
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Exercice, ExerciceView, Guid> IdProperty = 
            new EntityValueProperty<Exercice, ExerciceView, Guid>(
                "Id");
								
				/// <summary>Gets or sets the EtatExerciceVVP value.</summary>		
				public string EtatExerciceVVP 
        {
            get { return GetValue(EtatExerciceVVPProperty); }
            set { SetValue(EtatExerciceVVPProperty, value); }
        }

				/// <summary>Gets or sets the EtatImmoVVP value.</summary>		
				public string EtatImmoVVP 
        {
            get { return GetValue(EtatImmoVVPProperty); }
            set { SetValue(EtatImmoVVPProperty, value); }
        }

				/// <summary>Gets or sets the EtatEmpruntVVP value.</summary>		
				public string EtatEmpruntVVP 
        {
            get { return GetValue(EtatEmpruntVVPProperty); }
            set { SetValue(EtatEmpruntVVPProperty, value); }
        }

				/// <summary>Gets or sets the EtatStockVVP value.</summary>		
				public string EtatStockVVP 
        {
            get { return GetValue(EtatStockVVPProperty); }
            set { SetValue(EtatStockVVPProperty, value); }
        }

				/// <summary>Gets or sets the EstClosImmoVVP value.</summary>		
				public bool EstClosImmoVVP 
        {
            get 
            {                
                if (this.EtatImmoId.Equals(Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtatExercice.Clos))
                    return true;
                else
                    return false;

            }
            set { SetValue(EstClosImmoVVPProperty, value); }
        }

				/// <summary>Gets or sets the EstClosEmpruntVVP value.</summary>		
				public bool EstClosEmpruntVVP 
        {
            get 
            {
                if (this.EtatEmpruntId.Equals(Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtatExercice.Clos))
                    return true;
                else
                    return false;

            }
            set { SetValue(EstClosEmpruntVVPProperty, value); }
        }

				/// <summary>Gets or sets the EstClosStocksVVP value.</summary>		
				public bool EstClosStocksVVP 
        {
            get 
            {
                if (this.EtatStockId.Equals(Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtatExercice.Clos))
                    return true;
                else
                    return false;

            }
            set { SetValue(EstClosStocksVVPProperty, value); }
        }

								/// <summary>Gets or sets the Code value.</summary>		
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<int> Code 
        {
            get { return GetValue(CodeProperty); }
            set { SetValue(CodeProperty, value); }
        }
						/// <summary>Gets or sets the CodeAlpha value.</summary>		
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeAlpha 
        {
            get { return GetValue(CodeAlphaProperty); }
            set { SetValue(CodeAlphaProperty, value); }
        }
						/// <summary>Gets or sets the DernierNoPiece value.</summary>		
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string DernierNoPiece 
        {
            get { return GetValue(DernierNoPieceProperty); }
            set { SetValue(DernierNoPieceProperty, value); }
        }
						/// <summary>Gets or sets the DernierNoTransfert value.</summary>		
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<int> DernierNoTransfert 
        {
            get { return GetValue(DernierNoTransfertProperty); }
            set { SetValue(DernierNoTransfertProperty, value); }
        }
						/// <summary>Gets or sets the DossierId value.</summary>		
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid DossierId 
        {
            get { return GetValue(DossierIdProperty); }
            set { SetValue(DossierIdProperty, value); }
        }
						/// <summary>Gets or sets the DtCloture value.</summary>		
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<DateTime> DtCloture 
        {
            get { return GetValue(DtClotureProperty); }
            set { SetValue(DtClotureProperty, value); }
        }
						/// <summary>Gets or sets the DtDeb value.</summary>		
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<DateTime> DtDeb 
        {
            get { return GetValue(DtDebProperty); }
            set { SetValue(DtDebProperty, value); }
        }
						/// <summary>Gets or sets the DtFin value.</summary>		
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<DateTime> DtFin 
        {
            get { return GetValue(DtFinProperty); }
            set { SetValue(DtFinProperty, value); }
        }
						/// <summary>Gets or sets the EstClosProvisoire value.</summary>		
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<bool> EstClosProvisoire 
        {
            get { return GetValue(EstClosProvisoireProperty); }
            set { SetValue(EstClosProvisoireProperty, value); }
        }
						/// <summary>Gets or sets the EstSvgArchive value.</summary>		
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<bool> EstSvgArchive 
        {
            get { return GetValue(EstSvgArchiveProperty); }
            set { SetValue(EstSvgArchiveProperty, value); }
        }
						/// <summary>Gets or sets the EtatContratId value.</summary>		
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtatExercice EtatContratId 
        {
            get { return GetValue(EtatContratIdProperty); }
            set { SetValue(EtatContratIdProperty, value); }
        }
						/// <summary>Gets or sets the EtatEmpruntId value.</summary>		
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtatExercice EtatEmpruntId 
        {
            get { return GetValue(EtatEmpruntIdProperty); }
            set { SetValue(EtatEmpruntIdProperty, value); }
        }
						/// <summary>Gets or sets the EtatExerciceId value.</summary>		
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtatExercice EtatExerciceId 
        {
            get { return GetValue(EtatExerciceIdProperty); }
            set { SetValue(EtatExerciceIdProperty, value); }
        }
						/// <summary>Gets or sets the EtatImmoId value.</summary>		
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtatExercice EtatImmoId 
        {
            get { return GetValue(EtatImmoIdProperty); }
            set { SetValue(EtatImmoIdProperty, value); }
        }
						/// <summary>Gets or sets the EtatStockId value.</summary>		
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtatExercice EtatStockId 
        {
            get { return GetValue(EtatStockIdProperty); }
            set { SetValue(EtatStockIdProperty, value); }
        }
						/// <summary>Gets or sets the Id value.</summary>		
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Id 
        {
            get { return GetValue(IdProperty); }
            set { SetValue(IdProperty, value); }
        }
		 
				#endregion
								
				
		
		public ExerciceView()
		{
											ExerciceViewInstance.Initialized += new EventHandler<EntityInstancePropertyInitializedEventArgs<Exercice, ExerciceView>>(this.ExerciceViewInstance_Initialized);
				    }
		#region Event Handlers
												private void ExerciceViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<Exercice, ExerciceView> e)
            {
                if (e.Trigger == EntityInstancePropertyInitializedTrigger.Load)
                    return;
               
								if (e.EntityView.EtatExerciceId == Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtatExercice.Ouvert && e.EntityView.EstClosProvisoire.Value)
                                { e.EntityView.EtatExerciceVVP = Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Periodes.Exercices.ClotureExerciceForm.ClosProvisoire"); }
                else
                    e.EntityView.EtatExerciceVVP = Lanlavik.Data.EnumHelper.GetResourceString(e.EntityView.EtatExerciceId);
                e.EntityView.EtatImmoVVP = Lanlavik.Data.EnumHelper.GetResourceString(e.EntityView.EtatImmoId);
                e.EntityView.EtatEmpruntVVP = Lanlavik.Data.EnumHelper.GetResourceString(e.EntityView.EtatEmpruntId);
                e.EntityView.EtatStockVVP = Lanlavik.Data.EnumHelper.GetResourceString(e.EntityView.EtatStockId);
								            }
																				
		#endregion
							}
}
