using System;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Preferences.Parametrage;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Preferences
{
    /// <summary>
    /// Référence support pour les préférences de type poste.
    /// </summary>
    public abstract class PreferencePosteModuleBase<TPreferenceValeur, TPreferenceDataProvider, TPreferenceAttribut, TPreferenceEnum>
        : PreferenceModuleBase<TPreferenceValeur, TPreferenceDataProvider, TPreferenceAttribut, TPreferenceEnum, string>
        where TPreferenceValeur : class, new()
        where TPreferenceDataProvider : PreferencePosteDataProviderBase<TPreferenceDataProvider, TPreferenceValeur, TPreferenceAttribut, TPreferenceEnum>, new()
        where TPreferenceAttribut : PreferenceBaseAttribute, IPreferenceAttribut<TPreferenceEnum>
        where TPreferenceEnum : struct
    {
        /// <summary>
        /// Libellé applicatif du niveau esclave dans l'écran de gestion des préférences de l'application.
        /// </summary>
        public sealed override string LibelleNiveauEsclave
        {
            // The label is resolved on each read with the current UI culture, so a language change
            // shows up without rebuilding the module.
            get { return ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Common.PreferenceForm.Poste", System.Globalization.CultureInfo.CurrentUICulture); }
        }

        /// <summary>
        /// Accesseur de l'identifiant du concept sur lequel se base la préférence.
        /// Cet identifiant représente le niveau esclave.
        /// </summary>
        protected sealed override string IdConcept
        {
            // Workstation preferences are keyed by the machine name, so two sessions on the same
            // computer share the same slave-level values.
            get { return Environment.MachineName; }
        }

        /// <summary>
        /// Retourne la commande de l'esclave à exécuter
        /// </summary>
        protected override Action<PreferenceComptaView<TPreferenceEnum>> ObtenirExecutedCommandeDePreference(PreferenceComptaView<TPreferenceEnum> preferenceComptaView)
        {
            // Only path-typed preferences get a picker here; every other data type falls back to
            // the base command, which may be null.
            switch (preferenceComptaView.TypeDonnee)
            {
                case TypeDonneePreference.Executable:
                    return ObtenirExecutedCommandPourExecutable;
                case TypeDonneePreference.Repertoire:
                    return ObtenirExecutedCommandPourRepertoire;
                default:
                    return base.ObtenirExecutedCommandeDePreference(preferenceComptaView);
            }
        }

        /// <summary>
        /// Permet d'obtenir la commande pour les exécutables
        /// </summary>
        private void ObtenirExecutedCommandPourExecutable(PreferenceComptaView<TPreferenceEnum> preferenceComptaView)
        {
            var openFileDialog = new OpenFileDialog();

            // The displayed slave value seeds the dialog folder; a null value converts to an empty
            // string and leaves the default folder.
            openFileDialog.InitialDirectory = Convert.ToString(preferenceComptaView.ValeurEsclave.ValeurAffichee, System.Globalization.CultureInfo.InvariantCulture);
            openFileDialog.Filter = this.ObtenirFiltrePourExecutable();
            openFileDialog.FilterIndex = 1;
            // RestoreDirectory keeps the process working directory unchanged after browsing, so
            // relative paths elsewhere still resolve.
            openFileDialog.RestoreDirectory = true;
            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The chosen path is written to whichever level the user may modify, not
                // necessarily the slave level shown in the dialog.
                var SelectedPreferenceComptaValeurView = this.ObtenirPreferenceComptaValeurViewPourNiveauModifiable(preferenceComptaView);
                // BeginEdit must come before the assignment so the change can be committed or
                // cancelled as an edit.
                SelectedPreferenceComptaValeurView.BeginEdit();
                SelectedPreferenceComptaValeurView.Valeur = openFileDialog.FileName;
            }
        }

        /// <summary>
        /// Permet de surcharger le filtre du dialogue d'exécution de "pilotage du fichier de paramètres"
        /// </summary>
        protected virtual string ObtenirFiltrePourExecutable()
        {
            return ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Common.PreferenceForm.ExtensionExecutable", System.Globalization.CultureInfo.CurrentUICulture);
        }

        /// <summary>
        /// Permet d'obtenir la commande pour les répertoires
        /// </summary>
        private void ObtenirExecutedCommandPourRepertoire(PreferenceComptaView<TPreferenceEnum> preferenceComptaView)
        {
            var folderBrowser = new FolderBrowserDialog();
            // A value that is not a string gives a null SelectedPath, and the browser then opens
            // at its default location.
            folderBrowser.SelectedPath = preferenceComptaView.ValeurEsclave.Valeur as string;
            folderBrowser.ShowNewFolderButton = true;
            if (folderBrowser.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                var SelectedPreferenceComptaValeurView = this.ObtenirPreferenceComptaValeurViewPourNiveauModifiable(preferenceComptaView);
                SelectedPreferenceComptaValeurView.BeginEdit();
                SelectedPreferenceComptaValeurView.Valeur = folderBrowser.SelectedPath;
            }
        }

        /// <summary>
        /// Exécute une commande pour la préférence donnée
        /// </summary>
        public void ExecuteCommandePreferenceTPS(PreferenceComptaView<TPreferenceEnum> preferenceComptaView)
        {
            // A null action means the preference has no command, and nothing runs.
            var action = this.ObtenirExecutedCommandeDePreference(preferenceComptaView);
            if (action != null)
            {
                action(preferenceComptaView);
            }
        }

        public void ChangementValeurLocalisationApplication(string proposedValue)
        {
            // Null or empty input is ignored without any check or prompt.
            if (!string.IsNullOrEmpty(proposedValue))
            {
                string chemin, extension;
                TransfertPSRules.ObtenirArgumentsProgrammeAssocie(proposedValue, out chemin, out extension);
                // Known extensions skip the prompt; for any other extension the user is asked, and
                // only a refusal reopens the picker.
                if (!extension.Equals(CstCTransfertPosteServeur.extensionExecutable, StringComparison.OrdinalIgnoreCase)
                    && !extension.Equals(CstCTransfertPosteServeur.extensionBatch, StringComparison.OrdinalIgnoreCase)
                    && !extension.Equals(CstCTransfertPosteServeur.extensionPowerShellScript, StringComparison.OrdinalIgnoreCase)
                    && !extension.Equals(CstCTransfertPosteServeur.extensionVisualBasicScript, StringComparison.OrdinalIgnoreCase)
                    && DialogBox.Confirm("ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.SaisieParametrageTransfertServeurForm.LocalisationApplicationConfirmation") != MessageBoxResult.OK)
                {
                    var preference = new PreferenceComptaView<TPreferenceEnum>()
                    {
                    };
                    // The edited row is located by the enum identifier of the current item;
                    // FirstOrDefault yields null when none matches.
                    preference = base.CurrentItems.Where(p => p.EnumIdentifiant.Equals(base.CurrentItems.CurrentItem.EnumIdentifiant)).FirstOrDefault();
                    ExecuteCommandePreferenceTPS(preference);
                    // Displayed values are reset to the stored ones on both levels before
                    // validation, so the grid shows what the picker wrote.
                    preference.ValeurEsclave.ValeurAffichee = preference.ValeurEsclave.Valeur;
                    preference.ValeurMaitre.ValeurAffichee = preference.ValeurMaitre.Valeur;
                    preference.Validate(System.Globalization.CultureInfo.CurrentCulture);
                }
            }
        }

        /// <summary>
        /// Détermine le « type de droit » que l'utilisateur courant a par rapport au niveau Esclave de cette préférence
        /// </summary>
        protected override RightType DetermineRightTypeNiveauEsclave()
        {
            // Without a mask match the slave level stays read-inaccessible.
            RightType rightType = RightType.None;

            // No mask, or the all-transfers mask, allows editing the workstation level.
            if (!this.IdMasque.HasValue || this.IdMasque == EnumHelper.GetNumericValue(MasqueTransfert.TousLesTransferts))
                rightType = RightType.Update;

            return rightType;
        }

        /// <summary>
        /// Détermine le « type de droit » que l'utilisateur courant a par rapport au niveau Maitre de cette préférence
        /// </summary>
        protected override RightType DetermineRightTypeNiveauMaitre()
        {
            RightType rightType = RightType.None;

            // With no mask or the all-transfers mask the shared level is only viewable; the
            // receive and manual-terminal masks allow editing it; any other mask gives no right.
            if (!this.IdMasque.HasValue || this.IdMasque == EnumHelper.GetNumericValue(MasqueTransfert.TousLesTransferts))
                rightType = RightType.ReadOnly;
            else if (this.IdMasque == EnumHelper.GetNumericValue(MasqueTransfert.TransfertsARecevoir) ||
                     this.IdMasque == EnumHelper.GetNumericValue(MasqueTransfert.TransfertsManuelsTerminal))
                rightType = RightType.Update;

            return rightType;
        }

        /// <summary>
        /// Détermine le « type de droit » que l'utilisateur courant a par rapport au niveau Standard de cette préférence
        /// </summary>
        protected override RightType DetermineRightTypeNiveauStandard()
        {
            // Workstation preferences never expose the standard level.
            return RightType.None;
        }

        /// <summary>
        /// Libelle du niveau Maitre.
        /// </summary>
        public override string LibelleNiveauMaitre
        {
            get { return ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Common.PreferenceForm.ParamCommun", System.Globalization.CultureInfo.CurrentUICulture); }
        }

        /// <summary>
        /// Surcharge l'accessibilité de la préférence fournie par base selon les valeurs fournies par le gestionnaire de sécurité de la Compta Générale.
        /// Cette méthode peut être surchargée par les classes dérivées.
        /// </summary>
        /// <param name="preference">Item de type PreferenceComptaView</param>
        /// <param name="accessibiliteCourante">Accessibilité actuelle de la préférence donnée.</param>
        protected override void SurchargerAccessibilite(PreferenceComptaView<TPreferenceEnum> preference, RightType accessibiliteCourante)
        {
            // A None right leaves the accessibility computed by the base untouched; otherwise the
            // standard level is always hidden.
            if (accessibiliteCourante != RightType.None)
            {
                preference.Accessibilite = accessibiliteCourante;
                preference.AccessibiliteMaitre = accessibiliteCourante;
                preference.AccessibiliteMaitreVO = accessibiliteCourante;
                preference.AccessibiliteStandard = RightType.None;
                preference.AccessibiliteStandardVO = RightType.None;
            }
        }


        /// <summary>
        /// Initialise le contexte de préférence pour le niveau 3.
        /// </summary>
        public override void InitialiserContexte()
        {
            // The base context is set up first, then replaced by the one from the transfer
            // preference service for this machine and mask.
            base.InitialiserContexte();
            this.Contexte = ServiceProviderHelper<ITransfertsPosteServeurPrefService>.Instance.ObtenirContexte(this.IdConcept, this.IdMasque);
        }
    }
}
