using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Echanges.Liste;
using Lanlavik.Data;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Progiciel.Windows.Controls;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using IEntrepriseService = Lanlavik.CFGIP.General.Tiers.IEntrepriseService;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.CynebexFact
{
    /// <summary>
    /// Modale de confirmation de liaison de l'entreprise CynebexFact depuis la liste d'entreprise CynebexFact.
    /// </summary>
    public partial class CynebexFactConfirmationLiaisonListeEntrepriseForm : UIForm
    {
        /// <summary>
        /// Accesseur de IdEntrepriseSelectionne.
        /// </summary>
        public string IdEntrepriseSelectionne
        {
            get { return (string)GetValue(IdEntrepriseSelectionneProperty); }
            set { SetValue(IdEntrepriseSelectionneProperty, value); }
        }

        /// <summary>
        /// Variable stockant les listes des entreprise CynebexFact
        /// </summary>
        private List<EntrepriseCynebexFact> _listeEntrepriseCynebexFact = new List<EntrepriseCynebexFact>();

        /// <summary>
        /// Constructeur de l'CynebexFactConfirmationLiaisonListeEntrepriseForm.
        /// </summary>
        public CynebexFactConfirmationLiaisonListeEntrepriseForm()
        {
            InitializeComponent();

            // Hooks the initialization of this form's lookup so that the lookup is filled from the
            // list passed to OuvrirModale rather than loaded by itself.
            UILookupModuleBase<CynebexFactListeEntrepriseLookupModule, EntrepriseCynebexFact,
                EntityViewBase<EntrepriseCynebexFact>, string, EntrepriseCynebexFactLookupParams,
                EntityViewBase<EntrepriseCynebexFactLookupParams>>.LookupEvents[x_iEntrepriseLookup].Initialize += CynebexFactConfirmationLiaisonListeEntrepriseForm_Initialize;
        }

        /// <summary>
        /// Evenement venant après l'initialisation de la lookup list Entreprise CynebexFact.
        /// </summary>
        private void CynebexFactConfirmationLiaisonListeEntrepriseForm_Initialize(object sender, InitializeLookupModuleEventArgs<EntrepriseCynebexFactLookupParams> e)
        {
            // The list is cleared before refilling so that a second initialization does not
            // duplicate entries.
            e.Params.ListeEntreprise.Clear();
            e.Params.ListeEntreprise.AddRange(_listeEntrepriseCynebexFact);
        }

        /// <summary>
        /// Ouvrir une fenetre modale.
        /// </summary>
        /// <param name="listeEntreprise">Une liste d'entreprise CynebexFact</param>
        /// <returns>Un résultat métier contenant un identifant d'entreprise CynebexFact. En cas d'insuccès (annulé par l'utilisateur ou non), une violation est ajoutée pour stopper le traitement.</returns>
        public BusinessResult<string> OuvrirModale(List<EntrepriseCynebexFact> listeEntreprise)
        {
            // Every exit path returns this result; when the company read fails, it holds that
            // failure and the dialog never opens.
            BusinessResult<string> confirmationLiaison = new BusinessResult<string>();
            BusinessResult<Entreprise> entreprise = ServiceProviderHelper<IEntrepriseService>.Instance.LireEntreprise(EntreeComptaUIContext.DefaultContext.IdEntreprise);
            confirmationLiaison.Merge(entreprise);

            if (confirmationLiaison.IsSuccess)
            {
                tbPartie1.Text = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.CynebexFact.CynebexFactConfirmationLiaisonListeEntrepriseForm.Partie1"
                    , CultureInfo.CurrentCulture
                    , EntreeComptaUIContext.DefaultContext.CodeDossier
                    , entreprise.Value.Description.Denomination);
                tbPartie2.Text = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.CynebexFact.CynebexFactConfirmationLiaisonListeEntrepriseForm.Partie2"
                    , CultureInfo.CurrentCulture);
                tbPartie3.Text = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.CynebexFact.CynebexFactConfirmationLiaisonListeEntrepriseForm.Partie3"
                    , CultureInfo.CurrentCulture
                    , EntreeComptaUIContext.DefaultContext.CodeDossier
                    , entreprise.Value.Description.Denomination);
                // The list has to be stored before ShowDialog, because the lookup's Initialize
                // handler reads it while the dialog loads.
                _listeEntrepriseCynebexFact.AddRange(listeEntreprise);
                if (ShowDialog() == Lanlavik.Windows.DialogResult.OK)
                {
                    // IdEntrepriseSelectionne starts as string.Empty through its property
                    // metadata, so confirming without a selection lands in the else branch.
                    if (!IdEntrepriseSelectionne.IsNullOrEmpty())
                    {
                        confirmationLiaison.Value = IdEntrepriseSelectionne;
                    }
                    else
                    {
                        // DonneeObligatoire is the signal ConfirmerLiaisonCynebexFactAvecListe uses
                        // to open the modal again, so it must not be replaced by another error
                        // kind.
                        confirmationLiaison.AddError(COBusinessErrorKinds.DonneeObligatoire, string.Empty);
                        DialogBox.Error(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.CynebexFact.CynebexFactConfirmationLiaisonListeEntrepriseForm.ErreurListeVide", CultureInfo.CurrentCulture));
                    }
                }
                else
                {
                    // Cancelling adds an error of a different kind, so the caller's loop ends and
                    // the link is refused.
                    confirmationLiaison.AddError(BusinessErrorKinds.Empty, ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.CynebexFact.CynebexFactConfirmationLiaisonListeEntrepriseForm.MsgErreurRefusAssociation"));
                }
            }
            return confirmationLiaison;
        }

        /// <summary>
        /// propriete de dependence de IdEntrepriseSelectionne.
        /// </summary>
        public static readonly DependencyProperty IdEntrepriseSelectionneProperty =
            DependencyProperty.Register("IdEntrepriseSelectionne", typeof(string), typeof(CynebexFactConfirmationLiaisonListeEntrepriseForm), new PropertyMetadata(string.Empty));
    }
}
