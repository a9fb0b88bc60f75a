using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Echanges;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using System;
using System.Collections.Generic;
using System.Windows;
using IEntrepriseService = Lanlavik.CFGIP.General.Tiers.IEntrepriseService;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.CynebexFact
{
    /// <summary>
    /// Fournisseur de saisie par UI des données nécessaires à la récupération de l'identifiant de l'entreprise CynebexFact dans le dossier comptable en local.
    /// </summary>
    public class FournisseurCynebexFactRecuperationIdEntrepriseUI : IFournisseurCynebexFactRecuperationIdEntreprise
    {
        /// <summary>
        /// Returns the company id already linked to the accounting file.
        /// </summary>
        public BusinessResult<string> DonnerEntrepriseCynebexFactIdLie(Guid idDossierCompta)
        {
            return ServiceProviderHelper<ICynebexFactService>.Instance.DonnerEntrepriseCynebexFactIdLie(idDossierCompta);
        }

        /// <summary>
        /// Demande des identifiants de l'utilisateur CynebexFact.
        /// </summary>
        /// <param name="loginSaisiPrecedemment">Login saisi par l'utilisateur precedemment. Ce login sera le login réinjecté par défaut dans la modale. Vide dans le premier cas.</param>
        /// <returns>Un résultat métier contenant les identifiants de l'utilisateur CynebexFact.</returns>
        public BusinessResult<IdentifiantCynebexFact> DonnerIdentifiantsUtilisateurCynebexFact(string loginSaisiPrecedemment)
        {
            var identifiant = new BusinessResult<IdentifiantCynebexFact>();

            // A non-empty previous login means an earlier attempt failed, so the user is warned
            // before being asked again; the first call passes an empty login and gets no warning.
            if (!loginSaisiPrecedemment.IsNullOrEmpty())
            {
                DialogBox.Warning("ComptaGenerale.Echanges.CynebexFact.CynebexFact.MsgNouvelleTentativeAuthentification");
            }
            identifiant.Value = UIFormProxy<CynebexFactIdentificationFormProxy>.Instance.DemanderIdentifiantsCynebexFact(loginSaisiPrecedemment);
            // A null value from the form means the user cancelled; the error added here makes the
            // result fail and stops the process.
            if (identifiant.Value == null)
            {
                identifiant.AddError(BusinessErrorKinds.Empty, ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.CynebexFact.CynebexFact.MsgIdentificationAnnulee"));
            }

            return identifiant;
        }

        /// <summary>
        /// Obtention de la liste des entreprises liees a l'utilisateur CynebexFact.
        /// </summary>
        /// <param name="identifiantsUtilisateur">Les identifiants de l'utilisateur CynebexFact.</param>
        /// <returns>Un résultat métier contenant la liste des entreprises liees a l'utilisateur CynebexFact.</returns>
        public BusinessResult<List<EntrepriseCynebexFact>> ObtenirListeEntrepriseCynebexFact(IdentifiantCynebexFact identifiantsUtilisateur)
        {
            Wait.ShowWaitStatus();
            return ServiceProviderHelper<ICynebexFactService>.Instance
                .ObtenirListeEntrepriseCynebexFact(identifiantsUtilisateur);
        }

        /// <summary>
        /// Obtient le nom de l'entreprise CynebexFact à partir de l'identifiant.
        /// </summary>
        /// <param name="idEntreprise">L'identifiant de l'entreprise CynebexFact.</param>
        /// <returns>Un résultat métier contenant le nom de l'entreprise CynebexFact.</returns>
        public BusinessResult<string> ObtenirNomEntrepriseCynebexFact(string idEntreprise)
        {
            Wait.ShowWaitStatus();
            return ServiceProviderHelper<ICynebexFactService>.Instance.ObtenirNomEntrepriseCynebexFact(idEntreprise);
        }

        /// <summary>
        /// Confirmation de liaison de l'entreprise CynebexFact désignée par l'utilisateur.
        /// </summary>
        /// <param name="nomEntreprise">Le nom de l'entreprise CynebexFact.</param>
        /// <returns>Un résultat métier spécifiant si l'action s'est faite avec succès (non annulée par l'utilisateur) ou non. En cas d'insuccès (annulé par l'utilisateur ou non), une violation est ajoutée pour stopper le traitement.</returns>
        public BusinessResult ConfirmerLiaisonCynebexFact(string nomEntreprise)
        {
            BusinessResult confirmation = new BusinessResult();
            // The local company is read first so the confirmation message can show its name; if
            // that read fails, no dialog opens and the read's violations are returned.
            BusinessResult<Entreprise> entreprise = ServiceProviderHelper<IEntrepriseService>.Instance.LireEntreprise(EntreeComptaUIContext.DefaultContext.IdEntreprise);
            confirmation.Merge(entreprise);
            // Any answer other than OK adds an error, so closing the dialog counts as a refusal.
            if (confirmation.IsSuccess && DialogBox.Confirm("ComptaGenerale.Echanges.CynebexFact.CynebexFact.DemandeConfirmationAssociationDossierCynebexFact",
                    EntreeComptaUIContext.DefaultContext.CodeDossier,
                    entreprise.Value.Description.Denomination,
                    nomEntreprise) != MessageBoxResult.OK)
            {
                confirmation.AddError(BusinessErrorKinds.Empty, ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.CynebexFact.CynebexFact.MsgErreurRefuAssociationDossierCynebexFact", nomEntreprise));
            }
            return confirmation;
        }

        /// <summary>
        /// Confirmation de liaison de l'entreprise CynebexFact désignée par l'utilisateur depuis la liste.
        /// </summary>
        /// <param name="listeEntreprise">Une liste d'entreprise CynebexFact lie a un utilisateur</param>
        /// <returns>Un résultat métier contenant un identifant d'entreprise CynebexFact. En cas d'insuccès (annulé par l'utilisateur ou non), une violation est ajoutée pour stopper le traitement.</returns>
        public BusinessResult<string> ConfirmerLiaisonCynebexFactAvecListe(List<EntrepriseCynebexFact> listeEntreprise)
        {
            BusinessResult<string> confirmation = new BusinessResult<string>();
            BusinessResult<string> idEntrepriseSelectionne;
            // The modal opens again for as long as it returns DonneeObligatoire, which it raises
            // when the user confirms without choosing a company; cancelling returns a different
            // error and ends the loop.
            do
            {
                idEntrepriseSelectionne = UIFormProxy<CynebexFactConfirmationLiaisonListeEntrepriseFormProxy>.Instance.OuvrirModale(listeEntreprise);
            } while (idEntrepriseSelectionne.HasViolations(COBusinessErrorKinds.DonneeObligatoire));
            confirmation.Merge(idEntrepriseSelectionne);
            // Copied separately because merging carries violations, not the value.
            confirmation.Value = idEntrepriseSelectionne.Value;
            return confirmation;
        }

        /// <summary>
        /// Lie le dossier comptable de la plateforme à l'entreprise CynebexFact choisie.
        /// </summary>
        /// <param name="idDossierCompta">identifiant du dossier comptable en local</param>
        /// <param name="idEntreprise">identifiant de l'entreprise CynebexFact</param>
        /// <returns>Un résultat métier vide</returns>
        public BusinessResult LierDossierComptaAEntrepriseCynebexFact(Guid idDossierCompta, string idEntreprise)
        {
            return ServiceProviderHelper<ICynebexFactService>.Instance.LierDossierComptaAEntrepriseCynebexFact(idDossierCompta, idEntreprise);
        }
    }
}
