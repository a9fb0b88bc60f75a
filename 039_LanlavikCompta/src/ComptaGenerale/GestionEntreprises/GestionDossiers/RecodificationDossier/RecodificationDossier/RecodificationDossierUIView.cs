using System;
using System.CodeDom.Compiler;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System.Windows.Controls;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.Common;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.RecodificationDossier.RecodificationDossier
{
	/// <summary>
	/// Vue de l'entité dont le schéma est un type complexe.
	/// </summary>
	public class RecodificationDossierUIView : EntityViewBase<RecodificationDossierUI>
	{
		static RecodificationDossierUIView()
		{
			NouveauCodeDossierProperty.FilterChar = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
			NouveauCodeDossierProperty.MaxLength = 7;
			NouveauCodeDossierProperty.CharacterCasing = CharacterCasing.Upper;

			//Validation du nouveau code de dossier
			RecodificationDossierUIViewInstance.Validating += (sender, e) =>
			{
				if (string.IsNullOrWhiteSpace(e.EntityView.UpdatingEntity.NouveauCodeDossier))
				{
					e.EntityView.CheckBusinessError(() => e.EntityView.NouveauCodeDossier, COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.GestionEntreprises.GestionDossiers.RecodificationDossierForm.CodeDossierVide");
				}

				var retour = ServiceProviderHelper<IDossierService>.Instance.ChargerDossierParCode(e.EntityView.UpdatingEntity.NouveauCodeDossier, NiveauContenuDossier.Entete, false);
				if (e.EntityView.CheckBusinessResult(retour))
				{
					if (retour.Value != null)
					{
						e.EntityView.CheckBusinessError(() => e.EntityView.NouveauCodeDossier, COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.GestionEntreprises.GestionDossiers.RecodificationDossierForm.CodeDossierExiste", e.EntityView.UpdatingEntity.NouveauCodeDossier);
					}
				}
			};
		}

		#region Propriétés surchargées

		/// <summary>
		/// Code du dossier (il ne peut pas être modifé)
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<RecodificationDossierUI, RecodificationDossierUIView, string> CodeDossierActuelProperty = new EntityValueProperty<RecodificationDossierUI, RecodificationDossierUIView, string>("CodeDossierActuel");

		/// <summary>
		/// Code du dossier (il ne peut pas être modifé)
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeDossierActuel
		{
			get
			{
				return GetValue(CodeDossierActuelProperty);
			}
			set
			{
				SetValue(CodeDossierActuelProperty, value);
			}
		}

		#endregion

		#region Propriétés spécifiques

		/// <summary>
		/// Code du nouveau dossier (il ne peut pas être null pour que le bouton OK soit actif)
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<RecodificationDossierUI, RecodificationDossierUIView, String> NouveauCodeDossierProperty = new EntityValueProperty<RecodificationDossierUI, RecodificationDossierUIView, string>("NouveauCodeDossier");

		/// <summary>
		/// Code du nouveau dossier (il ne peut pas être null pour que le bouton OK soit actif)
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public String NouveauCodeDossier
		{
			get
			{
				return GetValue(NouveauCodeDossierProperty);
			}
			set
			{
				SetValue(NouveauCodeDossierProperty, value);
			}
		}
		#endregion

		/// <summary>
		/// Instance de la vue <see cref="RecodificationDossierUIView" /> utilisée pour accéder aux propriétés de type <see cref="Lanlavik.Windows.Data.PropertyDescription.IEntityValueProperty{RecodificationDossierUI, RecodificationDossierUIView, String}" />.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<RecodificationDossierUI, RecodificationDossierUIView> RecodificationDossierUIViewInstance = new EntityInstanceProperty<RecodificationDossierUI, RecodificationDossierUIView>();

		/// <summary>
		/// Obtient la vue représentée par l'instance courante.
		/// </summary>		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public RecodificationDossierUIView()
		{
		}


	}
}
