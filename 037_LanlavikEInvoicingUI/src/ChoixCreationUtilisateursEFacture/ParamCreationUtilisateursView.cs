using System;
using System.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.EInvoicing.Rules;
using Lanlavik.EInvoicing.UIEntities;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.EInvoicing.UI;
using Lanlavik.Data;
using Lanlavik.EInvoicing.Contracts;

namespace Lanlavik.EInvoicing.UI.ChoixCreationUtilisateursEFacture
{
	/// <summary>
	/// Formulaire qui permet le paramétrage du compte e-facture entreprise Cegid à créer dans le tenant partenaire
	/// </summary>
	public class ParamCreationUtilisateursView: EntityViewBase<Lanlavik.EInvoicing.UIEntities.ParamCreationUtilisateurs>
	{
		public ParamCreationUtilisateursView()
		{
			ParamCreationUtilisateursViewInstance.SetDefaultValues += new EventHandler<EntityInstancePropertySetDefaultValuesEventArgs<Lanlavik.EInvoicing.UIEntities.ParamCreationUtilisateurs, ParamCreationUtilisateursView>>(ParamCreationUtilisateursViewInstance_SetDefaultValues);
			ParamCreationUtilisateursViewInstance.Validating += new EventHandler<EntityInstancePropertyValidatingEventArgs<Lanlavik.EInvoicing.UIEntities.ParamCreationUtilisateurs, ParamCreationUtilisateursView>>(ParamCreationUtilisateursViewInstance_Validating);
		}

		private void ParamCreationUtilisateursViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<Lanlavik.EInvoicing.UIEntities.ParamCreationUtilisateurs, ParamCreationUtilisateursView> e)
		{
			e.NewEntity.CreeUtilisateurCourant = true;
			e.NewEntity.CreeUtilisateurEntreprise = true;
		}

		private void ParamCreationUtilisateursViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<Lanlavik.EInvoicing.UIEntities.ParamCreationUtilisateurs, ParamCreationUtilisateursView> e)
		{
			if (e.EntityView.CreeUtilisateurCourant == false
				&& e.EntityView.CreeUtilisateurEntreprise == false)
			{
				e.EntityView.CheckBusinessError(BusinessErrorKinds.Empty, "EInvoicing.ChoixCreationUtilisateursEFactureForm.AucunUtilisateurSelectionne");
			}
		}

		/// <summary>
		///  Indique si l'utilisateur copie de référence (utilisateur sur lequel est basé le paramétrage) entreprise courante, doit être créé dans le tenant partenaire de e-facture
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public System.Nullable<bool> CreeUtilisateurCourant
		{
			get
			{
				return GetValue(CreeUtilisateurCourantProperty);
			}
			set
			{
				SetValue(CreeUtilisateurCourantProperty, value);
			}
		}

		/// <summary>
		///  Indique si l'utilisateur commun entreprise, doit être créé dans le tenant partenaire de e-facture
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public System.Nullable<bool> CreeUtilisateurEntreprise
		{
			get
			{
				return GetValue(CreeUtilisateurEntrepriseProperty);
			}
			set
			{
				SetValue(CreeUtilisateurEntrepriseProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityInstanceProperty<Lanlavik.EInvoicing.UIEntities.ParamCreationUtilisateurs, ParamCreationUtilisateursView> ParamCreationUtilisateursViewInstance = new EntityInstanceProperty<Lanlavik.EInvoicing.UIEntities.ParamCreationUtilisateurs, ParamCreationUtilisateursView>();

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.EInvoicing.UIEntities.ParamCreationUtilisateurs, ParamCreationUtilisateursView, System.Nullable<System.Boolean>> CreeUtilisateurCourantProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.EInvoicing.UIEntities.ParamCreationUtilisateurs, ParamCreationUtilisateursView, System.Nullable<System.Boolean>>("CreeUtilisateurCourant");

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.EInvoicing.UIEntities.ParamCreationUtilisateurs, ParamCreationUtilisateursView, System.Nullable<System.Boolean>> CreeUtilisateurEntrepriseProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.EInvoicing.UIEntities.ParamCreationUtilisateurs, ParamCreationUtilisateursView, System.Nullable<System.Boolean>>("CreeUtilisateurEntreprise");
	}
}
