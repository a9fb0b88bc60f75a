/*
 * Adds the behaviour of the settlement-generation criteria view: the constructor wires three
 * handlers, and computed read-only properties derive labels and field rights from the settlement
 * type, the chosen account and the dossier preferences. When the user picks a settlement account,
 * the change handler asks the settlement service for that account's last numbers and writes them
 * into DernierNumero and DernierNumeroGenere. Before the account lookup opens, its filters are
 * built from the dossier, the latest open fiscal year and the settlement type. Instance validation
 * then requires an account and a non-empty, digits-only generated number within the maximum
 * length.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.GenerationReglementTiers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Text;
    using System.Windows;
    using Lanlavik.CFGIP.General.Reglements;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.Common.ApplicationParametree;
    using Lanlavik.Compta.ComptaGenerale;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Preferences;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
    using Lanlavik.Compta.ComptaGenerale.Preferences;
    using Lanlavik.Data;
    using Lanlavik.Rights;
    using Lanlavik.ServiceModel;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Windows.Lookups;

    /// <summary>
    /// Vue de l'entité CriteresGenerationReglementUI
    /// </summary>
    public partial class CriteresGenerationReglementUIView
    {
        #region Constructeur

        /// <summary>
        /// Initialise une nouvelle instance de la vue et abonne les événements des propriétés
        /// </summary>
        public CriteresGenerationReglementUIView()
        {
            // The account lookup bound to CompteRgltId calls
            // GenerationReglementTiersModule_Initialize to fill its filter parameters before it is
            // used.
            CompteLookupModule.LookupEvents[CompteRgltIdProperty].Initialize += this.GenerationReglementTiersModule_Initialize;
            // Each change of the selected account reloads the last numbers, so DernierNumero and
            // DernierNumeroGenere always follow the account.
            CompteRgltIdProperty.Changed += this.CompteRgltIdProperty_Changed;
            // Adds this view's own checks to the instance validation result.
            CriteresGenerationReglementUIViewInstance.Validating += this.CriteresGenerationReglementUIViewInstance_Validating;
        }

        #endregion

        #region Propriétés privées

        /// <summary>
        /// Obtient le fournisseur des données d'exercice
        /// </summary>
        private ExerciceDataProvider ExerciceDataProvider
        {
            get
            {
                // Resolved through the module on every access; nothing is cached here, so each
                // computed property that reads it triggers a fresh resolution.
                return this.Module.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description);
            }
        }

        /// <summary>
        /// Obtient le fournisseur des données des comptes
        /// </summary>
        private CompteDataProvider CompteDataProvider
        {
            get
            {
                return this.Module.InstanceFor<CompteDataProvider>(CompteDataProvider.Description);
            }
        }

        #endregion

        #region Propriétés calculées

        /// <summary>
        /// Obtient le gestionnaire de préférences de règlement fournisseurs
        /// </summary>
        public RgltFrsPrefDataProvider ReglementFrsPreferenceDataProvider
        {
            // Also resolved on every access; DateEcheanceRightType reads it, so each evaluation of
            // that right reloads the preference summary.
            get { return this.Module.InstanceFor<RgltFrsPrefDataProvider>(RgltFrsPrefDataProvider.Description); }
        }

        #endregion

        #region Propriétés accessibles en lecture seule

        /// <summary>Obtient ou définit la valeur de la propriété utilisée pour déterminer si le compte de règlement est modifiable</summary>
        public bool EstCompteRgltNonModifiable
        {
            // Stored through a ViewValueProperty rather than an entity property, so the flag
            // exists on the view only and is not part of the CriteresGenerationReglementUI entity.
            get { return this.GetValue<bool>(EstCompteRgltNonModifiableProperty); }
            set { this.SetValue<bool>(EstCompteRgltNonModifiableProperty, value); }
        }

        /// <summary>Obtient les droits associées au compte du règlement</summary>
        /// <value>Read only.</value>
        [DependOn("EstCompteRgltNonModifiable")]
        public RightType CompteRgltIdRightType
        {
            // The DependOn attribute names EstCompteRgltNonModifiable as the input this right is
            // derived from.
            get
            {
                if (EstCompteRgltNonModifiable)
                {
                    return RightType.Update;
                }

                return RightType.ReadOnly;
            }
        }

        /// <summary>Obtient le libellé du compte du règlement</summary>
        /// <value>Read only.</value>
        [DependOn("CompteRgltId")]
        public string LibelleCompteRglt
        {
            get
            {
                // With no account selected, the label is empty and nothing is loaded.
                if (this.CompteRgltId != null)
                {
                    // The label comes from the account's data for the dossier's latest open fiscal
                    // year; without such a year there is no label.
                    var resultatExercice = this.ExerciceDataProvider.ChargerDernierExerciceOuvert(this.DossierId);

                    if (this.CheckBusinessResult(resultatExercice) && resultatExercice.Value != null)
                    {
                        var resultatCompte = this.CompteDataProvider.ChargerCompteParId(this.DossierId, resultatExercice.Value.Id, (Guid)this.CompteRgltId);

                        // The account and its per-year information must both be present, since
                        // Libelle is read from CompteInfosExercice.
                        if (this.Module.CheckBusinessResult(resultatCompte) && resultatCompte.Value != null && resultatCompte.Value.CompteInfosExercice != null)
                        {
                            return resultatCompte.Value.CompteInfosExercice.Libelle;
                        }
                    }
                }

                // Every failed result or missing value along the way ends here with an empty
                // label.
                return string.Empty;
            }
        }

        /// <summary>Obtient le libellé du dernier numéro selon le type de règlement</summary>
        /// <value>Read only.</value>
        [DependOn("TypeReglement")]
        public string LibelleDernierNumero
        {
            get
            {
                // The type-dependent text is passed as an argument to the localized resource; a
                // null text is replaced by an empty string before formatting.
                var grp = GenerationReglementTiersUIRules.ObtenirTexteDernierNumeroReglement(this.TypeReglement);
                return ApplicationResources.Instance.GetString(GenerationReglementTiersUIRules.CstResourcesContext + GenerationReglementTiersUIRules.CstLibelleDernierNumero, grp ?? string.Empty);
            }
        }

        /// <summary>Obtient les droits associés à la dernière génération selon le type de règlement</summary>
        /// <value>Read only.</value>
        [DependOn("TypeReglement")]
        public RightType DernierNoGenereRightType
        {
            get
            {
                // Only a SEPA transfer shows the last generated number, read-only; every other
                // settlement type hides it.
                if (this.TypeReglement == TypeReglement.VirementSepa)
                {
                    return RightType.ReadOnly;
                }

                return RightType.Hidden;
            }
        }

        /// <summary>Obtient les droits associés à la date d'échéance</summary>
        /// <value>Read only.</value>
        [DependOn("TypeReglement")]
        public RightType DateEcheanceRightType
        {
            get
            {
                // The supplier settlement preference summary is loaded on each read of this
                // property.
                var retourLecturePreference = this.ReglementFrsPreferenceDataProvider.ChargerSynthese(this.DossierId);
                // The && short-circuits, so Value is read only when the result check passes; a
                // failed load counts as "not detailed".
                bool estDetailMvtTiers = this.CheckBusinessResult(retourLecturePreference) && retourLecturePreference.Value.DetailMvtTiers == true;

                // Examples: Cheque with DetailMvtTiers false gives ReadOnly; Cheque with
                // DetailMvtTiers true gives Hidden; VirementSepa gives Hidden whatever the
                // preference.
                if ((this.TypeReglement != TypeReglement.Cheque && this.TypeReglement != TypeReglement.Traite) || estDetailMvtTiers)
                {
                    return RightType.Hidden;
                }

                return RightType.ReadOnly;
            }
        }

        #endregion

        //-------------------------------------------------------------------------
        #region Méthodes évènementielles - Module

        /// <summary>Déclenche l'initialisation du module de compte.</summary>
        /// <param name="sender">L'envoyeur.</param>
        /// <param name="e">Arguments de l'événement.</param>
        private void GenerationReglementTiersModule_Initialize(object sender, InitializeLookupModuleEventArgs<CompteLookupParams> e)
        {
            // The dossier filter is always set; the fiscal-year filter below is set only when an
            // open year is found, otherwise ExerciceId keeps its incoming value.
            e.Params.Filtres.FiltreCompte.DossierId = this.DossierId;

            var resultatExercice = this.ExerciceDataProvider.ChargerDernierExerciceOuvert(this.DossierId);

            if (this.CheckBusinessResult(resultatExercice) && resultatExercice.Value != null)
            {
                e.Params.Filtres.FiltreCompte.ExerciceId = resultatExercice.Value.Id;
            }

            // Replaces any incoming interval list, so the financial-accounts interval is always
            // the first and possibly only entry.
            e.Params.Filtres.ListeIntervalleComptes = new List<short>()
            { 
                IntervalleRules.CodeInterv_6_ComptesFinanciers
            };

            // Cheque and Traite also allow accounts from the supplier bills-payable interval; for
            // Traite the list is { financial, bills payable }, for VirementSepa only { financial
            // }.
            if (this.TypeReglement == TypeReglement.Cheque || this.TypeReglement == TypeReglement.Traite)
            {
                e.Params.Filtres.ListeIntervalleComptes.Add(IntervalleRules.CodeInterv_139_ComptesFournisseursEffetsAPayer);
            }

            e.Params.ActiverGestionEtalon = true;
            e.Params.AutoriseSaisieInexistant = false;
            e.Params.AutoriseCreationAutomatique = true;
            e.Params.AutoriseCreationManuelle = true;
            e.Params.EstCompteObligatoire = true;
        }
        #endregion
        #region Méthodes évènementielles - CompteRgltId

        /// <summary>
        /// Gérer le changement de valeur de la propriété CompteRglt
        /// </summary>
        /// <param name="sender">Objet d'où vient l'événement</param>
        /// <param name="e">Arguments de l'événement</param>
        private void CompteRgltIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<CriteresGenerationReglementUI, CriteresGenerationReglementUIView, Guid?> e)
        {
            // Both values start empty so that clearing the account, or a failed or empty load,
            // blanks both fields instead of keeping the previous account's numbers.
            var derniernGenere = string.Empty;
            var dernierNumero = string.Empty;

            if (this.CompteRgltId != null)
            {
                // The lookup is keyed by dossier, account and the current TypeReglement; within
                // this class the handler is subscribed only to CompteRgltId changes, so the
                // numbers are read with whatever type is set at that moment.
                var retourChargement = ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.IReglementService>.Instance.ChargerReglementTiersCptTypeRglt(this.DossierId, (Guid)this.CompteRgltId, this.TypeReglement);

                if (this.CheckBusinessResult(retourChargement) && retourChargement.Value != null)
                {
                    dernierNumero = retourChargement.Value.DernierNumero;
                    derniernGenere = retourChargement.Value.DernierNumeroGenere;
                }
            }

            // Both fields are assigned unconditionally, which overwrites any value entered before
            // the account changed.
            this.DernierNumero = dernierNumero;
            this.DernierNumeroGenere = derniernGenere;
        }
        #endregion

        //-------------------------------------------------------------------------
        #region Méthodes évènementielles - CriteresGenerationReglementUIViewInstance

        /// <summary>Déclenche la validation des propriétés de la vue avant la validation interne des propriétés.</summary>
        /// <param name="sender">L'envoyeur.</param>
        /// <param name="e">Arguments de l'événement.</param>
        private void CriteresGenerationReglementUIViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<CriteresGenerationReglementUI, CriteresGenerationReglementUIView> e)
        {
            // The settlement account is mandatory; the error is attached to CompteRgltId.
            if (this.CompteRgltId == null)
            {
                e.BusinessResult.AddError(() => this.CompteRgltId, COBusinessErrorKinds.DonneeIncorrecte, GenerationReglementTiersUIRules.CstResourcesContext + GenerationReglementTiersUIRules.CstErreurCompteObligatoire);
            }

            // Null, empty or longer than LongueurMaxNumero raises one error carrying the
            // type-specific text; because of the else-if, the digit check below runs only when the
            // length is acceptable.
            if (this.DernierNumeroGenere.IsNullOrEmpty() || this.DernierNumeroGenere.Length > NumeroReglementRules.LongueurMaxNumero)
            {
                e.BusinessResult.AddError(() => this.DernierNumeroGenere, COBusinessErrorKinds.DonneeIncorrecte, GenerationReglementTiersUIRules.CstResourcesContext + GenerationReglementTiersUIRules.CstErreurDernierNoObligatoire, GenerationReglementTiersUIRules.ObtenirTexteDernierNumeroReglement(this.TypeReglement));
            }
            else if (this.DernierNumeroGenere.Any(c => !char.IsDigit(c)))
            {
                // char.IsDigit accepts any Unicode decimal digit; for example "00123" passes,
                // while "12A" and "1 2" fail here.
                e.BusinessResult.AddError(() => this.DernierNumeroGenere, COBusinessErrorKinds.DonneeIncorrecte, GenerationReglementTiersUIRules.CstResourcesContext + GenerationReglementTiersUIRules.CstErreurDernierNoDoitEtreChiffre);
            }
        }
        #endregion
    }
}
