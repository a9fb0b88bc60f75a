using System;
using System.Collections.Generic;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System.CodeDom.Compiler;
using Lanlavik.Windows.Data.Internal;
using System.Windows.Annotations;
using System.Windows.Markup;
using Lanlavik.Data;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
	public class DonneeFormuleView : EntityViewBase<DonneeFormule>
	{
		static DonneeFormuleView()
		{
			DonneeFormuleViewInstance.SetDefaultValues += new EventHandler<EntityInstancePropertySetDefaultValuesEventArgs<DonneeFormule, DonneeFormuleView>>(DonneeFormuleViewInstance_SetDefaultValues);
		}

		#region Propriétés de variables
		public static readonly
			ViewBase<DonneeFormule>.ViewValueProperty<DonneeFormuleView, Noeud> ExpressionCompileeProperty =
			new ViewBase<DonneeFormule>.ViewValueProperty<DonneeFormuleView, Noeud>("ExpressionCompilee");

		public Noeud ExpressionCompilee
		{
			get { return GetValue<Noeud>(ExpressionCompileeProperty); }
			set { SetValue<Noeud>(ExpressionCompileeProperty, value); }
		}
		#endregion

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<DonneeFormule, DonneeFormuleView> DonneeFormuleViewInstance =
			new EntityInstanceProperty<DonneeFormule, DonneeFormuleView>();

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DonneeFormule, DonneeFormuleView, Guid> IdProperty =
			new EntityValueProperty<DonneeFormule, DonneeFormuleView, Guid>("Id");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DonneeFormule, DonneeFormuleView, string> ExpressionInterneProperty =
			new EntityValueProperty<DonneeFormule, DonneeFormuleView, string>("ExpressionInterne");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DonneeFormule, DonneeFormuleView, string> ExpressionMetierProperty =
			new EntityValueProperty<DonneeFormule, DonneeFormuleView, string>("ExpressionMetier");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid Id
		{
			get { return GetValue<Guid>(IdProperty); }
			set { SetValue<Guid>(IdProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string ExpressionInterne
		{
			get { return GetValue<string>(ExpressionInterneProperty); }
			set { SetValue<string>(ExpressionInterneProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string ExpressionMetier
		{
			get { return GetValue<string>(ExpressionMetierProperty); }
			set { SetValue<string>(ExpressionMetierProperty, value); }
		}

		private static void DonneeFormuleViewInstance_SetDefaultValues(
			object sender, EntityInstancePropertySetDefaultValuesEventArgs<DonneeFormule, DonneeFormuleView> e)
		{
			e.NewEntity.Id = Guid.NewGuid();
		}


		#region Comportement

		/// <summary>
		/// Méthode permetant de sauvegarder la formule à partir des instructions de parsing.
		/// Contrairement à la méthode Save, le même travail est fait mais il n'y a pas d'interaction avec la base.
		/// </summary>
		/// <param name="formuleView"></param>
		/// <returns></returns>
		public static BusinessResult<ResultatCompilation> CompilerFormule(DonneeFormuleView formuleView, EnumTypeDonnee? typeDonnee, bool verifierReferenceCirculaireSurDonneeFormule, Guid? classeMetierId, Guid? donneeDefinitionId, IEnumerable<Guid> listePerimetreId, Guid perimetreVersionId, Guid? versionId, bool estPourAdministration, bool utiliserVersionTest)
		{
			BusinessResult<ResultatCompilation> resultGlobal = new BusinessResult<ResultatCompilation>();

			BusinessResult<ErreurParseur> resultParseur = UIParseurRules.Analyser(formuleView);

			resultGlobal.Merge(resultParseur);

			if (resultGlobal.IsSuccess)
			{
				BusinessResult<ResultatCompilation> resultCompilation = Lanlavik.ServiceModel.ServiceProviderHelper<IParseurService>.Instance.CompilerFormule(formuleView.UpdatingEntity, typeDonnee, verifierReferenceCirculaireSurDonneeFormule, classeMetierId, donneeDefinitionId, listePerimetreId, perimetreVersionId, versionId, estPourAdministration, utiliserVersionTest);
				
				resultGlobal.Merge(resultCompilation);
				resultGlobal.Value = resultCompilation.Value;

				if (resultGlobal.IsSuccess)
				{
					formuleView.Entity.ExpressionCompilee = resultCompilation.Value.ExpressionCompilee;
				}


			}
			else
			{
				resultGlobal.Value = new ResultatCompilation { Erreur = resultParseur.Value };
			}

			return resultGlobal;
		}

		/// <summary>
		/// Méthode permettant de vérifier que la formule éditée est correct et que l'on retourne un type simple.
		/// Vérification que la formule compile correctement
		/// Vérification que la noeud compilé est bien un type simple
		/// </summary>
		/// <returns></returns>
		public static BusinessResult VerifierFormuleRetourneTypeSimple(DonneeFormuleView formuleView, bool verifierReferenceCirculaireSurDonneeFormule, IEnumerable<Guid> listePerimetreId, Guid perimetreVersionId, Guid? versionId, bool estPourAdministration, bool utiliserVersionTest)
		{
			BusinessResult resultGlobal = new BusinessResult();

			resultGlobal.Merge(CompilerFormule(formuleView, null, verifierReferenceCirculaireSurDonneeFormule, null, null, listePerimetreId, perimetreVersionId, versionId, estPourAdministration, utiliserVersionTest));

			if (resultGlobal.IsSuccess)
			{
				resultGlobal.Merge(VerifierExpressionCompileeTypeSimple(formuleView.Entity.ExpressionCompilee, formuleView));
			}

			return resultGlobal;
		}

		public static BusinessResult VerifierExpressionCompileeTypeSimple(Noeud noeud, EditableAdapterBase<DonneeFormule> formule)
		{
			BusinessResult resultGlobal = new BusinessResult();

			if (NoeudRules.EstTypeSimple(noeud) == false)
			{
				var formuleEntity = formule.Entity;

				resultGlobal.AddError(() => formuleEntity.ExpressionMetier,
					BusinessErrorKindsApplicationParametree.TypeRetourFormule,
					BusinessErrorResApplicationParametree.Parseur.TypeSimpleRetourFormule);
			}

			return resultGlobal;
		}

		#endregion

	}
}
