using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using System.CodeDom.Compiler;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtat
{
	/// <summary>
	/// Classe de base des vues des entités dérivées de <see cref="GeVersionBase"/>
	/// </summary>
	public class GeVersionBaseView<T> : EntityViewBase<T> where T : GeVersionBase
	{

		#region Champs statiques

		/// <summary>
		/// Propriété d'instance GeVersionBaseViewInstance.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<T, GeVersionBaseView<T>> GeVersionBaseViewInstance;
		/// <summary>
		/// Pas de résumé pour la propriété NumeroVersion
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<T, GeVersionBaseView<T>, string> NumeroVersionProperty;
		/// <summary>
		/// Pas de résumé pour la propriété Libelle
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<T, GeVersionBaseView<T>, string> LibelleProperty;
		/// <summary>
		/// Pas de résumé pour la propriété DateCreation
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<T, GeVersionBaseView<T>, DateTime?> DateCreationProperty;
		/// <summary>
		/// Pas de résumé pour la propriété DateModification
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<T, GeVersionBaseView<T>, DateTime?> DateModificationProperty;
		/// <summary>
		/// Pas de résumé pour la propriété Statut
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<T, GeVersionBaseView<T>, StatutVersion> StatutProperty;
		#endregion

		/// <summary>
		/// Initialise les champs statiques de la classe
		/// </summary>
		static GeVersionBaseView()
		{
			#region Initialisation des champs statiques

			GeVersionBaseView<T>.GeVersionBaseViewInstance = new EntityInstanceProperty<T, GeVersionBaseView<T>>();
			GeVersionBaseView<T>.NumeroVersionProperty = new EntityValueProperty<T, GeVersionBaseView<T>, string>("NumeroVersion");
			GeVersionBaseView<T>.LibelleProperty = new EntityValueProperty<T, GeVersionBaseView<T>, string>("Libelle");
			GeVersionBaseView<T>.DateCreationProperty = new EntityValueProperty<T, GeVersionBaseView<T>, DateTime?>("DateCreation");
			GeVersionBaseView<T>.DateModificationProperty = new EntityValueProperty<T, GeVersionBaseView<T>, DateTime?>("DateModification");
			GeVersionBaseView<T>.StatutProperty = new EntityValueProperty<T, GeVersionBaseView<T>, StatutVersion>("Statut");

			#endregion
		}

		#region Proprietes

		/// <summary>
		/// Numéro de la version.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string NumeroVersion
		{
			get
			{
				return this.GetValue<string>(GeVersionBaseView<T>.NumeroVersionProperty);
			}

			set
			{
				this.SetValue<string>(GeVersionBaseView<T>.NumeroVersionProperty, value);
			}
		}

		/// <summary>
		/// Libellé de la version.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Libelle
		{
			get
			{
				return this.GetValue<string>(GeVersionBaseView<T>.LibelleProperty);
			}

			set
			{
				this.SetValue<string>(GeVersionBaseView<T>.LibelleProperty, value);
			}
		}

		/// <summary>
		/// Date de création de la version.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DateTime? DateCreation
		{
			get
			{
				return this.GetValue<DateTime?>(GeVersionBaseView<T>.DateCreationProperty);
			}

			set
			{
				this.SetValue<DateTime?>(GeVersionBaseView<T>.DateCreationProperty, value);
			}
		}

		/// <summary>
		/// Date de modification de la version.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DateTime? DateModification
		{
			get
			{
				return this.GetValue<DateTime?>(GeVersionBaseView<T>.DateModificationProperty);
			}

			set
			{
				this.SetValue<DateTime?>(GeVersionBaseView<T>.DateModificationProperty, value);
			}
		}

		/// <summary>
		/// Statut de la version.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public StatutVersion Statut
		{
			get
			{
				return this.GetValue<StatutVersion>(GeVersionBaseView<T>.StatutProperty);
			}

			set
			{
				this.SetValue<StatutVersion>(GeVersionBaseView<T>.StatutProperty, value);
			}
		}

		#endregion

	}
}
