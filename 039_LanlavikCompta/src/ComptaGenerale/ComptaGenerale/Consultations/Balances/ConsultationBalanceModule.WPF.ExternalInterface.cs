/*
 * Declares the state of the balance consultation module, a partial class built on a generic
 * filtered-item module base over the balance UI entity, its view, its criteria and the criteria
 * view. Private constants name the numbered zones under which each filter choice is saved, plus a
 * form resource and the format states of the account grid. Static readonly descriptors, all on the
 * ViewBase of ItemOfEntity of ConsultationBalanceUI, publish to the bound view the grand and
 * selection totals for periods P+1 back to P-5, period icons, dates, tooltips, visibilities and
 * commands. Instance fields hold per-module flags and helpers, while two static
 * collaborative-entry flags are shared by every instance.
 */
using System;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using System.Linq.Expressions;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.Common.GED;



using Lanlavik.Progiciel.Data;

using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.CFGIP.Common.Modules;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Enumerations;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Input;
using Lanlavik.Progiciel.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
	#region ConsultationBalanceModule

	/// <summary>
	/// Classe correspondant au module ConsultationBalance.
	/// </summary>
	public partial class ConsultationBalanceModule :
			CFGIPItemAvecFiltreModule<ConsultationBalanceUI, ConsultationBalanceUIView, CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView>,
			IContexteInitialiseur<ContexteInformationBal>,
			ISelectionPeriodeTravail,
			IVueModule,
			INotificationModule,
            IConsultationBalanceModule,
            ICtrlCommentaire
	{
		#region Constante

		/// <summary>
		/// Zone des type de balance.
		/// </summary>
		private const string ZoneSvgTypeBalance = "01TYPBAL";

		/// <summary>
		/// Zone des anciens exercices exclus.
		/// </summary>
		private const string ZoneSvgEstANExclus = "02ANVEXC";

		/// <summary>
		/// Zone de l'affichage hors situation.
		/// </summary>
		private const string ZoneSvgEstCalculExtraComptable = "03EXTRACPT";

		/// <summary>
		/// Zone du mode fiscal gestion.
		/// </summary>
		private const string ZoneSvgModeFiscalGestion = "04FISCGEST";

		/// <summary>
		/// Zone du compte depart.
		/// </summary>
		private const string ZoneSvgCompteDebut = "05CPTDEB";

		/// <summary>
		/// Zone du compte fin.
		/// </summary>
		private const string ZoneSvgCompteFin = "06CPTFIN";

		/// <summary>
		/// Zone du mode filtre de compte auxiliaire.
		/// </summary>
		private const string ZoneSvgModeFiltreCptAuxDetaille = "07CPTAUXDETAIL";

		/// <summary>
		/// Zone du code filtre de centralisateur.
		/// </summary>
		private const string ZoneSvgModeFiltreCptCentralisateur = "08CPTCENTR";

		/// <summary>
		/// Zone du type mouvemente.
		/// </summary>
		private const string ZoneSvgTypeMouvemente = "09TYPEMVTE";

		/// <summary>
		/// Zone de l'état d'un visa de Compte.
		/// </summary>
		private const string ZoneSvgEtatCompteVisa = "10CPTVISA";

		/// <summary>
		/// Zone du type de solde mouvemente.
		/// </summary>
		private const string ZoneSvgTypeSolde = "11TYPSOLDE";

		/// <summary>
		/// Zone du type de compte solde.
		/// </summary>
		private const string ZoneSvgTypeCptSoldes = "12TYPCPTSOLDE";

		/// <summary>
		/// Zone du solde debut.
		/// </summary>
		private const string ZoneSvgSoldeDebut = "13SOLDEDEB";

		/// <summary>
		/// Zone du solde fin.
		/// </summary>
		private const string ZoneSvgSoldeFin = "14SOLDEFIN";

		/// <summary>
		/// Zone du cumul debut.
		/// </summary>
		private const string ZoneSvgCumulDebut = "15CUMULDEB";

		/// <summary>
		/// Zone du cumul fin.
		/// </summary>
		private const string ZoneSvgCumulFin = "16CUMULFIN";

		/// <summary>
		/// Zone de l'tecart debut.
		/// </summary>
		private const string ZoneSvgEcartDebut = "17ECARTDEB";

		/// <summary>
		/// Zone de l'tecart fin.
		/// </summary>
		private const string ZoneSvgEcartFin = "18ECARTFIN";

		/// <summary>
		/// Zone du variation en valeur de P-1 debut.
		/// </summary>
		private const string ZoneSvgVariationValeurPPMoins1Debut = "19VALPP1DEB";

		/// <summary>
		/// Zone du variation en valeur de P-1 fin.
		/// </summary>
		private const string ZoneSvgVariationValeurPPMoins1Fin = "20VALPP1FIN";

		/// <summary>
		/// Zone du variation en pourcentage de P-1 debut.
		/// </summary>
		private const string ZoneSvgVariationPctPPMoins1Debut = "21PCTPP1DEB";

		/// <summary>
		/// Zone du variation en pourcentage de P-1 fin.
		/// </summary>
		private const string ZoneSvgVariationPctPPMoins1Fin = "22CTPP1FIN";

		/// <summary>
		/// Zone de l'affichage des commentaires.
		/// </summary>
		private const string ZoneSvgEstAffichageCommentaires = "23COMMENT";

		/// <summary>
		/// Zone de l'inclusion des sous comptes.
		/// </summary>
		private const string ZoneSvgEstInclusSousTotaux = "24SSTOTAUX";

		/// <summary>
		/// Zone des suspens non résolus (Non traités, Client, Supervieur, A revoir)
		/// </summary>
		private const string ZoneSvgSuspensNonResolus = "25SUSPENSNR";

		/// <summary>
		/// Zone des suspens non résolus (Client).
		/// </summary>
		private const string ZoneSvgSuspensNonResolusClient = "26SUSPENSNRC";

		/// <summary>
		/// Zone des suspens non résolus (Supervieur).
		/// </summary>
		private const string ZoneSvgSuspensNonResolusSuperviseur = "27SUSPENSNRS";

		/// <summary>
		/// Zone des suspens non résolus (A revoir).
		/// </summary>
		private const string ZoneSvgSuspensNonResolusARevoir = "28SUSPENSNRAR";

		/// <summary>
		/// Zone des suspens résolus.
		/// </summary>
		private const string ZoneSvgSuspensResolus = "29SUSPENSR";

		/// <summary>
		/// Zone tous les états de suspens.
		/// </summary>
		private const string ZoneSvgSuspensTous = "30SUSPENSTOUS";

		/// <summary>
		/// Zone des comptes importants.
		/// </summary>
		private const string ZoneSvgImportants = "31IMPORTANTS";

		/// <summary>
		/// Zone de la note de synthèse.
		/// </summary>
		private const string ZoneSvgNoteSynthese = "32NOTESYNTHESE";

		/// <summary>
		/// Zone des documents reportables
        /// </summary>
        private const string ZoneSvgReportables = "33REPORTABLES";

        /// <summary>
        /// Zone des documents exclus de DA
        /// </summary>
        private const string ZoneSvgExcluDA = "34EXCLUDA";

        /// <summary>
        /// Zone des documents non qualifies
        /// </summary>
        private const string ZoneSvgNonQualifies = "35NONQUALIFIES";

        #endregion Constante

        #region Resx

        /// <summary>
        /// Formulaire de consultation de la balance.
        /// </summary>
        private const string ConsultationBalanceFormResx = "ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalanceForm";

		#endregion Resx

		#region Format d'état

		#region xComptes

		/// <summary>
		/// Base format-state name for the account grid. The next three names add an underscore and
		/// Montants, Variations or Quantites, and the fifth adds Gestion, the same four tab names
		/// carried by the four MainFormatState fields _formatStateOngletMontants,
		/// _formatStateOngletVariations, _formatStateOngletQuantites and _formatStateOngletGestion.
		/// As internal const values they are fixed at compile time and visible across the assembly,
		/// so changing any text changes the name every user of the constant passes on.
		/// </summary>
		internal const string NomFormatStateComptes = "xComptes";
		/// <summary>
		/// Format-state name for the revision comment control. It sits in the xComptes region but
		/// does not start with that prefix. The class also implements ICtrlCommentaire, the
		/// comment-control contract, alongside the comment commands and the comment-view flags
		/// declared below.
		/// </summary>
		internal const string NomFormatStateCommmentaire = "xCommentaireRevisionControl";
		/// <summary>
		/// Format-state name whose suffix matches the Montants tab, the tab held by
		/// _formatStateOngletMontants.
		/// </summary>
		internal const string NomFormatStateComptesMontants = "xComptes_Montants";
		/// <summary>
		/// Format-state name whose suffix matches the Variations tab, the tab held by
		/// _formatStateOngletVariations and the tab where the variation styles and percentage
		/// selections for P+1, P-1 and P-2 are shown.
		/// </summary>
		internal const string NomFormatStateComptesVariations = "xComptes_Variations";
		/// <summary>
		/// Format-state name whose suffix matches the Quantites tab, the tab held by
		/// _formatStateOngletQuantites; the module also declares a Visibility descriptor for that
		/// tab and two quantity selection totals.
		/// </summary>
		internal const string NomFormatStateComptesQuantites = "xComptes_Quantites";
		/// <summary>
		/// Format-state name whose suffix matches the Gestion tab, the tab held by
		/// _formatStateOngletGestion, which pairs with the management and fiscal-versus-management
		/// totals declared among the descriptors.
		/// </summary>
		internal const string NomFormatStateComptesGestion = "xComptes_Gestion";

		#endregion xComptes

		#endregion Format d'état

		#region Variables

		/// <summary>
		/// Permet de savoir si la fenetre ouvrant le module contient déjà des critères pour réappliquer le filtre appelant.
		/// </summary>
		private bool _estAppliquerFiltreAppelant;

		/// <summary>
		/// Indique si l'on force l'affichage de la vue CommentaireView, peut importe si la balance possède des commentaires ou non.
		/// </summary>
		private bool _estForcerCreationCommentaireViewNecessaire;

		#endregion Variables

        #region VariablesStatics
        /// <summary>
        /// Flag précisant si la collectivité utilise la saisie collaborative.
        /// </summary>
        private static bool _flagDroitSaisieCollaboratif;

        /// <summary>
        /// Permet de savoir si le droit de saisie collaborative est à l'actif a la base locale.
        /// </summary>
        private static bool _estDroitSaisieCollaboratif;
        #endregion

        #region Propriétés

        /// <summary>
        /// Permet de savoir si la possibilité de manipuler les documents associées aux comptes de la balance doit être affichée
        /// </summary>
        private bool? _estPossibleManipulerDocumentCompte;

        #region ConsultationBalanceModuleInstance
        /// <summary>
        /// Instance du module
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ConsultationBalanceUI>>.EntityInstanceProperty<ConsultationBalanceModule>
            ConsultationBalanceModuleInstance;
        #endregion

        #region BandeauInformationDisplayMode
        /// <summary>
        /// Bandeau Information DisplayMode.
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, DataInformationBlockDisplayMode> BandeauInformationDisplayModeProperty;
        #endregion

        #region EstAvertissementSousTotauxDejaAffiche
        /// <summary>
        /// Permet de savoir si l'avertissement de présence de données en sous-total a déjà été affiché
        /// </summary>
        private bool _estAvertissementSousTotauxDejaAffiche;
        #endregion

        #region TotalANCreditP
        /// <summary>
        /// Total de l'exercice P (crédit uniquement).
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> TotalANCreditPProperty;
        #endregion

        #region TotalANDebitP
        /// <summary>
        /// Total de l'exercice P (débit uniquement).
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> TotalANDebitPProperty;
        #endregion

        #region TotalANSoldeP
        /// <summary>
        /// Total à nouveaux de l'exercice P.
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> TotalANSoldePProperty;
        #endregion

        #region TotalMvtsDebitP
        /// <summary>
        /// Total de l'exercice P (débit uniquement).
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> TotalMvtsDebitPProperty;
        #endregion

        #region TotalMvtsCreditP
        /// <summary>
        /// Total de l'exercice P (crédit uniquement).
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> TotalMvtsCreditPProperty;
        #endregion

        #region TotalCumulDebitP
        /// <summary>
        /// Total de l'exercice P (débit uniquement).
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> TotalCumulDebitPProperty;
        #endregion

        #region TotalCumulCreditP
        /// <summary>
        /// Total de l'exercice P (crédit uniquement).
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> TotalCumulCreditPProperty;
        #endregion

        #region TotalSoldeDebitP
        /// <summary>
        /// Total de l'exercice P (débit uniquement).
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> TotalSoldeDebitPProperty;
        #endregion

        #region TotalSoldeCreditP
        /// <summary>
        /// Total de l'exercice P (crédit uniquement).
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> TotalSoldeCreditPProperty;
        #endregion

        #region TotalSoldeP
        /// <summary>
        /// Total de l'exercice P (écart).
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> TotalSoldePProperty;
        #endregion

        #region TotalCumulDebitPPlus1
        /// <summary>
        /// Total de l'exercice P+1 (débit uniquement).
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> TotalCumulDebitPPlus1Property;
        #endregion

        #region TotalCumulCreditPPlus1
        /// <summary>
        /// Total de l'exercice P+1 (crédit uniquement).
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> TotalCumulCreditPPlus1Property;
        #endregion

        #region TotalSoldeDebitPPlus1
        /// <summary>
        /// Total de l'exercice P+1 (débit uniquement).
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> TotalSoldeDebitPPlus1Property;
        #endregion

        #region TotalSoldeCreditPPlus1
        /// <summary>
        /// Total de l'exercice P+1 (crédit uniquement).
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> TotalSoldeCreditPPlus1Property;
        #endregion

        #region TotalSoldePPlus1
        /// <summary>
        /// Total de l'exercice P+1 (écart).
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> TotalSoldePPlus1Property;
        #endregion

        #region TotalCumulDebitPMoins1
        /// <summary>
        /// Total de l'exercice P-1 (débit uniquement).
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> TotalCumulDebitPMoins1Property;
        #endregion

        #region TotalCumulCreditPMoins1
        /// <summary>
        /// Total de l'exercice P-1 (crédit uniquement).
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> TotalCumulCreditPMoins1Property;
        #endregion

        #region TotalSoldeDebitPMoins1
        /// <summary>
        /// Total de l'exercice P-1 (débit uniquement).
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> TotalSoldeDebitPMoins1Property;
        #endregion

        #region TotalSoldeCreditPMoins1
        /// <summary>
        /// Total de l'exercice P-1 (crédit uniquement).
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> TotalSoldeCreditPMoins1Property;
        #endregion

        #region TotalSoldePMoins1
        /// <summary>
        /// Total de l'exercice P-1 (écart).
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> TotalSoldePMoins1Property;
        #endregion

        #region TotalSoldePMoins2
        /// <summary>
        /// Total de l'exercice P-2.
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> TotalSoldePMoins2Property;
        #endregion

        #region TotalSoldePMoins3
        /// <summary>
        /// Total de l'exercice P-3.
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> TotalSoldePMoins3Property;
        #endregion

        #region TotalSoldePMoins4
        /// <summary>
        /// Total de l'exercice P-4.
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> TotalSoldePMoins4Property;
        #endregion

        #region TotalSoldePMoins5
        /// <summary>
        /// Total de l'exercice P-5.
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> TotalSoldePMoins5Property;
        #endregion

        #region TotalCumulDebitFiscalP
        /// <summary>
        /// Total de l'exercice P (débit uniquement) en mode fiscal.
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> TotalCumulDebitFiscalPProperty;
        #endregion

        #region TotalCumulCreditFiscalP
        /// <summary>
        /// Total de l'exercice P (crédit uniquement) en mode fiscal.
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> TotalCumulCreditFiscalPProperty;
        #endregion

        #region TotalSoldeFiscalP
        /// <summary>
        /// Total de l'exercice P (écart) en mode fiscal.
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> TotalSoldeFiscalPProperty;
        #endregion

        #region TotalSoldeFiscalPMoins1
        /// <summary>
        /// Total de l'exercice P-1 (écart) en mode fiscal.
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> TotalSoldeFiscalPMoins1Property;
        #endregion

        #region TotalCumulDebitGestionP
        /// <summary>
        /// Total de l'exercice P (débit uniquement) en mode gestion.
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> TotalCumulDebitGestionPProperty;
        #endregion

        #region TotalCumulCreditGestionP
        /// <summary>
        /// Total de l'exercice P (crédit uniquement) en mode gestion.
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> TotalCumulCreditGestionPProperty;
        #endregion

        #region TotalSoldeGestionP
        /// <summary>
        /// Total de l'exercice P (écart) en mode gestion.
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> TotalSoldeGestionPProperty;
        #endregion

        #region TotalSoldeGestionPMoins1
        /// <summary>
        /// Total de l'exercice P-1 (écart) en mode gestion.
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> TotalSoldeGestionPMoins1Property;
        #endregion

        #region TotalEcartFiscalGestionP
        /// <summary>
        /// Total de l'exercice P (écart) entre le fiscal et la gestion.
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> TotalEcartFiscalGestionPProperty;
        #endregion

        #region TotalEcartFiscalGestionPMoins1
        /// <summary>
        /// Total de l'exercice P-1 (écart) entre le fiscal et la gestion.
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> TotalEcartFiscalGestionPMoins1Property;
        #endregion

        #region totalANCreditPSelection
        /// <summary>
        /// totalANCreditPSelection
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> TotalANCreditPSelectionProperty;
        #endregion

        #region totalANDebitPSelection
        /// <summary>
        /// totalANDebitPSelection
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> TotalANDebitPSelectionProperty;
        #endregion

        #region totalANSoldePSelection
        /// <summary>
        /// totalANSoldePSelection
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> TotalANSoldePSelectionProperty;
        #endregion

        #region totalMvtsDebitPSelection
        /// <summary>
        /// totalMvtsDebitPSelection
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> TotalMvtsDebitPSelectionProperty;
        #endregion

        #region totalMvtsCreditPSelection
        /// <summary>
        /// totalMvtsCreditPSelection
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> TotalMvtsCreditPSelectionProperty;
        #endregion

        #region totalCumulDebitPSelection
        /// <summary>
        /// totalCumulDebitPSelection
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> TotalCumulDebitPSelectionProperty;
        #endregion

        #region totalCumulCreditPSelection
        /// <summary>
        /// totalCumulCreditPSelection
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> TotalCumulCreditPSelectionProperty;
        #endregion

        #region totalSoldeDebitPSelection
        /// <summary>
        /// totalSoldeDebitPSelection
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> TotalSoldeDebitPSelectionProperty;
        #endregion

        #region totalSoldeCreditPSelection
        /// <summary>
        /// totalSoldeCreditPSelection
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> TotalSoldeCreditPSelectionProperty;
        #endregion

        #region totalSoldePSelection
        /// <summary>
        /// totalSoldePSelection
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> TotalSoldePSelectionProperty;
        #endregion

        #region TotalCumulDebitPPlus1Selection
        /// <summary>
        /// TotalCumulDebitPPlus1Selection
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> TotalCumulDebitPPlus1SelectionProperty;
        #endregion

        #region TotalCumulCreditPPlus1Selection
        /// <summary>
        /// TotalCumulCreditPPlus1Selection
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> TotalCumulCreditPPlus1SelectionProperty;
        #endregion

        #region TotalSoldeDebitPPlus1Selection
        /// <summary>
        /// TotalSoldeDebitPPlus1Selection
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> TotalSoldeDebitPPlus1SelectionProperty;
        #endregion

        #region TotalSoldeCreditPPlus1Selection
        /// <summary>
        /// TotalSoldeCreditPPlus1Selection
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> TotalSoldeCreditPPlus1SelectionProperty;
        #endregion

        #region TotalSoldePPlus1Selection
        /// <summary>
        /// TotalSoldePPlus1Selection
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> TotalSoldePPlus1SelectionProperty;
        #endregion

        #region TotalCumulDebitPMoins1Selection
        /// <summary>
        /// TotalCumulDebitPMoins1Selection
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> TotalCumulDebitPMoins1SelectionProperty;
        #endregion

        #region TotalCumulCreditPMoins1Selection
        /// <summary>
        /// TotalCumulCreditPMoins1Selection
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> TotalCumulCreditPMoins1SelectionProperty;
        #endregion

        #region TotalSoldeDebitPMoins1Selection
        /// <summary>
        /// TotalSoldeDebitPMoins1Selection
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> TotalSoldeDebitPMoins1SelectionProperty;
        #endregion

        #region TotalSoldeCreditPMoins1Selection
        /// <summary>
        /// TotalSoldeCreditPMoins1Selection
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> TotalSoldeCreditPMoins1SelectionProperty;
        #endregion

        #region TotalSoldePMoins1Selection
        /// <summary>
        /// TotalSoldePMoins1Selection
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> TotalSoldePMoins1SelectionProperty;
        #endregion

        #region TotalSoldePMoins2Selection
        /// <summary>
        /// TotalSoldePMoins2Selection
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> TotalSoldePMoins2SelectionProperty;
        #endregion

        #region TotalSoldePMoins3Selection
        /// <summary>
        /// TotalSoldePMoins3Selection
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> TotalSoldePMoins3SelectionProperty;
        #endregion

        #region TotalSoldePMoins4Selection
        /// <summary>
        /// TotalSoldePMoins4Selection
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> TotalSoldePMoins4SelectionProperty;
        #endregion

        #region TotalSoldePMoins5Selection
        /// <summary>
        /// TotalSoldePMoins5Selection
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> TotalSoldePMoins5SelectionProperty;
        #endregion

        #region TotalQ1Selection
        /// <summary>
        /// TotalQ1Selection
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> TotalQuantite1SelectionProperty;
        #endregion

        #region TotalQ2Selection
        /// <summary>
        /// TotalQ2Selection
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> TotalQuantite2SelectionProperty;
        #endregion

        #region TotalCumulDebitFiscalPSelection
        /// <summary>
        /// TotalCumulDebitFiscalPSelection
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> TotalCumulDebitFiscalPSelectionProperty;
        #endregion

        #region TotalCumulCreditFiscalPSelection
        /// <summary>
        /// TotalCumulCreditFiscalPSelection
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> TotalCumulCreditFiscalPSelectionProperty;
        #endregion

        #region TotalSoldeFiscalPSelection
        /// <summary>
        /// TotalSoldeFiscalPSelection
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> TotalSoldeFiscalPSelectionProperty;
        #endregion

        #region TotalSoldeFiscalPMoins1Selection
        /// <summary>
        /// TotalSoldeFiscalPMoins1Selection
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> TotalSoldeFiscalPMoins1SelectionProperty;
        #endregion

        #region TotalCumulDebitGestionPSelection
        /// <summary>
        /// TotalCumulDebitGestionPSelection
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> TotalCumulDebitGestionPSelectionProperty;
        #endregion

        #region TotalCumulCreditGestionPSelection
        /// <summary>
        /// TotalCumulCreditGestionPSelection
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> TotalCumulCreditGestionPSelectionProperty;
        #endregion

        #region TotalSoldeGestionPSelection
        /// <summary>
        /// TotalSoldeGestionPSelection
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> TotalSoldeGestionPSelectionProperty;
        #endregion

        #region TotalSoldeGestionPMoins1Selection
        /// <summary>
        /// TotalSoldeGestionPMoins1Selection
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> TotalSoldeGestionPMoins1SelectionProperty;
        #endregion

        #region TotalEcartFiscalGestionPSelection
        /// <summary>
        /// TotalEcartFiscalGestionPSelection
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> TotalEcartFiscalGestionPSelectionProperty;
        #endregion

        #region TotalEcartFiscalGestionPMoins1Selection
        /// <summary>
        /// TotalEcartFiscalGestionPMoins1Selection
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> TotalEcartFiscalGestionPMoins1SelectionProperty;
        #endregion

        #region TotalVarPPlus1PValSelection
        /// <summary>
        /// TotalVarPPlus1PValSelection
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal?> TotalVarPPlus1PValSelectionProperty;
        #endregion

        #region TotalVarPPMoins1ValSelection
        /// <summary>
        /// TotalVarPPMoins1ValSelection
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal?> TotalVarPPMoins1ValSelectionProperty;
        #endregion

        #region TotalVarPMoins1PMoins2ValSelection
        /// <summary>
        /// TotalVarPMoins1PMoins2ValSelection
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal?> TotalVarPMoins1PMoins2ValSelectionProperty;
        #endregion

        #region AssocierDocumentCommand
        /// <summary>
        /// AssocierDocumentCommand.
        /// </summary>
        public static readonly ViewBase<
            ItemOfEntity<ConsultationBalanceUI>>
            .ViewCommandProperty<ConsultationBalanceModule> AssocierDocumentCommandProperty;
        #endregion

        #region VisualiserDocumentCommand
        /// <summary>
        /// VisualiserDocumentCommand.
        /// </summary>
        public static readonly ViewBase<
            ItemOfEntity<ConsultationBalanceUI>>
            .ViewCommandProperty<ConsultationBalanceModule> VisualiserDocumentCommandProperty;

        /// <summary>
        /// Per-instance value of the document-storage location type, declared inside the
        /// VisualiserDocumentCommand region next to the associate and view document command
        /// descriptors and the nullable _estPossibleManipulerDocumentCompte flag. Unlike those
        /// static descriptors it is not static, so each module instance keeps its own location
        /// data.
        /// </summary>
        private Lanlavik.Compta.ComptaGenerale.Common.GED.InfosEmplacementDocumentsGed _cheminGedComptaGene;
        #endregion

        #region IconeSituation
        /// <summary>
        /// IconeSituation
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, string> IconeSituationProperty;
        #endregion

        #region IconeSituationPPlus1
        /// <summary>
        /// IconeSituationPPlus1
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, string> IconeSituationPPlus1Property;
        #endregion

        #region IconeSituationPMoins1
        /// <summary>
        /// IconeSituationPMoins1
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, string> IconeSituationPMoins1Property;
        #endregion

        #region IconeSituationPMoins2
        /// <summary>
        /// IconeSituationPMoins2
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, string> IconeSituationPMoins2Property;
        #endregion

        #region IconeSituationPMoins3
        /// <summary>
        /// IconeSituationPMoins3
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, string> IconeSituationPMoins3Property;
        #endregion

        #region IconeSituationPMoins4
        /// <summary>
        /// IconeSituationPMoins4
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, string> IconeSituationPMoins4Property;
        #endregion

        #region IconeSituationPMoins5
        /// <summary>
        /// IconeSituationPMoins5
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, string> IconeSituationPMoins5Property;
        #endregion

        #region _formatStateOngletMontants
        /// <summary>
        /// Format d'état sur l'onglets Montants.
        /// </summary>
        private Lanlavik.Data.FormatState.MainFormatState _formatStateOngletMontants;
        #endregion

        #region _formatStateOngletVariations
        /// <summary>
        /// Format d'état sur l'onglets Variations.
        /// </summary>
        private Lanlavik.Data.FormatState.MainFormatState _formatStateOngletVariations;
        #endregion

        #region _formatStateOngletQuantites
        /// <summary>
        /// Format d'état sur l'onglets Quantités.
        /// </summary>
        private Lanlavik.Data.FormatState.MainFormatState _formatStateOngletQuantites;
        #endregion

        #region _formatStateOngletGestion
        /// <summary>
        /// Format d'état sur l'onglets Gestion.
        /// </summary>
        private Lanlavik.Data.FormatState.MainFormatState _formatStateOngletGestion;
        #endregion

        #region EstMultiSelection
        /// <summary>
        /// EstMultiSelection
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, bool> EstMultiSelectionProperty;
        #endregion

        #region DateFinPeriodeP
        /// <summary>
        /// DateFinPeriodeP
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, string> DateFinPeriodePProperty;
        #endregion

        #region DateFinPeriodePPlus1
        /// <summary>
        /// DateFinPeriodePPlus1
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, string> DateFinPeriodePPlus1Property;
        #endregion

        #region DateFinPeriodePMoins1
        /// <summary>
        /// DateFinPeriodePMoins1
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, string> DateFinPeriodePMoins1Property;
        #endregion

        #region DateFinPeriodePMoins2
        /// <summary>
        /// DateFinPeriodePMoins2
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, string> DateFinPeriodePMoins2Property;
        #endregion

        #region DateFinPeriodePMoins3
        /// <summary>
        /// DateFinPeriodePMoins3
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, string> DateFinPeriodePMoins3Property;
        #endregion

        #region DateFinPeriodePMoins4
        /// <summary>
        /// DateFinPeriodePMoins4
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, string> DateFinPeriodePMoins4Property;
        #endregion

        #region DateFinPeriodePMoins5
        /// <summary>
        /// DateFinPeriodePMoins5
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, string> DateFinPeriodePMoins5Property;
        #endregion

        #region EstAutoriseConsultBal
        /// <summary>
        /// EstAutoriseConsultBal
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, bool> EstAutoriseConsultBalProperty;
        #endregion

        #region EstCriteresCommentaireDisponible
        /// <summary>
        /// EstCriteresCommentaireDisponible
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, bool> EstCriteresCommentaireDisponibleProperty;
        #endregion

        #region EstPeriodeClose
        /// <summary>
        /// EstPeriodeClose
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, bool> EstPeriodeCloseProperty;
        #endregion

        #region EstExerciceComplet
        /// <summary>
        /// EstExerciceComplet
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, bool> EstExerciceCompletProperty;
        #endregion

        #region EstPeriodeSurPlusieursExercices
        /// <summary>
        /// EstPeriodeSurPlusieursExercices
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, bool> EstPeriodeSurPlusieursExercicesProperty;
        #endregion

        #region EstPrest
        /// <summary>
        /// EstPrest
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, bool> EstPrestProperty;
        #endregion

        #region EstSituationClose
        /// <summary>
        /// EstSituationClose
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, bool> EstSituationCloseProperty;
        #endregion

        #region EstSupervision
        /// <summary>
        /// EstSupervision
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, bool> EstSupervisionProperty;
        #endregion

        #region IdPeriodeP
        /// <summary>
        /// IdPeriodeP
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, Guid> IdPeriodePProperty;
        #endregion

        #region PeriodeId
        /// <summary>
        /// PeriodeId
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, Guid> PeriodeIdProperty;
        #endregion

        #region InfobulleDateFinPeriodeP
        /// <summary>
        /// InfobulleDateFinPeriodeP
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, string> InfobulleDateFinPeriodePProperty;
        #endregion

        #region InfobulleDateFinPeriodePPlus1
        /// <summary>
        /// InfobulleDateFinPeriodePPlus1
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, string> InfobulleDateFinPeriodePPlus1Property;
        #endregion

        #region InfobulleDateFinPeriodePMoins1
        /// <summary>
        /// InfobulleDateFinPeriodePMoins1
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, string> InfobulleDateFinPeriodePMoins1Property;
        #endregion

        #region InfobulleDateFinPeriodePMoins2
        /// <summary>
        /// InfobulleDateFinPeriodePMoins2
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, string> InfobulleDateFinPeriodePMoins2Property;
        #endregion

        #region InfobulleDateFinPeriodePMoins3
        /// <summary>
        /// InfobulleDateFinPeriodePMoins3
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, string> InfobulleDateFinPeriodePMoins3Property;
        #endregion

        #region InfobulleDateFinPeriodePMoins4
        /// <summary>
        /// InfobulleDateFinPeriodePMoins4
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, string> InfobulleDateFinPeriodePMoins4Property;
        #endregion

        #region InfobulleDateFinPeriodePMoins5
        /// <summary>
        /// InfobulleDateFinPeriodePMoins5
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, string> InfobulleDateFinPeriodePMoins5Property;
        #endregion


        #region LibelleResultatP
        /// <summary>
        /// LibelleResultatP
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, string> LibelleResultatPProperty;
        #endregion

        #region LibelleResultatPMoins1
        /// <summary>
        /// LibelleResultatPMoins1
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, string> LibelleResultatPMoins1Property;
        #endregion

        #region OngletSelectionneIndex
        /// <summary>
        /// OngletSelectionneIndex
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, int> OngletSelectionneIndexProperty;
        #endregion

        #region PeriodeSituationId
        /// <summary>
        /// PeriodeSituationId
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, Guid> PeriodeSituationIdProperty;
        #endregion

        #region PossedeDroitSupervision
        /// <summary>
        /// PossedeDroitSupervision
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, bool> PossedeDroitSupervisionProperty;
        #endregion

        #region PossedeIsareviseProperty
        /// <summary>
        /// PossedeIsareviseProperty
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, bool> PossedeIsareviseProperty;
        #endregion

        #region PossedeJnlGestion
        /// <summary>
        /// PossedeJnlGestion
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, bool> PossedeJnlGestionProperty;
        #endregion

        #region PossedeVisaIsarevise
        /// <summary>
        /// PossedeVisaIsarevise
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, bool> PossedeVisaIsareviseProperty;
        #endregion

        #region ResultatP
        /// <summary>
        /// ResultatP
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> ResultatPProperty;
        #endregion

        #region ResultatPMoins1
        /// <summary>
        /// ResultatPMoins1
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal> ResultatPMoins1Property;
        #endregion

        #region TitreFenetreBalance
        /// <summary>
        /// TitreFenetreBalance
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, string> TitreFenetreBalanceProperty;
        #endregion

        #region TypeFenetreBal
        /// <summary>
        /// TypeFenetreBal
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, TypeFenetreBal> TypeFenetreBalProperty;
        #endregion

        #region VariationPPPlus1Style
        /// <summary>
        /// VariationPPPlus1Style
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, FontStyle> VariationPPPlus1StyleProperty;
        #endregion

        #region VariationPPMoins1Style
        /// <summary>
        /// VariationPPMoins1Style
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, FontStyle> VariationPPMoins1StyleProperty;
        #endregion

        #region VariationPMoins1PMoins2Style
        /// <summary>
        /// VariationPMoins1PMoins2Style
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, FontStyle> VariationPMoins1PMoins2StyleProperty;
        #endregion

        #region VarPPlus1PPrcSelection
        /// <summary>
        /// VarPPlus1PPrcSelection
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal?> VarPPlus1PPrcSelectionProperty;
        #endregion

        #region VarPPMoins1PrcSelection
        /// <summary>
        /// VarPPMoins1PrcSelection
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal?> VarPPMoins1PrcSelectionProperty;
        #endregion

        #region VarPMoins1PMoins2PrcSelection
        /// <summary>
        /// VarPMoins1PMoins2PrcSelection
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, decimal?> VarPMoins1PMoins2PrcSelectionProperty;
        #endregion

        #region VisibiliteOngletQuantites
        /// <summary>
        /// VisibiliteOngletQuantites
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, Visibility> VisibiliteOngletQuantitesProperty;
        #endregion

        #region VisibiliteResultatPMoins1
        /// <summary>
        /// VisibiliteResultatPMoins1
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, Visibility> VisibiliteResultatPMoins1Property;
        #endregion

        #region VisibiliteBalGeneRuban
        /// <summary>
        /// VisibiliteBalGeneRuban
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, Visibility> VisibiliteBalGeneRubanProperty;
        #endregion

        #region VisibiliteBalFourRuban
        /// <summary>
        /// VisibiliteBalFourRuban
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, Visibility> VisibiliteBalFourRubanProperty;
        #endregion

        #region VisibiliteBalClientRuban
        /// <summary>
        /// VisibiliteBalClientRuban
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, Visibility> VisibiliteBalClientRubanProperty;
        #endregion

        #region VisibiliteBalRevisionRuban
        /// <summary>
        /// VisibiliteBalRevisionRuban
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, Visibility> VisibiliteBalRevisionRubanProperty;
        #endregion

        #region VisibiliteAssociationDoc
        /// <summary>
        /// VisibiliteAssociationDoc
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewValueProperty<ConsultationBalanceModule, Visibility> VisibiliteAssociationDocProperty;
        #endregion
        
        #region ActualiserCommand
        /// <summary>
        /// Commande Actualiser.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ConsultationBalanceUI>>.ViewCommandProperty<ConsultationBalanceModule> ActualiserCommandProperty;
        #endregion

        #region AfficherCommentairesCommand
        /// <summary>
        /// Commande Afficher modale Commentaires.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ConsultationBalanceUI>>.ViewCommandProperty<ConsultationBalanceModule> AfficherCommentairesCommandProperty;
        #endregion

        #region AppliquerFiltreSecondaireCommand
        /// <summary>
        /// Commande pour appliquer le filtre secondaire suite à la double click sur la fenetre des critères.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ConsultationBalanceUI>>.ViewCommandProperty<ConsultationBalanceModule> AppliquerFiltreSecondaireCommandProperty;
        #endregion

        #region Imprimer
        /// <summary>
        /// Commande de l'impression
        /// </summary>
        private DelegateCommand _imprimerCommand;
        #endregion Imprimer

        #region OuvrirAutreGL
        /// <summary>
        /// Commande OuvrirAutreGL.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ConsultationBalanceUI>>.ViewCommandProperty<ConsultationBalanceModule> OuvrirAutreGLCommandProperty;
        #endregion

        #region OuvrirGLCommand
        /// <summary>
        /// OuvrirGLCommand
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ItemOfEntity<ConsultationBalanceUI>>.ViewCommandProperty<ConsultationBalanceModule> OuvrirGLCommandProperty;
        #endregion

        #region OuvrirConsultationBalCommand
        /// <summary>
        /// Commande OuvrirConsultationBalCommand.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ConsultationBalanceUI>>.ViewCommandProperty<ConsultationBalanceModule> OuvrirConsultationBalCommandProperty;
        #endregion

        #region OuvrirConsultationBalFourCommand
        /// <summary>
        /// Commande OuvrirConsultationBalFourCommand.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ConsultationBalanceUI>>.ViewCommandProperty<ConsultationBalanceModule> OuvrirConsultationBalFourCommandProperty;
        #endregion

        #region OuvrirConsultationBalClientCommand
        /// <summary>
        /// Commande OuvrirConsultationBalClientCommand.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ConsultationBalanceUI>>.ViewCommandProperty<ConsultationBalanceModule> OuvrirConsultationBalClientCommandProperty;
        #endregion

        #region OuvrirConsultationBalRevisionCommand
        /// <summary>
        /// Commande OuvrirConsultationBalRevisionCommand.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ConsultationBalanceUI>>.ViewCommandProperty<ConsultationBalanceModule> OuvrirConsultationBalRevisionCommandProperty;
        #endregion

        #region SuperviserCptCommand
        /// <summary>
        /// Commande SuperviserCptCommand.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ConsultationBalanceUI>>.ViewCommandProperty<ConsultationBalanceModule> SuperviserCptCommandProperty;
        #endregion

        #region ToutSelectionnerCommand
        /// <summary>
        /// Commande ToutSelectionnerCommand.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ConsultationBalanceUI>>.ViewCommandProperty<ConsultationBalanceModule> ToutSelectionnerCommandProperty;
        #endregion

        #region VirementCptACptCommand
        /// <summary>
        /// Commande Virement Cpt A Cpt.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ConsultationBalanceUI>>.ViewCommandProperty<ConsultationBalanceModule> VirementCptACptCommandProperty;
        #endregion

        #region ViserDeviserCptCommand
        /// <summary>
        /// Commande ViserDeviserCptCommand.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ConsultationBalanceUI>>.ViewCommandProperty<ConsultationBalanceModule> ViserDeviserCptCommandProperty;
        #endregion

        #region AjouterCommentaireCommand
        /// <summary>
        /// Commande AjouterCommentaireCommand.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ConsultationBalanceUI>>.ViewCommandProperty<ConsultationBalanceModule> AjouterCommentaireCommandProperty;
        #endregion

        #region AfficherModaleCommentairePMoins1Command
        /// <summary>
        /// Commande AfficherModaleCommentairePMoins1Command.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ConsultationBalanceUI>>.ViewCommandProperty<ConsultationBalanceModule> AfficherModaleCommentairePmoins1CommandProperty;
        #endregion

        #region AfficherModaleCommentairePeriodePrecCommand
        /// <summary>
        /// Commande AfficherModaleCommentairePeriodePrec que l'on ajoute car le champs date dans l'entité de la période bal est renseigner avec la période en cours aprés ajout d'un nouveau commentaire
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ConsultationBalanceUI>>.ViewCommandProperty<ConsultationBalanceModule> AfficherModaleCommentairePeriodePrecCommandProperty;
        #endregion
        #region OuvrirParametragePlanComptableCommand
        /// <summary>
        /// Command OuvrirParametragePlanComptableCommand.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ConsultationBalanceUI>>.ViewCommandProperty<ConsultationBalanceModule> OuvrirParametragePlanComptableCommandProperty;
        #endregion
        /// <summary>
        /// Objet permettant de représenter le formulaire métier de la fonction ConsultationBalance.
        /// </summary>
        private UIForm _uIFormMetier;
		#endregion Propriétés

		#region NotificationHandler

		/// <summary>
		/// Notification manager held under the notification handler region. The class implements
		/// INotificationModule, and because this field is not static each module instance keeps its
		/// own manager instead of sharing one across instances.
		/// </summary>
		private NotificationManager _notificationManager;

        /// <summary>
        /// Per-instance provider of balance result data. The class also declares decimal ResultatP
        /// and ResultatPMoins1 view values, their label strings and a Visibility for the P-1
        /// result. Like the notification manager it is private and not static, so no instance reads
        /// another instance's provider.
        /// </summary>
        private ResultatBalanceDataProvider _resultatBalanceDataProvider;

        /// <summary>
        /// Représente le nombre de cif pour le PU dans la fonction en cours (null si non chargé)
        /// </summary>
        private Int32? _nbDecimalePU;

        /// <summary>
        /// Préférences générales de la comptabilité.
        /// </summary>
        private Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences.CO_PrefGenerale _preferencesGenerales;

		#endregion
    }

	#endregion ConsultationBalanceModule
}
