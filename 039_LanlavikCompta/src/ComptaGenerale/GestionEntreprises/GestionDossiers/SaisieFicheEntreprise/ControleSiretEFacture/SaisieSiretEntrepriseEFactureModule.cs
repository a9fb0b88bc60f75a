/*
 * Runs a read-only dialog that checks a SIRET number before an e-invoicing account is created.
 * InitialiserContexte takes a parameter object, copies its SIRET into the edited item and runs a
 * first lookup; the search command runs the lookup again on the value the user has edited.
 * RechercherSiretEntreprise checks the format, queries ApiSirenReaderCO, then passes control to
 * AucunSiretTrouve or SiretTrouve. Those two set the bound message, colours, icon and button
 * visibility through AfficherMessage. The parameter object is shared with the caller: a successful
 * lookup writes the SIRET back to it, and FermerModale records whether account creation should
 * continue before closing the form.
 */
using System.Windows;
using System.Windows.Media;
using Lanlavik.CFGIP.Common.Http;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Rules.Tiers;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.RechercheEntreprise;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise.ControleSiretEFacture
{
    public class SaisieSiretEntrepriseEFactureModule : UIItemModule<SiretEntrepriseEFactureUI, SaisieSiretEntrepriseEFacture.SiretEntrepriseEFactureUIView>
    {
        #region Attributs

        /// <summary>
        /// Colour strings for the found state, assigned to BackgroundMessage and
        /// BorderBrushMessage. The next two pairs give the error and information states in the same
        /// way.
        /// </summary>
        private const string _validerFont = "#effaf4";
        private const string _validerBordure = "#82e0aa";
        private const string _erreurFont = "#f9ebea";
        private const string _erreurBordure = "#d98880";
        private const string _infoFont = "#d4e6f1";
        private const string _infoBordure = " #7fb3d5 ";
        /// <summary>
        /// Resource keys that AfficherMessage looks up in Application.Current.Resources to get the
        /// icon shown beside the message.
        /// </summary>
        private const string _iconeErreur = "IconeErreur";
        private const string _iconeFlatInformation = "IconeFlatInformation";
        private const string _iconeValide = "IconeValide";
        /// <summary>
        /// Set once by InitialiserContexte and not replaced afterwards. It carries results back to
        /// the caller: the confirmed SIRET after a successful lookup, and the
        /// ContinuerCreationCompte choice when the dialog closes.
        /// </summary>
        private SiretEntrepriseEFactureParams _paramSaisieEntrepriseEFacture;

        #endregion

        #region Proprietes

        #region MessageRechercheEntreprise

        /// <summary>
        /// Descripteur de la propriété <see cref="MessageRechercheEntreprise"/>.
        /// </summary>
        public static readonly ViewValueProperty<SaisieSiretEntrepriseEFactureModule, string> MessageRechercheEntrepriseProperty = new ViewValueProperty<SaisieSiretEntrepriseEFactureModule, string>("MessageRechercheEntreprise");

        /// <summary>
        /// Accesseur de la propriété <see cref="MessageRechercheEntrepriseProperty"/>.
        /// </summary>
        public string MessageRechercheEntreprise
        {
            get { return GetValue(MessageRechercheEntrepriseProperty); }
            set { SetValue(MessageRechercheEntrepriseProperty, value); }
        }

        #endregion

        #region BorderBrushMessage
        /// <summary>
        /// Descripteur de la propriété <see cref="BorderBrushMessage"/>
        /// </summary>
        public static readonly ViewValueProperty<SaisieSiretEntrepriseEFactureModule, string> BorderBrushMessageProperty = new ViewValueProperty<SaisieSiretEntrepriseEFactureModule, string>("BorderBrushMessage");

        /// <summary>
        /// Accesseur de la propriété <see cref="BorderBrushMessageProperty"/>.
        /// </summary>
        public string BorderBrushMessage
        {
            get { return GetValue(BorderBrushMessageProperty); }
            set { SetValue(BorderBrushMessageProperty, value); }
        }
        #endregion

        #region BackgroundMessage
        /// <summary>
        /// Descripteur de la propriété <see cref="BackgroundMessage"/>
        /// </summary>
        public static readonly ViewValueProperty<SaisieSiretEntrepriseEFactureModule, string> BackgroundMessageProperty = new ViewValueProperty<SaisieSiretEntrepriseEFactureModule, string>("BackgroundMessage");

        /// <summary>
        /// Accesseur de la propriété <see cref="BackgroundMessageProperty"/>.
        /// </summary>
        public string BackgroundMessage
        {
            get { return GetValue(BackgroundMessageProperty); }
            set { SetValue(BackgroundMessageProperty, value); }
        }
        #endregion

        #region IconeMessage
        /// <summary>
        /// Descripteur de la propriété <see cref="IconeMessage"/>
        /// </summary>
        public static readonly ViewValueProperty<SaisieSiretEntrepriseEFactureModule, System.Windows.Media.ImageSource> IconeMessageProperty = new ViewValueProperty<SaisieSiretEntrepriseEFactureModule, ImageSource>("IconeMessage");

        /// <summary>
        /// Accesseur de la propriété <see cref="IconeMessageProperty"/>.
        /// </summary>
        public System.Windows.Media.ImageSource IconeMessage
        {
            // Assigned only through AfficherMessage, so the icon always changes together with the
            // message text and colours.
            get { return GetValue(IconeMessageProperty); }
            set { SetValue(IconeMessageProperty, value); }
        }
        #endregion

        #region VisibiliteRecherche
        /// <summary>
        /// Descripteur de la propriété <see cref="VisibiliteRecherche"/>.
        /// </summary>
        public static readonly ViewValueProperty<SaisieSiretEntrepriseEFactureModule, Visibility> VisibiliteRechercheProperty = new ViewValueProperty<SaisieSiretEntrepriseEFactureModule, Visibility>("VisibiliteRecherche");

        /// <summary>
        /// Accesseur de la propriété <see cref="VisibiliteRechercheProperty"/>.
        /// </summary>
        public Visibility VisibiliteRecherche
        {
            get { return GetValue(VisibiliteRechercheProperty); }
            set { SetValue(VisibiliteRechercheProperty, value); }
        }
        #endregion

        #region VisibiliteBoutonCreerCompte
        /// <summary>
        /// Descripteur de la propriété <see cref="VisibiliteBoutonCreerCompte"/>.
        /// </summary>
        public static readonly ViewValueProperty<SaisieSiretEntrepriseEFactureModule, Visibility> VisibiliteBoutonCreerCompteProperty = new ViewValueProperty<SaisieSiretEntrepriseEFactureModule, Visibility>("VisibiliteBoutonCreerCompte");

        /// <summary>
        /// Accesseur de la propriété <see cref="VisibiliteBoutonCreerCompteProperty"/>.
        /// </summary>
        public Visibility VisibiliteBoutonCreerCompte
        {
            get { return GetValue(VisibiliteBoutonCreerCompteProperty); }
            set { SetValue(VisibiliteBoutonCreerCompteProperty, value); }
        }
        #endregion

        #region VisibiliteBoutonPasMonCompte
        /// <summary>
        /// Descripteur de la propriété <see cref="VisibiliteBoutonPasMonCompte"/>.
        /// </summary>
        public static readonly ViewValueProperty<SaisieSiretEntrepriseEFactureModule, Visibility> VisibiliteBoutonPasMonCompteProperty = new ViewValueProperty<SaisieSiretEntrepriseEFactureModule, Visibility>("VisibiliteBoutonPasMonCompte");

        /// <summary>
        /// Accesseur de la propriété <see cref="VisibiliteBoutonPasMonCompteProperty"/>.
        /// </summary>
        public Visibility VisibiliteBoutonPasMonCompte
        {
            get { return GetValue(VisibiliteBoutonPasMonCompteProperty); }
            set { SetValue(VisibiliteBoutonPasMonCompteProperty, value); }
        }
        #endregion

        #region VisibiliteBoutonAnnuler
        /// <summary>
        /// Descripteur de la propriété <see cref="VisibiliteBoutonAnnuler"/>.
        /// </summary>
        public static readonly ViewValueProperty<SaisieSiretEntrepriseEFactureModule, Visibility> VisibiliteBoutonAnnulerProperty = new ViewValueProperty<SaisieSiretEntrepriseEFactureModule, Visibility>("VisibiliteBoutonAnnuler");

        /// <summary>
        /// Accesseur de la propriété <see cref="VisibiliteBoutonAnnulerProperty"/>.
        /// </summary>
        public Visibility VisibiliteBoutonAnnuler
        {
            get { return GetValue(VisibiliteBoutonAnnulerProperty); }
            set { SetValue(VisibiliteBoutonAnnulerProperty, value); }
        }
        #endregion

        #region VisibiliteInformationSiret
        /// <summary>
        /// Descripteur de la propriété <see cref="VisibiliteInformationSiret"/>.
        /// </summary>
        public static readonly ViewValueProperty<SaisieSiretEntrepriseEFactureModule, Visibility> VisibiliteInformationSiretProperty = new ViewValueProperty<SaisieSiretEntrepriseEFactureModule, Visibility>("VisibiliteInformationSiret");

        /// <summary>
        /// Accesseur de la propriété <see cref="VisibiliteInformationSiretProperty"/>.
        /// </summary>
        public Visibility VisibiliteInformationSiret
        {
            get { return GetValue(VisibiliteInformationSiretProperty); }
            set { SetValue(VisibiliteInformationSiretProperty, value); }
        }
        #endregion

        #region EstActive
        /// <summary>
        /// Descripteur de la propriété <see cref="EstActive"/>
        /// </summary>
        public static readonly ViewValueProperty<SaisieSiretEntrepriseEFactureModule, bool> estActiveProperty = new ViewValueProperty<SaisieSiretEntrepriseEFactureModule, bool>("EstActive");

        /// <summary>
        /// Accesseur de la propriété <see cref="estActiveProperty"/>.
        /// </summary>
        public bool EstActive
        {
            // Set to false at initialisation and on every failed exit of
            // RechercherSiretEntreprise. It becomes true only after a checked lookup returns at
            // least one entry. When the result check itself fails, it keeps its previous value.
            get
            {
                return GetValue(estActiveProperty);
            }
            set
            {
                SetValue(estActiveProperty, value);
            }
        }
        #endregion

        #region InformationSiret

        /// <summary>
        /// Descripteur de la propriété <see cref="InformationSiret"/>.
        /// </summary>
        public static readonly ViewValueProperty<SaisieSiretEntrepriseEFactureModule, string> InformationSiretProperty = new ViewValueProperty<SaisieSiretEntrepriseEFactureModule, string>("InformationSiret");

        /// <summary>
        /// Accesseur de la propriété <see cref="InformationSiretProperty"/>.
        /// </summary>
        public string InformationSiret
        {
            // Text built from the SIRET. It is filled only by lookups started from initialisation,
            // whether or not a match was found.
            get { return GetValue(InformationSiretProperty); }
            set { SetValue(InformationSiretProperty, value); }
        }

        #endregion

        #region RechercherCommand
        /// <summary>
        /// Descripteur de la propriété <see cref="RechercherCommand"/>.
        /// </summary>
        public static readonly ViewCommandProperty<SaisieSiretEntrepriseEFactureModule> RechercherCommandProperty = new ViewCommandProperty<SaisieSiretEntrepriseEFactureModule>("RechercherCommand", RechercherCommandProperty_Execute);

        /// <summary>
        /// Accesseur de la propriété <see cref="RechercherCommandProperty"/>.
        /// </summary>
        public ViewCommand RechercherCommand
        {
            get { return GetValue(RechercherCommandProperty); }
        }

        /// <summary>
        /// Evénement sur l'action (initialisation, liaison, fermeture, ...) <c>Execute</c> de la commande <see cref="RechercherCommandProperty"/>.
        /// </summary>
        private static void RechercherCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieSiretEntrepriseEFactureModule> e)
        {
            // Reads the SIRET from UpdatingEntity, the value being edited, rather than from the
            // parameters. Passing false gives the manual-search layout: the search area's
            // visibility is left unchanged, and Annuler is offered instead of PasMonCompte.
            e.EntityView.RechercherSiretEntreprise(e.EntityView.CurrentItem.UpdatingEntity.Siret,false);
        }
        #endregion

        #region CreerCompteCommand
        /// <summary>
        /// Descripteur de la propriété <see cref="CreerCompteCommand"/>.
        /// </summary>
        public static readonly ViewCommandProperty<SaisieSiretEntrepriseEFactureModule> CreerCompteCommandProperty = new ViewCommandProperty<SaisieSiretEntrepriseEFactureModule>("CreerCompteCommand", CreerCompteCommandProperty_Execute);

        /// <summary>
        /// Accesseur de la propriété <see cref="CreerCompteCommandProperty"/>.
        /// </summary>
        public ViewCommand CreerCompteCommand
        {
            get { return GetValue(CreerCompteCommandProperty); }
        }

        /// <summary>
        /// Evénement sur l'action (initialisation, liaison, fermeture, ...) <c>Execute</c> de la commande <see cref="CreerCompteCommandProperty"/>.
        /// </summary>
        private static void CreerCompteCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieSiretEntrepriseEFactureModule> e)
        {
            // Closing with true tells the caller to go on with account creation. This button is
            // visible after a found SIRET, a bad format, a missing initial SIRET or a failed
            // manual search.
            e.EntityView.FermerModale(true);
        }
        #endregion

        #region AnnulerCommand
        /// <summary>
        /// Descripteur de la propriété <see cref="AnnulerCommand"/>.
        /// </summary>
        public static readonly ViewCommandProperty<SaisieSiretEntrepriseEFactureModule> AnnulerCommandProperty = new ViewCommandProperty<SaisieSiretEntrepriseEFactureModule>("AnnulerCommand", AnnulerCommandProperty_Execute);

        /// <summary>
        /// Accesseur de la propriété <see cref="AnnulerCommandProperty"/>.
        /// </summary>
        public ViewCommand AnnulerCommand
        {
            get { return GetValue(AnnulerCommandProperty); }
        }

        /// <summary>
        /// Evénement sur l'action (initialisation, liaison, fermeture, ...) <c>Execute</c> de la commande <see cref="AnnulerCommandProperty"/>.
        /// </summary>
        private static void AnnulerCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieSiretEntrepriseEFactureModule> e)
        {
            // Closing with false tells the caller that account creation should not continue.
            e.EntityView.FermerModale(false);
        }
        #endregion

        #region PasMonCompteCommand
        /// <summary>
        /// Descripteur de la propriété <see cref="PasMonCompteCommand"/>.
        /// </summary>
        public static readonly ViewCommandProperty<SaisieSiretEntrepriseEFactureModule> PasMonCompteCommandProperty = new ViewCommandProperty<SaisieSiretEntrepriseEFactureModule>("PasMonCompteCommand", PasMonCompteCommandProperty_Execute);

        /// <summary>
        /// Accesseur de la propriété <see cref="PasMonCompteCommandProperty"/>.
        /// </summary>
        public ViewCommand PasMonCompteCommand
        {
            get { return GetValue(PasMonCompteCommandProperty); }
        }

        /// <summary>
        /// Evénement sur l'action (initialisation, liaison, fermeture, ...) <c>Execute</c> de la commande <see cref="PasMonCompteCommandProperty"/>.
        /// </summary>
        private static void PasMonCompteCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieSiretEntrepriseEFactureModule> e)
        {
            // The explanatory message is shown first. The dialog is then closed with false, so, as
            // with Annuler, the caller is told not to continue creating the account.
            DialogBox.ShowMessage(ApplicationResources.Instance.GetString( "ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise.ControleSiretEFacture.SaisieSiretEntrepriseEFactureForm.CompteNonCree"), MessageBoxButton.OK);
            e.EntityView.FermerModale(false);
        }
        #endregion

        #endregion

        #region Constructeurs

        public SaisieSiretEntrepriseEFactureModule() : base(UIModuleBaseOptions.NotNotifyEditing, UIModuleBaseOptions.ReadOnly)
        {
        }

        #endregion

        #region Methodes

        /// <summary>
        /// Must be called before the dialog is used, because the commands rely on the stored
        /// parameter object. It stores the parameters and adds the item. It then resets the display
        /// to an error-styled "not found" state, with the information panel hidden and the search
        /// area shown. Last, it runs the initial lookup on the incoming SIRET. A null argument is
        /// rejected by Requires.NotNull before any field is set.
        /// </summary>
        public void InitialiserContexte(SiretEntrepriseEFactureParams param)
        {
            Requires.NotNull(param, nameof(param));
            _paramSaisieEntrepriseEFacture = param;
            // Manager.Add() runs before CurrentItem is written. The parameter SIRET is then copied
            // into the current item, and the initial lookup reads it back from there.
            Manager.Add();
            CurrentItem.Siret = param.Siret;
            MessageRechercheEntreprise = ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise.ControleSiretEFacture.SaisieSiretEntrepriseEFactureForm.SiretNonTrouve");
            // These defaults are what stays on screen if the lookup's result check fails, because
            // RechercherSiretEntreprise changes no display value on that path.
            BackgroundMessage = _erreurFont;
            BorderBrushMessage = _erreurBordure;
            VisibiliteInformationSiret = Visibility.Collapsed;
            VisibiliteRecherche = Visibility.Visible;
            EstActive = false;
            // true marks this as the initial lookup. That enables the missing-SIRET branch below
            // and the initial-mode layouts in AucunSiretTrouve and SiretTrouve.
            RechercherSiretEntreprise(CurrentItem.Siret, true);
        }

        /// <summary>
        /// Runs the checks in order and stops at the first one that applies: a missing SIRET
        /// (initial lookup only), a bad format according to EntrepriseRules.EstSiretValide, then
        /// the remote search. For example, an initial call with a valid SIRET that matches one
        /// company goes through SiretTrouve, writes the SIRET to the parameters and sets EstActive
        /// to true.
        /// </summary>
        private void RechercherSiretEntreprise(string siret, bool estLancerDepuisInitialisation)
        {
            // A missing SIRET gets the information styling only on the initial lookup. When the
            // search command sends an empty value, this branch is skipped and the value goes on to
            // format validation.
            if (string.IsNullOrEmpty(siret) & estLancerDepuisInitialisation)
            {
                AfficherMessage(ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise.ControleSiretEFacture.SaisieSiretEntrepriseEFactureForm.ParametreSansSiret"),_infoFont,_infoBordure,_iconeFlatInformation);
                // The user can still choose to create the account or cancel. PasMonCompte is
                // hidden because no company is shown.
                VisibiliteBoutonCreerCompte = Visibility.Visible;
                VisibiliteBoutonPasMonCompte = Visibility.Collapsed;
                VisibiliteBoutonAnnuler = Visibility.Visible;
                EstActive = false;
                return;
            }
            // The format is checked before any network call, so an ill-formed SIRET never reaches
            // the API. Like the branch above, this error exit shows CreerCompte and Annuler and
            // hides PasMonCompte.
            if (!EntrepriseRules.EstSiretValide(siret))
            {
                AfficherMessage(ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise.ControleSiretEFacture.SaisieSiretEntrepriseEFactureForm.FormatSiretIncorrect"), _erreurFont, _erreurBordure, _iconeErreur);
                VisibiliteBoutonCreerCompte = Visibility.Visible;
                VisibiliteBoutonPasMonCompte = Visibility.Collapsed;
                VisibiliteBoutonAnnuler = Visibility.Visible;
                EstActive = false;
                return;
            }
            // The address provider's GetCities is passed to the search as a method group. A new
            // HttpClientFactory and a new reader are created on every lookup.
            CFGIPAdresseDataProvider fournisseurAdresse = InstanceFor<CFGIPAdresseDataProvider>(CFGIPAdresseDataProvider.AppDescription);
            BusinessResult<System.Collections.Generic.List<EntrepriseSirenCO>> listeEntreprise = new ApiSirenReaderCO(new HttpClientFactory()).DonneListeEntreprisesRechercheFullTextOuSiren(fournisseurAdresse.GetCities, siret, string.Empty,
                string.Empty, string.Empty, false, 5);
            // If CheckBusinessResult returns false, this method changes neither the message, the
            // buttons nor EstActive. The display keeps whatever was set before the call.
            if (CheckBusinessResult(listeEntreprise))
            {
                // An empty but successful result is the "no match" case. It is kept separate from
                // a failed call, which is handled by the check above.
                if (listeEntreprise.Value.Count == 0)
                {
                    AucunSiretTrouve(siret, estLancerDepuisInitialisation);
                    EstActive = false;
                    return;
                }
                // Only the entry at index 0 is displayed, even if several come back. The SIRET is
                // written back to the shared parameters only on this path, after the display has
                // been updated.
                SiretTrouve(siret, listeEntreprise.Value[0], estLancerDepuisInitialisation);
                _paramSaisieEntrepriseEFacture.Siret = siret;
                EstActive = true;
            }
        }

        /// <summary>
        /// On an initial lookup with no match, this shows the no-match message with the SIRET and
        /// the information panel, and hides both the search area and CreerCompte, so Annuler is the
        /// only way out. On a manual lookup with no match, it shows the generic not-found message
        /// and keeps CreerCompte visible. In both cases PasMonCompte is hidden and Annuler is
        /// shown.
        /// </summary>
        private void AucunSiretTrouve(string siret,bool estLanceDepuisInitialisation)
        {
            if (estLanceDepuisInitialisation)
            {
                VisibiliteInformationSiret = Visibility.Visible;
                InformationSiret = ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise.ControleSiretEFacture.SaisieSiretEntrepriseEFactureForm.InformationSiret", siret);
                AfficherMessage(ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise.ControleSiretEFacture.SaisieSiretEntrepriseEFactureForm.SiretAucuneCorrespondance", siret), _erreurFont, _erreurBordure, _iconeErreur);
                VisibiliteRecherche = Visibility.Collapsed;
                VisibiliteBoutonCreerCompte = Visibility.Collapsed;
            }
            else
            {
                AfficherMessage(ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise.ControleSiretEFacture.SaisieSiretEntrepriseEFactureForm.SiretNonTrouve"), _erreurFont, _erreurBordure, _iconeErreur);
                VisibiliteBoutonCreerCompte = Visibility.Visible;
            }
            VisibiliteBoutonPasMonCompte = Visibility.Collapsed;
            VisibiliteBoutonAnnuler = Visibility.Visible;
        }

        /// <summary>
        /// On an initial match, this shows the company's Libelle, Adresse, CodePostal and Ville in
        /// the found colours. It also reveals the information panel, hides the search area, and
        /// offers CreerCompte and PasMonCompte but not Annuler. A manual match offers CreerCompte
        /// and Annuler instead.
        /// </summary>
        private void SiretTrouve(string siret, EntrepriseSirenCO entreprise,bool estLanceDepuisInitialisation)
        {
            string monMessage = ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise.ControleSiretEFacture.SaisieSiretEntrepriseEFactureForm.SiretTrouve", entreprise.Libelle, entreprise.Adresse, entreprise.CodePostal, entreprise.Ville);
            AfficherMessage(monMessage, _validerFont, _validerBordure, _iconeValide);
            if (estLanceDepuisInitialisation)
            {
                InformationSiret = ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise.ControleSiretEFacture.SaisieSiretEntrepriseEFactureForm.InformationSiret", siret);
                VisibiliteInformationSiret = Visibility.Visible;
                VisibiliteRecherche = Visibility.Collapsed;
                VisibiliteBoutonPasMonCompte = Visibility.Visible;
                VisibiliteBoutonAnnuler = Visibility.Collapsed;
            }
            else
            {
                VisibiliteBoutonPasMonCompte = Visibility.Collapsed;
                VisibiliteBoutonAnnuler = Visibility.Visible;
            }
            // Set after the branch because both initial and manual matches let the user go on to
            // create the account.
            VisibiliteBoutonCreerCompte = Visibility.Visible;
        }

        /// <summary>
        /// Sets all four bound values in one place, so the text, background, border and icon always
        /// describe the same state.
        /// </summary>
        private void AfficherMessage(string message, string background, string borderBrush, string iconeResourceKey)
        {
            MessageRechercheEntreprise = message;
            BackgroundMessage = background;
            BorderBrushMessage = borderBrush;
            // The ResourceDictionary indexer returns null for an unknown key, and the as cast
            // returns null for a resource that is not an ImageSource. In either case the icon is
            // cleared instead of an exception being thrown.
            IconeMessage = Application.Current.Resources[iconeResourceKey] as ImageSource;
        }

        /// <summary>
        /// The flag is written before the form closes, so the caller finds the choice in the
        /// parameter object once the dialog is gone. If the proxy holds no form instance, only the
        /// flag is set and nothing is closed.
        /// </summary>
        private void FermerModale(bool continuerCreationCompte)
        {
            _paramSaisieEntrepriseEFacture.ContinuerCreationCompte = continuerCreationCompte;
            if (SaisieSiretEntrepriseEFactureFormProxy.Instance.HasInstance())
            {
                ((SaisieSiretEntrepriseEFactureForm)SaisieSiretEntrepriseEFactureFormProxy.Instance.GetInstance()).Close();
            }
        }

        #endregion
    }
}
