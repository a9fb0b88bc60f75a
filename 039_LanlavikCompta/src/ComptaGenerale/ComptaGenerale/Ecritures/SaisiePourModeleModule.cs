using System.Text;
using Lanlavik.ComponentModel;
using Lanlavik.Windows.Data;
using System.Windows;
using Lanlavik.Windows.Host;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules;
using Lanlavik.Rights;
using Lanlavik.Reporting;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Module de saisie pour les écritures modèles, il n'y a pas de bulletin écritures modèles et serveur de document est interdit.
    /// </summary>
    public class SaisiePourModeleModule : SaisieSurPieceModule
    {
        /// <summary>
        /// Crée le Module
        /// </summary>
        /// <param name="contexte">le contexte de saisie</param>
        public SaisiePourModeleModule(ContexteSaisieEcriture contexte)
            : base(contexte)
        {
        }

        #region Overrides

        #region Gestion des bulletins
        /// <summary>
        /// Retourne la visibilté du Navigateur Ecriture
        /// </summary>
        public override Visibility NavigateurEcritureVisibilite
        {
            // The entry navigator is always hidden.
            get { return Visibility.Hidden; }
        }
        #endregion

        /// <summary>
        /// Déclare les stratégies utilisées
        /// </summary>
        protected override void DeclarerTranslateForStrategies()
        {
            // Full-entry display mode reuses the read-only viewer strategy; every other mode gets
            // the template entry strategy. Only the entry strategy depends on the mode.
            if (ContexteSaisieCourant != null && ContexteSaisieCourant.ModeAffichage == ModeAffichageSaisieEcriture.EcritureComplete)
            {
                TranslateFor(EcritureStrategieBase.StrategieBaseDescription, VisionneuseEcriStrategie.StrategieVisioDescription);
            }
            else
            {
                TranslateFor(EcritureStrategieBase.StrategieBaseDescription, SaisiePourModeleEcriStrategie.StrategieDescription);
            }
            // Line and focus strategies are replaced in every mode, including the full-entry view.
            TranslateFor(MouvementStrategieBase.StrategieBaseDescription, SaisiePourModeleMvtStrategie.StrategieDescription);
            TranslateFor(FocusStrategieBase.StrategieBaseDescription, SaisiePourModeleFocusStrategie.StrategieDescription);
        }

        /// <summary>
        /// Ne charge aucune écriture
        /// </summary>
        protected override void ChargerEcritures()
        {

        }

        /// <summary>
        /// Initialise la module après le chargement du visuel.
        /// </summary>
        public override void InitialiserApresVisuel()
        {
            base.InitialiserApresVisuel();

            // Stays "?" when the fiscal year cannot be loaded or the result holds no value, so the
            // title is still built.
            string codeExerciceStr = "?";

            // The fiscal year is looked up from the current folder id and the current fiscal year
            // id together.
            BusinessResult<Exercice> exerciceResult = InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExercice(EntreeComptaUIContext.DefaultContext.DossierId, InstanceFor<ExerciceCourantDProvider>(ExerciceCourantDProvider.ExerciceCourantDProviderDescription).DonnerExerciceIdCourant());
            if (CheckBusinessResult(exerciceResult) && exerciceResult.Value != null)
            {
                codeExerciceStr = exerciceResult.Value.CodeAlpha;
            }
            // The title reads as the template entry label, " - ", the entry mask text, then the
            // fiscal year code in brackets. With code "2024" and a mask shown as "Achats", it ends
            // with "Achats (2024)".
            TitreForm = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritureModeleForm.EcritureModaleTitle") + " - " +
                EnumHelper.GetResourceString(ContexteSaisieCourant.MasqueSaisieEcriture) +
                " (" + codeExerciceStr + ")";
        }

        /// <summary>
        /// Enregistre l'écriture saisie sous forme d'écriture modèle
        /// </summary>
        protected override void EnregistrerEcriture()
        {
            bool estEnreg = true;

            bool viderL3 = false;
            // Line L3 is kept during the conversion because viderL3 is passed as false.
            Ecriture ecriture = EcritureUITransformation.EcritureUIVersEcriture(CurrentItems.CurrentItem.Entity, FournisseurDonneesEcriture,
                EcritureStrategieBase.SaisieEcrituresUIRulesBase, EcritureStrategieBase.SaisieEcrituresRulesBase, viderL3).Value;



            // The check also updates the entry and takes the account number length into account.
            // The entry is only stored in the context when the check passes.
            BusinessResult businessResult = InstanceFor<SaisiePourModeleEcriStrategie>(SaisiePourModeleEcriStrategie.StrategieDescription).ControlerEtMajEcriturePourModele(ecriture, TailleNoCompte);
            if (CheckBusinessResult(businessResult))
            {
                estEnreg = true;
            }
            else
            {
                estEnreg = false;
            }


            if (estEnreg)
            {
                // Saving here only hands the checked entry back through the entry context; this
                // method writes nothing itself.
                ContexteSaisieCourant.EcritureChargee = ecriture;
            }

        }     

        /// <summary>
        /// Determine si il faut rafraichir l'interface et passer en création après la sauvegarde
        /// </summary>
        protected override bool DoitRafraichirEtPasserEnCreationApresSauvegarde()
        {
            // After saving, the screen is neither refreshed nor switched to creation mode.
            return false;
        }

        /// <summary>
        /// Détermine s'il y a une saisie courante active
        /// </summary>
        protected override bool EstSaisieCouranteActive()
        {
            // An entry is always reported as active.
            return true;
        }

        /// <summary>
        /// Droit requis pour attacher des documents à l'écriture (aucun)
        /// </summary> 
        public override RightType AttacherListeDocumentEcritureCommandRightType
        {
            get
            {
                // No right is required for the attachment commands, matching the disabled document
                // handling of this module.
                return RightType.None;
            }
        }

        /// <summary>
        /// Droit requis pour attacher des documents depuis la bannette (aucun)
        /// </summary>  
        public override RightType AttacherListeDocumentEcritureDepuisBannetteRightType
        {
            get
            {
                return RightType.None;
            }
        }

        /// <summary>
        /// Droit requis pour consulter ou détacher des documents (aucun)
        /// </summary> 
        public override RightType ConsulterDetacherListeDocumentEcritureCommandRightType
        {
            get
            {
                return RightType.None;
            }
        }

        #endregion
    }
}
