using System.ComponentModel.Composition;
using System.Windows.Controls;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
using Lanlavik.Compta.ComptaGenerale.Editions;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Data;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Progiciel.Windows.Controls.Treatment;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using System.Windows;
using System.IO;
using System.Windows.Forms;
using Lanlavik.Windows.Host;
using Lanlavik.Progiciel.Data.Treatment;
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Interop;
using Lanlavik.CFGIP.Common.Rules;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Runtime.InteropServices.Serialization;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Input;

using Lanlavik.Windows.Controls;
using System.Globalization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
	/// <summary>
	/// Classe UIForm  
	/// Cette fenêtre a pour but de migrer les formes 800 classiques
	/// (de n'importe quel type) vers le nouveau métier du GE
	/// Elle permet aussi l'ajout des formes sous forme de fichier
	/// </summary>
	public partial class MigrateurFormeForm : UIForm
	{

#region Constantes
    private const string RESXMIGRATEURFORMEFORM = "ComptaGenerale.Administrations.GenerateurEtats.MigrateurFormeForm";
#endregion

		#region Champs

		private DelegateCommand _explorateurWindowsCommand;

		/// <summary>
		/// Propriété dependency <see cref="TypeForme"/>
		/// Type de l'état 800, par défaut null
		/// Mis à jour dans le code behind
		/// </summary>
		public static readonly DependencyProperty TypeFormeProperty =
			DependencyProperty.Register("TypeForme", typeof(TypeForme?), typeof(MigrateurFormeForm), new PropertyMetadata(null));

		/// <summary>
		/// Propriété dependency <see cref="ForcerMiseAJour"/>
		/// Déclenchement ou non de l'écrasement de la forme
		/// </summary>
		public static readonly DependencyProperty ForcerMiseAJourProperty =
			DependencyProperty.Register("ForcerMiseAJour", typeof(bool), typeof(MigrateurFormeForm), new PropertyMetadata(false));

		/// <summary>
		/// Propriété dependency <see cref="EstPerimetreBellatro"/>
		/// Déclenchement de périmètre Bellatro
		/// </summary>
		public static readonly DependencyProperty EstPerimetreBellatroProperty =
			DependencyProperty.Register("EstPerimetreBellatro", typeof(bool), typeof(MigrateurFormeForm), new PropertyMetadata(false));

		/// <summary>
		/// Propriété dependency <see cref="EstPerimetreUti"/>
		/// Déclenchement de périmètre Uti
		/// </summary>
		public static readonly DependencyProperty EstPerimetreUtiProperty =
			DependencyProperty.Register("EstPerimetreUti", typeof(bool), typeof(MigrateurFormeForm), new PropertyMetadata(false));

		#endregion

		#region Propriétés

		#region TypeForme
		/// <summary>
		/// Propriété dependency <see cref="TypeForme"/>
		/// Type de l'état 800, par défaut null
		/// Mis à jour dans le code behind
		/// </summary>
		public TypeForme? TypeForme
		{
			get
			{
				return (TypeForme?)GetValue(TypeFormeProperty);
			}
			set
			{
				SetValue(TypeFormeProperty, value);
			}
		}
		#endregion

		#region ForcerMiseAJour
		/// <summary>
		/// Propriété dependency <see cref="ForcerMiseAJour"/>
		/// Déclenchement de l'écrasement des formes déjà existantes
		/// </summary>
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
		#endregion

		#region EstPerimetreBellatro
		/// <summary>
		/// Propriété dependency <see cref="EstPerimetreBellatro"/>
		/// Déclenchement de périmètre Bellatro
		/// </summary>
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
		#endregion

		#region EstPerimetreUti
		/// <summary>
		/// Propriété dependency <see cref="EstPerimetreUti"/>
		/// Déclenchement de périmètre Uti
		/// </summary>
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
		#endregion

		#region VisibilitePosteParametrageLanlavik
		/// <summary>
		/// Obtient la visibilité du poste paramétrage Lanlavik
		/// </summary>
		public static Visibility VisibilitePosteParametrageLanlavik
		{
			get
			{
				if (DomaineRules.EstDomaineLanlavik(EntreeComptaUIContext.DefaultContext.IdDomaine) || CommandLineHelper.GetBooleanFlag(@"AdministrationBellatro", false))
				{
					return Visibility.Visible;
				}
				return Visibility.Collapsed;
			}
		}
		#endregion

		#endregion
		/// <summary>
		/// Delegate command d'accès au fichier des formes
		/// </summary>
		public DelegateCommand ExplorateurWindowsCommand
		{
			get
			{
				if (_explorateurWindowsCommand == null)
				{
					_explorateurWindowsCommand = new DelegateCommand("ExplorateurWindowsCommand", typeof(MigrateurFormeForm), ExplorateurWindowsCommand_Execute);
				}
				return _explorateurWindowsCommand;
			}
		}

		/// <summary>
		/// Execution du delegate sur la commande d'accès au fichier des formes
		/// </summary>
		private void ExplorateurWindowsCommand_Execute(object parameter)
		{
			using (var openFileDialog = new OpenFileDialog())
			{
				openFileDialog.CheckFileExists = true;
				// On affiche la fenetre de l'explorateur de fichiers, et si l'utilisateur
				// n'a pas cliqué sur Annuler, on renseigne la TextBox pour le fichier des formes
				if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					x_NomFichier.Text = openFileDialog.FileName;
				}
			}
		}

		/// <summary>
		/// Constructeur
		/// </summary>
		public MigrateurFormeForm()
		{
			// On charge la fenêtre
			InitializeComponent();

			// On ajoute les actions par défaut à cette fenêtre
			this.DialogButtonClick += MigrateurFormeForm_DialogButtonClick;

			// On mets en place le DataBinding
			this.DataContext = this;

			// On initialise toutes les propriétés
			this.x_RadioType.IsChecked = true;
			this.x_StackPanelFichier.Visibility = Visibility.Collapsed;
		}

		/// <summary>
		/// Execute l'action associé au clique d'un bouton de la fenêtre
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e">Argument de l'evenement</param>
		private void MigrateurFormeForm_DialogButtonClick(object sender, DialogHostButtonClickEventArgs e)
		{
			// br collects every error and the migration outcome; it is passed to the treatment
			// report, so failures from validation, migration and dictionary steps all appear
			// there.
			BusinessResult br = new BusinessResult();
			// Starts empty so that, if no radio button is checked, its Value stays null and the
			// dictionary migration receives no forms.
			BusinessResult<RetourMigrationForme> brRetourMigrationForme = new BusinessResult<RetourMigrationForme>();
			if (e.Action == DialogHostFlags.OK)
			{
				Wait.ShowWaitStatus();
				bool VerifierSiExecuterMigrationFormes = true;
				// Both the type and the file path require at least one perimeter; on failure the
				// violations are already shown and nothing else runs.
				BusinessResult brValidationSaisie = VerifierSaisiePerimetre();
				br.Merge(brValidationSaisie);

				if (brValidationSaisie.IsSuccess)
				{
					DateTime debut = DateTime.Now;
					// Migration en fonction du type choisit
					if (x_RadioType.IsChecked.HasValue && x_RadioType.IsChecked.Value == true)
					{
						// TypeForme starts null and is only set from the screen, so a missing
						// choice must be caught before calling .Value.
						if (TypeForme == null)
						{
							br.AddError(COBusinessErrorKinds.Administration.GenerateurEtat.ErreurTypeFormeManquant,
								"{0}.TypeFormeNonSelectionne", MigrateurFormeForm.RESXMIGRATEURFORMEFORM);
							// Abort keeps the dialog open so the user can correct the choice
							// instead of closing on an error.
							e.DialogResult = Lanlavik.Windows.DialogResult.Abort;
							Lanlavik.Windows.Data.UIBusinessResultHelper.ShowViolations(br, false);
							VerifierSiExecuterMigrationFormes = false;
						}
						else
						{
							// Only the type path sends the Bellatro and Uti perimeter flags; the file
							// path sends only the force flag.
							brRetourMigrationForme = ServiceProviderHelper<IMigrationFormeService>.Instance.MigrerFormesParType(TypeForme.Value, ForcerMiseAJour, EstPerimetreBellatro, EstPerimetreUti);
							br.Merge(brRetourMigrationForme);
						}
					}
					else if (x_RadioFichier.IsChecked.HasValue && x_RadioFichier.IsChecked.Value == true)
					{
						BusinessResult<List<CEtatForme>> brListeCle = ContruireListeIdentifiantForme();
						br.Merge(brListeCle);
						// Uses br.IsSuccess, not brListeCle.IsSuccess, so an error already in br
						// also stops the migration. A format error can leave a partial list, which
						// this check still rejects.
						if (br.IsSuccess && brListeCle.Value != null)
						{
							brRetourMigrationForme = ServiceProviderHelper<IMigrationFormeService>.Instance.MigrerFormesParListe(brListeCle.Value, ForcerMiseAJour);

							br.Merge(brRetourMigrationForme);
						}
						else
						{
							e.DialogResult = Lanlavik.Windows.DialogResult.Abort;
							Lanlavik.Windows.Data.UIBusinessResultHelper.ShowViolations(br, false);
							VerifierSiExecuterMigrationFormes = false;
						}
					}
					// False only when input was refused; a migration that ran with errors still
					// goes on to the dictionary step and the report.
					if (VerifierSiExecuterMigrationFormes == true)
					{
						// Dictionary variables are migrated only for the forms this run returned
						// as migrated.
						BusinessResult<List<RetourMigrationVarDico>> brRetourMigrationVarDico = MigrerVarDicoParListeForme(brRetourMigrationForme.Value);
						br.Merge(brRetourMigrationVarDico);
						// Null when the dictionary call failed or returned nothing; the report
						// builder receives it as is.
						List<RetourMigrationVarDico> listeVD = brRetourMigrationVarDico.Value;
						// Génération du rapport de traitement
						TreatmentReport rapportMigration = GenererRapportTraitementForme(debut, brRetourMigrationForme.Value, listeVD, br);

						// Ajout du rapport de traitement
						ServiceProviderHelper<IMigrationFormeService>.Instance.AjouterRapportTraitementForme(rapportMigration);

						// Ouverture du formulaire de détail du traitement
						TreatmentDetailForm.ShowDialog(new TreatmentDetailParameters() { TreatmentReport = rapportMigration });

						// Invalider le cache
						new ObjectContext().InstanceFor<FormeEditionDataProvider>(FormeEditionDataProvider.DataProviderDescription).InvaliderCache();
					}
				}
			}
		}

		/// <summary>
		/// faire La migration dico à partir de la liste des formes
		/// </summary>
		/// <returns></returns>
		public static BusinessResult<List<RetourMigrationVarDico>> MigrerVarDicoParListeForme(RetourMigrationForme retourMigrationForme)
		{
			BusinessResult<List<RetourMigrationVarDico>> brRetourMigrationVarDico = new BusinessResult<List<RetourMigrationVarDico>>();
			using (MigrateurDicosServiceInteropSender migrateurDicoI = new MigrateurDicosServiceInteropSender())
			{
				IdentifiantFormeCollectionContainer identifiantFormeCollectionContainer = new IdentifiantFormeCollectionContainer
				{
					Items = new List<IdentifiantFormeInterop>()
				};
				// A null result or an empty list still sends an empty container to the dictionary
				// service.
				if (retourMigrationForme != null && retourMigrationForme.ListeFormesMigrees.Count != 0)
				{
					foreach (IdentifiantForme identifiantForme in retourMigrationForme.ListeFormesMigrees)
					{
						identifiantFormeCollectionContainer.Items.Add(
							new IdentifiantFormeInterop
							{
								Code = identifiantForme.Code,
								PerimetreId = identifiantForme.PerimetreId,
								TypeFormeId = identifiantForme.TypeForme.GetNumericValue()
							});
					}
				}
				// Appel de la méthode de MigratiorDicoService 
				BusinessResult<string> br = migrateurDicoI.MigrerVariablesDicoVersBramerio(identifiantFormeCollectionContainer);
				brRetourMigrationVarDico.Merge(br);
				// The reply is deserialized only on success with a non-null string; otherwise
				// Value stays null and the caller gets only the merged errors.
				if (brRetourMigrationVarDico.IsSuccess && br.Value != null)
				{
					// Deserialisation du résultat dans la collection
					RetourMigrationVarDicoCollectionContainer retourMigrationVarDicoCollectionContainer;
					SoapFormater.DeserializeString(br.Value, out retourMigrationVarDicoCollectionContainer);
					brRetourMigrationVarDico.Value = retourMigrationVarDicoCollectionContainer.Items;
				}
			}
			return brRetourMigrationVarDico;
		}

		/// <summary>
		/// Vérifie que l'utilisateur a saisi au moins un ou plusieurs périmetres
		/// </summary>
		/// <returns>Le résultat de validation de la saisie</returns>
		private BusinessResult VerifierSaisiePerimetre()
		{
			BusinessResult br = new BusinessResult();
			// Rejects the case where neither perimeter is ticked; ticking both is allowed.
			if (EstPerimetreBellatro == false && EstPerimetreUti == false)
			{
				br.AddError(COBusinessErrorKinds.Administration.GenerateurEtat.ErreurAucunPerimetreSelectionne,
											"{0}.PerimetreFormeNonSelectionne", MigrateurFormeForm.RESXMIGRATEURFORMEFORM);
				// The violations are shown here, so the caller only checks IsSuccess and does not
				// show them again.
				Lanlavik.Windows.Data.UIBusinessResultHelper.ShowViolations(br, false);
			}
			return br;
		}


		/// <summary>
		/// Génère le rapport de traitement de la migration des formes 
		/// </summary>
		/// <param name="debut">heure de lancement du traitements</param>
		/// <param name="retourMigrationForme">resultat</param>
		/// <returns>renvoie le rapport de traitements</returns>
		public static TreatmentReport GenererRapportTraitementForme(DateTime debut, RetourMigrationForme retourMigrationForme, List<RetourMigrationVarDico> listeRetourMigrationVarDico, BusinessResult br)
		{
			// Construction du contenu du rapport de traitements
			String contenuRapportTraitement = MigrationGERapportTraitementUIRules.GenererContenuRapportTraitement(null, retourMigrationForme != null ? retourMigrationForme.ListeFormesMigrees : null, listeRetourMigrationVarDico, br, false, true);

			// Génération du rapport de traitements
			return EtatFormeRules.GenererRapportTraitement(Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations.EnumTreatmentType.MigrationFormes, RESXMIGRATEURFORMEFORM,
				debut, br, EntreeComptaUIContext.DefaultContext.IdDomaine, ClientContext.Current.AuthenticatedUser.Login, contenuRapportTraitement);
		}

		/// <summary>
		/// capture les evenements sur les controles de choix du traitments(type ou fichier ) pour afficher
		/// le stackpanel qui correspond
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">évenements</param>
		private void ExtendedRadioButton_Checked(object sender, RoutedEventArgs e)
		{
			if (x_RadioType.IsChecked.HasValue && x_RadioType.IsChecked.Value == true)
			{
				x_StackPanelType.Visibility = Visibility.Visible;
				x_StackPanelFichier.Visibility = Visibility.Collapsed;
			}
			else if (x_RadioFichier.IsChecked.HasValue && x_RadioFichier.IsChecked.Value == true)
			{
				x_StackPanelType.Visibility = Visibility.Collapsed;
				x_StackPanelFichier.Visibility = Visibility.Visible;
			}
		}

		/// <summary>
		/// Construit la liste des formes à partir du fichier csv
		/// </summary>
		/// <returns>liste des formes</returns>
		private BusinessResult<List<CEtatForme>> ContruireListeIdentifiantForme()
		{
			BusinessResult<List<CEtatForme>> br = new BusinessResult<List<CEtatForme>>();
			br.Value = new List<CEtatForme>();
			// An empty path is reported as a missing file rather than left to the reader, which
			// would fail to open it.
			if (!x_NomFichier.Text.IsNullOrEmpty())
			{

				try
				{
					using (CSVDataReader reader = new CSVDataReader(x_NomFichier.Text, System.Globalization.CultureInfo.CurrentCulture))
					{
						// Tant qu'il y a des lignes à lire
						while (reader.Read())
						{
							// Si la ligne lue comporte au moins 3 éléments, il s'agit d'un fichier de 3 colonnes
							// Les formes de l'administration sont encore pris en compte
							if (reader.Fields.Length >= 3)
							{
								// On construit l'objet forme qui sera ensuite ajouter à la liste dédié à l'envoi en masse
								CEtatForme identifiant = new CEtatForme();
								identifiant.Forme = reader.Fields[0];
								// The type column is lowercased with the invariant culture before
								// mapping, so its case has no effect.
								identifiant.TypEdif = TypeFormeRules.DonnerValeurEnumTypeForme((reader.Fields[1].ToLowerInvariant()));
								br.Value.Add(identifiant);
								// Only an exact "IS", compared after uppercasing with the current
								// culture, gives Lanlavik ownership; any other value means Client.
								identifiant.Proprietef = ((reader.Fields[2].ToUpper(CultureInfo.CurrentCulture).Equals("IS")) ?  TypePropriete.IS : TypePropriete.UT);
							}
							else
							{
								br.AddError(Lanlavik.Compta.Common.COBusinessErrorKinds.Administration.GenerateurEtat.ErreurFormatFichier, "ComptaGenerale.Administrations.GenerateurEtats.MigrateurFormeForm.LectureFichierImpossible");
								// L'erreur aura le comportement d'une exception, la lecture du fichier est stoppé pour éviter des exceptions superflu
								break;
							}
						}
					}
				}
				catch (NotImplementedException)
				{
					br.AddError(COBusinessErrorKinds.Administration.GenerateurEtat.ErreurFormatFichier, "ComptaGenerale.Administrations.GenerateurEtats.MigrateurFormeForm.LectureFichierImpossible");
				}
				catch (IOException)
				{
					br.AddError(COBusinessErrorKinds.Administration.GenerateurEtat.ErreurFichierOuvert, "ComptaGenerale.Administrations.GenerateurEtats.MigrateurFormeForm.ErreurFichierOuvert");
				}
			}
			else
			{
				br.AddError(COBusinessErrorKinds.Administration.GenerateurEtat.ErreurFichierFormeManquant, "ComptaGenerale.Administrations.GenerateurEtats.MigrateurFormeForm.AucunFichierSelectionne");
			}
			return br;
		}
	}
}
