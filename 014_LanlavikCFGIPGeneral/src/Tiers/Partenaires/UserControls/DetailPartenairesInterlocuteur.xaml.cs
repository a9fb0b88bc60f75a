using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Rights;
using System.Windows.Threading;

namespace Lanlavik.CFGIP.General.Tiers.Partenaires.UserControls
{
	/// <summary>
	/// Logique d'interaction pour DetailPartenairesInterlocuteur.xaml
	/// </summary>
	public partial class DetailPartenairesInterlocuteur : UIControl
	{
		#region Propriétés de dépendances

		/// <summary>
		/// Onglet actif
		/// </summary>
		public static readonly DependencyProperty IndexOngletPartenaireProperty =
			DependencyProperty.Register("IndexOngletPartenaire", typeof(int), typeof(DetailPartenairesInterlocuteur), new PropertyMetadata(0));

		/// <summary>
		/// Nom
		/// </summary>
		public static readonly DependencyProperty NomProperty =
			DependencyProperty.Register("Nom", typeof(string), typeof(DetailPartenairesInterlocuteur), new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		/// <summary>
		/// Prénom
		/// </summary>
		public static readonly DependencyProperty PrenomProperty =
			DependencyProperty.Register("Prenom", typeof(string), typeof(DetailPartenairesInterlocuteur), new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		/// <summary>
		/// Dénomination
		/// </summary>
		public static readonly DependencyProperty DenominationProperty =
			DependencyProperty.Register("Denomination", typeof(string), typeof(DetailPartenairesInterlocuteur), new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		/// <summary>
		/// Nom commercial
		/// </summary>
		public static readonly DependencyProperty NomCommercialProperty =
			DependencyProperty.Register("NomCommercial", typeof(string), typeof(DetailPartenairesInterlocuteur), new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		/// <summary>
		/// Type de denomination
		/// </summary>
		public static readonly DependencyProperty TypeDenominationProperty =
			DependencyProperty.Register("TypeDenomination", typeof(TypeDenomination), typeof(DetailPartenairesInterlocuteur), new FrameworkPropertyMetadata(TypeDenomination.Particulier, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		/// <summary>
		/// Titre
		/// </summary>
		public static readonly DependencyProperty TitreProperty =
			DependencyProperty.Register("Titre", typeof(Guid?), typeof(DetailPartenairesInterlocuteur), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		/// <summary>
		/// Catégorie juridique de l'entreprise
		/// </summary>
		public static readonly DependencyProperty CategorieJuridiqueProperty =
			DependencyProperty.Register("CategorieJuridique", typeof(string), typeof(DetailPartenairesInterlocuteur), new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));


		/// <summary>
		/// Type de droit du type de tiers
		/// </summary>
		public static readonly DependencyProperty TypeTiersRightTypeProperty =
			DependencyProperty.Register("TypeTiersRightType", typeof(RightType), typeof(DetailPartenairesInterlocuteur), new FrameworkPropertyMetadata(RightType.Update));


		/// <summary>
		/// Info-bulle du type de denomination
		/// </summary>
		public static readonly DependencyProperty ToolTipTypeDenominationProperty =
			DependencyProperty.Register("ToolTipTypeDenomination", typeof(string), typeof(DetailPartenairesInterlocuteur), new FrameworkPropertyMetadata(null));

		/// <summary>
		/// Visibilité de la saisie du titre
		/// </summary>
		public static readonly DependencyProperty EstVisibleSaisieTitreProperty =
			DependencyProperty.Register("EstVisibleSaisieTitre", typeof(Visibility), typeof(DetailPartenairesInterlocuteur), new FrameworkPropertyMetadata(Visibility.Collapsed));

		/// <summary>
		/// Type des tiers autorisés au pour le partenaire sélectionnés via le lookup
		/// </summary>
		public static readonly DependencyProperty TypeTiersAutorisesProperty =
			DependencyProperty.Register("TypeTiersAutorises", typeof(List<TypeDenomination>), typeof(DetailPartenairesInterlocuteur));

		/// <summary>
		/// Rue
		/// </summary>
		public static readonly DependencyProperty RueProperty =
			DependencyProperty.Register("Rue", typeof(string), typeof(DetailPartenairesInterlocuteur), new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		/// <summary>
		/// Complément de l'adresse
		/// </summary>
		public static readonly DependencyProperty ComplementAdresseProperty =
			DependencyProperty.Register("ComplementAdresse", typeof(string), typeof(DetailPartenairesInterlocuteur), new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		/// <summary>
		/// Ville
		/// </summary>
		public static readonly DependencyProperty VilleProperty =
			DependencyProperty.Register("Ville", typeof(string), typeof(DetailPartenairesInterlocuteur), new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		/// <summary>
		/// Code insee
		/// </summary>
		public static readonly DependencyProperty CodeInseeProperty =
			DependencyProperty.Register("CodeInsee", typeof(string), typeof(DetailPartenairesInterlocuteur), new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		/// <summary>
		/// Pays
		/// </summary>
		public static readonly DependencyProperty PaysCodeIsoProperty =
			DependencyProperty.Register("PaysCodeIso", typeof(string), typeof(DetailPartenairesInterlocuteur), new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		/// <summary>
		/// Code Postal
		/// </summary>
		public static readonly DependencyProperty CodePostalProperty =
			DependencyProperty.Register("CodePostal", typeof(string), typeof(DetailPartenairesInterlocuteur), new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		/// <summary>
		/// Complement Cedex
		/// </summary>
		public static readonly DependencyProperty ComplementCedexProperty =
			DependencyProperty.Register("ComplementCedex", typeof(string), typeof(DetailPartenairesInterlocuteur), new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		/// <summary>
		/// Complement Boite Postale
		/// </summary>
		public static readonly DependencyProperty ComplementBoitePostaleProperty =
			DependencyProperty.Register("ComplementBoitePostale", typeof(string), typeof(DetailPartenairesInterlocuteur), new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		/// <summary>
		/// Complement Ville
		/// </summary>
		public static readonly DependencyProperty ComplementVilleProperty =
			DependencyProperty.Register("ComplementVille", typeof(string), typeof(DetailPartenairesInterlocuteur), new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		/// <summary>
		/// Complement Code Postal
		/// </summary>
		public static readonly DependencyProperty ComplementCodePostalProperty =
			DependencyProperty.Register("ComplementCodePostal", typeof(string), typeof(DetailPartenairesInterlocuteur), new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		/// <summary>
		/// Id Code Postal
		/// </summary>
		public static readonly DependencyProperty IdCodePostalProperty =
			DependencyProperty.Register("IdCodePostal", typeof(string), typeof(DetailPartenairesInterlocuteur), new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		/// <summary>
		/// Id Ville
		/// </summary>
		public static readonly DependencyProperty IdVilleProperty =
			DependencyProperty.Register("IdVille", typeof(string), typeof(DetailPartenairesInterlocuteur), new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		/// <summary>
		/// Complement Id Ville
		/// </summary>
		public static readonly DependencyProperty ComplementIdVilleProperty =
			DependencyProperty.Register("ComplementIdVille", typeof(string), typeof(DetailPartenairesInterlocuteur), new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		/// <summary>
		/// Complement Id Code Postal
		/// </summary>
		public static readonly DependencyProperty ComplementIdCodePostalProperty =
			DependencyProperty.Register("ComplementIdCodePostal", typeof(string), typeof(DetailPartenairesInterlocuteur), new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		/// <summary>
		/// Province
		/// </summary>
		public static readonly DependencyProperty ProvinceProperty =
			DependencyProperty.Register("Province", typeof(string), typeof(DetailPartenairesInterlocuteur), new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		/// <summary>
		/// Province Id
		/// </summary>
		public static readonly DependencyProperty ProvinceIdProperty =
			DependencyProperty.Register("ProvinceId", typeof(string), typeof(DetailPartenairesInterlocuteur), new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		/// <summary>
		/// Code banque
		/// </summary>
		public static readonly DependencyProperty CodeBanqueProperty =
			DependencyProperty.Register("CodeBanque",
			typeof(string),
			typeof(DetailPartenairesInterlocuteur),
			new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		/// <summary>
		/// Date d'agrément
		/// </summary>
		public static readonly DependencyProperty DateAgrementProperty =
			DependencyProperty.Register("DateAgrement",
			typeof(DateTime?),
			typeof(DetailPartenairesInterlocuteur),
			new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		/// <summary>
		/// Numéro d'agrément
		/// </summary>
		public static readonly DependencyProperty NumeroAgrementProperty =
			DependencyProperty.Register("NumeroAgrement",
			typeof(string),
			typeof(DetailPartenairesInterlocuteur),
			new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		/// <summary>
		/// Adhérent DAS
		/// </summary>
		public static readonly DependencyProperty DASProperty =
			DependencyProperty.Register("DAS",
				typeof(bool),
				typeof(DetailPartenairesInterlocuteur),
				new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		/// <summary>
		/// Profession - Decescontinuité
		/// </summary>
		public static readonly DependencyProperty ProfessionProperty =
			DependencyProperty.Register("Profession",
			typeof(string),
			typeof(DetailPartenairesInterlocuteur),
			new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		/// <summary>
		/// Intervenant - Decescontinuité
		/// </summary>
		public static readonly DependencyProperty IntervenantProperty =
			DependencyProperty.Register("Intervenant",
			typeof(string),
			typeof(DetailPartenairesInterlocuteur),
			new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		/// <summary>
		/// Ne pas montrer dans la liste
		/// </summary>
		public static readonly DependencyProperty NePasMontrerDansListeProperty =
			DependencyProperty.Register("NePasMontrerDansListe",
				typeof(bool),
				typeof(DetailPartenairesInterlocuteur),
				new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		/// <summary>
		/// Email
		/// </summary>
		public static readonly DependencyProperty EmailProperty =
			DependencyProperty.Register("Email",
			typeof(string),
			typeof(DetailPartenairesInterlocuteur),
			new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		/// <summary>
		/// Telephone Fax
		/// </summary>
		public static readonly DependencyProperty TelephoneFaxProperty =
			DependencyProperty.Register("TelephoneFax",
			typeof(string),
			typeof(DetailPartenairesInterlocuteur),
			new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		/// <summary>
		/// Telephone fixe
		/// </summary>
		public static readonly DependencyProperty TelephoneFixeProperty =
			DependencyProperty.Register("TelephoneFixe",
			typeof(string),
			typeof(DetailPartenairesInterlocuteur),
			new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));


		/// <summary>
		/// Telephone portable
		/// </summary>
		public static readonly DependencyProperty TelephonePortableProperty =
			DependencyProperty.Register("TelephonePortable",
				typeof(string),
				typeof(DetailPartenairesInterlocuteur),
				new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));


		/// <summary>
		/// Type partenaire
		/// </summary>
		public static readonly DependencyProperty TypePartenaireProperty =
			DependencyProperty.Register("TypePartenaire",
			typeof(TypePartenaire?),
			typeof(DetailPartenairesInterlocuteur),
			new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		/// <summary>
		/// Code du partenaire
		/// </summary>
		public static readonly DependencyProperty CodeProperty =
			DependencyProperty.Register("Code", typeof(string), typeof(DetailPartenairesInterlocuteur), new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		/// <summary>
		/// Répertoire EDI du partenaire
		/// </summary>
		public static readonly DependencyProperty RepertoireEDIProperty =
			DependencyProperty.Register("RepertoireEDI", typeof(string), typeof(DetailPartenairesInterlocuteur), new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));


		/// <summary>
		/// SIRET
		/// </summary>
		public static readonly DependencyProperty SIRETProperty =
			DependencyProperty.Register("SIRET",
			typeof(string),
			typeof(DetailPartenairesInterlocuteur),
			new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		/// <summary>
		/// Site web
		/// </summary>
		public static readonly DependencyProperty SiteWebProperty =
			DependencyProperty.Register("SiteWeb",
			typeof(string),
			typeof(DetailPartenairesInterlocuteur),
			new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		/// <summary>
		/// Visibilité du groupe qui contient les informations du visa fiscal
		/// </summary>
		public static readonly DependencyProperty GroupVisaFiscalVisibilityProperty = DependencyProperty.Register(
			"GroupVisaFiscalVisibility",
			typeof(Visibility),
			typeof(DetailPartenairesInterlocuteur),
			new PropertyMetadata(Visibility.Collapsed));

		/// <summary>
		/// Onglet activé
		/// </summary>
		public static readonly DependencyProperty OngletComplementActifProperty = DependencyProperty.Register(
			"OngletComplementActif",
			typeof(bool),
			typeof(DetailPartenairesInterlocuteur),
			new PropertyMetadata(false));

		/// <summary>
		/// Type de droit du groupe qui contient les informations du visa fiscal
		/// </summary>
		public static readonly DependencyProperty GroupVisaFiscalRightTypeProperty =
			DependencyProperty.Register("GroupVisaFiscalRightType", typeof(RightType), typeof(DetailPartenairesInterlocuteur), new PropertyMetadata(RightType.Update));

		/// <summary>
		/// Numéro de registre
		/// </summary>
		public static readonly DependencyProperty NumeroRegistreProperty =
			DependencyProperty.Register("NumeroRegistre", typeof(string), typeof(DetailPartenairesInterlocuteur), new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		/// <summary>
		/// Date de signature de la convention
		/// </summary>
		public static readonly DependencyProperty DateSignatureProperty =
			DependencyProperty.Register("DateSignature", typeof(DateTime?), typeof(DetailPartenairesInterlocuteur), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		/// <summary>
		/// Date de résiliation de la convention
		/// </summary>
		public static readonly DependencyProperty DateResiliationProperty =
			DependencyProperty.Register("DateResiliation", typeof(DateTime?), typeof(DetailPartenairesInterlocuteur), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		/// <summary>
		/// Visaufiscal avec incrémentation auto du N° de registre
		/// </summary>
		public static readonly DependencyProperty IncrementationAutoNumeroRegistreProperty =
			DependencyProperty.Register("IncrementationAutoNumeroRegistre", typeof(bool), typeof(DetailPartenairesInterlocuteur), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		/// <summary>
		/// Visafiscal avec incrémentation auto sous contrôle de chronologie / BUG50796
		/// </summary>
		public static readonly DependencyProperty ControleChronologieRegistreProperty =
			DependencyProperty.Register("ControleChronologieRegistre", typeof(bool), typeof(DetailPartenairesInterlocuteur), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		/// <summary>
		/// Date convention de la convention type
		/// </summary>
		public static readonly DependencyProperty DateConventionProperty =
			DependencyProperty.Register("DateConvention", typeof(DateTime?), typeof(DetailPartenairesInterlocuteur), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
		/// <summary>
		/// Numéro convention de la convention type
		/// </summary>
		public static readonly DependencyProperty NumeroConventionProperty =
			DependencyProperty.Register("NumeroConvention", typeof(string), typeof(DetailPartenairesInterlocuteur), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		/// <summary>
		/// Compteurs des attestations du visa fiscal
		/// </summary>
		public static readonly DependencyProperty ListeCompteurAttestationProperty =
			DependencyProperty.Register("ListeCompteurAttestation", typeof(IList<CompteurAttestationVisaFiscalView>), typeof(DetailPartenairesInterlocuteur), new FrameworkPropertyMetadata());

		/// <summary>
		/// Partenaire avec Visa fiscal ?
		/// </summary>
		public static readonly DependencyProperty VisaFiscalProperty =
			DependencyProperty.Register("VisaFiscal",
				typeof(bool),
				typeof(DetailPartenairesInterlocuteur),
				new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		/// <summary>
		/// Type de droit de la checkBox visa fiscal
		/// </summary>
		public static readonly DependencyProperty UtiliserVisaFiscalRightTypeProperty =
			DependencyProperty.Register("UtiliserVisaFiscalRightType", typeof(RightType), typeof(DetailPartenairesInterlocuteur), new FrameworkPropertyMetadata());

		/// <summary>
		/// Type de droit de la colonne visaPartenaire CEC
		/// </summary>
		public static readonly DependencyProperty ColonnePartenaireCECClientRattachesRightTypeProperty =
			DependencyProperty.Register("ColonnePartenaireCECClientRattachesRightType", typeof(RightType), typeof(DetailPartenairesInterlocuteur), new PropertyMetadata(RightType.Hidden));
		
		/// <summary>
		/// Type de droit de la colonne de visa partenaire des clients rattachés
		/// </summary>
		public static readonly DependencyProperty ColonnePartenaireOGAClientRattachesRightTypeProperty =
			DependencyProperty.Register("ColonnePartenaireOGAClientRattachesRightType", typeof(RightType), typeof(DetailPartenairesInterlocuteur), new PropertyMetadata(RightType.Hidden));

		/// <summary>
		/// Type de droit de l'année de cloture pour le visafiscal.
		/// VisaFiscal - isolation
		/// </summary>
		public static readonly DependencyProperty AnneeClotureRightTypeProperty =
			DependencyProperty.Register("AnneeClotureRightType", typeof(RightType), typeof(DetailPartenairesInterlocuteur), new PropertyMetadata());


		/// <summary>
		/// Visibilité du groupe qui contient les informations sur l'adhésion d'un adhérent
		/// </summary>
		public static readonly DependencyProperty GroupInformationsAdhesionVisibilityProperty = DependencyProperty.Register(
			"GroupInformationsAdhesionVisibility", typeof(Visibility), typeof(DetailPartenairesInterlocuteur), new PropertyMetadata(Visibility.Collapsed));


		/// <summary>
		/// NrAdherent - de l'adhérent CFGIP
		/// </summary>
		public static readonly DependencyProperty NrAdherentProperty =
			DependencyProperty.Register("NrAdherent", typeof(string), typeof(DetailPartenairesInterlocuteur), new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		/// <summary>
		/// Date de début de l'adhésion
		/// </summary>
		public static readonly DependencyProperty DateDebutAdhesionProperty =
			DependencyProperty.Register("DateDebutAdhesion", typeof(DateTime?), typeof(DetailPartenairesInterlocuteur), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		/// <summary>
		/// Date de fin de l'adhésion
		/// </summary>
		public static readonly DependencyProperty DateFinAdhesionProperty =
			DependencyProperty.Register("DateFinAdhesion", typeof(DateTime?), typeof(DetailPartenairesInterlocuteur), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));


		/// <summary>
		/// Commande d'ouverture des adhesion visafiscal
		/// BUG33637
		/// </summary>
		public static readonly DependencyProperty OuvrirListeAdhesionVisaFiscalCommandProperty =
			DependencyProperty.Register("OuvrirListeAdhesionVisaFiscalCommand", typeof(ICommand), typeof(DetailPartenairesInterlocuteur), new PropertyMetadata());

		/// <summary>
		/// ICommand pour l'ajout d'une attestation
		/// </summary>
		public static readonly DependencyProperty AjouterAttestationCommandProperty =
			DependencyProperty.Register("AjouterAttestationCommand", typeof(ICommand), typeof(DetailPartenairesInterlocuteur), new PropertyMetadata());

		/// <summary>
		/// Permet de régler le droit des détails
		/// </summary>
		public static readonly DependencyProperty DetailsRightTypeProperty =
			DependencyProperty.Register("DetailsRightType", typeof(RightType), typeof(DetailPartenairesInterlocuteur), new FrameworkPropertyMetadata(RightType.ReadOnly));

		/// <summary>
		/// Visibilité du numéro d'agrément
		/// </summary>
		public static readonly DependencyProperty NumeroAgrementVisibilityProperty =
			DependencyProperty.Register("NumeroAgrementVisibility",
			typeof(Visibility),
			typeof(DetailPartenairesInterlocuteur),
			new FrameworkPropertyMetadata(Visibility.Collapsed));

		/// <summary>
		/// Visibilité de la date d'agrément
		/// </summary>
		public static readonly DependencyProperty DateAgrementVisibilityProperty =
			DependencyProperty.Register("DateAgrementVisibility",
			typeof(Visibility),
			typeof(DetailPartenairesInterlocuteur),
			new FrameworkPropertyMetadata(Visibility.Collapsed));

		/// <summary>
		/// Visibilité du code banque
		/// </summary>
		public static readonly DependencyProperty CodeBanqueVisibilityProperty =
			DependencyProperty.Register("CodeBanqueVisibility",
			typeof(Visibility),
			typeof(DetailPartenairesInterlocuteur),
			new FrameworkPropertyMetadata(Visibility.Collapsed));

		/// <summary>
		/// Visibilité du visafiscal
		/// </summary>
		public static readonly DependencyProperty VisaFiscalVisibilityProperty =
			DependencyProperty.Register("VisaFiscalVisibility",
			typeof(Visibility),
			typeof(DetailPartenairesInterlocuteur),
			new FrameworkPropertyMetadata(Visibility.Collapsed));

		/// <summary>
		/// Visibilité de l'onglet des clients rattachés
		/// </summary>
		public static readonly DependencyProperty OngletClientRattachesVisibilityProperty =
			DependencyProperty.Register("OngletClientRattachesVisibility",
			typeof(Visibility),
			typeof(DetailPartenairesInterlocuteur),
			new PropertyMetadata(Visibility.Collapsed));

		/// <summary>
		/// Visibilité de l'onglet Conventions
		/// </summary>
		public static readonly DependencyProperty OngletConventionsVisibilityProperty =
			DependencyProperty.Register("OngletConventionsVisibility",
			typeof(Visibility),
			typeof(DetailPartenairesInterlocuteur),
			new PropertyMetadata(Visibility.Collapsed));

		/// <summary>
		/// Visibilité de l'onglet Convention type
		/// </summary>
		public static readonly DependencyProperty OngletTypeConventionVisibilityProperty =
			DependencyProperty.Register("OngletTypeConventionVisibility",
			typeof(Visibility),
			typeof(DetailPartenairesInterlocuteur),
			new PropertyMetadata(Visibility.Collapsed));

		/// <summary>
		/// Visibilité de l'onglet visa fiscal
		/// </summary>
		public static readonly DependencyProperty OngletVisaFiscalVisibilityProperty =
			DependencyProperty.Register("OngletVisaFiscalVisibility",
			typeof(Visibility),
			typeof(DetailPartenairesInterlocuteur),
			new PropertyMetadata(Visibility.Collapsed));


		/// <summary>
		/// Visibilité du repertoireEDI
		/// </summary>
		public static readonly DependencyProperty RepertoireEDIVisibilityProperty =
			DependencyProperty.Register("RepertoireEDIVisibility",
			typeof(Visibility),
			typeof(DetailPartenairesInterlocuteur),
			new FrameworkPropertyMetadata(Visibility.Collapsed));


		/// <summary>
		/// Type de droit à appliquer à la fiche.
		/// </summary>
		public static readonly DependencyProperty ModificationRightTypeProperty =
			DependencyProperty.Register("ModificationRightType",
			typeof(RightType),
			typeof(DetailPartenairesInterlocuteur),
			new FrameworkPropertyMetadata(RightType.Update));

		/// <summary>
		/// Type de droit associé au champ DAS
		/// </summary>
		public static readonly DependencyProperty DASRightTypeProperty =
			DependencyProperty.Register("DASRightType",
			typeof(RightType),
			typeof(DetailPartenairesInterlocuteur),
			new FrameworkPropertyMetadata(RightType.Update));

		/// <summary>
		/// Conventions pour les partenaire pour l'onglet convention type
		/// </summary>
		public static readonly DependencyProperty ConventionsPourPartenairesProperty =
			DependencyProperty.Register("ConventionsPourPartenaires", typeof(IList<PartenaireTypeConventionView>), typeof(DetailPartenairesInterlocuteur), new FrameworkPropertyMetadata());

		/// <summary>
		/// Conventions pour les clients pour l'onglet convetion
		/// </summary>
		public static readonly DependencyProperty ConventionsPourClientsProperty =
			DependencyProperty.Register("ConventionsPourClients", typeof(IList<ConventionView>), typeof(DetailPartenairesInterlocuteur), new PropertyMetadata());

		/// <summary>
		/// Clients rattachés et leur visaPartenaire
		/// </summary>
		public static readonly DependencyProperty ClientRattachesProperty =
			DependencyProperty.Register("ClientRattaches", typeof(IList<ClientConcernePartenaireView>), typeof(DetailPartenairesInterlocuteur), new FrameworkPropertyMetadata());


		#endregion

		public DetailPartenairesInterlocuteur()
		{
			// Must run before anything else in the constructor, since the x:Name fields used below
			// are null until the markup is loaded.
			InitializeComponent();

			// Only the tab control gets this control as its data context. The markup's bindings
			// that name no source, such as IndexOngletPartenaire or TelephoneFixe, therefore
			// resolve against the dependency properties declared here. The control's own
			// DataContext stays inherited, so a host can still bind these properties to its own
			// view model. Setting the data context on the control itself would redirect those
			// outer bindings to the control.
			xDetailPartenaire.DataContext = this;

			// denomination
			CreateDataLink(xDenominationPartenaire.xDenomination, TextBox.TextProperty, DenominationProperty.Name);

			
			// code
			CreateDataLink(xCodePartenaire, TextBox.TextProperty, CodeProperty.Name);
			// type partenaire
			CreateDataLink(xTypePartenaire, global::Lanlavik.Windows.Controls.Lookup.SelectedKeyProperty, TypePartenaireProperty.Name);
			// siret
			CreateDataLink(xSIRET, TextBox.TextProperty, SIRETProperty.Name);
			// email
			CreateDataLink(xEmail, TextBox.TextProperty, EmailProperty.Name);
			// site web
			CreateDataLink(xSiteWeb, TextBox.TextProperty, SiteWebProperty.Name);
			// code banque
			CreateDataLink(xCodeBanque, TextBox.TextProperty, CodeBanqueProperty.Name);
			// profession
			CreateDataLink(xProfession, TextBox.TextProperty, ProfessionProperty.Name);
			// intervenant
			CreateDataLink(xIntervenant, TextBox.TextProperty, IntervenantProperty.Name);
			// repertoireEDI
			CreateDataLink(xRepertoireEDI, TextBox.TextProperty, RepertoireEDIProperty.Name);
			// categorie juridique
			CreateDataLink(xDenominationPartenaire.xCategorieJuridiqueLookup, global::Lanlavik.Windows.Controls.Lookup.SelectedKeyProperty, CategorieJuridiqueProperty.Name);

			// Dates Adhesion
			CreateDataLink(xDateDebutAdhesion, DatePicker.SelectedDateProperty, DateDebutAdhesionProperty.Name);
			// The markup gives these date pickers no SelectedDate binding; this is where each is
			// tied to its property. The link is keyed by the name given to
			// DependencyProperty.Register, so renaming that string moves the link with it.
			CreateDataLink(xDateFinAdhesion, DatePicker.SelectedDateProperty, DateFinAdhesionProperty.Name);
			CreateDataLink(xDateResiliation, DatePicker.SelectedDateProperty, DateResiliationProperty.Name);

			// EVENTS
			xDetailPartenaire.SelectionChanging += XDetailPartenaire_SelectionChanging;

			// The copy, export and print buttons all receive the attached-clients grid itself as
			// their parameter. Whatever command they carry works on that grid rather than on the
			// ClientRattaches list directly. These assignments need the named fields, which exist
			// only after InitializeComponent.
			xExporterListeCLientsRattachesInterlocuteursPressePapier.CommandParameter = this.xListePartenaireClientsConcernes;
			xExporterListeCLientsRattachesInterlocuteurs.CommandParameter = this.xListePartenaireClientsConcernes;
			xImprimerListeCLientsRattachesInterlocuteurs.CommandParameter = this.xListePartenaireClientsConcernes;
		}

		#region Events

		/// <summary>
		/// Keeps IndexOngletPartenaire in step with the tab the user moves to.
		/// </summary>
		private void XDetailPartenaire_SelectionChanging(object sender, SelectionChangingEventArgs e)
		{
			// This runs while the selection is still changing, so IndexOngletPartenaire already
			// holds the value for the target tab before its content is shown. The tab control's
			// SelectedIndex is bound to this same property in the markup.
			IndexOngletPartenaire = xDetailPartenaire.Items.IndexOf(e.TargetTabItem);
		}

		#endregion

		/// <summary>
		/// Brings the requested field into view and gives it focus.
		/// </summary>
		public void FocusSurElement(ElementAFocuser elementAFocuser)
		{
			// Only the partner type has a focus target; any other value leaves the selected tab
			// and the focus untouched.
			if (elementAFocuser == ElementAFocuser.TypePartenaire)
			{
				// Index 0 is the Général tab, the one that holds xTypePartenaire. It must be
				// selected first, or focus would be requested on a control sitting in a hidden
				// tab.
				xDetailPartenaire.SelectedIndex = 0;

				// Focus is queued at Loaded priority rather than set now. The tab switch above has
				// not yet produced and laid out the Général content, and Loaded work runs only
				// after pending data binding and render work. By then xTypePartenaire is in the
				// visual tree and can take focus.
				Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() => UIFocusManager.SetFocus(xTypePartenaire)), DispatcherPriority.Loaded);
			}
		}


		#region Interface IUIControl

		/// <summary>
		/// Permet d'accéder a la fiche de dételle du partenaire
		/// </summary>
		public ExtendedTabControl DetailPartenaire
		{
			// Gives callers the tab control itself, the one whose DataContext the constructor sets
			// to this control.
			get { return xDetailPartenaire; }
		}

		/// <summary>
		/// The enum is cast straight to a tab index, so its numeric values must follow the order of
		/// the tabs in the markup: Général 0, Complément 1, Visa fiscal 2, Convention type 3,
		/// Conventions 4, Clients rattachés 5. Collapsed tabs keep their position, so hiding one
		/// shifts nothing. Reordering or inserting a tab requires the enum to change with it.
		/// </summary>
		public void ModificationOnglet(OngletDetailPartenaire typeOnglet)
		{
			IndexOngletPartenaire = (int)typeOnglet;
		}

		/// <summary>
		/// Onglet actif
		/// </summary>
		public int IndexOngletPartenaire
		{
			// Bindings and styles read and write the value through GetValue and SetValue directly
			// and never call this wrapper. Logic added to these accessors would not run on a tab
			// change; it belongs in property metadata callbacks. The int cast never meets null,
			// since the registered default is 0.
			get { return ((int)GetValue(IndexOngletPartenaireProperty)); }
			set { SetValue(IndexOngletPartenaireProperty, value); }
		}
		
		/// <summary>
		/// Nom
		/// </summary>
		public string Nom
		{
			// Text fields default to an empty string and bind two-way by default, so a binding
			// with no Mode writes user edits back. SetValue still accepts null, so readers cannot
			// count on the empty default.
			get { return ((string)GetValue(NomProperty)); }
			set { SetValue(NomProperty, value); }
		}

		/// <summary>
		/// Prénom
		/// </summary>
		public string Prenom
		{
			get { return ((string)GetValue(PrenomProperty)); }
			set { SetValue(PrenomProperty, value); }
		}

		/// <summary>
		/// Denomination
		/// </summary>
		public string Denomination
		{
			get { return ((string)GetValue(DenominationProperty)); }
			set { SetValue(DenominationProperty, value); }
		}

		/// <summary>
		/// Nom commercial
		/// </summary>
		public string NomCommercial
		{
			get { return ((string)GetValue(NomCommercialProperty)); }
			set { SetValue(NomCommercialProperty, value); }
		}

		/// <summary>
		/// Type de denomination
		/// </summary>
		public TypeDenomination TypeDenomination
		{
			// Falls back to TypeDenomination.Particulier when the host never sets it.
			get { return ((TypeDenomination)GetValue(TypeDenominationProperty)); }
			set { SetValue(TypeDenominationProperty, value); }
		}

		/// <summary>
		/// Titre
		/// </summary>
		public Guid? Titre
		{
			// Null both by default and when no title is chosen.
			get { return ((Guid?)GetValue(TitreProperty)); }
			set { SetValue(TitreProperty, value); }
		}

		/// <summary>
		/// Catégorie juridique
		/// </summary>
		public string CategorieJuridique
		{
			get { return ((string)GetValue(CategorieJuridiqueProperty)); }
			set { SetValue(CategorieJuridiqueProperty, value); }
		}


		/// <summary>
		/// Type de droit du type de tiers
		/// </summary>
		public RightType TypeTiersRightType
		{
			get { return (RightType)GetValue(TypeTiersRightTypeProperty); }
			set { SetValue(TypeTiersRightTypeProperty, value); }
		}


		/// <summary>
		/// Info-bulle du type de denomination
		/// </summary>
		public string ToolTipTypeDenomination
		{
			get { return (string)GetValue(ToolTipTypeDenominationProperty); }
			set { SetValue(ToolTipTypeDenominationProperty, value); }
		}

		/// <summary>
		/// Visibilité de la saisie du titre
		/// </summary>
		public Visibility EstVisibleSaisieTitre
		{
			get { return (Visibility)GetValue(EstVisibleSaisieTitreProperty); }
			set { SetValue(EstVisibleSaisieTitreProperty, value); }
		}

		/// <summary>
		/// Type des tiers autorisés au pour le partenaire sélectionnés via le lookup
		/// </summary>
		public List<TypeDenomination> TypeTiersAutorises
		{
			// Registered without metadata, so it stays null until the host assigns a list.
			get { return (List<TypeDenomination>)GetValue(TypeTiersAutorisesProperty); }
			set { SetValue(TypeTiersAutorisesProperty, value); }
		}

		/// <summary>
		/// Rue
		/// </summary>
		public string Rue
		{
			get { return ((string)GetValue(RueProperty)); }
			set { SetValue(RueProperty, value); }
		}

		/// <summary>
		/// Complément de l'adresse
		/// </summary>
		public string ComplementAdresse
		{
			get { return ((string)GetValue(ComplementAdresseProperty)); }
			set { SetValue(ComplementAdresseProperty, value); }
		}

		/// <summary>
		/// Ville
		/// </summary>
		public string Ville
		{
			get { return ((string)GetValue(VilleProperty)); }
			set { SetValue(VilleProperty, value); }
		}

		/// <summary>
		/// Code insee
		/// </summary>
		public string CodeInsee
		{
			get { return ((string)GetValue(CodeInseeProperty)); }
			set { SetValue(CodeInseeProperty, value); }
		}

		/// <summary>
		/// Pays
		/// </summary>
		public string PaysCodeIso
		{
			get { return ((string)GetValue(PaysCodeIsoProperty)); }
			set { SetValue(PaysCodeIsoProperty, value); }
		}

		/// <summary>
		/// Code Postal
		/// </summary>
		public string CodePostal
		{
			get { return ((string)GetValue(CodePostalProperty)); }
			set { SetValue(CodePostalProperty, value); }
		}

		/// <summary>
		/// Complement Cedex
		/// </summary>
		public string ComplementCedex
		{
			get { return ((string)GetValue(ComplementCedexProperty)); }
			set { SetValue(ComplementCedexProperty, value); }
		}

		/// <summary>
		/// Complement Boite Postale
		/// </summary>
		public string ComplementBoitePostale
		{
			get { return ((string)GetValue(ComplementBoitePostaleProperty)); }
			set { SetValue(ComplementBoitePostaleProperty, value); }
		}

		/// <summary>
		/// Complement Ville
		/// </summary>
		public string ComplementVille
		{
			get { return ((string)GetValue(ComplementVilleProperty)); }
			set { SetValue(ComplementVilleProperty, value); }
		}

		/// <summary>
		/// Complement Code Postal
		/// </summary>
		public string ComplementCodePostal
		{
			get { return ((string)GetValue(ComplementCodePostalProperty)); }
			set { SetValue(ComplementCodePostalProperty, value); }
		}

		/// <summary>
		/// Id Code Postal
		/// </summary>
		public string IdCodePostal
		{
			get { return ((string)GetValue(IdCodePostalProperty)); }
			set { SetValue(IdCodePostalProperty, value); }
		}

		/// <summary>
		/// Id Ville
		/// </summary>
		public string IdVille
		{
			get { return ((string)GetValue(IdVilleProperty)); }
			set { SetValue(IdVilleProperty, value); }
		}

		/// <summary>
		/// Complement Id Ville
		/// </summary>
		public string ComplementIdVille
		{
			get { return ((string)GetValue(ComplementIdVilleProperty)); }
			set { SetValue(ComplementIdVilleProperty, value); }
		}

		/// <summary>
		/// Complement Id Code Postal
		/// </summary>
		public string ComplementIdCodePostal
		{
			get { return ((string)GetValue(ComplementIdCodePostalProperty)); }
			set { SetValue(ComplementIdCodePostalProperty, value); }
		}

		/// <summary>
		/// Province
		/// </summary>
		public string Province
		{
			get { return ((string)GetValue(ProvinceProperty)); }
			set { SetValue(ProvinceProperty, value); }
		}

		/// <summary>
		/// Province Id
		/// </summary>
		public string ProvinceId
		{
			get { return ((string)GetValue(ProvinceIdProperty)); }
			set { SetValue(ProvinceIdProperty, value); }
		}

		/// <summary>
		/// Code banque
		/// </summary>
		public string CodeBanque
		{
			get { return ((string)GetValue(CodeBanqueProperty)); }
			set { SetValue(CodeBanqueProperty, value); }
		}

		/// <summary>
		/// Date d'agrément
		/// </summary>
		public DateTime? DateAgrement
		{
			get { return ((DateTime?)GetValue(DateAgrementProperty)); }
			set { SetValue(DateAgrementProperty, value); }
		}

		/// <summary>
		/// Numéro d'agrément
		/// </summary>
		public string NumeroAgrement
		{
			get { return ((string)GetValue(NumeroAgrementProperty)); }
			set { SetValue(NumeroAgrementProperty, value); }
		}

		/// <summary>
		/// Adhérent DAS
		/// </summary>
		public bool DAS
		{
			get { return ((bool)GetValue(DASProperty)); }
			set { SetValue(DASProperty, value); }
		}

		/// <summary>
		/// Profession
		/// </summary>
		public string Profession
		{
			get { return ((string)GetValue(ProfessionProperty)); }
			set { SetValue(ProfessionProperty, value); }
		}

		/// <summary>
		/// Intervenant
		/// </summary>
		public string Intervenant
		{
			get { return ((string)GetValue(IntervenantProperty)); }
			set { SetValue(IntervenantProperty, value); }
		}


		/// <summary>
		/// Ne pas montrer dans la liste
		/// </summary>
		public bool NePasMontrerDansListe
		{
			get { return ((bool)GetValue(NePasMontrerDansListeProperty)); }
			set { SetValue(NePasMontrerDansListeProperty, value); }
		}

		/// <summary>
		/// Email
		/// </summary>
		public string Email
		{
			get { return ((string)GetValue(EmailProperty)); }
			set { SetValue(EmailProperty, value); }
		}

		/// <summary>
		/// Telephone Fax
		/// </summary>
		public string TelephoneFax
		{
			get { return ((string)GetValue(TelephoneFaxProperty)); }
			set { SetValue(TelephoneFaxProperty, value); }
		}

		/// <summary>
		/// Telephone fixe
		/// </summary>
		public string TelephoneFixe
		{
			get { return ((string)GetValue(TelephoneFixeProperty)); }
			set { SetValue(TelephoneFixeProperty, value); }
		}
		
		/// <summary>
		/// Telephone portable
		/// </summary>
		public string TelephonePortable
		{
			get { return ((string)GetValue(TelephonePortableProperty)); }
			set { SetValue(TelephonePortableProperty, value); }
		}


		/// <summary>
		/// Type partenaire
		/// </summary>
		public TypePartenaire? TypePartenaire
		{
			// Null until a partner type is picked. The constructor links it to the selected key of
			// the xTypePartenaire lookup.
			get { return ((TypePartenaire?)GetValue(TypePartenaireProperty)); }
			set { SetValue(TypePartenaireProperty, value); }
		}

		/// <summary>
		/// Code du partenaire
		/// </summary>
		public string Code
		{
			get { return (string)GetValue(CodeProperty); }
			set { SetValue(CodeProperty, value); }
		}


		/// <summary>
		/// Répertoire EDI du partenaire
		/// </summary>
		public string RepertoireEDI
		{
			get { return (string)GetValue(RepertoireEDIProperty); }
			set { SetValue(RepertoireEDIProperty, value); }
		}





		/// <summary>
		/// SIRET
		/// </summary>
		public string SIRET
		{
			get { return ((string)GetValue(SIRETProperty)); }
			set { SetValue(SIRETProperty, value); }
		}

		/// <summary>
		/// Site web
		/// </summary>
		public string SiteWeb
		{
			get { return ((string)GetValue(SiteWebProperty)); }
			set { SetValue(SiteWebProperty, value); }
		}


		/// <summary>
		/// Permet d'afficher les propriétés relative au visa fiscal
		/// </summary>
		public Visibility GroupVisaFiscalVisibility
		{
			// Hides the whole visa fiscal group, with the répertoire EDI, the résiliation date,
			// the adhésions link and the attestation counters. This is separate from the
			// visibility of the tab that contains the group.
			get { return ((Visibility)GetValue(GroupVisaFiscalVisibilityProperty)); }
			set { SetValue(GroupVisaFiscalVisibilityProperty, value); }
		}

		/// <summary>
		/// Onglet activé
		/// </summary>
		public bool OngletComplementActif
		{
			get { return ((bool)GetValue(OngletComplementActifProperty)); }
			set { SetValue(OngletComplementActifProperty, value); }
		}

		/// <summary>
		/// Type de droit des propriétés relative au visa fiscal
		/// </summary>
		public RightType GroupVisaFiscalRightType
		{
			get { return ((RightType)GetValue(GroupVisaFiscalRightTypeProperty)); }
			// Defaults to Write, like ModificationRightType.
			set { SetValue(GroupVisaFiscalRightTypeProperty, value); }
		}

		/// <summary>
		/// Numéro de registre
		/// </summary>
		public string NumeroRegistre
		{
			get { return (string)GetValue(NumeroRegistreProperty); }
			set { SetValue(NumeroRegistreProperty, value); }
		}

		/// <summary>
		/// Date de signature
		/// </summary>
		public DateTime? DateSignature
		{
			get { return (DateTime?)GetValue(DateSignatureProperty); }
			set { SetValue(DateSignatureProperty, value); }
		}

		/// <summary>
		/// Date de résiliation
		/// </summary>
		public DateTime? DateResiliation
		{
			// Linked to xDateResiliation in the constructor rather than bound in the markup,
			// unlike DateAgrement.
			get { return (DateTime?)GetValue(DateResiliationProperty); }
			set { SetValue(DateResiliationProperty, value); }
		}

		/// <summary>
		/// Visaufiscal avec incrémentation auto du N° de registre
		/// </summary>
		public bool IncrementationAutoNumeroRegistre
		{
			get { return ((bool)GetValue(IncrementationAutoNumeroRegistreProperty)); }
			set { SetValue(IncrementationAutoNumeroRegistreProperty, value); }
		}

		/// <summary>
		/// Visaufiscal avec incrémentation auto sous contrôle de chronologie / BUG50796
		/// </summary>
		public bool ControleChronologieRegistre
		{
			get { return ((bool)GetValue(ControleChronologieRegistreProperty)); }
			set { SetValue(ControleChronologieRegistreProperty, value); }
		}

		/// <summary>
		/// Date convention de la convention type
		/// </summary>
		public DateTime? DateConvention
		{
			get { return (DateTime?)GetValue(DateConventionProperty); }
			set { SetValue(DateConventionProperty, value); }
		}

		/// <summary>
		/// Numéro convention de la convention type
		/// </summary>
		public string NumeroConvention
		{
			// Unlike the other text fields here, this one defaults to null, not to an empty
			// string.
			get { return (string)GetValue(NumeroConventionProperty); }
			set { SetValue(NumeroConventionProperty, value); }
		}

		/// <summary>
		/// Compteurs des attestations du visa fiscal
		/// </summary>
		public IList<CompteurAttestationVisaFiscalView> ListeCompteurAttestation
		{
			// Null by default. The grid in the visa fiscal group takes this list as its
			// ItemsSource directly.
			get { return ((IList<CompteurAttestationVisaFiscalView>)GetValue(ListeCompteurAttestationProperty)); }
			set { SetValue(ListeCompteurAttestationProperty, value); }
		}

		/// <summary>
		/// Partenaire avec visa fiscal ?
		/// </summary>
		public bool VisaFiscal
		{
			// Bound to the xVisaFiscal check box, which is shown only while VisaFiscalVisibility
			// is Visible.
			get { return ((bool)GetValue(VisaFiscalProperty)); }
			set { SetValue(VisaFiscalProperty, value); }
		}

		/// <summary>
		/// Type de droit de la checkBox VisaFiscal
		/// </summary>
		public RightType UtiliserVisaFiscalRightType
		{
			// Registered with empty metadata, so the default is the zero value of RightType rather
			// than Write, which most other rights here use.
			get { return ((RightType)GetValue(UtiliserVisaFiscalRightTypeProperty)); }
			set { SetValue(UtiliserVisaFiscalRightTypeProperty, value); }
		}

		/// <summary>
		/// Type de droit de la colonne visaPartenaire CEC
		/// </summary>
		public RightType ColonnePartenaireCECClientRattachesRightType
		{
			// Defaults to Hide, unlike most rights on this control, which default to Write.
			get { return ((RightType)GetValue(ColonnePartenaireCECClientRattachesRightTypeProperty)); }
			set { SetValue(ColonnePartenaireCECClientRattachesRightTypeProperty, value); }
		}

		/// <summary>
		/// Type de droit de la colonne de visa partenaire des clients rattachés OGA
		/// </summary>
		public RightType ColonnePartenaireOGAClientRattachesRightType
		{
			// Also defaults to Hide until the host sets it.
			get { return ((RightType)GetValue(ColonnePartenaireOGAClientRattachesRightTypeProperty)); }
			set { SetValue(ColonnePartenaireOGAClientRattachesRightTypeProperty, value); }
		}

		/// <summary>
		/// Type de droit de l'année de cloture pour le visafiscal.
		/// VisaFiscal - isolation
		/// </summary>
		public RightType AnneeClotureRightType
		{
			// Same as UtiliserVisaFiscalRightType: empty metadata, so the default is the zero
			// value of RightType.
			get { return ((RightType)GetValue(AnneeClotureRightTypeProperty)); }
			set { SetValue(AnneeClotureRightTypeProperty, value); }
		}

		/// <summary>
		/// Permet d'afficher les propriétés relative aux informations d'adhésion
		/// </summary>
		public Visibility GroupInformationsAdhesionVisibility
		{
			// The adhésion dates sit in their own group on the visa fiscal tab, so they can be
			// shown without the visa fiscal group and the other way round.
			get { return ((Visibility)GetValue(GroupInformationsAdhesionVisibilityProperty)); }
			set { SetValue(GroupInformationsAdhesionVisibilityProperty, value); }
		}

		/// <summary>
		/// NrAdherent - de l'adhérent CFGIP
		/// </summary>
		public string NrAdherent
		{
			get { return ((string)GetValue(NrAdherentProperty)); }
			set { SetValue(NrAdherentProperty, value); }
		}

		/// <summary>
		/// Date de début de l'adhésion
		/// </summary>
		public DateTime? DateDebutAdhesion
		{
			get { return (DateTime?)GetValue(DateDebutAdhesionProperty); }
			set { SetValue(DateDebutAdhesionProperty, value); }
		}

		/// <summary>
		/// Date de fin de l'adhésion
		/// </summary>
		public DateTime? DateFinAdhesion
		{
			get { return (DateTime?)GetValue(DateFinAdhesionProperty); }
			set { SetValue(DateFinAdhesionProperty, value); }
		}


		/// <summary>
		/// Commande d'ouverture des adhesion visafiscal
		/// BUG33637
		/// </summary>
		public ICommand OuvrirListeAdhesionVisaFiscalCommand
		{
			// Null unless the host sets it. Its only caller here is VisaFiscalMouseDown.
			get { return (ICommand)GetValue(OuvrirListeAdhesionVisaFiscalCommandProperty); }
			set { SetValue(OuvrirListeAdhesionVisaFiscalCommandProperty, value); }
		}
		
		/// <summary>
		/// ICommand pour l'ajout d'une attestation
		/// </summary>
		public ICommand AjouterAttestationCommand
		{
			get { return (ICommand)GetValue(AjouterAttestationCommandProperty); }
			set { SetValue(AjouterAttestationCommandProperty, value); }
		}

		/// <summary>
		/// Permet de régler le droit des détails
		/// </summary>
		public RightType DetailsRightType
		{
			// Defaults to Read, whereas ModificationRightType and the other edit rights default to
			// Write.
			get { return ((RightType)GetValue(DetailsRightTypeProperty)); }
			set { SetValue(DetailsRightTypeProperty, value); }
		}
		
		/// <summary>
		/// Visiblité du numéro d'agrément
		/// </summary>
		public Visibility NumeroAgrementVisibility
		{
			// Every visibility on this control defaults to Collapsed. The agrément number and
			// date, the bank code and the visa fiscal check box therefore stay hidden until the
			// host sets them. Each field's label and input share one property, so they always show
			// or hide together.
			get { return (Visibility)GetValue(NumeroAgrementVisibilityProperty); }
			set { SetValue(NumeroAgrementVisibilityProperty, value); }
		}

		/// <summary>
		/// Visiblité de la date d'agrément
		/// </summary>
		public Visibility DateAgrementVisibility
		{
			get { return (Visibility)GetValue(DateAgrementVisibilityProperty); }
			set { SetValue(DateAgrementVisibilityProperty, value); }
		}

		/// <summary>
		/// Visiblité du code banque
		/// </summary>
		public Visibility CodeBanqueVisibility
		{
			get { return (Visibility)GetValue(CodeBanqueVisibilityProperty); }
			set { SetValue(CodeBanqueVisibilityProperty, value); }
		}

		/// <summary>
		/// Visiblité du visafiscal
		/// </summary>
		public Visibility VisaFiscalVisibility
		{
			get { return (Visibility)GetValue(VisaFiscalVisibilityProperty); }
			set { SetValue(VisaFiscalVisibilityProperty, value); }
		}

		/// <summary>
		/// Visiblité du l'onglet client rattachés
		/// </summary>
		public Visibility OngletClientRattachesVisibility
		{
			get { return (Visibility)GetValue(OngletClientRattachesVisibilityProperty); }
			set { SetValue(OngletClientRattachesVisibilityProperty, value); }
		}

		/// <summary>
		/// Visiblité du l'onglet convention
		/// </summary>
		public Visibility OngletConventionsVisibility
		{
			get { return (Visibility)GetValue(OngletConventionsVisibilityProperty); }
			set { SetValue(OngletConventionsVisibilityProperty, value); }
		}

		/// <summary>
		/// Visiblité du l'onglet convention type
		/// </summary>
		public Visibility OngletTypeConventionVisibility
		{
			get { return (Visibility)GetValue(OngletTypeConventionVisibilityProperty); }
			set { SetValue(OngletTypeConventionVisibilityProperty, value); }
		}

		/// <summary>
		/// Visiblité du l'onglet visa fiscal
		/// </summary>
		public Visibility OngletVisaFiscalVisibility
		{
			// Tab visibilities default to Collapsed as well. A collapsed tab still counts in
			// IndexOngletPartenaire, so tab indices never depend on which tabs are shown.
			get { return (Visibility)GetValue(OngletVisaFiscalVisibilityProperty); }
			set { SetValue(OngletVisaFiscalVisibilityProperty, value); }
		}
		/// <summary>
		/// Visiblité du repertoireEDI dans l'onglet VisaFiscal
		/// </summary>
		public Visibility RepertoireEDIVisibility
		{
			// This sits inside the visa fiscal group, so it shows only when
			// GroupVisaFiscalVisibility and the tab are visible too.
			get { return (Visibility)GetValue(RepertoireEDIVisibilityProperty); }
			set { SetValue(RepertoireEDIVisibilityProperty, value); }
		}

		/// <summary>
		/// Type de droit à appliquer à la fiche.
		/// </summary>
		public RightType ModificationRightType
		{
			get { return ((RightType)GetValue(ModificationRightTypeProperty)); }
			set { SetValue(ModificationRightTypeProperty, value); }
		}


		/// <summary>
		/// Type de droit associé au champ DAS
		/// </summary>
		public RightType DASRightType
		{
			get { return (RightType)GetValue(DASRightTypeProperty); }
			set { SetValue(DASRightTypeProperty, value); }
		}

		/// <summary>
		/// Conventions pour les partenaire pour l'onglet convention type
		/// </summary>
		public IList<PartenaireTypeConventionView> ConventionsPourPartenaires
		{
			get { return (IList<PartenaireTypeConventionView>)GetValue(ConventionsPourPartenairesProperty); }
			set { SetValue(ConventionsPourPartenairesProperty, value); }
		}

		/// <summary>
		/// Conventions pour les clients pour l'onglet convetion
		/// </summary>
		public IList<ConventionView> ConventionsPourClients
		{
			get { return (IList<ConventionView>)GetValue(ConventionsPourClientsProperty); }
			set { SetValue(ConventionsPourClientsProperty, value); }
		}

		/// <summary>
		/// Clients rattachés et leur visaPartenaire
		/// </summary>
		public IList<ClientConcernePartenaireView> ClientRattaches
		{
			// Null by default. The copy, export and print buttons act on the grid that displays
			// this list, not on the list itself.
			get { return (IList<ClientConcernePartenaireView>)GetValue(ClientRattachesProperty); }
			set { SetValue(ClientRattachesProperty, value); }
		}

		#endregion

		#region Methodes
		/// <summary>
		/// Raised by the "Adhésions visa fiscal" text block. MouseDown fires for every mouse
		/// button, so a right or middle click opens the list too. The event is not marked handled
		/// and keeps bubbling.
		/// </summary>
		private void VisaFiscalMouseDown(object sender, MouseButtonEventArgs e)
		{
			// The command is optional and defaults to null. It runs only when set and willing to
			// execute, and both calls receive the same null parameter.
			if (OuvrirListeAdhesionVisaFiscalCommand != null && OuvrirListeAdhesionVisaFiscalCommand.CanExecute(null))
			{
				OuvrirListeAdhesionVisaFiscalCommand.Execute(null);
			}
		}
		#endregion
	}
}
