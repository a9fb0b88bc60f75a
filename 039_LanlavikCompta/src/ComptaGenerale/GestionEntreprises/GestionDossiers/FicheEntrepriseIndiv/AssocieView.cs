using System;
using System.CodeDom.Compiler;

using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.Common.Entreprises;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Parametres;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntreprise;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv
{
	public class AssocieView : EntityViewBase<Associe>
	{
		#region Property Descriptions
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<Associe, AssocieView> AssocieViewInstance = new EntityInstanceProperty<Associe, AssocieView>();

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Associe, AssocieView, Guid> IdProperty = new EntityValueProperty<Associe, AssocieView, Guid>("Id");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Associe, AssocieView, DateTime?> DateDescriptionProperty = new EntityValueProperty<Associe, AssocieView, DateTime?>("DateDescription");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Associe, AssocieView, TypeDenomination> TypeDenominationProperty = new EntityValueProperty<Associe, AssocieView, TypeDenomination>("TypeDenomination");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Associe, AssocieView, decimal?> NombrePartsActionProperty = new EntityValueProperty<Associe, AssocieView, decimal?>("NombrePartsAction");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Associe, AssocieView, decimal?> NbDroitsVoteProperty = new EntityValueProperty<Associe, AssocieView, decimal?>("NbDroitsVote");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Associe, AssocieView, decimal?> PourcDetentionIndirecteProperty = new EntityValueProperty<Associe, AssocieView, decimal?>("PourcDetentionIndirecte");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Associe, AssocieView, decimal?> NbPartsNueProprieteProperty = new EntityValueProperty<Associe, AssocieView, decimal?>("NbPartsNuePropriete");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Associe, AssocieView, decimal?> NbPartsUsufruitProperty = new EntityValueProperty<Associe, AssocieView, decimal?>("NbPartsUsufruit");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Associe, AssocieView, decimal?> PourcentageDetentionProperty = new EntityValueProperty<Associe, AssocieView, decimal?>("PourcentageDetention");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<Associe, AssocieView, PersonnePhysique, PersonnePhysiqueView> PersonnePhysiqueProperty = new EntityReferenceProperty<Associe, AssocieView, PersonnePhysique, PersonnePhysiqueView>("PersonnePhysique");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<Associe, AssocieView, Entreprise, EntrepriseView> EntrepriseProperty = new EntityReferenceProperty<Associe, AssocieView, Entreprise, EntrepriseView>("Entreprise");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<Associe, AssocieView, AssociationEntrepriseTiers, AssociationEntrepriseTiersView> AssociationProperty = new EntityReferenceProperty<Associe, AssocieView, AssociationEntrepriseTiers, AssociationEntrepriseTiersView>("Association");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<Associe, AssocieView, Etablissement, EtablissementView> EtablissementProperty = new EntityReferenceProperty<Associe, AssocieView, Etablissement, EtablissementView>("Etablissement");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Associe, AssocieView, bool?> EstSignataireProperty = new EntityValueProperty<Associe, AssocieView, bool?>("EstSignataire");
		#endregion

		public AssocieView()
		{
		}

		public string NomComplet
		{
			get
			{
				BusinessResult<string> lBRComplet = new BusinessResult<string>();
				if (TypeDenomination == TypeDenomination.Particulier)
				{
					if (PersonnePhysique != null && PersonnePhysique.Description != null)
					{
						lBRComplet = GenereNomComplet(PersonnePhysique.Description.Titre, PersonnePhysique.Description.NomUsage, PersonnePhysique.Prenom);
					}
				}
				else
				{
					if (Entreprise != null && Entreprise.Description != null)
					{
						lBRComplet = GenereNomComplet(Entreprise.Description.Titre, Entreprise.Description.Denomination);
					}
				}
				this.CheckBusinessResult(lBRComplet);
				return lBRComplet.Value;
			}
		}

		public Adresse Adresse
		{
			get
			{
				Adresse lAdresse = new Adresse();
				if (TypeDenomination == TypeDenomination.Particulier)
				{
					if (PersonnePhysique != null && PersonnePhysique.Description != null)
					{
						lAdresse = PersonnePhysique.Description.Adresse.Entity;
					}
				}
				else
				{
					if (Entreprise != null && Entreprise.Description != null)
					{
						lAdresse = Entreprise.Description.AdresseSiegeSocial.Entity;
					}
				}
				return lAdresse;
			}
		}

		#region Generated Properties
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid Id
		{
			get { return GetValue<Guid>(IdProperty); }
			set { SetValue<Guid>(IdProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DateTime? DateDescription
		{
			get { return GetValue<DateTime?>(DateDescriptionProperty); }
			set { SetValue<DateTime?>(DateDescriptionProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public TypeDenomination TypeDenomination
		{
			get { return GetValue<TypeDenomination>(TypeDenominationProperty); }
			set { SetValue<TypeDenomination>(TypeDenominationProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public decimal? NombrePartsAction
		{
			get { return GetValue<decimal?>(NombrePartsActionProperty); }
			set { SetValue<decimal?>(NombrePartsActionProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public decimal? NbDroitsVote
		{
			get { return GetValue<decimal?>(NbDroitsVoteProperty); }
			set { SetValue<decimal?>(NbDroitsVoteProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public decimal? PourcDetentionIndirecte
		{
			get { return GetValue<decimal?>(PourcDetentionIndirecteProperty); }
			set { SetValue<decimal?>(PourcDetentionIndirecteProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public decimal? NbPartsNuePropriete
		{
			get { return GetValue<decimal?>(NbPartsNueProprieteProperty); }
			set { SetValue<decimal?>(NbPartsNueProprieteProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public decimal? NbPartsUsufruit
		{
			get { return GetValue<decimal?>(NbPartsUsufruitProperty); }
			set { SetValue<decimal?>(NbPartsUsufruitProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public decimal? PourcentageDetention
		{
			get { return GetValue<decimal?>(PourcentageDetentionProperty); }
			set { SetValue<decimal?>(PourcentageDetentionProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public PersonnePhysiqueView PersonnePhysique
		{
			get { return GetValue<PersonnePhysiqueView>(PersonnePhysiqueProperty); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public EntrepriseView Entreprise
		{
			get { return GetValue<EntrepriseView>(EntrepriseProperty); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public AssociationEntrepriseTiersView Association
		{
			get { return GetValue<AssociationEntrepriseTiersView>(AssociationProperty); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public EtablissementView Etablissement
		{
			get { return GetValue<EtablissementView>(EtablissementProperty); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstSignataire
		{
			get { return GetValue<bool?>(EstSignataireProperty); }
			set { SetValue<bool?>(EstSignataireProperty, value); }
		}
		#endregion

		#region Private Methods
		private BusinessResult<string> GenereNomComplet(Guid? titre, string nom, string prenom=null)
		{
			BusinessResult<string> lBR = new BusinessResult<string>();
			BusinessResult lBRTmp;
			Titre lTitre = new Titre();
			if (!titre.IsNullOrEmpty())
			{
				lTitre = Module.InstanceFor<ParametresTiersBusinessDataProvider>(ParametresTiersBusinessDataProvider.DefaultDescription).LireTitre(new Titre() { Id = titre.Value }, out lBRTmp);
				lBR.Merge(lBRTmp);
			}
			if (lBR.IsSuccess && lTitre != null)
			{
				lBR.Value = FicheEntrepriseRules.GenereNomComplet(lTitre.LibelleListe, nom, prenom);
			}
			else
			{
				lBR.Value = FicheEntrepriseRules.GenereNomComplet(string.Empty, nom, prenom);
			}
			return lBR;
		}

		#endregion

	}
}
