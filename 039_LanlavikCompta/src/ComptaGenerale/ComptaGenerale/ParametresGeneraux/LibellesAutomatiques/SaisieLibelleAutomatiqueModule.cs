using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using System.Windows.Input;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.SaisieParametrageLibelleReconnaissance;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using UIContext = Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
    /// <summary>
    /// Module for the list of automatic labels. It adds confirmation texts for deletion, default
    /// values for new lines, a fixed first sort key, a text filter and the import from posted
    /// entries.
    /// </summary>
    public class SaisieLibelleAutomatiqueModule : SaisieLibelleAutomatiqueModuleBase
    {
        #region Description de propriétés et de commandes

        /// <summary>
        /// Description de la commande 'ImportDepuisEcrituresCommand'
        /// </summary>
        public static readonly ViewCommandProperty<SaisieLibelleAutomatiqueModule> ImportDepuisEcrituresCommandProperty = new ViewCommandProperty<SaisieLibelleAutomatiqueModule>("ImportDepuisEcrituresCommand", ImportDepuisEcrituresCommandProperty_Execute);

        #endregion Description de propriétés et de commandes

        #region Propriétés

        /// <summary>
        /// Mot-clé à partir duquel le dossier effectuera un import des libellés enregistrés dans le service des libellés de saisie.
        /// </summary>
        public override string LookupKindPourImporterDepuisDossier
        {
            // Key the dossier-import lookup uses to find the labels kept by the entry-labels
            // service.
            get { return "CO.ParametresGeneraux.LibellesAutomatiques.LibellesSaisie"; }
        }

        /// <summary>
        /// Permet de récupérer le texte pour la colonne des comptes trésorerie ou engagement
        /// </summary>
        public string ColComptaTresoLongHeader
        {
            get 
            {
                // When the commitment column is hidden, the treasury column takes the generic
                // header.
                if (this.VisibiliteColonneEngagement != Visibility.Visible)
                {
                    return Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.SaisieLibelleAutomatiqueForm.CptTresoGenerique");
                }
                else
                {
                    return Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.SaisieLibelleAutomatiqueForm.CptTresoToolTip");
                }
            }
        }

        /// <summary>
        /// Permet de récupérer le texte pour la colonne des comptes trésorerie ou engagement
        /// </summary>
        public string ColComptaEngagementLongHeader
        {
            get 
            {
                // When the treasury column is hidden, the commitment column takes the generic
                // header.
                if (this.VisibiliteColonneTresorerie != Visibility.Visible)
                {
                    return Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.SaisieLibelleAutomatiqueForm.CptTresoGenerique");
                }
                else
                {
                    return Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.SaisieLibelleAutomatiqueForm.CptEngageToolTip");
                }
            }
        }
        #endregion Propriétés

        /// <summary>
        /// Constructeur
        /// </summary>
        public SaisieLibelleAutomatiqueModule()
        {
            //Ajoute une action lors que l'on supprime des libellés automatiques d'un dossier.
            CurrentItemsProperty.DeleteRequestMessage += new EventHandler<DeleteRequestMessageEventArgs<LibelleAutomatiqueView>>(this.CurrentItemsProperty_DeleteRequestMessage);
            LibelleAutomatiqueView.LibelleAutomatiqueViewInstance.SetDefaultValues += new EventHandler<EntityInstancePropertySetDefaultValuesEventArgs<LibelleAutomatique, LibelleAutomatiqueView>>(LibelleAutomatiqueViewInstance_SetDefaultValues);
        }

        /// <summary>
        /// Méthode appelée lors de l'ouverture de la modale.
        /// </summary>
        public override void OnInitialized()
        {
            // L'appel au OnInitialized de la classe parent doit se faire d'emblée pour permettre au module de s'initialiser correctement
            //  avant que nous apportions nos propres personnalisations.
            base.OnInitialized();

            // Définit une touche pour rafraichir la liste
            var keyGesture = new KeyGesture(Key.Return);
            // Return runs the filter command, so typing in the search field and pressing Return
            // refreshes the list.
            FiltrerLibellesCommand.InputGestures.Add(keyGesture);

            // Définit le type de chargement par défaut à celui des écritures validées.
            this.TypeChargement = ContexteLibelleAuto.EcrituresValidees;
        }

        /// <summary>
        /// Modifie le message concernant la suppression des libelleas automatiques.
        /// </summary>
        /// <param name="sender">Source de l'événement</param>
        /// <param name="e">Si on supprime des libellés, plusieurs choix s'offrent à l'utilisateur.</param>
        private void CurrentItemsProperty_DeleteRequestMessage(object sender, DeleteRequestMessageEventArgs<LibelleAutomatiqueView> e)
        {
            // The message is singular with the piece label for one line, and plural with the count
            // for several. With nothing selected the default message stays unchanged.
            switch (e.DeleteItems.Count)
            {
                case 1:
                    e.Message = Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.SaisieLibelleAutomatiqueForm.ConfirmationSupressionSimple", e.DeleteItems[0].LibellePiece);
                    break;

                case 0:
                    break;

                default:
                    e.Message = Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.SaisieLibelleAutomatiqueForm.ConfirmationSupressionMultiple", e.DeleteItems.Count);
                    break;
            }
        }

        /// <summary>
        ///Permet de fixer les valeurs par défaut de types 'booléen'
        /// </summary>
        /// <param name="sender">Représente la source d'où provient l'évenement</param>
        /// <param name="e">LibelleAutomatiqueViewInstance_SetDefaultValues</param>
        private void LibelleAutomatiqueViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<LibelleAutomatique, LibelleAutomatiqueView> e)
        {
            // A line created in this screen is an entry label, not a recognition criterion, and
            // belongs to the current domain and dossier.
            e.NewEntity.EstCritereReconnaissance = false;
            e.NewEntity.EstLibelleSaisie = true;
            e.NewEntity.DomaineId = UIContext.DefaultContext.IdDomaine;
            e.NewEntity.DossierId = UIContext.DefaultContext.DossierId;
        }

        #region ImportDepuisEcrituresCommand

        /// <summary>
        /// Propriété regroupant les caractéristiques de la commande pour importer les libellés automatiques à partir des écritures enregistrées dans le dossier
        /// </summary>
        public ViewCommand ImportDepuisEcrituresCommand
        {
            get
            {
                return GetValue(ImportDepuisEcrituresCommandProperty);
            }
        }

        /// <summary>
        /// Importe les libellés automatiques à partir des écritures enregistrées dans le dossier
        /// </summary>
        /// <param name="sender">Représente la source d'où provient l'évenement</param>
        private static void ImportDepuisEcrituresCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieLibelleAutomatiqueModule> e)
        {
            // Pending edits are saved first. If the save fails or is refused, the import does not
            // run, because the reload at the end would discard those edits.
            if (!e.EntityView.EnregistrerAvantCommande())
            {
                return;
            }

            ParametresSaisieIntervalleDateExoUI parametres = new ParametresSaisieIntervalleDateExoUI();
            parametres.DossierId = UIContext.DefaultContext.DossierId;

            parametres.TitreModale = Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.SaisieLibelleAutomatiqueForm.TitreModaleChoixDateImportEcritures");

            //On demande la date des saisies à retourner
            IntervalleDateExerciceUI intervalleSaisie = UIFormProxy<SaisieIntervalleDateExerciceFormProxy>.Instance.ShowModale(parametres);
            // Null means the date dialog was cancelled.
            if (intervalleSaisie == null)
            {
                return;
            }

            // The import runs only when both bounds are filled in. Otherwise nothing happens and
            // no message is shown.
            if ((intervalleSaisie.DateDebut.HasValue == true) && (intervalleSaisie.DateFin.HasValue == true))
            {
                DateTime dateDebut = intervalleSaisie.DateDebut.Value;
                // The first period ends at the end of the start month, or earlier if the range
                // ends within that month.
                DateTime dateFin = DonneDateFin(intervalleSaisie.DateFin.Value, dateDebut);

                BusinessResult result = new BusinessResult();
                Wait waitTask = new Wait();
                // One gauge step per calendar month touched by the range. For example, a range
                // from the 15th of one month to the 10th of the month after next gives 2 + 1 = 3
                // steps, and the loop makes one service call for each.
                int nbMois = System.DateTimeExtensions.NumberOfMonthsBetween(intervalleSaisie.DateDebut.Value, intervalleSaisie.DateFin.Value) + 1;

                waitTask.Start(WaitDialogMode.Jauge, WaitOptions.None, nbMois, Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.SaisieLibelleAutomatiqueForm.TitreJaugeAttenteImportEcritures"), Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.SaisieLibelleAutomatiqueForm.EntreDeuxDates", dateDebut.ToShortDateString(), dateFin.ToShortDateString()));
                try
                {
                    // Each pass imports one period running from dateDebut to the end of its month,
                    // with the last period cut at the chosen end date.
                    while (DateHelper.ComparesDates(dateDebut, intervalleSaisie.DateFin, DateComparisonType.DateOnly) <= 0)
                    {
                        waitTask.Status = Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.SaisieLibelleAutomatiqueForm.EntreDeuxDates", dateDebut.ToShortDateString(), dateFin.ToShortDateString());

                        //Appel du service IP passant la période intermédiaire
                        result.Merge(Lanlavik.ServiceModel.ServiceProviderHelper<ILibelleAutomatiqueService>.Instance.ImporterLibellesDepuisEcritures(UIContext.DefaultContext.DossierId, dateDebut, dateFin));

                        // The next period starts on the day after the previous end, which is the
                        // first of the next month. Once that day passes the chosen end date, the
                        // loop stops.
                        dateDebut = dateFin.AddDays(1);
                        dateFin = DonneDateFin(intervalleSaisie.DateFin.Value, dateDebut);

                        waitTask.ProgressOne();
                    }
                }
                finally
                {
                    // The gauge closes even when a service call throws.
                    waitTask.Stop();
                }

                // The list reloads only when the merged result has no error.
                if (e.EntityView.CheckBusinessResult(result))
                {
                    //Recharge les données
                    e.EntityView.Manager.LoadExecutedDefault(sender);
                }
            }
        }

        #endregion ImportDepuisEcrituresCommand

        private static DateTime DonneDateFin(DateTime dateFinMax, DateTime dateDebut)
        {
            // Example: with a start on the 15th of a 30-day month and a range ending two months
            // later, the result is the 30th. If the range ends on the 20th of that same month, the
            // result is the 20th.
            return System.DateTimeHelper.MinimumDate(dateFinMax, new DateTime(dateDebut.Year, dateDebut.Month, DateTime.DaysInMonth(dateDebut.Year, dateDebut.Month))).Value;
        }

        /// <summary>
        /// Appliquer le tri demandé dans le service
        /// Le tri sur l'attribut EstEtalon est appliqué en premier puis le tri par défaut librement choisi par l'utilisateur
        /// </summary>
        public override void AppliquerTris()
        {
            // Copies the user's sort keys so they can be put back after EstEtalon is placed first.
            SortDescriptionCollection tempTris = new SortDescriptionCollection();

            foreach (SortDescription sortDesc in this.CurrentItems.SortDescriptions)
            {
                tempTris.Add(sortDesc);
            }

            this.CurrentItems.SortDescriptions.Clear();

            // Tri sur l'attribut EstEtalon en premier
            this.CurrentItems.SortDescriptions.Add(new SortDescription("EstEtalon", ListSortDirection.Ascending));

            // With no user sort, lines are ordered by piece label within each EstEtalon group.
            if (tempTris.Count == 0)
            {
                this.CurrentItems.SortDescriptions.Add(new SortDescription("LibellePiece", ListSortDirection.Ascending));
            }
            else
            {
                foreach (SortDescription sortDescription in tempTris)
                {
                    this.CurrentItems.SortDescriptions.Add(sortDescription);
                }
            }

        }

        /// <summary>
        /// Permet de filtrer la recherche et d'afficher les lignes dont le libellé de pièce ou le libellé de mouvement contiennent la chaine de caractère tapée
        /// </summary>
        /// <param name="e">Parametre de l'événement</param>
        /// <returns>Renvoi true si la ligne doit être affiché et false si la ligne doit être masquée</returns>
        protected override bool FiltrerLibelle(PreviewFilterEventArgs<LibelleAutomatiqueView> e)
        {
            if (!String.IsNullOrWhiteSpace(ChampRecherche))
            {
                // The match is case-insensitive and uses the current culture. A line passes when
                // either its piece label or its movement label contains the search text.
                if (!String.IsNullOrWhiteSpace(e.EntityView.LibellePiece) && e.EntityView.LibellePiece.ToUpper(CultureInfo.CurrentCulture).Contains(ChampRecherche.ToUpper(CultureInfo.CurrentCulture)))
                {
                    return true;
                }

                if (!String.IsNullOrWhiteSpace(e.EntityView.LibelleMouvement) && e.EntityView.LibelleMouvement.ToUpper(CultureInfo.CurrentCulture).Contains(ChampRecherche.ToUpper(CultureInfo.CurrentCulture)))
                {
                    return true;
                }

                return false;
            }
            // An empty or whitespace-only search shows every line.
            return true;
        }
    }
}
