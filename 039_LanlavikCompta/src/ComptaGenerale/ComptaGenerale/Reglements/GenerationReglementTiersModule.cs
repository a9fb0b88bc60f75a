/*
 * Drives the generation of a batch of third-party payments from a list of due items.
 * InitialiserContexte copies the dialog parameters into private state, builds the title and
 * total-amount messages, adds a new criteria entity whose defaults come from the SetDefaultValues
 * handler reading that state, then presets the settlement account and due date. When the manager
 * saves, Manager_SaveExecuted asks for confirmation if some due items lack a settlement account,
 * then LancerGeneration loads preferences, groups the items by third-party account, builds the
 * batch and stores it through the payment service. The returned id ends up in IdLotGenere, and
 * InitialiserContexte must run first because saving reads listeEcheance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Preferences;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale;
using Lanlavik.CFGIP.General.Reglements;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.GenerationReglementTiers;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Enumerations;
using System.Windows;
using Lanlavik.Windows.Host;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements
{
    /// <summary>
    /// Façade de présentation du module <see cref="GenerationReglementTiersModule"/>.
    /// </summary>
    public class GenerationReglementTiersModule : UIItemModule<CriteresGenerationReglementUI, CriteresGenerationReglementUIView>,
        Lanlavik.Compta.Common.Contextes.IContexteInitialiseur<ParamGenerationReglementTiers>
    {
        public RgltFrsPrefDataProvider ReglementFrsPreferenceDataProvider
        {
            // Looked up through InstanceFor with the provider's description on every access, not
            // cached in a field.
            get { return this.InstanceFor<RgltFrsPrefDataProvider>(RgltFrsPrefDataProvider.Description); }
        }

        /// <summary>
        /// Assigned only by the save handler, after a generation that returned a batch id; the form
        /// reads it once the dialog closes with OK.
        /// </summary>
        public Guid? IdLotGenere
        {
            get;
            set;
        }

        /// <summary>
        /// These values are copied from the context by InitialiserContexte; the first three become
        /// the new entity's defaults, while the list and both dates are read again when the batch
        /// is generated.
        /// </summary>
        private Guid dossierId { get; set; }
        private ReglementTypeTiers typeReglementTiers { get; set; }
        private TypeReglement typeReglement { get; set; }
        private List<EcheanceReglementUI> listeEcheance { get; set; }
        private DateTime dateDebutEcheance { get; set; }
        private DateTime dateFinEcheance { get; set; }

        /// <summary>
        /// Suffixes appended to GenerationReglementTiersUIRules.CstResourcesContext to build the
        /// resource keys for the title and the two messages.
        /// </summary>
        private const string CstLibelleFormTitle = ".FormTitle";
        private const string CstMessageLotRgltMontant = ".MessageLotRgltMontant";
        private const string CstMessageAffCptRglt = ".MessageAffCptRglt";

        /// <summary />
        public static readonly ViewBase<ItemOfEntity<CriteresGenerationReglementUI>>.ViewValueProperty<GenerationReglementTiersModule, string> FormTitleProperty = new ViewBase<ItemOfEntity<CriteresGenerationReglementUI>>.ViewValueProperty<GenerationReglementTiersModule, string>("FormTitle");

        /// <summary>
        /// Obtient ou définit la propriété de type <see cref="System.String"/> associée à la 
        /// propriété verrouillée <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.GenerationReglementTiersModule.FormTitle"/>.
        /// </summary>
        /// <value>
        /// Obtient ou définit la propriété de type <see cref="System.String"/> associée à la 
        /// propriété verrouillée <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.GenerationReglementTiersModule.FormTitle"/>.
        /// </value>
        public string FormTitle
        {
            get
            {
                return GetValue(FormTitleProperty);
            }
            set
            {
                SetValue(FormTitleProperty, value);
            }
        }

        /// <summary />
        public static readonly ViewBase<ItemOfEntity<CriteresGenerationReglementUI>>.ViewValueProperty<GenerationReglementTiersModule, string> MessageLotRgltMontantProperty = new ViewBase<ItemOfEntity<CriteresGenerationReglementUI>>.ViewValueProperty<GenerationReglementTiersModule, string>("MessageLotRgltMontant");

        /// <summary>
        /// Obtient ou définit la propriété de type <see cref="System.String"/> associée à la 
        /// propriété verrouillée <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.GenerationReglementTiersModule.MessageLotRgltMontant"/>.
        /// </summary>
        /// <value>
        /// Obtient ou définit la propriété de type <see cref="System.String"/> associée à la 
        /// propriété verrouillée <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.GenerationReglementTiersModule.MessageLotRgltMontant"/>.
        /// </value>
        public string MessageLotRgltMontant
        {
            get
            {
                return GetValue(MessageLotRgltMontantProperty);
            }
            set
            {
                SetValue(MessageLotRgltMontantProperty, value);
            }
        }
        /// <summary>
        /// Stays false in normal use; only the form's proxy-test method sets it, which lets a null
        /// context through InitialiserContexte.
        /// </summary>
        private bool _testUiFormProxy = false;

        /// <summary>
        /// TestUiFormProxy
        /// </summary>
        public bool TestUiFormProxy
        {
            get
            {
                return this._testUiFormProxy;
            }
            set
            {
                this._testUiFormProxy = value;
            }
        }

        /// <summary>
        /// Initialisation du module.
        /// </summary>
        public GenerationReglementTiersModule()
        {
            // The event is reached through a static member of the view type, and this handler is
            // not detached anywhere in this class.
            CriteresGenerationReglementUIView.CriteresGenerationReglementUIViewInstance.SetDefaultValues += CriteresGenerationReglementUIViewInstance_SetDefaultValues;
            // Generation runs inside the manager's save, so its outcome decides e.Success and
            // therefore whether the save counts as done.
            this.Manager.SaveExecuted += Manager_SaveExecuted;
        }

        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            bool lancerGeneration = true;
            // If any due item has no settlement account, the user must confirm; answering anything
            // but Yes marks the save as failed and nothing is generated.
            if (listeEcheance.Any(ech => !ech.CompteReglementId.HasValue))
                lancerGeneration = MessageBoxResult.Yes == DialogBox.ShowMessage(GenerationReglementTiersUIRules.CstResourcesContext + CstMessageAffCptRglt, MessageBoxButton.YesNo);
            if (lancerGeneration)
            {
                BusinessResult<Guid?> result = LancerGeneration();
                // The save succeeds only when a batch id comes back, so a failed generation, or
                // one that stores no batch, keeps the dialog open and leaves IdLotGenere unchanged.
                if (e.Success = CheckBusinessResult(result) && result.Value.HasValue)
                {
                    this.IdLotGenere = result.Value;
                }
            }
            else
                e.Success = false;
        }

        /// <summary>
        /// Copies the context values onto each entity the view creates, so the Manager.Add call in
        /// InitialiserContexte yields criteria already bound to the dossier and both payment types.
        /// </summary>
        void CriteresGenerationReglementUIViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<CriteresGenerationReglementUI, CriteresGenerationReglementUIView> e)
        {
            e.NewEntity.DossierId = dossierId;
            e.NewEntity.TypeReglementTiers = typeReglementTiers;
            e.NewEntity.TypeReglement = typeReglement;
        }

        /// <summary>
        /// Initialiser les éléments nécessaires au fonctionnement
        /// du module à partir d'un contexte.
        /// </summary>
        /// <param name="contexte">
        /// Contexte à utiliser pour l'initialisation du module.
        /// </param>
        public virtual void InitialiserContexte(ParamGenerationReglementTiers contexte)
        {
            // A null context is accepted only in proxy-test mode, where a new context with an
            // empty due-item list is used instead.
            if (contexte == null)
            {
                if (TestUiFormProxy)
                {
                    contexte = new ParamGenerationReglementTiers();
                    contexte.ListeEcheance = new List<EcheanceReglementUI>();
                }
                else
                    throw new ArgumentNullException("contexte", @"GenerationReglementTiersModuleBase : le contexte est null");
            }

            this.dossierId = contexte.DossierId;
            this.typeReglementTiers = contexte.TypeTiersCible;
            this.typeReglement = contexte.TypeReglement;
            this.listeEcheance = contexte.ListeEcheance;
            this.dateDebutEcheance = contexte.DateDebutEcheance;
            this.dateFinEcheance = contexte.DateFinEcheance;

            // The text returned for the payment type is inserted into the title resource, and a
            // null result becomes an empty string.
            string pluriel = GenerationReglementTiersUIRules.ObtenirTexteReglement(contexte.TypeReglement);
            this.FormTitle = ApplicationResources.Instance.GetString(GenerationReglementTiersUIRules.CstResourcesContext + CstLibelleFormTitle, pluriel ?? String.Empty);

            // The total is credit minus debit summed over all items, with missing amounts counted
            // as zero; for example, items (credit 100, debit none) and (credit none, debit 30)
            // give 70, and a null list gives 0.
            var montant = contexte.ListeEcheance == null ? 0.0m : contexte.ListeEcheance.Sum(ech => ech.MontantCredit.GetValueOrDefault() - ech.MontantDebit.GetValueOrDefault());
            // The amount is formatted with the current dossier's number of rounding decimals.
            this.MessageLotRgltMontant = ApplicationResources.Instance.GetString(GenerationReglementTiersUIRules.CstResourcesContext + CstMessageLotRgltMontant, montant.ToStringMontantFormate((int)this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant));

            // Add must come after the state assignments above, because the SetDefaultValues
            // handler reads them when the entity is created; the lines below then adjust the
            // current item.
            base.Manager.Add();

            // The first due item that carries a settlement account fixes the account and locks it;
            // when none has one, the field is left for the user to fill in.
            var echRglt = listeEcheance == null ? null : listeEcheance.FirstOrDefault(ech => ech.CompteReglementId.HasValue);
            if (echRglt != null)
            {
                base.CurrentItem.CompteRgltId = echRglt.CompteReglementId;
                base.CurrentItem.EstCompteRgltNonModifiable = true;
            }

            // For bills of exchange (Traite), the due date is preset to the end of the due-date
            // range.
            if (contexte.TypeReglement == TypeReglement.Traite)
            {
                base.CurrentItem.DateEchance = contexte.DateFinEcheance;
            }
        }

        /// <summary>
        /// Each stage merges its result into br and the next stage runs only while br is successful
        /// and the stage returned a value. A failure or a null at any stage returns br with Value
        /// left null, which the save handler treats as a failed save.
        /// </summary>
        private BusinessResult<Guid?> LancerGeneration()
        {
            BusinessResult<Guid?> br = new BusinessResult<Guid?>();

            CriteresGenerationReglementUI view = base.CurrentEntity;
            var resp = ReglementFrsPreferenceDataProvider.ChargerSynthese(view.DossierId);
            br.Merge(resp);
            if (br.IsSuccess && resp.Value != null)// OK tout est bon
            {
                // Groups the due items by third-party account, using the general parameters
                // provider for the dossier.
                BusinessResult<List<KeyValuePair<string, List<EcheanceReglementUI>>>> resGrouper = GenerationReglementTiersUIRules.GrouperEcheanceParCompteTiers(view.DossierId, listeEcheance, this.InstanceFor<FournisseurDonneesParametresGeneraux>(FournisseurDonneesParametresGeneraux.Description));
                br.Merge(resGrouper);
                if (br.IsSuccess && resGrouper.Value != null)// OK tout est bon
                {
                    // génère le lot avec éventuellement des sous lots
                    var lot = GenerationReglementTiersUIRules.GenererLotReglement(view.DossierId, view.TypeReglementTiers, view.TypeReglement, UIContextBase<EntreeComptaUIContext>.GetContext(this).DateJour, this.dateDebutEcheance, this.dateFinEcheance, view.CompteRgltId.Value, view.DernierNumeroGenere, view.DateEchance, resp.Value.DetailMvtTiers.GetValueOrDefault(false), resp.Value.GenererUnRgltParFrs.GetValueOrDefault(false), resGrouper.Value);
                    // The batch is built from the session date, the due-date range from the
                    // context and two preference flags that count as false when unset; a null
                    // batch skips saving and leaves Value null.
                    if (lot != null)
                    {
                        // The batch is stored with EstComptabilisationEnCours set to false.
                        br.Merge(ServiceProviderHelper<IReglementService>.Instance.EnregistrerReglementTiersLot(new ReglementTiersLotAEnregistrer() { Reglement = lot, Parametres = new ParametresReglementTiersCptTypeRglt() { EstComptabilisationEnCours = false } }));
                        if (br.IsSuccess)
                        {
                            // The id is returned only when the service call kept br successful.
                            br.Value = lot.Id;
                        }
                    }
                }
            }

            return br;
        }
    }
}
