using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Windows;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntreprise;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.PostalAddress;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;


namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise
{
	public class AssocieComplementsUIView : EntityViewBase<AssocieComplementsUI>
	{
		public static readonly ViewBase<AssocieComplementsUI>.ViewValueProperty<AssocieComplementsUIView, string> CommuneNaissanceIdProperty = new ViewBase<AssocieComplementsUI>.ViewValueProperty<AssocieComplementsUIView, string>("CommuneNaissanceId");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<AssocieComplementsUI, AssocieComplementsUIView> AssocieComplementsUIViewInstance = new EntityInstanceProperty<AssocieComplementsUI, AssocieComplementsUIView>();

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<AssocieComplementsUI, AssocieComplementsUIView, AssocieCoordonneesUI, AssocieCoordonneesUIView> CoordonneesProperty = new EntityReferenceProperty<AssocieComplementsUI, AssocieComplementsUIView, AssocieCoordonneesUI, AssocieCoordonneesUIView>("Coordonnees");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<AssocieComplementsUI, AssocieComplementsUIView, DateTime?> DateNaissanceProperty = new EntityValueProperty<AssocieComplementsUI, AssocieComplementsUIView, DateTime?>("DateNaissance");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<AssocieComplementsUI, AssocieComplementsUIView, string> CommuneNaissanceProperty = new EntityValueProperty<AssocieComplementsUI, AssocieComplementsUIView, string>("CommuneNaissance");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<AssocieComplementsUI, AssocieComplementsUIView, string> NomNaissanceProperty = new EntityValueProperty<AssocieComplementsUI, AssocieComplementsUIView, string>("NomNaissance");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<AssocieComplementsUI, AssocieComplementsUIView, string> PaysNaissanceProperty = new EntityValueProperty<AssocieComplementsUI, AssocieComplementsUIView, string>("PaysNaissance");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<AssocieComplementsUI, AssocieComplementsUIView, string> NumeroSecuriteSocialeProperty = new EntityValueProperty<AssocieComplementsUI, AssocieComplementsUIView, string>("NumeroSecuriteSociale");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<AssocieComplementsUI, AssocieComplementsUIView, string> CleSecuriteSocialeProperty = new EntityValueProperty<AssocieComplementsUI, AssocieComplementsUIView, string>("CleSecuriteSociale");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<AssocieComplementsUI, AssocieComplementsUIView, string> NumFiscalProperty = new EntityValueProperty<AssocieComplementsUI, AssocieComplementsUIView, string>("NumFiscal");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<AssocieComplementsUI, AssocieComplementsUIView, string> DepartementNaissanceIdProperty = new EntityValueProperty<AssocieComplementsUI, AssocieComplementsUIView, string>("DepartementNaissanceId");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<AssocieComplementsUI, AssocieComplementsUIView, string> DepartementNaissanceProperty = new EntityValueProperty<AssocieComplementsUI, AssocieComplementsUIView, string>("DepartementNaissance");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<AssocieComplementsUI, AssocieComplementsUIView, bool?> SignataireProperty = new EntityValueProperty<AssocieComplementsUI, AssocieComplementsUIView, bool?>("Signataire");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<AssocieComplementsUI, AssocieComplementsUIView, Guid?> FonctionProperty = new EntityValueProperty<AssocieComplementsUI, AssocieComplementsUIView, Guid?>("Fonction");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<AssocieComplementsUI, AssocieComplementsUIView, SituationFamiliale?> SituationFamilialeProperty = new EntityValueProperty<AssocieComplementsUI, AssocieComplementsUIView, SituationFamiliale?>("SituationFamiliale");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<AssocieComplementsUI, AssocieComplementsUIView, RegimeMatrimonial?> RegimeMatrimonialProperty = new EntityValueProperty<AssocieComplementsUI, AssocieComplementsUIView, RegimeMatrimonial?>("RegimeMatrimonial");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<AssocieComplementsUI, AssocieComplementsUIView, DateTime?> DateDecesProperty = new EntityValueProperty<AssocieComplementsUI, AssocieComplementsUIView, DateTime?>("DateDeces");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<AssocieComplementsUI, AssocieComplementsUIView, bool?> EstDirigeantNonAssocieProperty = new EntityValueProperty<AssocieComplementsUI, AssocieComplementsUIView, bool?>("EstDirigeantNonAssocie");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<AssocieComplementsUI, AssocieComplementsUIView, bool?> ParticipeAExploitationProperty = new EntityValueProperty<AssocieComplementsUI, AssocieComplementsUIView, bool?>("ParticipeAExploitation");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<AssocieComplementsUI, AssocieComplementsUIView, TypeDenomination> TypeDenominationProperty = new EntityValueProperty<AssocieComplementsUI, AssocieComplementsUIView, TypeDenomination>("TypeDenomination");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<AssocieComplementsUI, AssocieComplementsUIView, DateTime?> DateDebutActiviteProperty = new EntityValueProperty<AssocieComplementsUI, AssocieComplementsUIView, DateTime?>("DateDebutActivite");

		static AssocieComplementsUIView()
		{
			AssocieComplementsUIViewInstance.Initialized += AssocieComplementsUIViewInstance_Initialized;
			DateDecesProperty.Changing += DateDecesProperty_Changing;
			DateNaissanceProperty.Changing += DateNaissanceProperty_Changing;
			SituationFamilialeProperty.Changed += SituationFamilialeProperty_Changed;
			NumeroSecuriteSocialeProperty.Changing += NumeroSecuriteSocialeProperty_Changing;
			NumeroSecuriteSocialeProperty.Changed += NumeroSecuriteSocialeProperty_Changed;
			PaysNaissanceProperty.Changed += PaysNaissanceProperty_Changed;
			CleSecuriteSocialeProperty.Changed += CleSecuriteSocialeProperty_Changed;
			DepartementNaissanceIdProperty.Changed += DepartementNaissanceIdProperty_Changed;
			CommuneNaissanceIdProperty.Changed += CommuneNaissanceIdProperty_Changed;

			NomNaissanceProperty.MaxLength = 30;
			CommuneNaissanceProperty.MaxLength = 60;
			NumeroSecuriteSocialeProperty.MaxLength = 13;
			NumeroSecuriteSocialeProperty.FilterChar = "0123456789AB";
			CleSecuriteSocialeProperty.MaxLength = 2;
			CleSecuriteSocialeProperty.FilterChar = "0123456789AB";
			NumFiscalProperty.MaxLength = 13;
			NumFiscalProperty.FilterChar = "0123456789";
		}

		private static void DateDecesProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<AssocieComplementsUI, AssocieComplementsUIView, DateTime?> e)
		{
			// Vérifier que la date de décès n'est pas antérieure à la date de naissance
			if (e.ProposedValue.HasValue && DateHelper.IsLessThan(e.ProposedValue, e.EntityView.DateNaissance, DateComparisonType.DateOnly))
			{
				e.BusinessResult.AddError(() => e.EntityView.DateNaissance, COBusinessErrorKinds.ValeurDebutSuperieureValeurFin,
										  "ComptaGenerale.GestionEntreprises.GestionDossiers.AssociesControl.DateNaissanceSuperieurDateDeces");
			}
		}

		private static void DateNaissanceProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<AssocieComplementsUI, AssocieComplementsUIView, DateTime?> e)
		{
			// Vérifier que la date de naissance n'est pas postérieure à la date de décès
			if (e.ProposedValue.HasValue && DateHelper.IsGreaterThan(e.ProposedValue, e.EntityView.DateDeces, DateComparisonType.DateOnly))
			{
				e.BusinessResult.AddError(() => e.EntityView.DateNaissance, COBusinessErrorKinds.ValeurDebutSuperieureValeurFin,
										  "ComptaGenerale.GestionEntreprises.GestionDossiers.AssociesControl.DateNaissanceSuperieurDateDeces");
			}
		}

		private static void SituationFamilialeProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<AssocieComplementsUI, AssocieComplementsUIView, SituationFamiliale?> e)
		{
			if (e.EntityView.SituationFamiliale.GetValueOrDefault() != Lanlavik.CFGIP.General.Parametres.Tiers.SituationFamiliale.Marie)
			{
				e.EntityView.RegimeMatrimonial = null;
			}
		}

		private static void NumeroSecuriteSocialeProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<AssocieComplementsUI, AssocieComplementsUIView, string> e)
		{
			e.BusinessResult.Merge(FicheEntrepriseRules.VerifierNumeroSS(e.ProposedValue));
		}

		private static void NumeroSecuriteSocialeProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<AssocieComplementsUI, AssocieComplementsUIView, string> e)
		{
			e.EntityView.CleSecuriteSociale = FicheEntrepriseRules.CalculerCleSS(e.CurrentValue);
		}

		private static void PaysNaissanceProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<AssocieComplementsUI, AssocieComplementsUIView, string> e)
		{
			// Si le pays a changé, on réinitialise la Commune de Naissance
			if (!string.IsNullOrEmpty(e.OldValue))
			{
				e.EntityView.CommuneNaissanceId = string.Empty;
				e.EntityView.CommuneNaissance = string.Empty;
			}

			// Si le pays de naissance est FRANCE, on récupère le departement sinon on laisse vide.
			if (string.Equals(e.CurrentValue, EnumHelper.GetDataValue(TargetCountries.France), StringComparison.OrdinalIgnoreCase))
			{
				if (!string.IsNullOrEmpty(e.OldValue))
				{
					e.EntityView.DepartementNaissance = string.Empty;
				}
			}
			else
			{
				if (e.CurrentValue == null)
				{
					e.EntityView.DepartementNaissance = string.Empty;
				}
				else
				{
					e.EntityView.DepartementNaissance = "99";
				}
			}
		}

		private static void CleSecuriteSocialeProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<AssocieComplementsUI, AssocieComplementsUIView, string> e)
		{
			if (!String.IsNullOrEmpty(e.EntityView.CleSecuriteSociale))
			{
				// Completer la cle si le champ ne contient qu'un caractere
				if (e.EntityView.CleSecuriteSociale.Length == 1)
				{
					e.EntityView.CleSecuriteSociale = @"0" + e.EntityView.CleSecuriteSociale;
				}

				// Calculer la cle attendue pour le numero SS
				String numeroSsCalcule = FicheEntrepriseRules.CalculerCleSS(e.EntityView.NumeroSecuriteSociale);
				if (!e.EntityView.CleSecuriteSociale.Equals(numeroSsCalcule, StringComparison.CurrentCultureIgnoreCase) &&
					(DialogBox.Confirm("ComptaGenerale.GestionEntreprises.GestionDossiers.AssociesControl.CleSSNonValide", e.EntityView.CleSecuriteSociale, numeroSsCalcule) == MessageBoxResult.OK))
				{
					e.EntityView.CleSecuriteSociale = numeroSsCalcule;
				}
			}
		}

		private static void DepartementNaissanceIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<AssocieComplementsUI, AssocieComplementsUIView, string> e)
		{
			var businessResult = ((IObjectProvider)e.EntityView.Module).InstanceFor<CFGIPAdresseDataProvider>(CFGIPAdresseDataProvider.AppDescription).GetRegionLevel2(new RegionLevel2 { Code = e.EntityView.DepartementNaissanceId });

			if (e.EntityView.CheckBusinessResult(businessResult) && businessResult.Value != null)
			{
				e.EntityView.SetValueWithoutEdit(DepartementNaissanceProperty, businessResult.Value.Name);
			}
		}

		private static void CommuneNaissanceIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<AssocieComplementsUI, AssocieComplementsUIView, string> e)
		{
			BusinessResult businessResult;
			City city = ((IObjectProvider)e.EntityView.Module).InstanceFor<CFGIPAdresseDataProvider>(CFGIPAdresseDataProvider.AppDescription).GetCity(new LocationFilter { CityId = e.EntityView.CommuneNaissanceId }, out businessResult);
			if (e.EntityView.CheckBusinessResult(businessResult) && city != null)
			{
				e.EntityView.SetValueWithoutEdit(CommuneNaissanceProperty, city.Name);
			}
		}

		private static void AssocieComplementsUIViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<AssocieComplementsUI, AssocieComplementsUIView> e)
		{
			if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues) return;

			if (!String.IsNullOrEmpty(e.EntityView.CommuneNaissance))
			{ 
				BusinessResult businessResult;
				e.EntityView.CommuneNaissanceId = ((IObjectProvider)e.EntityView.Module).InstanceFor<CFGIPAdresseDataProvider>(CFGIPAdresseDataProvider.AppDescription).DonneIdCommune(e.EntityView.CommuneNaissance, out businessResult);
				e.EntityView.CheckBusinessResult(businessResult);
			}
		}

		[DependOn("Fonction")]
		public string LibelleFonction
		{
			get
			{
				if (Fonction.HasValue && !GuidHelper.IsNullOrEmpty(Fonction.Value))
				{
					BusinessResult<FonctionInterlocuteur> resultatFonction = ((IObjectProvider)Module).InstanceFor<ParametresTiersBusinessDataProvider>(ParametresTiersBusinessDataProvider.DefaultDescription).LireFonctionInterlocuteur(new FonctionInterlocuteur { Id = Fonction.Value });
					if (CheckBusinessResult(resultatFonction) && resultatFonction.Value != null && !string.IsNullOrEmpty(resultatFonction.Value.Libelle))
					{
						return resultatFonction.Value.Libelle;
					}
				}
				return null;
			}
		}

		[DependOn("SituationFamiliale")]
		public RightType RegimeMatrimonialRightType
		{
			get
			{
				if (SituationFamiliale.GetValueOrDefault() == Lanlavik.CFGIP.General.Parametres.Tiers.SituationFamiliale.Marie)
				{
					return RightType.Update;
				}
				return RightType.None;
			}
		}

		[DependOn("TypeDenomination")]
		public Visibility BlocComplementParticulierRightType
		{
			get
			{
				if (TypeDenomination != TypeDenomination.Particulier)
				{
					return Visibility.Collapsed;
				}
				return Visibility.Visible;
			}
		}

		public string CommuneNaissanceId
		{
			get { return GetValue<string>(CommuneNaissanceIdProperty); }
			set { SetValue<string>(CommuneNaissanceIdProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public AssocieCoordonneesUIView Coordonnees
		{
			get { return GetValue<AssocieCoordonneesUIView>(CoordonneesProperty); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DateTime? DateNaissance
		{
			get { return GetValue<DateTime?>(DateNaissanceProperty); }
			set { SetValue<DateTime?>(DateNaissanceProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CommuneNaissance
		{
			get { return GetValue<string>(CommuneNaissanceProperty); }
			set { SetValue<string>(CommuneNaissanceProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string NomNaissance
		{
			get { return GetValue<string>(NomNaissanceProperty); }
			set { SetValue<string>(NomNaissanceProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string PaysNaissance
		{
			get { return GetValue<string>(PaysNaissanceProperty); }
			set { SetValue<string>(PaysNaissanceProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string NumeroSecuriteSociale
		{
			get { return GetValue<string>(NumeroSecuriteSocialeProperty); }
			set { SetValue<string>(NumeroSecuriteSocialeProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CleSecuriteSociale
		{
			get { return GetValue<string>(CleSecuriteSocialeProperty); }
			set { SetValue<string>(CleSecuriteSocialeProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string NumFiscal
		{
			get { return GetValue<string>(NumFiscalProperty); }
			set { SetValue<string>(NumFiscalProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string DepartementNaissanceId
		{
			get { return GetValue<string>(DepartementNaissanceIdProperty); }
			set { SetValue<string>(DepartementNaissanceIdProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string DepartementNaissance
		{
			get { return GetValue<string>(DepartementNaissanceProperty); }
			set { SetValue<string>(DepartementNaissanceProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? Signataire
		{
			get { return GetValue<bool?>(SignataireProperty); }
			set { SetValue<bool?>(SignataireProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid? Fonction
		{
			get { return GetValue<Guid?>(FonctionProperty); }
			set { SetValue<Guid?>(FonctionProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public SituationFamiliale? SituationFamiliale
		{
			get { return GetValue<SituationFamiliale?>(SituationFamilialeProperty); }
			set { SetValue<SituationFamiliale?>(SituationFamilialeProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public RegimeMatrimonial? RegimeMatrimonial
		{
			get { return GetValue<RegimeMatrimonial?>(RegimeMatrimonialProperty); }
			set { SetValue<RegimeMatrimonial?>(RegimeMatrimonialProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DateTime? DateDeces
		{
			get { return GetValue<DateTime?>(DateDecesProperty); }
			set { SetValue<DateTime?>(DateDecesProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstDirigeantNonAssocie
		{
			get { return GetValue<bool?>(EstDirigeantNonAssocieProperty); }
			set { SetValue<bool?>(EstDirigeantNonAssocieProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? ParticipeAExploitation
		{
			get { return GetValue<bool?>(ParticipeAExploitationProperty); }
			set { SetValue<bool?>(ParticipeAExploitationProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public TypeDenomination TypeDenomination
		{
			get { return GetValue<TypeDenomination>(TypeDenominationProperty); }
			set { SetValue<TypeDenomination>(TypeDenominationProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DateTime? DateDebutActivite
		{
			get { return GetValue<DateTime?>(DateDebutActiviteProperty); }
			set { SetValue<DateTime?>(DateDebutActiviteProperty, value); }
		}
	}
}
