/*
 * Part of the company-record entry module that handles the associates list, the subsidiaries and
 * holdings list, the labels of the image buttons and the email commands. Each command is a pair of
 * static handlers, CanExecute and Executed, that receives the module as e.EntityView and works on
 * its CurrentItem and that item's child lists. The associates list is filtered against the
 * module's VoirUniquementAssociesPresents flag and the context's current date. An edit in progress
 * is committed before that flag changes. The email commands build a Receiver or a Message from the
 * selected rows and pass it to EnvoiMailManager, whose result goes through CheckBusinessResult.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Lanlavik;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;
using Lanlavik.Data.Messaging;
using Lanlavik.Windows.Data.PropertyDescription;

using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise;


namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers
{
    using Transverses.EnvoiMail;
    using GestionDossiers.FicheEntreprise;
    using SaisieFicheEntreprise;
    using EntrepriseImagesUI = SaisieFicheEntreprise.LogosTiersView;

    /// <summary>
    /// Représente le controleur du module de Saisie de la fiche d'une entreprise.
    /// </summary>
    public partial class SaisieFicheEntrepriseModule : UIItemModule<EntrepriseUI, EntrepriseUIView>
    {
        /// <summary>
        /// Runs before VoirUniquementAssociesPresents changes, so the associate being edited is
        /// committed while it is still the current row. EndEdit is called only if Validate passes
        /// under the current UI culture. An invalid row stays in edit mode and is not rolled back.
        /// With no current company, no list or no current associate, nothing happens.
        /// </summary>
        private void VoirUniquementAssociesPresentsProperty_Changing(Object sender, UpdatablePropertyChangingEventArgs<ItemOfEntity<EntrepriseUI>, SaisieFicheEntrepriseModule, bool> e)
        {
            if (e.EntityView.CurrentItem?.ListeAssocie?.CurrentItem != null)
            {
                if (e.EntityView.CurrentItem.ListeAssocie.CurrentItem.Validate(System.Globalization.CultureInfo.CurrentUICulture))
                    e.EntityView.CurrentItem.ListeAssocie.CurrentItem.EndEdit();
            }
        }

        /// <summary>
        /// Decides row by row whether an associate appears in the list. The flag is read from the
        /// owning module, because this handler receives the associate view and not the module.
        /// </summary>
        private void ListeAssocieProperty_PreviewFilter(Object sender, PreviewFilterEventArgs<AssocieUIView> e)
        {
            bool voirUniquementAssociesPresents = ((SaisieFicheEntrepriseModule)e.EntityView.Module).VoirUniquementAssociesPresents;
                   
            // When the flag is off, every row is accepted. When it is on, a row without Juridique
            // is rejected, a row with no exit date is accepted, and a row with an exit date is
            // accepted only if that date is on or after DateJour, comparing the day only. Example:
            // with DateJour on the 10th, an exit at 09:00 on the 10th is accepted and an exit on
            // the 9th is rejected.
            e.Accept = (!voirUniquementAssociesPresents ||
                        (e.EntityView.Juridique is not null &&
                         (!e.EntityView.Juridique.DateSortie.HasValue ||
                          DateHelper.IsGreaterThanOrEqualTo(e.EntityView.Juridique.DateSortie, UIContextBase<EntreeComptaUIContext>.DefaultContext.DateJour, DateComparisonType.DateOnly))));
        }

        #region Commandes

        /// <summary>
        /// Obtient la commande de rafraîchissement de l'ensemble des entreprises.
        /// </summary>
        public ViewCommand RafraichirPartenairesCommand => GetValue(RafraichirPartenairesCommandProperty);

        /// <summary>
        /// Saves first when the module is editing, so pending changes to the current company are
        /// kept before the cursor moves. Only then does it return to the first record.
        /// </summary>
        private static void RafraichirPartenairesCommandProperty_Execute(Object sender, ViewCommandExecutedEventArgs<SaisieFicheEntrepriseModule> e)
        {
            if (e.EntityView.IsEditing)
            {
                e.EntityView.Manager.SaveExecutedDefault(sender);
            }
            e.EntityView.Manager.MoveCurrentToFirst();
        }

        #endregion

        #region Commandes de modification des associés

        /// <summary>
        /// Obtient la commande d'ajout d'un associé.
        /// </summary>
        public ViewCommand AjouterAssocieCommand => GetValue(AjouterAssocieCommandProperty);

        /// <summary>
        /// Always enabled. No condition on the current company or its list is checked here.
        /// </summary>
        private static void AjouterAssocieCommandProperty_CanExecute(Object sender, ViewCommandCanExecuteEventArgs<SaisieFicheEntrepriseModule> e)
        {
            e.CanExecute = true;
        }

        private static void AjouterAssocieCommandProperty_Executed(Object sender, ViewCommandExecutedEventArgs<SaisieFicheEntrepriseModule> e)
        {
            // Adds a new associate row to the current company's list through the manager's default
            // append.
            e.EntityView.Manager.AppendExecutedDefault(e.EntityView.CurrentItem.ListeAssocie);
        }

        /// <summary>
        /// Obtient la commande de suppression d'un associé.
        /// </summary>
        public ViewCommand SupprimerAssocieCommand => GetValue(SupprimerAssocieCommandProperty);

        private static void SupprimerAssocieCommandProperty_CanExecute(Object sender, ViewCommandCanExecuteEventArgs<SaisieFicheEntrepriseModule> e)
        {
            e.CanExecute = true;
        }

        private static void SupprimerAssocieCommandProperty_Executed(Object sender, ViewCommandExecutedEventArgs<SaisieFicheEntrepriseModule> e)
        {
            // The selection is copied with ToList, so the check sees a fixed snapshot. Rows are
            // removed only when CheckBusinessResult accepts the result; any error listed by
            // VerifierSupprAssocieAutorisee blocks the whole removal, not just the faulty rows.
            if (e.EntityView.CheckBusinessResult(VerifierSupprAssocieAutorisee(e.EntityView, e.EntityView.CurrentItem.ListeAssocie.SelectedItems.ToList())))
            {
                e.EntityView.CurrentItem.ListeAssocie.RemoveSelectedItems();
            }
        }

        /// <summary>
        /// Builds a result with one error for each selected associate that FicheEntrepriseRules
        /// refuses, comparing the company's correspondence address id with the associate's own
        /// address id. The error carries the associate's name. The result stays empty, which allows
        /// the removal, when the module, the list or the selection is null or empty, when the
        /// company has no correspondence address, or when an associate has no address id.
        /// </summary>
        private static BusinessResult VerifierSupprAssocieAutorisee(SaisieFicheEntrepriseModule module, List<AssocieUIView> listeAsupprimer)
        {
            BusinessResult resultat = new BusinessResult();
            if (module?.CurrentItem?.ListeAssocie != null && module.CurrentItem.ListeAssocie.HasElement() &&
                listeAsupprimer != null && listeAsupprimer.HasElement())
            {
                if (module.CurrentItem.Identification?.AdresseCorrespondance != null)
                {
                    foreach (AssocieUIView associeASupprimer in listeAsupprimer)
                    {
                        if (associeASupprimer.Identification?.Adresse?.Id != null)
                        {
                            if (!FicheEntrepriseRules.VerifierSupprAssocieAutorisee(module.CurrentItem.Identification.AdresseCorrespondance.Id, associeASupprimer.Identification.Adresse.Id))
                            {
                                resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntrepriseError.AssocieAdresseCorrespondance"), associeASupprimer.Identification.Nom);
                            }
                        }
                    }
                }
            }
            return resultat;
        }
        #endregion

        #region Commandes de modification des filiales et participation

        /// <summary>
        /// Obtient la commande d'ajout d'une filiale ou participation.
        /// </summary>
        public ViewCommand AjouterParticipationCommand => GetValue(AjouterParticipationCommandProperty);

        /// <summary>
        /// Always enabled, like the associate commands.
        /// </summary>
        private static void AjouterParticipationCommandProperty_CanExecute(Object sender, ViewCommandCanExecuteEventArgs<SaisieFicheEntrepriseModule> e)
        {
            e.CanExecute = true;
        }

        private static void AjouterParticipationCommandProperty_Executed(Object sender, ViewCommandExecutedEventArgs<SaisieFicheEntrepriseModule> e)
        {
            // Appends a new row to the subsidiaries and holdings list, in the same way as the
            // associate command.
            e.EntityView.Manager.AppendExecutedDefault(e.EntityView.CurrentItem.ListeFilialeEtParticipation);
        }

        /// <summary>
        /// Obtient la commande de suppression d'une filiale ou participation.
        /// </summary>
        public ViewCommand SupprimerParticipationCommand => GetValue(SupprimerParticipationCommandProperty);

        private static void SupprimerParticipationCommandProperty_CanExecute(Object sender, ViewCommandCanExecuteEventArgs<SaisieFicheEntrepriseModule> e)
        {
            e.CanExecute = true;
        }

        private static void SupprimerParticipationCommandProperty_Executed(Object sender, ViewCommandExecutedEventArgs<SaisieFicheEntrepriseModule> e)
        {
            // Removes the selected rows directly, with no business check, unlike the associate
            // removal.
            e.EntityView.CurrentItem.ListeFilialeEtParticipation.RemoveSelectedItems();
        }
        #endregion

        #region Commandes d'envoi d'email

        /// <summary>
        /// Declares the email of the current associate and the list position as paths this command
        /// depends on, so a change to either leads to a new evaluation of its availability.
        /// </summary>
        [DependOn("CurrentItem.ListeAssocie.CurrentItem.Complements.Coordonnees.Email")]
        [DependOn("CurrentItem.ListeAssocie.CurrentPosition")]
        public ViewCommand EnvoyerEmailAssocieCommand => GetValue(EnvoyerEmailAssocieCommandProperty);

        #endregion
        #region propriétés liées aux images

        /// <summary>
        /// Returns the "Modifier" resource when the company visual exists and "Ajouter" otherwise.
        /// It also returns "Ajouter" when there is no current item or no Images.
        /// </summary>
        [DependOn(nameof(CurrentItem) + "." + nameof(EntrepriseUI.Images) + "." + nameof(EntrepriseImagesUI.VisuelEntrepriseExiste))]
        public string LibelleCommandeModifierVisuelEntreprise => (CurrentItem?.Images is not null && CurrentItem.Images.VisuelEntrepriseExiste) ? ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntrepriseForm.Modifier") : ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntrepriseForm.Ajouter");

        /// <summary>
        /// Same Modifier/Ajouter choice, driven by LogoExiste.
        /// </summary>
        [DependOn(nameof(CurrentItem) + "." + nameof(EntrepriseUI.Images) + "." + nameof(EntrepriseImagesUI.LogoExiste))]
        public string LibelleCommandeModifierLogo => (CurrentItem?.Images is not null && CurrentItem.Images.LogoExiste) ? ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntrepriseForm.Modifier") : ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntrepriseForm.Ajouter");

        /// <summary>
        /// Same Modifier/Ajouter choice, driven by FiligraneExiste.
        /// </summary>
        [DependOn(nameof(CurrentItem) + "."+ nameof(EntrepriseUI.Images) + "." + nameof(EntrepriseImagesUI.FiligraneExiste))]
        public string LibelleCommandeModifierFiligrane => (CurrentItem?.Images is not null && CurrentItem.Images.FiligraneExiste) ? ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntrepriseForm.Modifier") : ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntrepriseForm.Ajouter");

        [DependOn(nameof(CurrentItem) + "." + nameof(EntrepriseUI.Images) + "." + nameof(EntrepriseImagesUI.Image1Existe))]
        public string LibelleCommandeModifierImage1 => (CurrentItem?.Images is not null && CurrentItem.Images.Image1Existe) ? ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntrepriseForm.Modifier") : ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntrepriseForm.Ajouter");

        [DependOn(nameof(CurrentItem) + "." + nameof(EntrepriseUI.Images) + "." + nameof(EntrepriseImagesUI.Image2Existe))]
        public string LibelleCommandeModifierImage2 => (CurrentItem?.Images is not null && CurrentItem.Images.Image2Existe) ? ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntrepriseForm.Modifier") : ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntrepriseForm.Ajouter");

        /// <summary>
        /// The test is written the other way round, but the result is the same as for the other
        /// images: "Ajouter" when Images is null or Image3Existe is false, "Modifier" otherwise.
        /// </summary>
        [DependOn(nameof(CurrentItem) + "." + nameof(EntrepriseUI.Images) + "." + nameof(EntrepriseImagesUI.Image3Existe))]
        public string LibelleCommandeModifierImage3 => (CurrentItem?.Images is null || !CurrentItem.Images.Image3Existe) ? ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntrepriseForm.Ajouter") : ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntrepriseForm.Modifier");
        #endregion
        /// <summary>
        /// Enabled only when there is a current company, a non-empty associate list, a current
        /// associate with Complements and a non-empty email that EstUneAdresseEmail accepts. In
        /// every other case it is disabled.
        /// </summary>
        private static void EnvoyerEmailAssocieCommandProperty_CanExecuted(Object sender, ViewCommandCanExecuteEventArgs<SaisieFicheEntrepriseModule> e)
        {
            if ((e.EntityView.CurrentItem is not null) &&
                !e.EntityView.CurrentItem.ListeAssocie.IsNullOrEmpty() &&
                (e.EntityView.CurrentItem.ListeAssocie.CurrentItem?.Complements is not null) &&
                !String.IsNullOrEmpty(e.EntityView.CurrentItem.ListeAssocie.CurrentItem.Complements.Coordonnees.Email))
            {
                e.CanExecute = EstUneAdresseEmail(e.EntityView.CurrentItem.ListeAssocie.CurrentItem.Complements.Coordonnees.Email) ? true : false;
            }
            else
            {
                e.CanExecute = false;
            }
        }

        private static void EnvoyerEmailAssocieCommandProperty_Executed(System.Object sender, ViewCommandExecutedEventArgs<SaisieFicheEntrepriseModule> e)
        {
            // Opens the mail window addressed to the current associate's email alone. Any error in
            // the returned result is reported through CheckBusinessResult.
            var envoiMail = new EnvoiMailManager();
            e.EntityView.CheckBusinessResult(envoiMail.OuvrirFenetreEnvoiMail(new Receiver { EMail = e.EntityView.CurrentItem.ListeAssocie.CurrentItem.Complements.Coordonnees.Email }));
        }

        #region Commande d'envoi d'email aux interlocuteurs

        /// <summary>
        /// Unlike associates, partners keep their email directly on Complements, not under
        /// Coordonnees.
        /// </summary>
        [DependOn("CurrentItem.ListePartenaire.CurrentItem.Complements.Email")]
        [DependOn("CurrentItem.ListePartenaire.CurrentPosition")]
        public ViewCommand EnvoyerEmailInterlocuteurCommand => GetValue(EnvoyerEmailInterlocuteurCommandProperty);

        /// <summary>
        /// Same rule as the associate email command, applied to the current row of ListePartenaire.
        /// </summary>
        private static void EnvoyerEmailInterlocuteurCommandProperty_CanExecuted(Object sender, ViewCommandCanExecuteEventArgs<SaisieFicheEntrepriseModule> e)
        {
            if ((e.EntityView.CurrentItem is not null) &&
                !e.EntityView.CurrentItem.ListePartenaire.IsNullOrEmpty() &&
                (e.EntityView.CurrentItem.ListePartenaire.CurrentItem?.Complements is not null) &&
                !String.IsNullOrEmpty(e.EntityView.CurrentItem.ListePartenaire.CurrentItem.Complements.Email))
            {
                e.CanExecute = EstUneAdresseEmail(e.EntityView.CurrentItem.ListePartenaire.CurrentItem.Complements.Email) ? true : false;
            }
            else
            {
                e.CanExecute = false;
            }
        }

        private static void EnvoyerEmailInterlocuteurCommandProperty_Executed(System.Object sender, ViewCommandExecutedEventArgs<SaisieFicheEntrepriseModule> e)
        {
            var envoiMail = new EnvoiMailManager();
            // Addresses the mail to the current partner only, whatever rows are selected.
            e.EntityView.CheckBusinessResult(envoiMail.OuvrirFenetreEnvoiMail(new Receiver { EMail = e.EntityView.CurrentItem.ListePartenaire.CurrentItem.Complements.Email }));
        }
        #endregion

        #region Commande d'envoi d'email aux partenaires

        /// <summary>
        /// Also depends on the selection count, because availability is decided from the selected
        /// rows whenever there are any.
        /// </summary>
        [DependOn("CurrentItem.ListePartenaire.SelectedItems.Count")]
        [DependOn("CurrentItem.ListePartenaire.CurrentItem.Complements.Email")]
        [DependOn("CurrentItem.ListePartenaire.CurrentPosition")]
        [DependOn(nameof(PartenaireSelectedCount))]
        public ViewCommand EnvoyerEmailPartenaireCommand => GetValue(EnvoyerEmailPartenaireCommandProperty);

        /// <summary>
        /// Starts disabled. With a selection, the first selected partner whose email is non-blank
        /// and passes EstUneAdresseEmail enables the command and ends the loop. Example: three
        /// selected rows where only the third has a valid address give true on the third pass. With
        /// no selection, the current row decides. If rows are selected but none has a valid
        /// address, the command stays disabled even when the current row has one.
        /// </summary>
        private static void EnvoyerEmailPartenaireCommandProperty_CanExecuted(Object sender, ViewCommandCanExecuteEventArgs<SaisieFicheEntrepriseModule> e)
        {
            e.CanExecute = false;
            if ((e.EntityView.CurrentItem is not null) && !e.EntityView.CurrentItem.ListePartenaire.IsNullOrEmpty())
            {
                if (e.EntityView.CurrentItem.ListePartenaire.SelectedItems != null && e.EntityView.CurrentItem.ListePartenaire.SelectedItems.Count > 0)
                {
                    foreach (var partenaire in e.EntityView.CurrentItem.ListePartenaire.SelectedItems)
                    {
                        if (partenaire.Complements is not null && !string.IsNullOrWhiteSpace(partenaire.Complements.Email) && EstUneAdresseEmail(partenaire.Complements.Email))
                        {
                            e.CanExecute = true;
                            return;
                        }
                    }
                }
                else if (e.EntityView.CurrentItem.ListePartenaire.CurrentItem?.Complements is not null && !string.IsNullOrEmpty(e.EntityView.CurrentItem.ListePartenaire.CurrentItem.Complements.Email))
                {
                    e.CanExecute = EstUneAdresseEmail(e.EntityView.CurrentItem.ListePartenaire.CurrentItem.Complements.Email);
                }
            }
        }

        /// <summary>
        /// Builds one Message from the selection. For more than one selected row, it collects each
        /// non-blank email. If a single address remains it goes in To; otherwise all of them go in
        /// BlindCarbonCopy, so the recipients do not see each other. Example: three selected rows
        /// with two emails give two hidden copies, and three rows with one email give one direct
        /// recipient. These addresses are not passed through EstUneAdresseEmail here.
        /// </summary>
        private static void EnvoyerEmailPartenaireCommandProperty_Executed(System.Object sender, ViewCommandExecutedEventArgs<SaisieFicheEntrepriseModule> e)
        {
            Message messageMail = new Message(new Sender());

            if (e.EntityView.CurrentItem.ListePartenaire.SelectedItems != null && e.EntityView.CurrentItem.ListePartenaire.SelectedItems.Count > 1)
            {
                var listMail = new List<Receiver>();
                foreach (var partenaire in e.EntityView.CurrentItem.ListePartenaire.SelectedItems)
                {
                    if (partenaire.Complements is not null && !string.IsNullOrWhiteSpace(partenaire.Complements.Email))
                    {
                        listMail.Add(new Receiver { EMail = partenaire.Complements.Email });
                    }
                }
                if (listMail.HasOnlyOneElement())
                    messageMail.To.AddRange(listMail);
                else
                    messageMail.BlindCarbonCopy.AddRange(listMail);
            }
            else if (e.EntityView.CurrentItem.ListePartenaire.SelectedItems?.Count > 0)
            {
                // Exactly one row is selected, so its email becomes the only To recipient.
                messageMail.To.Add(new Receiver { EMail = e.EntityView.CurrentItem.ListePartenaire.SelectedItems[0].Complements.Email });
            }
            else
            {
                // With no selection, the current partner is the recipient, which matches the
                // fallback rule in the CanExecute handler.
                messageMail.To.Add(new Receiver { EMail = e.EntityView.CurrentItem.ListePartenaire.CurrentItem.Complements.Email });
            }

            var envoiMail = new EnvoiMailManager();
            // The window receives the whole Message, with its To or BlindCarbonCopy lists, instead
            // of a single Receiver.
            e.EntityView.CheckBusinessResult(envoiMail.OuvrirFenetreEnvoiMail(messageMail));
        }
        #endregion
    }
}
