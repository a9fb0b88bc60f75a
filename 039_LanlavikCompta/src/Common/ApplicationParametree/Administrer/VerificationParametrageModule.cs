/*
 * Shows parameter-setting verification results in a read-only list and runs those verifications
 * through a streaming service. Rows come either preloaded through Initialiser, which then switches
 * ActiverSelectionGroupe off, or from LancerVerificationCommand, which ORs the selected groups
 * into one flag value and calls VerifierParametrage. VerifierParametrage makes one streaming call
 * per version id, or a single call with no version when none is given, merging each BusinessResult
 * and deserializing the stream while the result is a success. The static
 * VerifierParametrageEtAfficherRapport checks all five groups for the given versions and shows any
 * rows in a dialog through a form proxy.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Lanlavik;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Module de la fenêtre contenant la liste des erreurs de vérification du paramétrage.
    /// </summary>
    public class VerificationParametrageModule : UIListModule<UIVerificationParametrage, UIVerificationParametrageView>
    {
        /// <summary>
        /// Singleton du Justificatif de input de la propriété <see cref="LancerVerificationCommand"/>
        /// </summary>
        public static readonly ViewCommandProperty<VerificationParametrageModule> LancerVerificationCommandProperty =
            new ViewCommandProperty<VerificationParametrageModule>("LancerVerificationCommand", LancerVerificationCommandProperty_Execute, LancerVerificationCommandProperty_CanExecute);

        /// <summary>
        /// Singleton du Justificatif de input de la propriété <see cref="ImpressionCommand"/>
        /// </summary>
        public static readonly ViewCommandProperty<VerificationParametrageModule> ImpressionCommandProperty =
            new ViewCommandProperty<VerificationParametrageModule>("ImpressionCommand", ImpressionCommandProperty_Execute, ImpressionCommandProperty_CanExecute);

        /// <summary>
        /// Singleton du Justificatif d'input <see cref="ListeGroupe"/>
        /// </summary>
        public static readonly ViewValueProperty<VerificationParametrageModule, List<EnumGroupeTypeElement>> ListeGroupeProperty =
            new ViewValueProperty<VerificationParametrageModule, List<EnumGroupeTypeElement>>("ListeGroupe", new List<EnumGroupeTypeElement>
                { EnumGroupeTypeElement.Analytique, EnumGroupeTypeElement.AnalytiqueTotalisateur, EnumGroupeTypeElement.Generale, EnumGroupeTypeElement.GeneraleTotalisateur, EnumGroupeTypeElement.Structure });

        /// <summary>
        /// Singleton du Justificatif d'input <see cref="ActiverSelectionGroupe"/>
        /// </summary>
        public static readonly ViewValueProperty<VerificationParametrageModule, bool> ActiverSelectionGroupeProperty =
            new ViewValueProperty<VerificationParametrageModule, bool>("ActiverSelectionGroupe");

        /// <summary>
        /// Commande permettant de lancer la vérification du paramétrage.
        /// </summary>
        public ViewCommand LancerVerificationCommand
        {
            get { return GetValue(LancerVerificationCommandProperty); }
        }

        /// <summary> Gets or sets the action ImprimerDataGrid. </summary>
        public System.Action ImprimerDataGrid { get; set; }

        /// <summary>
        /// Commande permettant d'imprimer le rapport.
        /// </summary>
        [DependOn("CurrentItems.Count")]
        public ViewCommand ImpressionCommand
        {
            get { return GetValue(ImpressionCommandProperty); }
        }

        /// <summary>
        /// Groupe de verification à tester.
        /// </summary>
        public List<EnumGroupeTypeElement> ListeGroupe
        {
            // The default value holds all five groups, so verification can run as soon as the
            // module opens.
            get { return GetValue(ListeGroupeProperty); }
            set { SetValue(ListeGroupeProperty, value); }
        }

        /// <summary>
        /// Activer la sélection de groupe de vérification.
        /// </summary>
        public bool ActiverSelectionGroupe
        {
            get { return GetValue(ActiverSelectionGroupeProperty); }
            set { SetValue(ActiverSelectionGroupeProperty, value); }
        }

        /// <summary>
        /// Nombre d'erreur et d'avertissement signalé.
        /// </summary>
        [DependOn("CurrentItems.Count")]
        public string NombreErreurEtWarning
        {
            get
            {
                // Every row whose state is not Erreur counts as a warning. For example, 5 rows
                // with 2 errors pass 5, 2 and 3 as the format arguments.
                int nombreerreur = CurrentItems.Count(v => v.EtatValidation == EnumEtatValidation.Erreur);
                return ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.VerificationParametrageForm.InfoNbElements", CurrentItems.Count, nombreerreur, CurrentItems.Count - nombreerreur);
            }
        }

        private static void LancerVerificationCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<VerificationParametrageModule> e)
        {
            // Verification is enabled only while at least one group is selected.
            // ListeGroupeProperty_Changed calls Refresh so that this is evaluated again.
            e.CanExecute = e.EntityView.ListeGroupe.Count > 0;
        }

        private static void LancerVerificationCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<VerificationParametrageModule> e)
        {
            // The handlers are static, so the module they act on comes from EntityView.
            e.EntityView.LancerVerificationParametrage();
        }

        private static void ImpressionCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<VerificationParametrageModule> e)
        {
            e.CanExecute = e.EntityView.CurrentItems.Count > 0;
        }

        private static void ImpressionCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<VerificationParametrageModule> e)
        {
            // Printing is delegated to whatever action has been assigned to ImprimerDataGrid,
            // since the module holds no printing code of its own.
            e.EntityView.ImprimerDataGrid();
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        public VerificationParametrageModule() : base(UIModuleBaseOptions.ReadOnly)
        {
            ApplicationParametreeUIContext.CheckContext();
            // ListeGroupeProperty is a static field, so this subscription is made on an object
            // that every module shares, and the handler refreshes this instance's verification
            // command.
            ListeGroupeProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<ListOfEntities<UIVerificationParametrage>, VerificationParametrageModule, List<EnumGroupeTypeElement>>>(ListeGroupeProperty_Changed);
        }

        private void ListeGroupeProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ListOfEntities<UIVerificationParametrage>, VerificationParametrageModule, List<EnumGroupeTypeElement>> e)
        {
            LancerVerificationCommand.Refresh();
        }

        /// <summary>
        /// Initialiser la liste des éléments de vérification.
        /// </summary>
        /// <param name="listeVerificationElement">Liste des éléments de vérification.</param>
        public void Initialiser(List<VerificationParametrage> listeVerificationElement)
        {
            // A null list means there are no precomputed results, so group selection is enabled
            // for the user to run a check. A supplied list, even an empty one, disables it.
            ActiverSelectionGroupe = listeVerificationElement == null;
            if (listeVerificationElement == null)
            {
                // Using an empty list lets the grid load with no rows instead of failing on
                // Select.
                listeVerificationElement = new List<VerificationParametrage>();
            }

            // Each service row is converted into a UI row by Transform before loading.
            CurrentEntities.LoadFrom(listeVerificationElement.Select(Transform).ToList());

            // The sorts are cleared first so that calling Initialiser again does not stack
            // duplicate sort levels.
            CurrentItems.SortDescriptions.Clear();
            // Rows sort by alert-level icon descending, then by content type and label ascending.
            CurrentItems.SortDescriptions.Add(new SortDescription("IconeNiveauAlerte", ListSortDirection.Descending));
            CurrentItems.SortDescriptions.Add(new SortDescription(UIVerificationParametrageView.TypeContenuVersionProperty.Name, ListSortDirection.Ascending));
            CurrentItems.SortDescriptions.Add(new SortDescription(UIVerificationParametrageView.LibelleProperty.Name, ListSortDirection.Ascending));
            // Selects the first row of the sorted view.
            CurrentItems.MoveCurrentToFirst();
        }

        /// <summary>
        /// Lancer la vérification du paramétrage.
        /// </summary>
        private void LancerVerificationParametrage()
        {
            // This repeats the CanExecute rule and shows a message instead of calling the service
            // with no group.
            if (ListeGroupe.Count == 0)
            {
                DialogBox.ShowMessage("ApplicationParametree.Administrer.MessageVersion.AucunGroupeVerifSelectionne", System.Windows.MessageBoxButton.OK);
                return;
            }

            // The grid is emptied before the call, so it stays empty when the result is rejected
            // or no rows come back.
            CurrentEntities.LoadFrom(new List<UIVerificationParametrage>());
            // Starts from the zero flag and ORs in each selected group. For example, Generale and
            // Structure give Generale | Structure, so one call covers every chosen group.
            EnumGroupeTypeElement groupe = (EnumGroupeTypeElement)0;
            ListeGroupe.ForEach(g => groupe |= g);
            // A null version list leads to a single call with no version id.
            BusinessResult<List<VerificationParametrage>> resultat = VerifierParametrage(null, groupe);
            if (CheckBusinessResult(resultat))
            {
                // An empty result shows the end-of-verification message and leaves the grid empty.
                if (resultat.Value.Count == 0)
                {
                    DialogBox.ShowInformation("ApplicationParametree.Administrer.VerificationParametrageForm.LibelleFinVerification");
                    return;
                }

                CurrentEntities.LoadFrom(resultat.Value.Select(Transform).ToList());
            }
        }

        /// <summary>
        /// Vérifier le paramétrage et afficher le rapport de vérification.
        /// </summary>
        /// <param name="listeVersionId">Liste des versions à tester.</param>
        /// <param name="poserQuestionSiErreur">Si True alors affiche le libelle "Corriger et poursuivre.." dans la fenêtre dialogue.</param>
        /// <param name="etatValidation">Indique si des erreurs ont été signalé.</param>
        /// <returns>Résultat de la verification.</returns>
        public static BusinessResult<DialogResult> VerifierParametrageEtAfficherRapport(IEnumerable<Guid> listeVersionId, bool poserQuestionSiErreur, out EnumEtatValidation etatValidation)
        {
            // Unverified remains the state when the service fails or returns no rows.
            etatValidation = EnumEtatValidation.Unverified;
            // Cancel is the default Value, returned when the service fails or when no rows come
            // back and only the information message is shown.
            BusinessResult<DialogResult> resultat = new BusinessResult<DialogResult>
                                                        {
                                                            Value = DialogResult.Cancel
                                                        };
            // Groupe de vérification, tout le paramètrage.
            BusinessResult<List<VerificationParametrage>> verificationLocale = VerifierParametrage(listeVersionId, EnumGroupeTypeElement.Structure |
                                                                                                                   EnumGroupeTypeElement.Generale |
                                                                                                                   EnumGroupeTypeElement.GeneraleTotalisateur |
                                                                                                                   EnumGroupeTypeElement.Analytique |
                                                                                                                   EnumGroupeTypeElement.AnalytiqueTotalisateur);
            // Merging copies the service outcome into the returned result, so a failure shows up
            // in IsSuccess and no dialog is opened.
            resultat.Merge(verificationLocale);
            if (resultat.IsSuccess)
            {
                // Sorting by EtatValidation descending takes the row with the highest enum value.
                // A row with a null state becomes the enum's default through GetValueOrDefault.
                VerificationParametrage verificationAvecEtatValidationLePlusErrone = verificationLocale.Value.OrderByDescending(v => v.EtatValidation).FirstOrDefault();
                if (verificationAvecEtatValidationLePlusErrone != null)
                {
                    etatValidation = verificationAvecEtatValidationLePlusErrone.EtatValidation.GetValueOrDefault();
                }

                if (verificationLocale.Value.Count == 0)
                {
                    DialogBox.ShowInformation("ApplicationParametree.Administrer.VerificationParametrageForm.LibelleFinVerification");
                }
                else
                {
                    // En cas d'erreur au finasl on demande à l'utilisateur de choisir entre corriger et poursuivre ou continuer.
                    DialogHostButton buttons = DialogHostButton.OK;
                    // With poserQuestionSiErreur the dialog offers OK and Cancel, so the returned
                    // DialogResult lets the caller tell the two choices apart. Otherwise only OK
                    // is shown.
                    if (poserQuestionSiErreur)
                    {
                        buttons = DialogHostButton.OKCancel;                        
                    }

                    // The button the user picks in the report dialog becomes the returned Value.
                    resultat.Value = UIFormProxy<VerificationParametrageFormProxy>.Instance.ShowDialog(verificationLocale.Value, buttons);
                }
            }

            return resultat;
        }

        /// <summary>
        /// Accumulates the rows of every call into one list inside a single BusinessResult, which
        /// starts as a success with an empty list.
        /// </summary>
        private static BusinessResult<List<VerificationParametrage>> VerifierParametrage(IEnumerable<Guid> listeVersionId, EnumGroupeTypeElement groupe)
        {
            // Vérification du paramétrage.
            BusinessResult<List<VerificationParametrage>> resultat = new BusinessResult<List<VerificationParametrage>>
                                                                        {
                                                                            Value = new List<VerificationParametrage>()
                                                                        };
            // On affiche une barre de progreession.
            Wait waiter = new Wait();
            // The gauge maximum equals the number of service calls: one per version id, or 1 when
            // the list is null or empty. For example, three ids give a maximum of 3, advanced once
            // after each call.
            waiter.Start(WaitDialogMode.Jauge, WaitOptions.None, listeVersionId.IsNullOrEmpty() ? 1 : listeVersionId.Count(), null, ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.VerificationParametrageForm.LibelleVerificationEnCours"));
            // The element types sent to the service are the EnumTypeElement values whose group, as
            // given by VersionParametrageRules, shares at least one bit with groupe.
            try
            {
                // Les types élement à vérifier.
                IEnumerable<EnumTypeElement> typeElementAVerifier = System.Enum.GetValues(typeof(EnumTypeElement)).Cast<EnumTypeElement>().Where(d => (VersionParametrageRules.ObtenirGroupeTypeElementPourTypeElement(d) & groupe) != 0);

                // Si aucune liste de versionid en paramètre alors on fait une vérificaion pour tout le paramétrage.
                List<Guid?> listeVersionIdAVerifier = new List<Guid?>();
                if (!listeVersionId.IsNullOrEmpty())
                {
                    listeVersionIdAVerifier.AddRange(listeVersionId.Cast<Guid?>());
                }
                else
                {
                    // A single null entry produces exactly one call with a null VersionId.
                    listeVersionIdAVerifier.Add(null);
                }

                // On récupère le service streaming de vérification du paramétrage. (un appel par version).
                IVersionParametrageStreamingService componentRuleVerification = ServiceProviderHelper<IVersionParametrageStreamingService>.Instance;
                // This inner finally releases the streaming service even when a call or
                // deserialization throws. The outer finally stops the wait dialog.
                try
                {
                    // EnregistrerEtatValidation is true only for a real version id, so the call
                    // made without a version asks the service not to record validation state.
                    foreach (Guid? versionId in listeVersionIdAVerifier)
                    {
                        // On calcule la vérification et on récupère les erreurs.
                        using (StreamResponse reponse = componentRuleVerification.VerifierParametrage(new ParametreVerifierParametrage
                                                                                                            {
                                                                                                                ListePerimetreId = ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise,
                                                                                                                PerimetreVersionId = ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif,
                                                                                                                RetournerToutElement = false,
                                                                                                                VersionId = versionId,
                                                                                                                ListeTypeElementAVerifier = typeElementAVerifier,
                                                                                                                EnregistrerEtatValidation = versionId.HasValue
                                                                                                            }))
                        {
                            // Progress advances once per call, whatever the response's outcome.
                            waiter.ProgressOne();
                            resultat.Merge(reponse.Br);
                            // Rows are deserialized only while the merged result reports success,
                            // so the stream of a failed response is left unread.
                            if (resultat.IsSuccess)
                            {
                                resultat.Value.AddRange(SerialisationHelperBrameRio.DeserialiserStream<List<VerificationParametrage>>(reponse.Stream));
                            }
                        }
                    }
                }
                finally
                {
                    ServiceStreamingHelper.LibererServiceStreaming(componentRuleVerification);
                }
            }
            finally
            {
                waiter.Stop();
            }

            return resultat;
        }

        /// <summary>
        /// Copies each field of the service row into a new UI row one for one, so a field added to
        /// VerificationParametrage needs a matching assignment here to appear in the grid.
        /// </summary>
        private static UIVerificationParametrage Transform(VerificationParametrage verificationParametrage)
        {
            return new UIVerificationParametrage
                       {
                           DateModification = verificationParametrage.DateModification,
                           DescriptifErreur = verificationParametrage.DescriptifErreur,
                           ElementAVersionnerId = verificationParametrage.ElementAVersionnerId,
                           ElementAVersionnerNumeroModification = verificationParametrage.ElementAVersionnerNumeroModification,
                           EstSuppression = verificationParametrage.EstSuppression,
                           EtatValidation = verificationParametrage.EtatValidation,
                           Libelle = verificationParametrage.Libelle,
                           LoginUtilisateur = verificationParametrage.LoginUtilisateur,
                           TypeContenuVersion = verificationParametrage.TypeContenuVersion,
                           TypeElement = verificationParametrage.TypeElement,
                           VersionId = verificationParametrage.VersionId
                       };
        }
    }
}
