/*
 * Shows the violations of a closing check in an error dialog. For selected error kinds, it adds a
 * button that opens the screen where the problem can be dealt with. TraiterBusinessResult checks
 * its argument and hands it to InternalTraiterBusinessResult. That method builds the message and
 * picks the first violation whose ErrorKind ClotureUIRules marks for handling. It then prepares
 * the button and calls AfficherErreur. The chosen error kind and button are kept in fields, so
 * OuvrirFonctionnalite can open the matching target once the dialog returns Custom1.
 */
using System.Collections.Generic;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Media;
using System.Windows.Media;


using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Windows.Themes;
using Lanlavik.ComponentModel;
using System.Windows;

using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Progiciel.Windows;

using Lanlavik.Windows.Host;
using Lanlavik.Runtime.InteropServices;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Menus;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Situations;
using Lanlavik.Compta.ComptaGenerale.Emprunt;
using Lanlavik.Compta.ComptaGenerale.Contrat;
using Lanlavik.Windows.Controls;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.UIRules;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    public class TraitementBusinessResultControleCloture : CONativeObjectBase
    {
        #region champs

        /// <summary>
        /// The result being shown; RenseignerMessageErreurCustom reads its violation count.
        /// </summary>
        private Lanlavik.Data.BusinessResult _brCloture;

        /// <summary>
        /// The extra dialog button. It stays null when no handled error kind is found, when the
        /// kind has no mapping, or when the user lacks the right; in those cases only Cancel is
        /// shown.
        /// </summary>
        private DialogButtonDescription _boutonCustom;

        /// <summary>
        /// The error kind of the first handled violation. While it is null, no comparison in
        /// InitialiserBoutonCustom or OuvrirFonctionnalite matches.
        /// </summary>
        private int? _errorKind = null;
        /// <summary>
        /// The text shown in the dialog: either all violation messages combined, or the single
        /// violation's own message when there is only one.
        /// </summary>
        private string _message;

        #endregion

        #region constructeurs

        public TraitementBusinessResultControleCloture()
            : base("TDialoguePointNetInterop")
        {
        }


        #endregion

        #region méthodes privées

        private void InternalTraiterBusinessResult(Lanlavik.Data.BusinessResult brCloture)
        {
            this._brCloture = brCloture;

            // A result without violations shows no dialog at all.
            if (_brCloture.HasViolations())
            {
                _message = _brCloture.GetAllViolationMessages();

                // Only the first violation whose kind ClotureUIRules accepts drives the button and
                // the target; the break stops there. Later violations appear only in the combined
                // message.
                foreach (var violation in _brCloture.Violations)
                {
                    if(ClotureUIRules.EstErrorKindATraiterMessageAvantControleCloture(violation.ErrorKind))
                    {
                        this._errorKind = violation.ErrorKind;

                        // The button is built before the message is adjusted, and both use the
                        // violation that matched.
                        InitialiserBoutonCustom();
                        RenseignerMessageErreurCustom(violation);
                        break;
                    }
                }

                AfficherErreur();
            }
        }

        private void  InitialiserBoutonCustom()
        {
            // Each group of closing error kinds maps to an icon resource key, a label resource and
            // a right identifier. Kinds not listed here leave _boutonCustom null.
            if(this._errorKind == BusinessErrorKindsCompta.Cloture.ErreurImmoAmort ||
                this._errorKind == BusinessErrorKindsCompta.Cloture.ErreurImmoErronee ||
                this._errorKind == BusinessErrorKindsCompta.Cloture.ErreurDateAmortCalule ||
                this._errorKind == BusinessErrorKindsCompta.Cloture.ErreurRechercheImmo)
            {
                InitialiserBoutonCustom("IconeCalculImmo", ApplicationResources.Instance.GetString("ComptaGenerale.Periodes.Exercices.TraitementBusinessResultControleCloture.AnomalieCalculAmt"), IdentifiantsFonctionnalites.Modules.Immobilisations.ImmobilisationsCalculAmortissements);
            }
            else if(this._errorKind == BusinessErrorKindsCompta.Cloture.ErreurImmoSimulation ||
                this._errorKind == BusinessErrorKindsCompta.Cloture.ErreurCessionImmoSimulation)
            {
                InitialiserBoutonCustom("IconeConsultImmo", ApplicationResources.Instance.GetString("MenuRuban.Consultation"), IdentifiantsFonctionnalites.Modules.Immobilisations.ImmobilisationsConsultation);
            }
            else if(this._errorKind == BusinessErrorKindsCompta.Cloture.ErreurEtalonStock ||
                this._errorKind == BusinessErrorKindsCompta.Cloture.ErreurEtalonEmpruntContrat)
            {
                InitialiserBoutonCustom("IconeParamLiensEtalon", ApplicationResources.Instance.GetString("ComptaGenerale.Periodes.Exercices.TraitementBusinessResultControleCloture.LiensEtalons"), IdentifiantsFonctionnalites.Parametres.ParametresLibellesLiensEtalon);
            }
            else if(this._errorKind == BusinessErrorKindsCompta.Cloture.ErreurStockSituationOuverte ||
                this._errorKind == BusinessErrorKindsCompta.Cloture.ErreurEmprSituationOuverte)
            {
                InitialiserBoutonCustom("IconeStockageEcrituresSituations", ApplicationResources.Instance.GetString("MenuRuban.Situations"), IdentifiantsFonctionnalites.Parametres.SituationsIntermediaires);
            }
            else if (this._errorKind == BusinessErrorKindsCompta.Cloture.ErreurVisaEmprObligatoire)
            {
                InitialiserBoutonCustom("IconeConsultEmprunt", ApplicationResources.Instance.GetString("MenuRuban.Emprunts"), IdentifiantsFonctionnalites.Modules.Emprunts.EmpruntsConsultation);
            }
            else if(this._errorKind == BusinessErrorKindsCompta.Cloture.ErreurVisaContratObligatoire)
            {
                InitialiserBoutonCustom("IconeConsultContrat", ApplicationResources.Instance.GetString("MenuRuban.Contrats"), IdentifiantsFonctionnalites.Modules.Contrats.ContratsConsultation);
            }
            else if(this._errorKind == BusinessErrorKindsCompta.Cloture.ErreurCptBeneficePerteAbsent ||
                this._errorKind == BusinessErrorKindsCompta.Cloture.ErreurAffResultatCptVariationCapitalNonInexistant)
            {
                // This case uses the overload without a right identifier, so the button is added
                // whatever the user's rights.
                InitialiserBoutonCustom("IconeParametrageGeneral", ApplicationResources.Instance.GetString("ComptaGenerale.Periodes.Exercices.TraitementBusinessResultControleCloture.PrefCloture"));
            }
            else if(this._errorKind == BusinessErrorKindsCompta.Cloture.ErreurAffResultatCptVariationCapitalNonRenseigne ||
                this._errorKind == BusinessErrorKindsCompta.Cloture.ErreurCompteSansLibelle)
            {
                // Both kinds share this button and the plan-comptable right, yet
                // OuvrirFonctionnalite opens a different form for each of them.
                InitialiserBoutonCustom("IconeParametragePlanComptable", ApplicationResources.Instance.GetString("MenuRuban.PlanComptable"), IdentifiantsFonctionnalites.Parametres.ParametresCreerModifierCompte);
            }
            else if(this._errorKind == BusinessErrorKindsCompta.Cloture.ErreurDeclarationTVANonCloturee)
            {
                InitialiserBoutonCustom("IconeImpressionTVA", ApplicationResources.Instance.GetString("ComptaGenerale.Periodes.Exercices.TraitementBusinessResultControleCloture.DeclarationsTVA"), IdentifiantsFonctionnalites.TVA.TVACalculer);
            }
            else if (this._errorKind == BusinessErrorKindsCompta.Cloture.ErreurJournalSansLibelle)
                {
                InitialiserBoutonCustom("IconeParametresJournaux", ApplicationResources.Instance.GetString("ComptaGenerale.Periodes.Exercices.TraitementBusinessResultControleCloture.ParamJnl"), IdentifiantsFonctionnalites.Parametres.ParametresJournaux);
                }

        }

        private void InitialiserBoutonCustom(string icone, string libelleBouton, string identifiantDroit)
        {
            // The button is created only when ManagerDroitsCompta grants the right; otherwise
            // _boutonCustom is left unset.
            if(ManagerDroitsCompta.Droit(identifiantDroit))
            {
                InitialiserBoutonCustom(icone, libelleBouton);
            }
        }

        private void InitialiserBoutonCustom(string icone, string libelleBouton)
        {
            // Custom1 is the result AfficherErreur tests for. The label gets a trailing space. The
            // icon is null when the theme resource is not an ImageSource, because of the as cast.
            // IsDefault makes this button the dialog's default.
            this._boutonCustom = new DialogButtonDescription
            {
                Button = DialogHostFlags.Custom1,
                Content = libelleBouton + " ",
                Icon = ThemeHelper.FindResource(icone) as ImageSource,
                WindowDialogResult = true,
                IsDefault = true
            };
        }


        private void RenseignerMessageErreurCustom(BusinessViolation violation)
        {
            // With more than one violation, the combined message built earlier is kept. With
            // exactly one, that violation's own text replaces it.
            if (this._brCloture.Violations.Count == 1)
            {
                this._message = violation.Message;
            }
            
        }
        private void AfficherErreur()
        {
            // Cancel is always the first button; the custom button follows it only if one was
            // built.
            List<DialogButtonDescription> listeBouton = new List<DialogButtonDescription>();
            DialogButtonDescription boutonPourFermerFenetre = new DialogButtonDescription()
            {
                Button = DialogHostFlags.Cancel
            };

            listeBouton.Add(boutonPourFermerFenetre);

            if(this._boutonCustom != null)
            {
                listeBouton.Add(this._boutonCustom);
            }
           
            // DialogResult.No is passed as the fallback result. The target screen is opened only
            // when the dialog returns Custom1.
            if (Lanlavik.Windows.DialogBox.Error(_message, listeBouton, DialogResult.No) == DialogResult.Custom1)
            {
                OuvrirFonctionnalite();
            }
        }

        private void OuvrirFonctionnalite()
        {
            // These branches follow the groups of InitialiserBoutonCustom and are chosen by the
            // same stored error kind.
            if (this._errorKind == BusinessErrorKindsCompta.Cloture.ErreurImmoAmort ||
               this._errorKind == BusinessErrorKindsCompta.Cloture.ErreurImmoErronee ||
               this._errorKind == BusinessErrorKindsCompta.Cloture.ErreurDateAmortCalule ||
               this._errorKind == BusinessErrorKindsCompta.Cloture.ErreurRechercheImmo)
            {
                // The amortisation cases go to the native side through ExecuteToNativeWorld with
                // an empty argument, instead of opening a form.
                this.ExecuteToNativeWorld("ControleTemoinAmortissement", "");
            }
            else if (this._errorKind == BusinessErrorKindsCompta.Cloture.ErreurImmoSimulation ||
               this._errorKind == BusinessErrorKindsCompta.Cloture.ErreurCessionImmoSimulation)
            {
                // The immobilisation consultation opens through a menu command with a null
                // parameter, unlike the form proxies used for most other kinds.
                CommandMenuManager.ConsultationImmobilisationCommand.Execute(null);
            }
            else if (this._errorKind == BusinessErrorKindsCompta.Cloture.ErreurEtalonStock ||
                this._errorKind == BusinessErrorKindsCompta.Cloture.ErreurEtalonEmpruntContrat)
            {
                UIFormProxy<SaisieLienDossierEtalonFormProxy>.Instance.ShowSansPassageDeParametre();
            }
            else if (this._errorKind == BusinessErrorKindsCompta.Cloture.ErreurStockSituationOuverte ||
                this._errorKind == BusinessErrorKindsCompta.Cloture.ErreurEmprSituationOuverte)
            {
                UIFormProxy<Compta.ComptaGenerale.Periodes.Situations.ConsultationSituationFormProxy>.Instance.Show();
            }
            else if (this._errorKind == BusinessErrorKindsCompta.Cloture.ErreurVisaEmprObligatoire)
            {
                UIFormProxy<ConsultationEmpruntFormProxy>.Instance.ShowConsultationEmprunt();
            }
            else if (this._errorKind == BusinessErrorKindsCompta.Cloture.ErreurVisaContratObligatoire)
            {
                UIFormProxy<ConsultationContratsFormProxy>.Instance.ShowConsultationContrat();

            }
            else if (this._errorKind == BusinessErrorKindsCompta.Cloture.ErreurCptBeneficePerteAbsent ||
                this._errorKind == BusinessErrorKindsCompta.Cloture.ErreurAffResultatCptVariationCapitalNonInexistant)
            {

                // The preferences command receives "Cloture" as its parameter.
                CommandMenuManager.PreferencesComptaCommand.Execute("Cloture");

            }
            else if (this._errorKind == BusinessErrorKindsCompta.Cloture.ErreurAffResultatCptVariationCapitalNonRenseigne)
            {
                UIFormProxy<SaisieParametragePCFormProxy>.Instance.Show();
            }
            else if (this._errorKind == BusinessErrorKindsCompta.Cloture.ErreurCompteSansLibelle)
            {
                UIFormProxy<SaisiePlanComptableTableauFormProxy>.Instance.Show();
            }
            else if (this._errorKind == BusinessErrorKindsCompta.Cloture.ErreurDeclarationTVANonCloturee)
            {
                UIFormProxy<SaisieDeclarationTVAFormProxy>.Instance.Show();
            }
            else if (this._errorKind == BusinessErrorKindsCompta.Cloture.ErreurJournalSansLibelle)
            {
                UIFormProxy<SaisieParametrageJournauxFormProxy>.Instance.Show();
            }
        }

        #endregion

        #region méthodes publiques

        public void TraiterBusinessResult(Lanlavik.Data.BusinessResult brCloture)
        {
            // A null result is rejected here, before any field is set.
            Requires.NotNull(brCloture, "brCloture");
            InternalTraiterBusinessResult(brCloture);
        }

        #endregion
    }
}
