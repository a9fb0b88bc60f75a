/*
 * Holds the editing state of a third party (tiers) and derives from it the rights and visibility
 * that the form binds to. Static descriptors declare each value; the typed properties further down
 * read and write through them. The instance constructor subscribes to descriptors of the child
 * views (identification, company details, address, bank accounts), so edits made in those children
 * reach this view. There, proposed values are validated, the immatriculation is recomputed, and a
 * single default bank account is kept. Most rights depend on the denomination type, the address
 * country and whether the tiers belongs to the dossier's perimeter.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows;

using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires.UIRules;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

using Lanlavik.Rights;
using Lanlavik.Data;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires.SaisieTiersCO
{
	public class TiersCOUIView : EntityViewBase<TiersCOUI>
	{
		#region "Descripteurs de propriétés"
		/// <summary>
		/// These descriptors are typed only on the view, unlike the Entity* descriptors below which
		/// also name TiersCOUI. The optional second argument is the starting value: ReadOnly for
		/// the code right, Collapsed for CCIVisibility and Visible for the contact block.
		/// </summary>
		public static readonly ViewValueProperty<TiersCOUIView, RightType> DroitCodeTiersProperty = new ViewValueProperty<TiersCOUIView, RightType>("DroitCodeTiers", RightType.ReadOnly);
		public static readonly ViewValueProperty<TiersCOUIView, RightType> DroitModificationTiersProperty = new ViewValueProperty<TiersCOUIView, RightType>("DroitModificationTiers");
		public static readonly ViewValueProperty<TiersCOUIView, bool> EstMasquerLookupCompteCentralisateurProperty = new ViewValueProperty<TiersCOUIView, bool>("EstMasquerLookupCompteCentralisateur");
		public static readonly ViewValueProperty<TiersCOUIView, Visibility> CCIVisibilityProperty = new ViewValueProperty<TiersCOUIView, Visibility>("CCIVisibility", Visibility.Collapsed);
		public static readonly ViewValueProperty<TiersCOUIView, string> VisibiliteInfosEntrepriseProperty = new ViewValueProperty<TiersCOUIView, string>("VisibiliteInfosEntreprise");
		public static readonly ViewValueProperty<TiersCOUIView, bool> EstImmatriculationEtrangerProperty = new ViewValueProperty<TiersCOUIView, bool>("EstImmatriculationEtranger");
		public static readonly ViewValueProperty<TiersCOUIView, Visibility> VisibiliteContactProperty = new ViewValueProperty<TiersCOUIView, Visibility>("VisibiliteContact", Visibility.Visible);
		public static readonly ViewValueProperty<TiersCOUIView, RightType> DroitModificationNomPrenomProperty = new ViewValueProperty<TiersCOUIView, RightType>("DroitModificationNomPrenom");
		public static readonly ViewValueProperty<TiersCOUIView, RightType> DroitModificationDenominationProperty = new ViewValueProperty<TiersCOUIView, RightType>("DroitModificationDenomination");
		public static readonly ViewValueProperty<TiersCOUIView, RightType> DroitModificationCasParticulierProperty = new ViewValueProperty<TiersCOUIView, RightType>("DroitModificationCasParticulier");
		public static readonly ViewValueProperty<TiersCOUIView, RightType> DroitModificationSiretProperty = new ViewValueProperty<TiersCOUIView, RightType>("DroitModificationSiret");
		public static readonly ViewValueProperty<TiersCOUIView, RightType> DroitModificationCasEtrangerProperty = new ViewValueProperty<TiersCOUIView, RightType>("DroitModificationCasEtranger");
		public static readonly ViewValueProperty<TiersCOUIView, RightType> EstVisibleCasEtrangerProperty = new ViewValueProperty<TiersCOUIView, RightType>("EstVisibleCasEtranger");
		public static readonly ViewValueProperty<TiersCOUIView, LookupDisplayMode> ModeAffichageLookupProperty = new ViewValueProperty<TiersCOUIView, LookupDisplayMode>("ModeAffichageLookup");

		/// <summary>
		/// Describes the view instance as a whole; the string given to each descriptor after it is
		/// the member name, matching the wrapper property of the same name in the last region.
		/// </summary>
		public static readonly EntityInstanceProperty<TiersCOUI, TiersCOUIView> TiersCOUIViewInstance = new EntityInstanceProperty<TiersCOUI, TiersCOUIView>();
		public static readonly EntityReferenceProperty<TiersCOUI, TiersCOUIView, Lanlavik.CFGIP.General.Tiers.Adresse, AdresseView> AdresseProperty = new EntityReferenceProperty<TiersCOUI, TiersCOUIView, Lanlavik.CFGIP.General.Tiers.Adresse, AdresseView>("Adresse");
		public static readonly EntityValueProperty<TiersCOUI, TiersCOUIView, string> CodeProperty = new EntityValueProperty<TiersCOUI, TiersCOUIView, string>("Code");
		public static readonly EntityValueProperty<TiersCOUI, TiersCOUIView, string> CommentaireProperty = new EntityValueProperty<TiersCOUI, TiersCOUIView, string>("Commentaire");
		public static readonly EntityValueProperty<TiersCOUI, TiersCOUIView, Guid> CompteCentralisateurIdProperty = new EntityValueProperty<TiersCOUI, TiersCOUIView, Guid>("CompteCentralisateurId");
		public static readonly EntityReferenceProperty<TiersCOUI, TiersCOUIView, ContactCOUI, ContactCOUIView> ContactProperty = new EntityReferenceProperty<TiersCOUI, TiersCOUIView, ContactCOUI, ContactCOUIView>("Contact");
		public static readonly EntityReferenceProperty<TiersCOUI, TiersCOUIView, Lanlavik.CFGIP.General.Tiers.Coordonnees, CoordonneesView> CoordonneesProperty = new EntityReferenceProperty<TiersCOUI, TiersCOUIView, Lanlavik.CFGIP.General.Tiers.Coordonnees, CoordonneesView>("Coordonnees");
		public static readonly EntityValueProperty<TiersCOUI, TiersCOUIView, Guid> IdProperty = new EntityValueProperty<TiersCOUI, TiersCOUIView, Guid>("Id");
		public static readonly EntityReferenceProperty<TiersCOUI, TiersCOUIView, TiersIdentificationEntrepriseCOUI, TiersIdentificationEntrepriseCOUIView> InfosEntrepriseProperty = new EntityReferenceProperty<TiersCOUI, TiersCOUIView, TiersIdentificationEntrepriseCOUI, TiersIdentificationEntrepriseCOUIView>("InfosEntreprise");
		public static readonly EntityReferenceProperty<TiersCOUI, TiersCOUIView, TiersIdentificationCOUI, TiersIdentificationCOUIView> InfosIdentificationProperty = new EntityReferenceProperty<TiersCOUI, TiersCOUIView, TiersIdentificationCOUI, TiersIdentificationCOUIView>("InfosIdentification");
		public static readonly EntityListProperty<TiersCOUI, TiersCOUIView, Lanlavik.CFGIP.General.Tiers.CompteBancaire, CompteBancaireView> ListeInfoBancaireProperty = new EntityListProperty<TiersCOUI, TiersCOUIView, Lanlavik.CFGIP.General.Tiers.CompteBancaire, CompteBancaireView>("ListeInfoBancaire");
		public static readonly EntityListProperty<TiersCOUI, TiersCOUIView, InfoComptaCOUI, InfoComptaCOUIView> ListeInfoComptableProperty = new EntityListProperty<TiersCOUI, TiersCOUIView, InfoComptaCOUI, InfoComptaCOUIView>("ListeInfoComptable");
		public static readonly EntityValueProperty<TiersCOUI, TiersCOUIView, Guid> PerimetreIdProperty = new EntityValueProperty<TiersCOUI, TiersCOUIView, Guid>("PerimetreId");
		public static readonly EntityValueProperty<TiersCOUI, TiersCOUIView, Guid> PerimetreTiersDossierIdProperty = new EntityValueProperty<TiersCOUI, TiersCOUIView, Guid>("PerimetreTiersDossierId");
		public static readonly EntityValueProperty<TiersCOUI, TiersCOUIView, EnumRoleTiers> RoleTiersIdProperty = new EntityValueProperty<TiersCOUI, TiersCOUIView, EnumRoleTiers>("RoleTiersId");
		public static readonly EntityValueProperty<TiersCOUI, TiersCOUIView, string> ProfessionProperty = new EntityValueProperty<TiersCOUI, TiersCOUIView, string>("Profession");
		#endregion

		#region "Constructeur"
		/// <summary>
		/// The descriptors subscribed here are static members of the child view types, so these
		/// handlers receive events raised through those descriptors and then act on this view's own
		/// lists and rules.
		/// </summary>
		public TiersCOUIView()
		{
			TiersIdentificationCOUIView.TypeDenominationProperty.Changing += TypeDenominationProperty_Changing;
			TiersIdentificationEntrepriseCOUIView.SiretProperty.Changed += this.SiretProperty_Changed;
			TiersIdentificationEntrepriseCOUIView.SiretProperty.Changing += this.SiretProperty_Changing;
			AdresseView.PaysProperty.Changed += this.PaysProperty_Changed;
			CompteBancaireView.EstDefautProperty.Changed += this.EstDefautProperty_Changed;
			CompteBancaireView.CompteBancaireViewInstance.SetDefaultValues += CompteBancaireViewInstance_SetDefaultValues;
			ListeInfoBancaireProperty.Created += ListeInfoBancaireProperty_Created;
		}

		/// <summary>
		/// Runs once before the type is first used, so the limits apply to every instance: Code
		/// accepts at most 7 characters and Commentaire at most 1000. The Changing validator is
		/// static because it needs only the proposed value.
		/// </summary>
		static TiersCOUIView()
		{
			DefinirLongeurMaxProprietes();
			CommentaireProperty.MaxLength = 1000;
			CodeProperty.InitializeAsBusinessCode();
			CodeProperty.Changing += CodeProperty_Changing;
		}

		private static void DefinirLongeurMaxProprietes()
		{
			CodeProperty.MaxLength = 7;
		}

		/// <summary>
		/// Checks the proposed code with the account format rule and merges the outcome into the
		/// event's BusinessResult, so its errors join those of any other Changing handler instead
		/// of replacing them.
		/// </summary>
		private static void CodeProperty_Changing(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<TiersCOUI, TiersCOUIView, string> e)
		{
			BusinessResult codeTiersErrorMessage = CompteRules.VerifierFormatCompte(e.ProposedValue);
			e.BusinessResult.Merge(codeTiersErrorMessage);
		}

		/// <summary>
		/// Sort descriptions added first take precedence. Accounts are grouped by the closure flag,
		/// then ordered by bank code, branch code and account number within each group.
		/// </summary>
		private void ListeInfoBancaireProperty_Created(object sender, ListPropertyEventArgs<CompteBancaireView> e)
		{
			this.ListeInfoBancaire.SortDescriptions.Add(new SortDescription(CompteBancaireView.EstClotureeProperty.Name, ListSortDirection.Ascending));
			this.ListeInfoBancaire.SortDescriptions.Add(new SortDescription(CompteBancaireView.CodeBanqueProperty.Name, ListSortDirection.Ascending));
			this.ListeInfoBancaire.SortDescriptions.Add(new SortDescription(CompteBancaireView.CodeGuichetProperty.Name, ListSortDirection.Ascending));
			this.ListeInfoBancaire.SortDescriptions.Add(new SortDescription(CompteBancaireView.NumeroCompteProperty.Name, ListSortDirection.Ascending));
		}

		/// <summary>
		/// A new bank account starts as the default only when no existing row has EstDefaut equal
		/// to true. Rows whose value is null count as not default, so the first account added to an
		/// empty list becomes the default.
		/// </summary>
		private void CompteBancaireViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<CompteBancaire, CompteBancaireView> e)
		{
			var existInfoBancaireDefault = this.ListeInfoBancaire.Any(infoBancaire => infoBancaire.EstDefaut == true);
			if (existInfoBancaireDefault == false)
			{
				e.NewEntity.EstDefaut = true;
			}
		}

		private void PaysProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<Lanlavik.CFGIP.General.Tiers.Adresse, AdresseView, string> e)
		{
			// On lance le calcul de l'immatriculation en cas de changement d'adresse car l'immatriculation dépend de l'adresse
			SaisieTiersUIRules.InitialiserImmatriculation(this, true);
		}

		/// <summary>
		/// When a new tiers is being added there is no stored value to protect, so any denomination
		/// type may be chosen; the check only runs when an existing tiers is edited.
		/// </summary>
		private void TypeDenominationProperty_Changing(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<TiersIdentificationCOUI, TiersIdentificationCOUIView, Lanlavik.CFGIP.General.Parametres.Tiers.TypeDenomination> e)
		{
			if (IsAdding == false)
			{
				// On vérifie que l'on peut changer de type de dénomination grâce à la méthode d'intégrité du verrouillage master
				BusinessResult id1BusinessResult = SaisieTiersUIRules.VerifierModificationTypeDenomination(e.CurrentValue, e.ProposedValue);
				e.BusinessResult.Merge(id1BusinessResult);
			}
		}

		private void EstDefautProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<CompteBancaire, CompteBancaireView, bool?> e)
		{
			// Si le compte bancaire actuel est nouveau compte bancaire par défaut, les autres comptes bancaires passent en non-défaut
			if (e.CurrentValue == true)
			{
				foreach (CompteBancaireView listeInfoComptable in this.ListeInfoBancaire)
				{
					// Rows are matched by Id through GuidHelper, so the account that just became
					// default is skipped. If clearing another row raises Changed again, its
					// CurrentValue is false and the handler does nothing, so the loop cannot
					// cascade.
					if (listeInfoComptable.EstDefaut.HasValue && // cas où l'on vide le contrôle axon
						listeInfoComptable.EstDefaut.Value == true &&
						!GuidHelper.IsEqual(listeInfoComptable.Id, e.EntityView.Id))
					{
						// Mise à vrai d'une autre occurence, on passe les autres à faux
						listeInfoComptable.SetValueWithoutEdit(CompteBancaireView.EstDefautProperty, false);
					}
				}
			}
		}

		/// <summary>
		/// Validation receives this whole view as well as the proposed number, so the rule can use
		/// other fields of the tiers; its result is merged like the other Changing checks.
		/// </summary>
		public void SiretProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<TiersIdentificationEntrepriseCOUI, TiersIdentificationEntrepriseCOUIView, string> e)
		{
			BusinessResult siretIsValid = SaisieTiersUIRules.VerifierSIRET(this, e.ProposedValue);
			e.BusinessResult.Merge(siretIsValid);
		}

		private void SiretProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<TiersIdentificationEntrepriseCOUI, TiersIdentificationEntrepriseCOUIView, string> e)
		{
			// On lance le calcul de l'immatriculation en cas de changement de Siret car l'immatriculation dépend du Siret
			SaisieTiersUIRules.InitialiserImmatriculation(this, true);
		}
		#endregion

		#region "Propriétés"
		/// <summary>
		/// The confirmation text is looked up by resource key and filled with the current Code.
		/// </summary>
		public override String DeleteRequestMessage
		{
			get
			{
				return ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.TiersPartenaires.SaisieTiersCOForm.ConfirmerSuppressionTiers", Code);
			}
		}

		/// <summary>
		/// Update only while a new tiers is being added; once it exists the code can only be read.
		/// The DependOn on IsAdding makes bindings refresh when the mode changes.
		/// </summary>
		[DependOn("IsAdding")]
		public Lanlavik.Rights.RightType DroitCodeTiers
		{
			get
			{
				RightType rightCodeTiers = RightType.Update;
				if (IsAdding == false)
				{
					rightCodeTiers = RightType.ReadOnly; // en mode modification, on voit le code tiers, on ne peut pas le modifier.
				}
				return rightCodeTiers;
			}
		}

		public Rights.RightType DroitModificationTiers
		{
			get
			{
				return this.GetValue(DroitModificationTiersProperty);
			}
			set
			{
				this.SetValue(DroitModificationTiersProperty, value);
			}
		}

		/// <summary>
		/// Gives the same outcome as the perimeter test used by the other rights: ReadOnly when the
		/// tiers is not modifiable, otherwise Update.
		/// </summary>
		public Rights.RightType DroitModificationTiersTableau
		{
			get
			{
				if (EstTiersModifiable == false)
				{
					return RightType.ReadOnly;
				}

				return RightType.Update;
			}
			set
			{
				this.SetValue(DroitModificationTiersProperty, value);
			}
		}

		/// <summary>
		/// True only when the tiers' perimeter equals the dossier's perimeter. Most right getters
		/// below test this first and fall back to ReadOnly when it is false.
		/// </summary>
		public Boolean EstTiersModifiable
		{
			get
			{
				return GuidHelper.IsEqual(this.PerimetreId, this.PerimetreTiersDossierId);
			}
		}

		public bool EstMasquerLookupCompteCentralisateur
		{
			get
			{
				return this.GetValue(EstMasquerLookupCompteCentralisateurProperty);
			}
			set
			{
				this.SetValue(EstMasquerLookupCompteCentralisateurProperty, value);
			}
		}

		/// <summary>
		/// Visible only during creation and only if the centralising account lookup is not hidden.
		/// When editing an existing tiers it is Collapsed whatever the flag holds.
		/// </summary>
		[DependOn("IsAdding")]
		[DependOn("EstMasquerLookupCompteCentralisateur")]
		public Visibility CCIVisibility
		{
			get
			{
				if (this.IsAdding && EstMasquerLookupCompteCentralisateur == false)
					return Visibility.Visible;

				return Visibility.Collapsed;
			}
		}

		/// <summary>
		/// Visible for EntrepriseIndividuelle and Societe; any other type, Particulier for
		/// instance, collapses the company block. The getter reads InfosIdentification without a
		/// null check, so that child must exist.
		/// </summary>
		[DependOn("InfosIdentification.TypeDenomination")]
		public Visibility VisibiliteInfosEntreprise
		{
			get
			{
				if (InfosIdentification.TypeDenomination == TypeDenomination.EntrepriseIndividuelle ||
					InfosIdentification.TypeDenomination == TypeDenomination.Societe)
				{
					return Visibility.Visible;
				}

				return Visibility.Collapsed;
			}
		}

		// Variable permettant de modifier l'affichage de l'immatriculation
		[DependOn("Adresse.Pays")]
		public bool EstImmatriculationEtranger
		{
			// Compares with "FR" using the case-sensitive ordinal default of string.Equals. A null
			// or empty country gives false, "FR" gives false, and any other non-empty value, "fr"
			// included, gives true.
			get
			{
				if (string.Equals(this.Adresse.Pays, "FR") == false
					&& string.IsNullOrEmpty(this.Adresse.Pays) == false)
				{
					return true;
				}

				return false;
			}
		}

		public Visibility VisibiliteContact
		{
			get
			{
				return this.GetValue(VisibiliteContactProperty);
			}
			set
			{
				this.SetValue(VisibiliteContactProperty, value);
			}
		}

		public VuePerimetreDataProvider PerimetreProvider
		{
			get { return this.Module.InstanceFor<VuePerimetreDataProvider>(VuePerimetreDataProvider.DataProviderDescription); }
		}

		/// <summary>
		/// For a modifiable tiers, name and first name are read-only for a Societe and editable for
		/// every other type. DroitModificationDenomination applies the opposite rule, so exactly
		/// one of the two groups can be edited.
		/// </summary>
		[DependOn("InfosIdentification.TypeDenomination")]
		public Rights.RightType DroitModificationNomPrenom
		{
			get
			{
				if (EstTiersModifiable == false)
				{
					return RightType.ReadOnly;
				}

				return InfosIdentification.TypeDenomination == TypeDenomination.Societe ? RightType.ReadOnly : RightType.Update;
			}
		}

		[DependOn("InfosIdentification.TypeDenomination")]
		public Rights.RightType DroitModificationDenomination
		{
			get
			{
				if (EstTiersModifiable == false)
				{
					return RightType.ReadOnly;
				}

				return InfosIdentification.TypeDenomination == TypeDenomination.Societe ? RightType.Update : RightType.ReadOnly;
			}
			set
			{
				this.SetValue(DroitModificationDenominationProperty, value);
			}
		}

		/// <summary>
		/// For a modifiable tiers only the Particulier type locks these fields; every other type,
		/// including types not named in the switch, falls through to Update.
		/// </summary>
		[DependOn("InfosIdentification.TypeDenomination")]
		public Rights.RightType DroitModificationCasParticulier
		{
			get
			{
				if (EstTiersModifiable == false)
				{
					return RightType.ReadOnly;
				}

				switch (InfosIdentification.TypeDenomination)
				{
					case TypeDenomination.Particulier:
						return RightType.ReadOnly;
				}

				return RightType.Update;
			}
			set
			{
				this.SetValue(DroitModificationCasParticulierProperty, value);
			}
		}

		/// <summary>
		/// The type and country test comes before the perimeter test, so a Particulier or a
		/// non-French address gets None even when the tiers is not modifiable. An empty country
		/// does not match France and also gives None.
		/// </summary>
		[DependOn("InfosIdentification.TypeDenomination")]
		[DependOn("Adresse.Pays")]
		public Rights.RightType DroitModificationSiret
		{
			get
			{
				if (InfosIdentification.TypeDenomination == TypeDenomination.Particulier ||
					string.Equals(Adresse.Pays, EnumHelper.GetDataValue(Progiciel.Data.PostalAddress.TargetCountries.France), StringComparison.OrdinalIgnoreCase) == false)
				{
					return RightType.None;
				}

				if (EstTiersModifiable == false)
				{
					return RightType.ReadOnly;
				}

				return RightType.Update;
			}
			set
			{
				this.SetValue(DroitModificationSiretProperty, value);
			}
		}

		/// <summary>
		/// Update requires both a modifiable tiers and a country equal to France, compared without
		/// case. A foreign or empty country gives ReadOnly.
		/// </summary>
		[DependOn("Adresse.Pays")]
		public RightType DroitModificationCasEtranger
		{
			get
			{
				if (EstTiersModifiable == false)
				{
					return RightType.ReadOnly;
				}

				if (string.Equals(Adresse.Pays, EnumHelper.GetDataValue(Progiciel.Data.PostalAddress.TargetCountries.France), StringComparison.OrdinalIgnoreCase) == false)
				{
					return RightType.ReadOnly;
				}

				return RightType.Update;
			}
			set
			{
				this.SetValue(DroitModificationCasEtrangerProperty, value);
			}
		}

		/// <summary>
		/// Returns None for a French address. Any other country, empty included, gives ReadOnly or
		/// Update according to the perimeter test.
		/// </summary>
		[DependOn("Adresse.Pays")]
		public RightType EstVisibleCasEtranger
		{
			get
			{
				if (string.Equals(Adresse.Pays, EnumHelper.GetDataValue(Progiciel.Data.PostalAddress.TargetCountries.France), StringComparison.OrdinalIgnoreCase))
				{
					return RightType.None;
				}

				if (EstTiersModifiable == false)
				{
					return RightType.ReadOnly;
				}

				return RightType.Update;
			}
			set
			{
				this.SetValue(EstVisibleCasEtrangerProperty, value);
			}
		}

		/// <summary>
		/// The lookup offers its list for a French address and free text for any other country,
		/// including an empty one.
		/// </summary>
		[DependOn("Adresse.Pays")]
		public LookupDisplayMode ModeAffichageLookup
		{
			get
			{
				if (string.Equals(Adresse.Pays, EnumHelper.GetDataValue(Progiciel.Data.PostalAddress.TargetCountries.France), StringComparison.OrdinalIgnoreCase))
				{
					return LookupDisplayMode.Default;
				}

				return LookupDisplayMode.TextOnly;
			}
			set
			{
				this.SetValue(ModeAffichageLookupProperty, value);
			}
		}

		/// <summary>
		/// Nom et prénom si nom ou prénom renseigné. Sinon Dénomination. Rien sinon.
		/// </summary>
		[DependOn("InfosIdentification.NomNaissance")]
		[DependOn("InfosIdentification.Prenom")]
		[DependOn("InfosEntreprise.Denomination")]
		public string NomPrenomOuDenomination
		{
			// Example traces: a first name "A" with no birth name returns "A " with a trailing
			// space, and a birth name "B" alone returns " B". When both are empty, the company
			// denomination is used if set, else the empty string.
			get
			{
				if (InfosIdentification != null)
				{
					bool hasNomOuPrenom = (string.IsNullOrEmpty(InfosIdentification.Prenom) == false
										   || string.IsNullOrEmpty(InfosIdentification.NomNaissance) == false);
					if (hasNomOuPrenom == true)
					{
						return InfosIdentification.Prenom + " " + InfosIdentification.NomNaissance;
					}
				}

				if (InfosEntreprise != null && string.IsNullOrEmpty(InfosEntreprise.Denomination) == false)
				{
					return InfosEntreprise.Denomination;
				}

				return string.Empty;
			}
		}

		/// <summary>
		/// Update only when the role is Salarie and the denomination type is not Particulier. Any
		/// other role, or a Particulier employee, gets None.
		/// </summary>
		[DependOn("InfosIdentification.TypeDenomination")]
		public RightType ProfessionRightType
		{
			get
			{
				if (RoleTiersId.Equals(EnumRoleTiers.Salarie) == false || InfosIdentification.TypeDenomination.Equals(TypeDenomination.Particulier))
				{
					return RightType.None;
				}
				else
				{
					return RightType.Update;
				}
			}
		}
		#endregion

		#region "Propriétés de l'entité"
		/// <summary>
		/// Reference properties such as this one expose only a getter; the child view is obtained
		/// through its descriptor and edited in place rather than replaced.
		/// </summary>
		public AdresseView Adresse
		{
			get
			{
				return this.GetValue<AdresseView>(AdresseProperty);
			}
		}

		public string Code
		{
			get
			{
				return this.GetValue<string>(CodeProperty);
			}
			set
			{
				this.SetValue<string>(CodeProperty, value);
			}
		}

		public string Commentaire
		{
			get
			{
				return this.GetValue<string>(CommentaireProperty);
			}
			set
			{
				this.SetValue<string>(CommentaireProperty, value);
			}
		}

		public Guid CompteCentralisateurId
		{
			get
			{
				return this.GetValue<Guid>(CompteCentralisateurIdProperty);
			}
			set
			{
				this.SetValue<Guid>(CompteCentralisateurIdProperty, value);
			}
		}

		public ContactCOUIView Contact
		{
			get
			{
				return this.GetValue<ContactCOUIView>(ContactProperty);
			}
		}

		public CoordonneesView Coordonnees
		{
			get
			{
				return this.GetValue<CoordonneesView>(CoordonneesProperty);
			}
		}

		public Guid Id
		{
			get
			{
				return this.GetValue<Guid>(IdProperty);
			}
			set
			{
				this.SetValue<Guid>(IdProperty, value);
			}
		}

		public TiersIdentificationEntrepriseCOUIView InfosEntreprise
		{
			get
			{
				return this.GetValue<TiersIdentificationEntrepriseCOUIView>(InfosEntrepriseProperty);
			}
		}

		public TiersIdentificationCOUIView InfosIdentification
		{
			get
			{
				return this.GetValue<TiersIdentificationCOUIView>(InfosIdentificationProperty);
			}
		}

		/// <summary>
		/// This is the list sorted by the handler attached to the descriptor's Created event, and
		/// the one scanned when choosing or clearing the default account.
		/// </summary>
		public Lanlavik.Windows.Data.ListView<CompteBancaireView> ListeInfoBancaire
		{
			get
			{
				return this.GetValue<Lanlavik.Windows.Data.ListView<CompteBancaireView>>(ListeInfoBancaireProperty);
			}
		}

		public Lanlavik.Windows.Data.ListView<InfoComptaCOUIView> ListeInfoComptable
		{
			get
			{
				return this.GetValue<Lanlavik.Windows.Data.ListView<InfoComptaCOUIView>>(ListeInfoComptableProperty);
			}
		}

		/// <summary>
		/// Compared with PerimetreTiersDossierId by EstTiersModifiable; the two must be equal for
		/// any field guarded by that test to be editable.
		/// </summary>
		public Guid PerimetreId
		{
			get
			{
				return this.GetValue<Guid>(PerimetreIdProperty);
			}
			set
			{
				this.SetValue<Guid>(PerimetreIdProperty, value);
			}
		}

		public Guid PerimetreTiersDossierId
		{
			get
			{
				return this.GetValue<Guid>(PerimetreTiersDossierIdProperty);
			}
			set
			{
				this.SetValue<Guid>(PerimetreTiersDossierIdProperty, value);
			}
		}

		/// <summary>
		/// Read by ProfessionRightType, where only the Salarie role can make the profession
		/// editable.
		/// </summary>
		public EnumRoleTiers RoleTiersId
		{
			get
			{
				return this.GetValue<EnumRoleTiers>(RoleTiersIdProperty);
			}
			set
			{
				this.SetValue<EnumRoleTiers>(RoleTiersIdProperty, value);
			}
		}

		public string Profession
		{
			get
			{
				return this.GetValue<string>(ProfessionProperty);
			}
			set
			{
				this.SetValue<string>(ProfessionProperty, value);
			}
		}
		#endregion
	}
}
