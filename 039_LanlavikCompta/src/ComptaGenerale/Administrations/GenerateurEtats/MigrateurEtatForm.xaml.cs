/*
 * Lets the user migrate report definitions either by picking one report type or by loading a CSV
 * file of report identifiers, with the migration options held in dependency properties that the
 * XAML binds to through DataContext = this. On OK, the form first checks that at least one
 * perimeter flag is set and then calls the migration service for the active mode. Errors and
 * results go into a single BusinessResult. When the migration goes ahead, the form builds and
 * stores a treatment report. If forms are migrated too, it also migrates dictionary variables,
 * stores a separate form report and shows a combined report. Finally it clears two data provider
 * caches and opens the treatment detail dialog.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Lanlavik.ServiceModel;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Interop;
using Lanlavik.Compta.ComptaGenerale.Editions;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Progiciel.Windows.Controls.Treatment;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Host;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Interaction logic for MigrateurEtatForm.xaml
    /// </summary>
    public partial class MigrateurEtatForm
    {
        /// <summary>
        /// Resource key prefix: each error message key and the treatment report's resource are
        /// built by appending a suffix to it.
        /// </summary>
        private const string RESXMIGRATEURETATFORM = "ComptaGenerale.Administrations.GenerateurEtats.MigrateurEtatForm";

        /// <summary>
        /// Backing field for ExplorateurWindowsCommand, created on first access and reused
        /// afterwards.
        /// </summary>
        private DelegateCommand _explorateurWindowsCommand;

        /// <summary>
        /// Has no default value, so it stays null until the user picks a type; in type mode
        /// MigrerEtats then reports a missing-type error instead of calling the service.
        /// </summary>
        public static readonly DependencyProperty TypeEtatProperty =
            DependencyProperty.Register("TypeEtat", typeof(TypeEtat?), typeof(MigrateurEtatForm), new PropertyMetadata());

        /// <summary>
        /// Passed unchanged to both MigrerTypeEtat and MigrerEtatParFichier.
        /// </summary>
        public static readonly DependencyProperty ForcerMiseAJourProperty =
            DependencyProperty.Register("ForcerMiseAJour", typeof(bool), typeof(MigrateurEtatForm), new PropertyMetadata(false));
			
		/// <summary>
		/// Reset to false whenever the checkbox handled by ExtendedCheckBox_Unchecked is cleared,
		/// so a forced form update cannot stay set after that option is turned off.
		/// </summary>
		public static readonly DependencyProperty ForcerMiseAJourFormeProperty =
			DependencyProperty.Register("ForcerMiseAJourForme", typeof(bool), typeof(MigrateurEtatForm), new PropertyMetadata(false));
			
		/// <summary>
		/// Starts as ReadOnly, becomes Update when the related checkbox is checked and goes back to
		/// ReadOnly when it is unchecked.
		/// </summary>
		public static readonly DependencyProperty DroitRemplacerFormeMigreesProperty =
			DependencyProperty.Register("DroitRemplacerFormeMigrees", typeof(RightType), typeof(MigrateurEtatForm), new PropertyMetadata(RightType.ReadOnly));

        /// <summary>
        /// Used only by the type-mode call and by the perimeter check; the file-mode service call
        /// does not receive it.
        /// </summary>
        public static readonly DependencyProperty EstPerimetreBellatroProperty =
       DependencyProperty.Register("EstPerimetreBellatro", typeof(bool), typeof(MigrateurEtatForm), new PropertyMetadata(false));

        /// <summary>
        /// One of the three perimeter flags, at least one of which VerifierSaisiePerimetre
        /// requires; it is passed in both migration modes.
        /// </summary>
        public static readonly DependencyProperty EstMigrerPersonnalisationProperty =
        DependencyProperty.Register("EstMigrerPersonnalisation", typeof(bool), typeof(MigrateurEtatForm), new PropertyMetadata(false));

        /// <summary>
        /// Like EstPerimetreBellatro, it counts for the perimeter check but is sent only in type
        /// mode.
        /// </summary>
        public static readonly DependencyProperty EstPerimetreUtiProperty =
        DependencyProperty.Register("EstPerimetreUti", typeof(bool), typeof(MigrateurEtatForm), new PropertyMetadata(false));

        /// <summary>
        /// Sent to both service calls. When true and the service returned a value, report
        /// generation also migrates dictionary variables and builds a form report.
        /// </summary>
        public static readonly DependencyProperty EstMigrerFormesEtatProperty =
        DependencyProperty.Register("EstMigrerFormesEtat", typeof(bool), typeof(MigrateurEtatForm), new PropertyMetadata(false));


        /// <summary>
        /// Each wrapper below only reads or writes its dependency property, so bindings and code
        /// always see the same value.
        /// </summary>
        public TypeEtat? TypeEtat
        {
            get
            {
                return (TypeEtat?)GetValue(TypeEtatProperty);
            }
            set
            {
                SetValue(TypeEtatProperty, value);
            }
        }

        public bool ForcerMiseAJour
        {
            get
            {
                return (bool)GetValue(ForcerMiseAJourProperty);
            }
            set
            {
                SetValue(ForcerMiseAJourProperty, value);
            }
        }
		
		public bool ForcerMiseAJourForme
		{
			get
			{
				return (bool)GetValue(ForcerMiseAJourFormeProperty);
			}
			set
			{
				SetValue(ForcerMiseAJourFormeProperty, value);
			}
		}
		
		public RightType DroitRemplacerFormeMigrees
		{
			get
			{
				return (RightType)GetValue(DroitRemplacerFormeMigreesProperty);
			}
			set
			{
				SetValue(DroitRemplacerFormeMigreesProperty, value);
			}
		}

        public bool EstPerimetreBellatro
        {
            get
            {
                return (bool)GetValue(EstPerimetreBellatroProperty);
            }
            set
            {
                SetValue(EstPerimetreBellatroProperty, value);
            }
        }

        public bool EstMigrerPersonnalisation
        {
            get
            {
                return (bool)GetValue(EstMigrerPersonnalisationProperty);
            }
            set
            {
                SetValue(EstMigrerPersonnalisationProperty, value);
            }
        }

        public bool EstPerimetreUti
        {
            get
            {
                return (bool)GetValue(EstPerimetreUtiProperty);
            }
            set
            {
                SetValue(EstPerimetreUtiProperty, value);
            }
        }

        public bool EstMigrerFormesEtat
        {
            get
            {
                return (bool)GetValue(EstMigrerFormesEtatProperty);
            }
            set
            {
                SetValue(EstMigrerFormesEtatProperty, value);
            }
        }

        /// <summary>
        /// Collapsed only when the current domain is not a Lanlavik domain and the
        /// AdministrationBellatro command-line flag is not set (it counts as false when absent);
        /// otherwise Visible.
        /// </summary>
        public static Visibility VisibilitePosteParametrageLanlavik
        {
            get
            {
                if (!Lanlavik.CFGIP.Common.Rules.DomaineRules.EstDomaineLanlavik(UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine) &&
                   !CommandLineHelper.GetBooleanFlag("AdministrationBellatro", false))
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }


        /// <summary>
        /// Ouvre l'explorateur pour sélectionner le fichier des états à migrer
        /// </summary>
        public DelegateCommand ExplorateurWindowsCommand
        {
            get
            {
                // Lazy creation: the first call builds the command and later calls return the same
                // instance.
                if (this._explorateurWindowsCommand == null)
                {
                    this._explorateurWindowsCommand = new DelegateCommand("ExplorateurWindowsCommand", typeof(MigrateurFormeForm), new Action<object>(this.ExplorateurWindowsCommand_Execute));
                }

                return this._explorateurWindowsCommand;
            }
        }

        private void ExplorateurWindowsCommand_Execute(object parameter)
        {
            // The WinForms dialog is disposed by the using block. Only an OK result with an
            // existing file copies the path into x_NomFichier; cancelling leaves the previous text
            // as it was.
            using (System.Windows.Forms.OpenFileDialog dlg = new System.Windows.Forms.OpenFileDialog())
            {
                dlg.CheckFileExists = true;
                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    this.x_NomFichier.Text = dlg.FileName;
                }
            }
        }

        /// <summary>
        /// Shared handler for both mode radio buttons: it shows the panel for the checked mode and
        /// hides the other one. If neither button is checked, the panels stay as they are.
        /// </summary>
        private void ExtendedRadioButton_Checked(object sender, RoutedEventArgs e)
        {
            if(x_RadioType.IsChecked.HasValue && x_RadioType.IsChecked.Value)
            {
                this.x_StackPanelType.Visibility = Visibility.Visible;
                this.x_StackPanelFichier.Visibility = Visibility.Collapsed;
            }
            else if(x_RadioFichier.IsChecked.HasValue && x_RadioFichier.IsChecked.Value)
            {
                this.x_StackPanelType.Visibility = Visibility.Collapsed;
                this.x_StackPanelFichier.Visibility = Visibility.Visible;
            }
        }

		/// <summary>
		/// Checking the option grants Update so the related control becomes editable.
		/// </summary>
		private void ExtendedCheckBox_Checked(object sender, RoutedEventArgs e)
		{
			DroitRemplacerFormeMigrees = RightType.Update;
		}
		
		/// <summary>
		/// Besides reverting to ReadOnly, this clears ForcerMiseAJourForme so no forced value
		/// outlives the option.
		/// </summary>
		private void ExtendedCheckBox_Unchecked(object sender, RoutedEventArgs e)
		{
			DroitRemplacerFormeMigrees = RightType.ReadOnly;
			ForcerMiseAJourForme = false;
		}

        /// <summary>
        /// This handler and the next one keep x_MigrerPersonnalisation and x_MigrerEtatBellatro
        /// mutually exclusive: checking one unchecks the other.
        /// </summary>
        private void X_MigrerPersonnalisation_Checked(object sender, RoutedEventArgs e)
        {
            x_MigrerEtatBellatro.IsChecked = false;
        }

        private void X_MigrerEtatBellatro_Checked(object sender, RoutedEventArgs e)
        {
            x_MigrerPersonnalisation.IsChecked = false;
        }

        /// <summary>
        /// Constructeur de la fenêtre MigrateurEtatForm.xaml
        /// </summary>
        public MigrateurEtatForm()
        {
            // InitializeComponent must run first because the named controls used below do not
            // exist before it. The form then defaults to type mode with the file panel hidden.
            InitializeComponent();
            this.DialogButtonClick += new DialogHostButtonClickEventHandler(this.MigrateurEtatForm_DialogButtonClick);
            this.DataContext = this;
            this.x_RadioType.IsChecked = true;
            this.x_StackPanelFichier.Visibility = Visibility.Collapsed;
            x_MigrerEtatBellatro.Checked += X_MigrerEtatBellatro_Checked;
            x_MigrerPersonnalisation.Checked += X_MigrerPersonnalisation_Checked;
        }

        /// <summary>
        /// Appel du logique métier et générer le rapport de traitement.
        /// </summary>
        private void MigrateurEtatForm_DialogButtonClick(object sender, DialogHostButtonClickEventArgs e)
        {
            // Only the OK action is handled; any other button leaves the dialog result untouched.
            // The wait status is shown before validation, and a failed perimeter check sets the
            // result to Cancel without calling the service.
            if (e.Action == DialogHostFlags.OK)
            {
                Wait.ShowWaitStatus();
                if (VerifierSaisiePerimetre().IsSuccess)
                {
                    MigrerEtats(e);
                }
                else
                {
                    e.DialogResult = DialogResult.Cancel;
                }
            }
        }

        /// <summary>
        /// brFinale collects every error and service result. retourMigrationEtat starts empty, so
        /// if neither radio button is checked, EstSauvegarde stays true and the report is built
        /// from a result whose Value is null, which the report methods absorb through
        /// null-conditional access.
        /// </summary>
        private void MigrerEtats(DialogHostButtonClickEventArgs e)
        {
			BusinessResult brFinale = new BusinessResult();
			BusinessResult<RetourMigrationEtat> retourMigrationEtat = new BusinessResult<RetourMigrationEtat>();
			bool EstSauvegarde = true;

            // Captured before any service call so the treatment report covers the whole migration.
            DateTime debutTraitement = DateTime.Now;

            if (this.x_RadioType.IsChecked.HasValue && this.x_RadioType.IsChecked.Value)
            {
                if (this.TypeEtat.HasValue)
                {
                    retourMigrationEtat = ServiceProviderHelper<IMigrationEtatService>.Instance.MigrerTypeEtat(this.TypeEtat.Value, this.ForcerMiseAJour, this.EstPerimetreBellatro, this.EstMigrerPersonnalisation, this.EstPerimetreUti, this.EstMigrerFormesEtat, this.ForcerMiseAJourForme);
					brFinale.Merge(retourMigrationEtat);
				}
				else
                {
					// The error is shown at once and EstSauvegarde is set to false, so no report
					// is generated for a missing type.
					brFinale.AddError(COBusinessErrorKinds.Administration.GenerateurEtat.ErreurTypeEtatManquant, RESXMIGRATEURETATFORM + ".TypeEtatNonSelectionne");
					
					UIBusinessResultHelper.ShowViolations(brFinale);
					 e.DialogResult = DialogResult.Cancel;
					EstSauvegarde = false; 
				}
            }
            else if (this.x_RadioFichier.IsChecked.HasValue && this.x_RadioFichier.IsChecked.Value)
            {
                // File mode: reading errors are merged first, and the service is called only when
                // there are none and at least one row was read. An empty file produces no error
                // but still takes the else branch, which cancels the dialog.
                BusinessResult<List<CEtat>> retourListeEtat = this.ContruireListeIdentifiantEtat();
                brFinale.Merge(retourListeEtat);
                if (brFinale.IsSuccess && retourListeEtat.Value.IsNotNullOrEmpty())
                {
					retourMigrationEtat = ServiceProviderHelper<IMigrationEtatService>.Instance.MigrerEtatParFichier(retourListeEtat.Value, this.ForcerMiseAJour, this.EstMigrerPersonnalisation, this.EstMigrerFormesEtat, this.ForcerMiseAJourForme);
					brFinale.Merge(retourMigrationEtat);
                }
                else
                {
                    UIBusinessResultHelper.ShowViolations(brFinale);
                    e.DialogResult = DialogResult.Cancel;
                    EstSauvegarde = false;
                }
            }
			
			//On ne génère pas le BR s'il y a un problème de sauvegarde
			if (EstSauvegarde)
			{
				// The report is generated before the caches are cleared, and both happen before
				// the detail dialog opens. After clearing, the report list and edition forms are
				// reloaded instead of being served from stale cached data.
				TreatmentDetailParameters treatmentDetailParameters = GenererRapportTraitementEtMigrationForme(brFinale, retourMigrationEtat, debutTraitement);
				new ObjectContext().InstanceFor<EtatApplicationQueryDataProvider>(QueryBusinessDataProviderBase<EtatApplicationQueryDataProvider, EntityKey, Etat, EtatQuery, EtatQuery>.Description).ClearCache();
				new ObjectContext().InstanceFor<FormeEditionDataProvider>(FormeEditionDataProvider.DataProviderDescription).InvaliderCache();
				TreatmentDetailForm.ShowDialog(treatmentDetailParameters);
			}
			else
			{
				e.DialogResult = DialogResult.Cancel;
			}
		}
		
		
		/// <summary>
		/// Always builds the report state and stores it through the migration service. When forms
		/// were migrated and the service returned a value, it migrates dictionary variables for the
		/// returned forms and merges their result into both the form result and brMigration, which
		/// is the caller's object. It then stores a separate form report and replaces the displayed
		/// report with one that also lists the dictionary results. The first state report stays
		/// stored either way.
		/// </summary>
		private TreatmentDetailParameters GenererRapportTraitementEtMigrationForme (BusinessResult br, BusinessResult<RetourMigrationEtat> brMigration, DateTime debut)
		{
			TreatmentReport treatmentReport = GenererRapportTraitementEtat (debut, brMigration.Value, br);
			ServiceProviderHelper<IMigrationEtatService>.Instance.AjouterRapportTraitementEtat(treatmentReport);
			
			TreatmentDetailParameters treatmentDetailParameters = new TreatmentDetailParameters {TreatmentReport = treatmentReport};
			
			List<RetourMigrationVarDico> listeRetourDico = null;
			
			if (this.EstMigrerFormesEtat && brMigration.Value != null)
			{
				// The form report is built from the result SupprimerWarningEtat returns rather
				// than from br itself.
				BusinessResult brTraitementForme = MigrationGERapportTraitementUIRules.SupprimerWarningEtat(br);

				//Migrer les VarDico
				BusinessResult<List<RetourMigrationVarDico>> brvarDico = MigrateurFormeForm.MigrerVarDicoParListeForme(brMigration.Value.RetourMigrationForme);
				brTraitementForme.Merge(brvarDico);
				brMigration.Merge(brvarDico);
				listeRetourDico = brvarDico.Value;
				
				//On génère d'abord le BR forme pour avoir les messages d'erreurs
				TreatmentReport treatmentReportForme = MigrateurFormeForm.GenererRapportTraitementForme(debut, brMigration.Value.RetourMigrationForme, listeRetourDico, brTraitementForme);
				ServiceProviderHelper<IMigrationFormeService>.Instance.AjouterRapportTraitementForme(treatmentReportForme);
				
				TreatmentReport treatmentReportFinal = GenererRapportTraitementEtatFormeDico(debut, brMigration.Value, listeRetourDico, br);
				treatmentDetailParameters.TreatmentReport = treatmentReportFinal;
			}
			
			return treatmentDetailParameters;
		}

        /// <summary>
        /// Produces report content from the migrated reports and forms with no dictionary list,
        /// then wraps it in a MigrationEtats treatment report tagged with the current domain and
        /// the logged-in user's login.
        /// </summary>
        private TreatmentReport GenererRapportTraitementEtat(DateTime debut, RetourMigrationEtat retourMigrationEtat, BusinessResult br)
        {
            String contenuRapport = MigrationGERapportTraitementUIRules.GenererContenuRapportTraitement(retourMigrationEtat?.ListeEtatsMigres, retourMigrationEtat?.RetourMigrationForme?.ListeFormesMigrees, null, br, true, this.EstMigrerFormesEtat);
            TreatmentReport treatmentReport = EtatFormeRules.GenererRapportTraitement(EnumTreatmentType.MigrationEtats, RESXMIGRATEURETATFORM, debut, br, UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine, ClientContext.Current.AuthenticatedUser.Login, contenuRapport);
            return treatmentReport;
        }
		
		/// <summary>
		/// Same as GenererRapportTraitementEtat except that the dictionary variable results are
		/// included in the content.
		/// </summary>
		private TreatmentReport GenererRapportTraitementEtatFormeDico(DateTime debut, RetourMigrationEtat retourMigrationEtat, List<RetourMigrationVarDico> listeRetourVarDico, BusinessResult br)
		{
			String contenuRapport = MigrationGERapportTraitementUIRules.GenererContenuRapportTraitement(retourMigrationEtat?.ListeEtatsMigres, retourMigrationEtat?.RetourMigrationForme?.ListeFormesMigrees, listeRetourVarDico, br, true, this.EstMigrerFormesEtat);
			TreatmentReport treatmentReport = EtatFormeRules.GenererRapportTraitement(EnumTreatmentType.MigrationEtats, RESXMIGRATEURETATFORM, debut, br, UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine, ClientContext.Current.AuthenticatedUser.Login, contenuRapport);
			return treatmentReport;
		}

        /// <summary>
        /// Fails only when EstPerimetreBellatro, EstMigrerPersonnalisation and EstPerimetreUti are
        /// all false; EstMigrerFormesEtat does not count. Violations are shown here, so the caller
        /// only checks IsSuccess.
        /// </summary>
        private BusinessResult VerifierSaisiePerimetre()
        {
            BusinessResult retour = new BusinessResult();

            if (!EstPerimetreBellatro && !EstMigrerPersonnalisation && !EstPerimetreUti)
            {
                retour.AddError(COBusinessErrorKinds.Administration.GenerateurEtat.ErreurAucunPerimetreSelectionne, RESXMIGRATEURETATFORM + ".PerimetreEtatNonSelectionne");
                UIBusinessResultHelper.ShowViolations(retour);
            }
            return retour;
        }

        /// <summary>
        /// Reads the selected CSV with the current culture and turns each row into a CEtat made
        /// from its first three fields; extra fields are ignored. Example: fields "ABC", "Bilan",
        /// "is" give code ABC, the type mapped from "bilan", and IS because "is" in upper case
        /// equals "IS"; any other third value gives UT.
        /// </summary>
        private BusinessResult<List<CEtat>> ContruireListeIdentifiantEtat()
        {
            BusinessResult<List<CEtat>> retourListeEtat = new BusinessResult<List<CEtat>>() { Value = new List<CEtat>() };
            if(!String.IsNullOrEmpty(this.x_NomFichier.Text))
            {
                try
                {
                    using (CSVDataReader csvReader = new CSVDataReader(this.x_NomFichier.Text, CultureInfo.CurrentCulture))
                    {
                        while (csvReader.Read())
                        {
                            // A row with fewer than three fields adds a format error and stops
                            // reading. Rows already added remain in Value, but the error makes
                            // IsSuccess false, so the caller cancels.
                            if (csvReader.Fields.Length >= 3)
                            {
                                CEtat etat = new CEtat
                                {
                                    Code = csvReader.Fields[0],
                                    TypeEtat = TypeEtatRules.DonnerValeurEnumTypeEtat(csvReader.Fields[1].ToLowerInvariant()),
                                    Propriete = csvReader.Fields[2].ToUpper(CultureInfo.CurrentCulture).Equals("IS") ? TypePropriete.IS : TypePropriete.UT
                                };
                                retourListeEtat.Value.Add(etat);
                            }
                            else
                            {
                                retourListeEtat.AddError(COBusinessErrorKinds.Administration.GenerateurEtat.ErreurFormatFichier, RESXMIGRATEURETATFORM + ".LectureFichierImpossible");
                                break;
                            }
                        }
                    }
                }
                catch (NotImplementedException)
                {
                    retourListeEtat.AddError(COBusinessErrorKinds.Administration.GenerateurEtat.ErreurFormatFichier, RESXMIGRATEURETATFORM + ".LectureFichierImpossible");
                }
                catch (IOException)
                {
                    retourListeEtat.AddError(COBusinessErrorKinds.Administration.GenerateurEtat.ErreurFichierOuvert, RESXMIGRATEURETATFORM + ".ErreurFichierOuvert");
                }
            }
            else
            {
                // An empty path is reported as a missing file, and no reading is attempted.
                retourListeEtat.AddError(COBusinessErrorKinds.Administration.GenerateurEtat.ErreurFichierEtatManquant, RESXMIGRATEURETATFORM + ".AucunFichierSelectionne");
            }
            return retourListeEtat;
        }
    }
}
