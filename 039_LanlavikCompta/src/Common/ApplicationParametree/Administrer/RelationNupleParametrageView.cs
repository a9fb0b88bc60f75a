using System;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	public class RelationNupleParametrageView : EntityViewBase<RelationNupleParametrage>, IDateApplication
	{
		public static readonly ViewValueProperty<RelationNupleParametrageView, DateTime?> DateFinApplicationProperty =
				new ViewValueProperty<RelationNupleParametrageView, DateTime?>(nameof(DateFinApplication));
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<RelationNupleParametrage, RelationNupleParametrageView> RelationNupleParametrageViewInstance =
				new EntityInstanceProperty<RelationNupleParametrage, RelationNupleParametrageView>();
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<RelationNupleParametrage, RelationNupleParametrageView, Guid> IdProperty =
				new EntityValueProperty<RelationNupleParametrage, RelationNupleParametrageView, Guid>(nameof(Id));
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<RelationNupleParametrage, RelationNupleParametrageView, ControleSaisie, ControleSaisieView> ControleSaisieProperty =
				new EntityReferenceProperty<RelationNupleParametrage, RelationNupleParametrageView, ControleSaisie, ControleSaisieView>(nameof(ControleSaisie));
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<RelationNupleParametrage, RelationNupleParametrageView, DateTime?> DateDebutApplicationProperty =
				new EntityValueProperty<RelationNupleParametrage, RelationNupleParametrageView, DateTime?>(nameof(DateDebutApplication));
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<RelationNupleParametrage, RelationNupleParametrageView, Guid> RelationNupleIdProperty =
				new EntityValueProperty<RelationNupleParametrage, RelationNupleParametrageView, Guid>(nameof(RelationNupleId));
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<RelationNupleParametrage, RelationNupleParametrageView, DonneeFormule, DonneeFormuleView> ValeurNupleFormuleRepriseProperty =
				new EntityReferenceProperty<RelationNupleParametrage, RelationNupleParametrageView, DonneeFormule, DonneeFormuleView>(nameof(ValeurNupleFormuleReprise));
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<RelationNupleParametrage, RelationNupleParametrageView, DonneeFormule, DonneeFormuleView> ValeurNupleFormuleInitialisationProperty =
				new EntityReferenceProperty<RelationNupleParametrage, RelationNupleParametrageView, DonneeFormule, DonneeFormuleView>(nameof(ValeurNupleFormuleInitialisation));
		
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<RelationNupleParametrage, RelationNupleParametrageView, Guid> PerimetreIdProperty =
				new EntityValueProperty<RelationNupleParametrage, RelationNupleParametrageView, Guid>(nameof(PerimetreId));
		
		/// <summary>
		/// Initializes class <see cref="RelationNupleParametrageView"/> properties.
		/// </summary>
		static RelationNupleParametrageView()
		{
			RelationNupleParametrageViewInstance.SetDefaultValues += (sender, e) =>
			  {
				  e.NewEntity.Id = Guid.NewGuid();
				  e.NewEntity.PerimetreId = UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif;
				  e.NewEntity.ControleSaisie = new ControleSaisie();
				  e.NewEntity.ValeurNupleFormuleInitialisation = new DonneeFormule();
				  e.NewEntity.ValeurNupleFormuleReprise = new DonneeFormule();
			  };
			
			RelationNupleParametrageViewInstance.Validating += (sender, e) =>
			{
				e.BusinessResult.Merge(Analyser(e.EntityView));
			};
		}
		
		/// <summary>
		/// Fonction permettant de vérifier que le type de résultat de la formule est égal au type de résultat attendu pour les formules d'initialisation.
		/// </summary>
		public Func<Noeud, BusinessResult> VerifierRetourFormuleInitialisation { get; set; }
		
		/// <summary>
		/// Fonction permettant de vérifier que le type de résultat de la formule est égal au type de résultat attendu pour les formules de reprise.
		/// </summary>
		public Func<Noeud, BusinessResult> VerifierRetourFormuleReprise { get; set; }
		
		/// <summary>
		/// Fonction permettant d'affecter la valeur de la formule reprise dans l'entity
		/// </summary>
		public Action<DonneeFormule> AffecterFormuleReprise { get; set;}
		/// <summary>
		/// Constructor.
		/// </summary>
		public RelationNupleParametrageView() : base()
		{
			VerifierRetourFormuleInitialisation = n => VerifierRetourFormuleInitEtReprise(n, ValeurNupleFormuleInitialisation);
			VerifierRetourFormuleReprise = n => VerifierRetourFormuleInitEtReprise(n, ValeurNupleFormuleReprise);
			AffecterFormuleReprise = df => AffecterFormuleRepriseToEntity(df ,ValeurNupleFormuleReprise);
		}

		public DateTime? DateFinApplication
		{
			get { return GetValue(DateFinApplicationProperty); }
			set { SetValue(DateFinApplicationProperty, value); }
		}
		
		/// <summary>
		/// Methode statique pour analyser les formules de l'entité
		/// </summary>
		public static BusinessResult Analyser(RelationNupleParametrageView parametrage)
		{
			var ret = new BusinessResult();
			
			ret.Merge(UIParseurRules.Analyser(parametrage.ValeurNupleFormuleInitialisation));
			
			if (!ret.IsSuccess)
			{
				return ret;
			}
			
			ret.Merge(UIParseurRules.Analyser(parametrage.ValeurNupleFormuleReprise));
			
			if (!ret.IsSuccess)
			{
				return ret;
			}
			
			ret.Merge(UIParseurRules.Analyser(parametrage.ControleSaisie.DonneeFormule));
			
			if (!ret.IsSuccess)
			{
				return ret;
			}
			
			Guid? classeMetierId = null;
			
			if (parametrage.ParentView is RelationNupleView rn && rn.ParentView is UIClasseMetierAdministrerView cma)
			{
				classeMetierId = cma.ListeClasseMetier.CurrentItem.Id;
			}
			
			var resultatCompilation = DonneeFormuleView.CompilerFormule(parametrage.ValeurNupleFormuleInitialisation, null, false, classeMetierId, null, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif, null, true, false);
			ret.Merge(resultatCompilation);
			
			if (!ret.IsSuccess)
			{
				return ret;
			}
			
			if (resultatCompilation.Value.ExpressionCompilee != null)
			{
				ret.Merge(VerifierRetourFormuleInitEtReprise(resultatCompilation.Value.ExpressionCompilee, parametrage.ValeurNupleFormuleInitialisation));
				
				if (!ret.IsSuccess)
				{
					return ret;
				}
			}
			
			resultatCompilation = DonneeFormuleView.CompilerFormule(parametrage.ValeurNupleFormuleReprise, null, false, classeMetierId, null, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif, null, true, false);
			ret.Merge(resultatCompilation);
			
			if (!ret.IsSuccess)
			{
				return ret;
			}
			
			if (resultatCompilation.Value.ExpressionCompilee != null)
			{
				ret.Merge(VerifierRetourFormuleInitEtReprise(resultatCompilation.Value.ExpressionCompilee, parametrage.ValeurNupleFormuleReprise));
				
				if (!ret.IsSuccess)
				{
					return ret;
				}
				
				return ret;
			}
			
			return ret;
		}

		/// <summary>
		/// Methode statique pour analyser les formules d'initialisation et de reprise
		/// </summary>
		private static BusinessResult VerifierRetourFormuleInitEtReprise(Noeud noeud, DonneeFormuleView formule)
		{
			var ret = new BusinessResult();
			
			if (noeud.TypeNoeud != EnumTypeDonnee.RetourInstanceNuple)
			{
				var formuleEntity = formule.Entity;
				ret.AddError(() => formuleEntity.ExpressionMetier, BusinessErrorKindsApplicationParametree.TypeRetourFormule, BusinessErrorResApplicationParametree.Parseur.TypeRetourInstanceNuple);
			}
			
			return ret;
		}
		
		/// <summary>
		/// Methode statique affectant la valeur de la formule de reprise à l'entité
		/// </summary>
		private static void AffecterFormuleRepriseToEntity(DonneeFormule formule, DonneeFormuleView formuleView)
		{
			formuleView.Entity.ExpressionCompilee = formule.ExpressionCompilee;
			
			if(formuleView.ParentView is RelationNupleParametrageView rnp && rnp.ParentView is RelationNupleView rn)
			{
				rn.NotifierPropertyChanged(nameof(rn.DroitModificationDonneeUnique));
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid Id
		{
			get { return GetValue(IdProperty); }
			set { SetValue(IdProperty, value); }
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ControleSaisieView ControleSaisie
		{
			get { return GetValue(ControleSaisieProperty); }
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DateTime? DateDebutApplication
		{
			get { return GetValue(DateDebutApplicationProperty); }
			set { SetValue(DateDebutApplicationProperty, value); }
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid RelationNupleId
		{
			get { return GetValue(RelationNupleIdProperty); }
			set { SetValue(RelationNupleIdProperty, value); }
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DonneeFormuleView ValeurNupleFormuleReprise
		{
			get { return GetValue(ValeurNupleFormuleRepriseProperty); }
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DonneeFormuleView ValeurNupleFormuleInitialisation
		{
			get { return GetValue(ValeurNupleFormuleInitialisationProperty); }
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid PerimetreId
		{
			get { return GetValue(PerimetreIdProperty); }
			set { SetValue(PerimetreIdProperty, value); }
		}
	}
}
