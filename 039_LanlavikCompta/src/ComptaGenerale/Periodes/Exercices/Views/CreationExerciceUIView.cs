#region Namespaces
using System;
using System.CodeDom.Compiler;
using System.Data;
using System.Text;
using System.Windows;
using System.Xml.Serialization;

using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

using Lanlavik.Compta.Common;

using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
#endregion

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Views
{
	/// <summary>
	/// Représente une vue sur <see cref="CreationExerciceUI"/>
	/// </summary>
	public class CreationExerciceUIView : EntityViewBase<CreationExerciceUI>
	{
		#region Properties

		/// <summary>
		/// Instance only property definition for <see cref="CreationExerciceUI"/>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<CreationExerciceUI, CreationExerciceUIView> CreationExerciceUIViewInstance;
		
		/// <summary>
		/// Property definition for <see cref="CreationExerciceUIView.ExerciceN"/>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<CreationExerciceUI, CreationExerciceUIView, Exercice, ExerciceView> ExerciceNProperty;
		
		/// <summary>
		/// Property definition for <see cref="CreationExerciceUIView.ExerciceN1"/>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<CreationExerciceUI, CreationExerciceUIView, Exercice, ExerciceView> ExerciceN1Property;
		static CreationExerciceUIView()
		{
			CreationExerciceUIViewInstance = new EntityInstanceProperty<CreationExerciceUI, CreationExerciceUIView>();
			ExerciceNProperty = new EntityReferenceProperty<CreationExerciceUI, CreationExerciceUIView, Exercice, ExerciceView>("ExerciceN");
			ExerciceN1Property = new EntityReferenceProperty<CreationExerciceUI, CreationExerciceUIView, Exercice, ExerciceView>("ExerciceN1");
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="CreationExerciceUIView"/> class.
		/// </summary>
		public CreationExerciceUIView() : base()
		{
			ExerciceView.DtFinProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<Exercice, ExerciceView, Nullable<DateTime>>>(DtFinProperty_Changing);

			CreationExerciceUIViewInstance.Validating += new EventHandler<EntityInstancePropertyValidatingEventArgs<CreationExerciceUI,CreationExerciceUIView>>(CreationExerciceUIViewInstance_Validating);
			
		}
		/// <summary>
		/// Evenement changement du changement de date de fin de l'exercice
		/// </summary>
		/// <param name="sender">objet qui déclenche l'évènement</param>
		/// <param name="e">arguments liés à l'évènement</param>
		private void DtFinProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<Exercice, ExerciceView, Nullable<System.DateTime>> e)
		{
			if (e.EntityView != ExerciceN1)
				return;

			if (ExerciceRules.EstDureeExerciceDifferente1An(e.EntityView.UpdatingEntity.DtDeb, e.ProposedValue))
			{
				if (DialogBox.Confirm(ApplicationResources.Instance.GetString("ComptaGenerale.Periodes.Exercices.Erreurs.EstDureeExerciceDifferente1An")) == MessageBoxResult.OK)
				{
					if (!ExerciceRules.EstDateFinExerciceDateFinMois(e.ProposedValue))
					{
						if (DialogBox.Confirm(ApplicationResources.Instance.GetString("ComptaGenerale.Periodes.Exercices.Erreurs.EstDateFinExerciceDansMois")) != MessageBoxResult.OK)
						{
							e.CancelValue = true;
						}
					}
				}
				else
				{
					e.CancelValue = true;
				}
			}
		}

		private void CreationExerciceUIViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<CreationExerciceUI, CreationExerciceUIView> e)
		{
			if (e.EntityView != this)
				return;

			// Cas de la validation des dates d'un exercice nouvellement créé
			var lResult = Module.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerListeExercice(EntreeComptaUIContext.DefaultContext.DossierId);
			e.BusinessResult.Merge(lResult);
			if (e.BusinessResult.IsSuccess && lResult.Value != null)
			{
				e.BusinessResult.Merge(ExerciceRules.EstExerciceValide(e.EntityView.ExerciceN1.UpdatingEntity, lResult.Value));
			}

		}

		public void LancerTestValiditeExerciceGI()
		{
			//Critère supplémentaire si l'exercice est sous GI en mode mixte
			BusinessResult<Exercice> lExerciceGI = ExerciceServiceManager.DonnerExerciceSuivantGI(EntreeComptaUIContext.DefaultContext.DossierId, this.ExerciceN.Entity.DtFin);
			if (CheckBusinessResult(lExerciceGI) && lExerciceGI.Value!=null )
			{
				CheckBusinessResult(ExerciceRules.EstExerciceValideAvecGestionInterne(this.ExerciceN.Entity, this.ExerciceN1.Entity, lExerciceGI.Value));
			}
		}
		#endregion

		#region Properties strongly typed getter/setters
		
		/// <summary>
		/// Gets/sets the value for the Exercice N
		/// </summary>
		/// <value>
		/// Property holder for <see cref="CreationExerciceUI.ExerciceN"/>
		/// </value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ExerciceView ExerciceN
		{
			get
			{
				return GetValue<ExerciceView>(ExerciceNProperty);
			}
		}
		
		/// <summary>
		/// Gets/sets the value for the Exercice N+1
		/// </summary>
		/// <value>
		/// Property holder for <see cref="CreationExerciceUI.ExerciceN1"/>
		/// </value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ExerciceView ExerciceN1
		{
			get
			{
				return GetValue<ExerciceView>(ExerciceN1Property);
			}
		}
		#endregion 
	}
}
