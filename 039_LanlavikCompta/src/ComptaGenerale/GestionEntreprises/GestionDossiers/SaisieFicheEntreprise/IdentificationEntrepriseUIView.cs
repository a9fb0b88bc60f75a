/*
 * Adds the behaviour of the company identification view: handlers that keep the address, legal
 * type and correspondence address fields consistent, entity defaults and validation, computed
 * rights, and commands for e-mail and web site. The static constructor hooks most of these static
 * handlers to the shared property descriptions, while each constructed view hooks the address
 * field handlers through CablerEvenementsAdresseView. Handlers keep no state of their own and
 * always work on e.EntityView. Choosing Associe as correspondence type opens a lookup, stores the
 * chosen Guid in IdAssocieAdresseCorrespondance, and that change copies the associate's address
 * into AdresseCorrespondance. Rights properties declare DependOn on TypeAdresseCorrespondance and
 * IdAssocieAdresseCorrespondance, so editability follows those two values.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Net.Mail;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Entreprises;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv.Client;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques;
using Lanlavik.Compta.ComptaGenerale.Transverses.EnvoiMail;
using Lanlavik.Data;
using Lanlavik.Data.Messaging;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Controls;
using Parametres = Lanlavik.CFGIP.General.Parametres;
using Tiers = Lanlavik.CFGIP.General.Tiers;


namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise
{
    public partial class IdentificationEntrepriseUIView
    {
        /// <summary>
        /// Called from every constructor, so each view instance adds these six handlers to the
        /// shared AdresseView property descriptions; the handlers read only e.EntityView, the
        /// AdresseView whose field changed, and never this instance.
        /// </summary>
        private void CablerEvenementsAdresseView()
        {
            AdresseView.CommuneProperty.Changed += CommuneProperty_Changed;
            AdresseView.LibelleAdresseProperty.Changed += LibelleAdresseProperty_Changed;
            AdresseView.CodePostalProperty.Changed += CodePostalProperty_Changed;
            AdresseView.ComplementIdCodePostalProperty.Changed += ComplementIdCodePostalProperty_Changed;
            AdresseView.PaysProperty.Changed += PaysProperty_Changed;
            AdresseView.ComplementProperty.Changed += ComplementProperty_Changed;
        }

        /// <summary>
        /// Pays, complement, commune, libellé and ComplementIdCodePostal changes are forwarded to
        /// the module update whatever their trigger.
        /// </summary>
        private void PaysProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<Adresse, AdresseView, string> e)
        {
           MiseAJourAdresseEtablissementSiegSocial(e);
        }
            
        private void ComplementIdCodePostalProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<Adresse, AdresseView, string> e)
        {
            MiseAJourAdresseEtablissementSiegSocial(e);
        }

        private void CodePostalProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<Adresse, AdresseView, string> e)
        {
            // Unlike the other address fields, a code postal change reaches the module update only
            // when its trigger is ByUI; changes with any other trigger are ignored by this
            // handler.
            if (e.PropertyChangeTrigger == PropertyChangeTrigger.ByUI)
            {
                MiseAJourAdresseEtablissementSiegSocial(e);
            }
        }

        private void ComplementProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<Adresse, AdresseView, string> e)
        {
            MiseAJourAdresseEtablissementSiegSocial(e);
        }

        private void LibelleAdresseProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<Adresse, AdresseView, string> e)
        {
            MiseAJourAdresseEtablissementSiegSocial(e);
        }

        private void CommuneProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<Adresse, AdresseView, string> e)
        {
            MiseAJourAdresseEtablissementSiegSocial(e);
        }

        /// <summary>
        /// Static and stateless: the module is taken from the changed AdresseView and cast to
        /// SaisieFicheEntrepriseModule, and that same AdresseView is handed to it for the update.
        /// </summary>
        private static void MiseAJourAdresseEtablissementSiegSocial(UpdatablePropertyChangedEventArgs<Adresse, AdresseView, string> e)
        {
            var module = e.EntityView.Module as SaisieFicheEntrepriseModule;
            module.MettreAJourEtablissementsSiegesSociaux<Adresse>(e.EntityView);
        }

        // Recopie des coordonnées structurées du siret de l'associé choisi dans
        // les coordonnées structurées de l'adresse de correspondance de l'entreprise en cas
        // de type adresse de correspondance choisi à "Fiche du représentant".
        private static void IdAssocieAdresseCorrespondanceProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<IdentificationEntrepriseUI, IdentificationEntrepriseUIView, Guid?> e)
        {
            var businessResult = new BusinessResult();
            // A null or empty Guid, as set when the type leaves Associe, copies nothing, so the
            // current correspondence address is left as it is.
            if ((e.CurrentValue != null) && (!GuidHelper.IsNullOrEmpty(e.CurrentValue.Value)))
            {
                // The associate is loaded by its Id; a failed load is reported through
                // CheckBusinessResult, and a null Value also stops the copy without any message
                // from this handler.
                var coordStructAssocie = e.EntityView.Module.InstanceFor<AssocieDataProvider>(AssocieDataProvider.Description).DonnerAssocieParId(e.CurrentValue.Value);
                if (e.EntityView.CheckBusinessResult(coordStructAssocie))
                {
                    if (coordStructAssocie.Value != null)
                    {
                        Tiers.Adresse coordStructAdresse;
                        // Si c'est une personne physique ou morale, la recopie se porte sur les coordonnées de l'entreprise communes à un siège social.
                        if (coordStructAssocie.Value.TypeDenomination == TypeDenomination.Particulier || coordStructAssocie.Value.TypeDenomination == TypeDenomination.Societe)
                        {
                            coordStructAdresse = coordStructAssocie.Value.Entreprise.Description.AdresseSiegeSocial;
                        }
                        // Sinon, la recopie se porte sur la personne physique
                        else
                        {
                            coordStructAdresse = coordStructAssocie.Value.PersonnePhysique.Description.Adresse;
                        }

                        // BeginEdit is called before the first field is set, opening one edit on
                        // AdresseCorrespondance for the whole copy.
                        e.EntityView.AdresseCorrespondance.BeginEdit();

                        // On "flushe" les champs dans l'ordre afin d'éviter les violations qui dépendent des autres champs
                        e.EntityView.AdresseCorrespondance.IdVille = string.Empty;
                        e.EntityView.AdresseCorrespondance.ComplementIdVille = string.Empty;
                        e.EntityView.AdresseCorrespondance.ComplementIdCodePostal = string.Empty;
                        e.EntityView.AdresseCorrespondance.ProvinceId = string.Empty;
                        // The commune code and code postal are set only after the city, code
                        // postal complement and province ids above are emptied, so the new values
                        // are not checked against the previous ids.
                        e.EntityView.AdresseCorrespondance.CodeInseeCommune = coordStructAdresse.CodeInseeCommune;
                        e.EntityView.AdresseCorrespondance.CodePostal = coordStructAdresse.CodePostal;
                        // The code postal id is looked up from the source code postal text; the
                        // lookup's outcome comes back in businessResult, replacing the result
                        // created at the top.
                        e.EntityView.AdresseCorrespondance.IdCodePostal = e.EntityView.Module.InstanceFor<Parametres.Tiers.CFGIPAdresseDataProvider>(Parametres.Tiers.CFGIPAdresseDataProvider.AppDescription).DonneIdCodePostal(coordStructAdresse.CodePostal,out businessResult);

                        // If that lookup fails, the copy stops here: the id fields are already
                        // emptied and CodeInseeCommune, CodePostal and IdCodePostal already set,
                        // while the remaining fields keep their previous values.
                        if (e.EntityView.CheckBusinessResult(businessResult))
                        {
                            e.EntityView.AdresseCorrespondance.Complement = coordStructAdresse.Complement;
                            e.EntityView.AdresseCorrespondance.BoitePostale = coordStructAdresse.BoitePostale;
                            e.EntityView.AdresseCorrespondance.Cedex = coordStructAdresse.Cedex;
                            e.EntityView.AdresseCorrespondance.CodePostalBureauDistrib = coordStructAdresse.CodePostalBureauDistrib;
                            e.EntityView.AdresseCorrespondance.Departement = coordStructAdresse.Departement;
                            // The correspondence address takes the Id of the source address as
                            // well as its text fields.
                            e.EntityView.AdresseCorrespondance.Id = coordStructAdresse.Id;
                            e.EntityView.AdresseCorrespondance.Pays = coordStructAdresse.Pays;
                            e.EntityView.AdresseCorrespondance.Province = coordStructAdresse.Province;
                            e.EntityView.AdresseCorrespondance.LibelleAdresse = coordStructAdresse.LibelleAdresse;
                            e.EntityView.AdresseCorrespondance.Commune = coordStructAdresse.Commune;
                        }
                    }
                }
            }
        }
        #region EvtAdresse
        /// <summary>
        /// Hooked to AdresseViewInstance in the static constructor, so each new Adresse created
        /// through it starts with a fresh Guid.
        /// </summary>
        private static void AdresseViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<Adresse, AdresseView> e)
        {
            // Initialiser l'id.
            e.NewEntity.Id = Guid.NewGuid();
        }
        #endregion
        #region EvtCoordonnees
        private static void IdentificationEntrepriseUIViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<IdentificationEntrepriseUI, IdentificationEntrepriseUIView> e)
        {
            // A new identification starts with correspondence type Autre, which
            // AdresseCorrespondanceRightType maps to Update, and with its own Coordonnees carrying
            // a fresh Id.
            e.NewEntity.TypeAdresseCorrespondance = Parametres.Tiers.TypeAdresseCorrespondance.Autre;
            e.NewEntity.Coordonnees = new Tiers.Coordonnees() { Id = Guid.NewGuid() };
        }
        private static void EmailProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<Tiers.Coordonnees, Tiers.CoordonneesView, string> e)
        {
            // A null or empty e-mail is accepted without any check; any other value goes through
            // BusinessHelper.CheckEmail.
            if (!string.IsNullOrEmpty(e.ProposedValue))
            {
                BusinessResult emailResult;
                BusinessHelper.CheckEmail(e.ProposedValue, out emailResult);

                if (emailResult.HasViolations())
                {
                    // Violations are merged into the Email property of this Coordonnees entity
                    // inside the change's BusinessResult; CancelValue is not set here, so this
                    // handler does not cancel the proposed value itself.
                    e.BusinessResult.EntitiesRef[e.EntityView.Entity].PropertiesRef[Tiers.CoordonneesView.EmailProperty.Name].Violations.Merge(emailResult.AllViolations());
                }
            }
        }
        #endregion
        #region EvtEntite
        private static void IdentificationEntrepriseUIViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<IdentificationEntrepriseUI, IdentificationEntrepriseUIView> e)
        {
            // Checks read e.EntityView.UpdatingEntity and each missing field adds its own error,
            // so a Societe lacking both Denomination and CategorieJuridique gets two errors.
            var identificationEntreprise = e.EntityView.UpdatingEntity;
            // Legal persons need a name and a legal form, and natural persons need a Nom.
            // Whitespace-only text counts as missing. A sole trader is not checked.
            if (identificationEntreprise.TypeEntreprise == TypeDenomination.Societe)
            {
                if (string.IsNullOrWhiteSpace(identificationEntreprise.Denomination))
                {
                    // The lambda ties the error to the Denomination property; the dotted string
                    // names the message to report.
                    e.BusinessResult.AddError(() => identificationEntreprise.Denomination, BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntrepriseForm.DenominationManquanteErreur");
                }

                if (string.IsNullOrWhiteSpace(identificationEntreprise.CategorieJuridique))
                {
                    e.BusinessResult.AddError(() => identificationEntreprise.CategorieJuridique, BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntrepriseForm.FormeJuridiqueManquanteErreur");
                }
            }
            else if (identificationEntreprise.TypeEntreprise == TypeDenomination.Particulier && string.IsNullOrWhiteSpace(identificationEntreprise.Nom))
            {
                e.BusinessResult.AddError(() => identificationEntreprise.Nom, BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntrepriseForm.NomManquantErreur");
            }
        }
        #endregion
        #region EvtTypeEntreprise
        private static void TypeEntrepriseProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<IdentificationEntrepriseUI, IdentificationEntrepriseUIView, TypeDenomination> e)
        {
            // Every type change empties CategorieJuridique, including a change away from Societe,
            // so a legal form has to be chosen again after any switch.
            e.EntityView.CategorieJuridique = null;
            // Going to a legal person from a sole trader or a natural person builds the
            // name from "Nom Prenom". For example, Nom "Martin" and Prenom "Paul" give "Martin
            // Paul". If one part is empty, the other is used alone.
            if (e.OldValue == TypeDenomination.EntrepriseIndividuelle || e.OldValue == TypeDenomination.Particulier)
            {
                // A switch between EntrepriseIndividuelle and Particulier, in either direction,
                // changes nothing here beyond the CategorieJuridique reset.
                if (e.CurrentValue == TypeDenomination.Societe)
                {
                    e.EntityView.Denomination = e.EntityView.Nom;

                    if (!string.IsNullOrEmpty(e.EntityView.Prenom))
                    {
                        if (!string.IsNullOrEmpty(e.EntityView.Nom))
                        {
                             e.EntityView.Denomination = e.EntityView.Nom + " " + e.EntityView.Prenom;
                        }
                        else
                        {
                             e.EntityView.Denomination = e.EntityView.Prenom;
                        }
                    }
                    else
                    {
                         e.EntityView.Denomination = e.EntityView.Nom;
                    }
                }
            }
            else if (e.OldValue == TypeDenomination.Societe)
            {
                // Leaving Societe fills Nom from Denomination only when Nom is empty; for example,
                // Denomination "Martin Paul" with an empty Nom gives Nom "Martin Paul", Prenom is
                // left untouched, and a Nom already typed is kept.
                if (!string.IsNullOrEmpty(e.EntityView.Denomination) && string.IsNullOrEmpty(e.EntityView.Nom))
                {
                    e.EntityView.Nom = e.EntityView.Denomination;
                }
            }
        }
        #endregion
        #region EvtTypeAdresseCorrespondance
        private static void TypeAdresseCorrespondanceProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<IdentificationEntrepriseUI, IdentificationEntrepriseUIView, TypeAdresseCorrespondance?> e)
        {
            // Only a proposed Associe value triggers the check; any other value, null included,
            // passes unchanged.
            if (e.ProposedValue.HasValue && e.ProposedValue.Value == Parametres.Tiers.TypeAdresseCorrespondance.Associe)
            {
                var associes = e.EntityView.Module.InstanceFor<AssocieDataProvider>(AssocieDataProvider.Description).ChargerListeAssocie();

                // The change is refused only when the list loads without error and is null or
                // empty: a warning is added and CancelValue is set. If loading fails,
                // CheckBusinessResult reports it and the value is not cancelled.
                if (e.EntityView.CheckBusinessResult(associes) && associes.Value.IsNullOrEmpty())
                {
                    e.BusinessResult.AddWarning(BusinessErrorKinds.Empty, "ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntrepriseError.AucunAssocie");
                    e.CancelValue = true;
                }
            }
        }

        private static void TypeAdresseCorrespondanceProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<IdentificationEntrepriseUI, IdentificationEntrepriseUIView, TypeAdresseCorrespondance?> e)
        {
            var newValue = e.CurrentValue;

            // A null type leaves both the correspondence address and the associate Id untouched.
            if (newValue == null)
            {
                return;
            }

            switch (newValue)
            {
                // The lookup allows a single associate; its result is read as a list of Guid and
                // the first one is stored, which fires
                // IdAssocieAdresseCorrespondanceProperty_Changed to copy that associate's address.
                // If nothing comes back, the Id keeps its value and no copy is made.
                case Parametres.Tiers.TypeAdresseCorrespondance.Associe:
                    // INC17197466 Recopier l'adresse associée à un SIRET quand le type de correspondance passe à FicheRepresentant.
                    var associeSelectionne = LookupHelper.CreateHelper(e.EntityView.Module);
                    associeSelectionne.KindId = "CO.ComptaGenerale.Associe";
                    associeSelectionne.IsMultiSelection = false;
                    var liste = associeSelectionne.Show() as IList<Guid>;

                    if (!liste.IsNullOrEmpty())
                    {
                        e.EntityView.IdAssocieAdresseCorrespondance = liste[0];
                    }
                    break;
                // The address is only emptied here, not filled from the siège social;
                // AdresseCorrespondanceRightType makes it ReadOnly for this type.
                case Parametres.Tiers.TypeAdresseCorrespondance.IdemAdrSiegeSocial:
                    // Vider les coordonnées de l'adresse de correspondance. (Lié à une adresse connue de la base.)
                    ViderAdresseUIView(e.EntityView.AdresseCorrespondance);
                    // Vider l'Id de l'association si le type de correspondance change.
                    e.EntityView.IdAssocieAdresseCorrespondance = null;
                    break;
                // The correspondence address keeps its current fields and becomes editable, since
                // AdresseCorrespondanceRightType maps Autre to Update.
                case Parametres.Tiers.TypeAdresseCorrespondance.Autre:
                    // Vider l'Id de l'association si le type de correspondance change.
                    e.EntityView.IdAssocieAdresseCorrespondance = null;
                    break;
            }
        }

        // Vider une AdresseUIView
        private static void ViderAdresseUIView(AdresseView adresse)
        {
            // A null address is skipped; otherwise every field becomes an empty string and Id
            // becomes Guid.Empty inside one edit opened by BeginEdit.
            if (adresse != null)
            {
                adresse.BeginEdit();
                // On "flushe" les champs dans l'ordre afin d'éviter les violations qui dépendent des autres champs.
                adresse.BoitePostale = string.Empty;
                adresse.Cedex = string.Empty;
                adresse.CodeInseeCommune = string.Empty;
                adresse.CodePostal = string.Empty;
                adresse.IdCodePostal = string.Empty;
                adresse.CodePostalBureauDistrib = string.Empty;
                adresse.Commune = string.Empty;
                adresse.CommuneBureauDistrib = string.Empty;
                adresse.Complement = string.Empty;
                adresse.Departement = string.Empty;
                adresse.Id = Guid.Empty;
                adresse.LibelleAdresse = string.Empty;
                adresse.Pays = string.Empty;
                adresse.Province = string.Empty;
                adresse.IdVille = string.Empty;
                adresse.ComplementIdVille = string.Empty;
                adresse.ComplementIdCodePostal = string.Empty;
                adresse.ProvinceId = string.Empty;
            }
        }
        #endregion

        #region TypeDenominationAutorise
        /// <summary>
        /// A new list is returned on each read, so callers can change it without affecting other
        /// callers. EntrepriseIndividuelle is left out of the allowed choices.
        /// </summary>
        public static List<TypeDenomination> TypeDenominationAutorises
        {
            get
            {
                return new List<TypeDenomination>() { TypeDenomination.Particulier, TypeDenomination.Societe };
            }
        }

        #endregion
        #region PropertyIdAssocieAdresseCorrespondance
        /// <summary>
        /// Holds the associate chosen for the correspondence address; null or an empty Guid means
        /// none, and LibelleAssocieAdresseRightType is computed from it.
        /// </summary>
        public  Guid? IdAssocieAdresseCorrespondance
        {
            get { return GetValue(IdAssocieAdresseCorrespondanceProperty); }
            set { SetValue(IdAssocieAdresseCorrespondanceProperty, value); }
        }
        [DependOn(nameof(IdAssocieAdresseCorrespondance))]
        public RightType LibelleAssocieAdresseRightType
        {
            get
            {
                // With no associate the label is editable, otherwise ReadOnly; for example, after
                // the lookup stores an associate the right goes from Update to ReadOnly, and back
                // to Update when a change to Autre clears the Id.
                if (GuidHelper.IsNullOrEmpty(IdAssocieAdresseCorrespondance))
                {
                    return RightType.Update;
                }
                else
                {
                    return RightType.ReadOnly;
                }
            }
        }
        #endregion

        [DependOn(nameof(TypeAdresseCorrespondance))]
        public RightType AdresseCorrespondanceRightType
        {
            get
            {
                var rightType = RightType.ReadOnly;

                // Autre gives Update, Associe gives Hidden, and any other value, such as
                // IdemAdrSiegeSocial, or a null type falls to default and gives ReadOnly.
                switch (this.TypeAdresseCorrespondance)
                {
                    case Parametres.Tiers.TypeAdresseCorrespondance.Autre:
                        rightType = RightType.Update;
                        break;
                    case Parametres.Tiers.TypeAdresseCorrespondance.Associe:
                        rightType = RightType.Hidden;
                        break;
                    default:
                        rightType = RightType.ReadOnly;
                        break;
                }

                return rightType;
            }
        }

        #region PropriétésStatiques
        /// <summary>
        /// Static and constant: the right is always ReadOnly, whatever the view's data.
        /// </summary>
        public static RightType TypeTiersRightType
        {
            get
            {
                return RightType.ReadOnly;
            }
        }
        #endregion

        #region Proprietes calculées
        /// <summary>
        /// DependOn names the nested Coordonnees.Email path, tying the command to that e-mail
        /// field.
        /// </summary>
        [DependOn("Coordonnees.Email")]
        public ViewCommand EnvoyerEmailCommand
        {
            get { return GetValue(EnvoyerEmailCommandProperty); }
        }

        private static void EnvoyerEmailCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<IdentificationEntrepriseUIView> e)
        {
            if (e.EntityView.Coordonnees != null && !string.IsNullOrEmpty(e.EntityView.Coordonnees.Email))
            {
                try
                {
                    // On teste juste l'existence de l'adresse e-mail, on ne s'assure pas que c'est une adresse e-mail au
                    // sens des RFC (cf. IArchitecture373503, Mails soumis à bancarisation)
                    var contactEmail = new MailAddress(e.EntityView.Coordonnees.Email);
                    e.CanExecute = true;
                }
                catch (FormatException)
                {
                    e.CanExecute = false;
                }
            }
            else
            {
                e.CanExecute = false;
            }

            // This assignment sets the final CanExecute: true when Coordonnees exists and Email
            // holds any non-whitespace text.
            e.CanExecute = e.EntityView.Coordonnees != null && !string.IsNullOrWhiteSpace(e.EntityView.Coordonnees.Email);
        }

        private static void EnvoyerEmailCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<IdentificationEntrepriseUIView> e)
        {
            // A new EnvoiMailManager is made on each run; the mail window opens with the current
            // e-mail as receiver, and its result goes through CheckBusinessResult.
            var envoiMailManager = new EnvoiMailManager();

            e.EntityView.CheckBusinessResult(envoiMailManager.OuvrirFenetreEnvoiMail(new Receiver { EMail = e.EntityView.Coordonnees.Email }));
        }

        [DependOn("Coordonnees.SiteWeb")]
        public ViewCommand OuvrirSiteWebCommand
        {
            get { return GetValue(OuvrirSiteWebCommandProperty); }
        }

        private static void OuvrirSiteWebCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<IdentificationEntrepriseUIView> e)
        {
            // False unless the view and its Coordonnees exist and SiteWeb holds non-whitespace
            // text that UriHelper.EstUri accepts.
            e.CanExecute = false;
            if (e.EntityView != null && e.EntityView.Coordonnees != null && !string.IsNullOrWhiteSpace(e.EntityView.Coordonnees.SiteWeb))
            {
                e.CanExecute = UriHelper.EstUri(e.EntityView.Coordonnees.SiteWeb);
            }
        }

        private static void OuvrirSiteWebCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<IdentificationEntrepriseUIView> e)
        {
            // The SiteWeb text is passed as it stands to UriHelper.OuvrirNavigateur.
            UriHelper.OuvrirNavigateur(e.EntityView.Coordonnees.SiteWeb);
        }

        #endregion
    }

}
