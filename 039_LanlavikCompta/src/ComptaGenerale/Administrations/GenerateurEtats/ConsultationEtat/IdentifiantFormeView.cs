using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using System.CodeDom.Compiler;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtat
{
	/// <summary>
	/// Classe de la vue de l'entité <see cref="IdentifiantForme "/>
	/// </summary>
	public class IdentifiantFormeView : EntityViewBase<IdentifiantForme>
	{
    	
		#region Champs statiques
		
		/// <summary>
/// Propriété d'instance IdentifiantFormeViewInstance.
/// </summary>
[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.IdentifiantForme, Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtat.IdentifiantFormeView> IdentifiantFormeViewInstance;
/// <summary>
/// Pas de résumé pour la propriété PerimetreId
/// </summary>
[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.IdentifiantForme, Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtat.IdentifiantFormeView, System.Guid> PerimetreIdProperty;
/// <summary>
/// Pas de résumé pour la propriété TypeForme
/// </summary>
[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.IdentifiantForme, Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtat.IdentifiantFormeView, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeForme> TypeFormeProperty;
/// <summary>
/// Pas de résumé pour la propriété Code
/// </summary>
[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.IdentifiantForme, Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtat.IdentifiantFormeView, string> CodeProperty;
		#endregion
  		
		/// <summary>
		/// Initialise les champs statiques de la classe
		/// </summary>
		static IdentifiantFormeView()
		{
			#region Initialisation des champs statiques
			
			IdentifiantFormeView.IdentifiantFormeViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.IdentifiantForme, Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtat.IdentifiantFormeView>();
IdentifiantFormeView.PerimetreIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.IdentifiantForme, Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtat.IdentifiantFormeView, System.Guid>("PerimetreId");
IdentifiantFormeView.TypeFormeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.IdentifiantForme, Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtat.IdentifiantFormeView, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeForme>("TypeForme");
IdentifiantFormeView.CodeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.IdentifiantForme, Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtat.IdentifiantFormeView, string>("Code");

			#endregion
		}

		#region Proprietes

		/// <summary>
		/// The PropertyDescription of the PerimetreId property.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid PerimetreId
		{
			get
			{
				return this.GetValue<System.Guid>(IdentifiantFormeView.PerimetreIdProperty);
			}

			set
			{
				this.SetValue<System.Guid>(IdentifiantFormeView.PerimetreIdProperty, value);
			}
  		}
		
		/// <summary>
		/// The PropertyDescription of the TypeForme property.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeForme TypeForme
		{
			get
			{
				return this.GetValue<Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeForme>(IdentifiantFormeView.TypeFormeProperty);
			}

			set
			{
				this.SetValue<Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeForme>(IdentifiantFormeView.TypeFormeProperty, value);
			}
  		}
		
		/// <summary>
		/// The PropertyDescription of the Code property.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Code
		{
			get
			{
				return this.GetValue<string>(IdentifiantFormeView.CodeProperty);
			}

			set
			{
				this.SetValue<string>(IdentifiantFormeView.CodeProperty, value);
			}
  		}
		
  		#endregion
 
	}
}
