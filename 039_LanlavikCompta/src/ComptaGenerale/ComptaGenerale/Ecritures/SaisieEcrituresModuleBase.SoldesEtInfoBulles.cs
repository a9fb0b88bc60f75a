/*
 * Works out the display state of the entry-input module: it attaches tray documents to the current
 * entry, picks the document provider, and computes labels, balances, tooltips and right types for
 * the screen's fields. Most getters read the module's current entry and its current movement, and
 * return a neutral value (empty string, Hidden, Update or Visible) when either is missing. Balance
 * getters read a per-key cache and, on a miss, start an asynchronous load and return an empty
 * string for now. Several getters call strategy or service methods on every read, and their
 * DependOn attributes list which property changes make them be read again.
 */
using System;
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    public abstract partial class SaisieEcrituresModuleBase : Lanlavik.Windows.Data.UIListModule<EcritureUI, SaisieEcritures.EcritureUIView, SaisieEcrituresModuleBaseManager>, SaisieEcritures.ISaisieEcrituresModule, Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.INotificationModule, Lanlavik.Compta.ComptaGenerale.Transverses.Vues.IVueModule
    {
        /// <summary>
        /// Merges the tray documents whose ids are given into the module's current entry, then
        /// refreshes the document cache and the viewer for that entry. The dossier, period and
        /// entry ids come from the ecriture argument, while the document list being changed is the
        /// one on base.CurrentItems.CurrentItem. If loading fails or returns no tray documents,
        /// nothing is changed.
        /// </summary>
        private void ActualiserEcritureCouranteAttachementDocumentDepuisBannette(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures.EcritureUIView ecriture, global::System.Collections.Generic.List<global::System.Guid> listeDocumentBannetteId)
        {
            // The final false argument is passed unchanged to the tray service together with the
            // dossier and the requested ids.
            Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.DocumentBannette>> documentBannettesBR = Lanlavik.ServiceModel.ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.IDocumentBannetteService>.Instance.ChargerListeDocumentBannetteParId(ecriture.DossierId, listeDocumentBannetteId, false);
            // CheckBusinessResult reports a failed load, and an empty result list ends the method
            // early, so the entry is not put into edit mode for nothing.
            if (base.CheckBusinessResult((Lanlavik.Data.BusinessResult)documentBannettesBR) && !global::Lanlavik.Data.EnumerableHelper.IsNullOrEmpty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.DocumentBannette>((global::System.Collections.Generic.IEnumerable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.DocumentBannette>)documentBannettesBR.Value))
            {
                // Converts the tray records into documents for the entry's period, with the ACTIF
                // location type.
                global::System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document> documentsBannette = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.DocumentBannetteRules.ObtenirListeDocumentDepuisListeDocumentBannette(documentBannettesBR.Value, new global::System.Nullable<global::System.Guid>(ecriture.PeriodeId), new global::System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations.EnumTypeEmplacement>(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations.EnumTypeEmplacement.ACTIF));
                // Appends the documents already attached to the current entry after the tray
                // documents, so both sets are in one list.
                documentsBannette.AddRange(global::System.Linq.Enumerable.Select<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures.DocumentView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document>((global::System.Collections.Generic.IEnumerable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures.DocumentView>)base.CurrentItems.CurrentItem.ListeDocumentEcriture, (global::System.Func<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures.DocumentView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document>)((Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures.DocumentView document) =>
                {
                    return document.Entity;
                })));
                // Removes duplicates by document Id and keeps the first of each group. Tray
                // documents were added first, so they win over existing ones. Example: tray A, B
                // plus existing B, C gives A, B (tray copy), C.
                documentsBannette = global::System.Linq.Enumerable.ToList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document>(global::System.Linq.Enumerable.Select<global::System.Linq.IGrouping<global::System.Guid, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document>, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document>(global::System.Linq.Enumerable.GroupBy<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document, global::System.Guid>((global::System.Collections.Generic.IEnumerable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document>)documentsBannette, (global::System.Func<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document, global::System.Guid>)((Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document doc) =>
                {
                    return doc.Id;
                })), (global::System.Func<global::System.Linq.IGrouping<global::System.Guid, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document>, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document>)((global::System.Linq.IGrouping<global::System.Guid, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document> group) =>
                {
                    return global::System.Linq.Enumerable.First<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document>((global::System.Collections.Generic.IEnumerable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document>)group);
                })));
                // BeginEdit is called only when the entry is not already editing, so an edit that
                // is already open is not started again.
                if (!base.CurrentItems.CurrentItem.IsEditing)
                {
                    base.CurrentItems.CurrentItem.BeginEdit();
                }
                // Replaces the whole attached-document list with the merged list; false is passed
                // through as the second SetValues argument.
                base.CurrentItems.CurrentItem.ListeDocumentEcriture.SetValues((object)documentsBannette, false);
                // The flag is true when the merged list has at least one document and false when
                // it is empty.
                base.CurrentItems.CurrentItem.PossedeDocumentAssocie = new global::System.Nullable<bool>(!global::Lanlavik.Data.EnumerableHelper.IsNullOrEmpty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document>((global::System.Collections.Generic.IEnumerable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document>)documentsBannette));
                // Ecriture is passed, so the online provider is used when online document
                // management is enabled, and the GED provider otherwise.
                Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.IFournisseurDocument fournisseurDocument = DonnerFournisseurDocument(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations.TypeAssociationDocument.Ecriture);
                // The cache is refreshed with the same merged list before the viewer, so both show
                // the same documents for this entry and period.
                fournisseurDocument.ActualiserCacheDocument(ecriture.Id, ecriture.PeriodeId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations.TypeAssociationDocument.Ecriture, documentsBannette, false);
                fournisseurDocument.ActualiserVisionneuse(ecriture.DossierId, ecriture.Id, ecriture.PeriodeId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations.TypeAssociationDocument.Ecriture, documentsBannette, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations.GEDModuleAppelant.ECRITURES, CheminGedComptaGene);
            }
        }

        /// <summary>
        /// Checks, for the given association type, whether documents may be handled under the
        /// current settings. The provider built by DonnerFournisseurDocument is passed to the
        /// shared rule, so the answer depends on which provider that method picks.
        /// </summary>
        public global::Lanlavik.Data.BusinessResult EstPossibleManipulerDocumentSelonParametrageCourant(global::System.Guid dossierId, global::System.Guid entiteId, global::System.Guid periodeId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations.TypeAssociationDocument typeAssociationDocument)
        {
            Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.IFournisseurDocument fournisseurDocument = DonnerFournisseurDocument(typeAssociationDocument);
            return Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.DocumentRules.EstPossibleManipulerDocumentSelonParametrageCourant(dossierId, entiteId, periodeId, typeAssociationDocument, fournisseurDocument);
        }

        /// <summary>
        /// Builds a new provider on each call. Nothing is cached, so every caller gets its own
        /// instance.
        /// </summary>
        protected Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.IFournisseurDocument DonnerFournisseurDocument(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations.TypeAssociationDocument typeAssociation)
        {
            Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.IFournisseurDocument fournisseurDocument = null;
            // The online provider is chosen only when both tests hold: the association is Ecriture
            // and the general preferences enable online document management. Every other
            // association type uses the GED provider.
            if (typeAssociation == Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations.TypeAssociationDocument.Ecriture && Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.DocumentRules.EstGestionDocumentEnLigne(this.PreferencesGenerales))
            {
                fournisseurDocument = new Lanlavik.Compta.ComptaGenerale.Common.GED.FournisseurDocumentEnLigne();
            }
            else
            {
                fournisseurDocument = new Lanlavik.Compta.ComptaGenerale.Common.GED.FournisseurDocumentGED();
            }
            return fournisseurDocument;
        }

        /// <summary>
        /// Default right for the contract refund command. Derived modules can override it, and this
        /// base returns None.
        /// </summary>
        public virtual Rights.RightType RembourserContratCommandRightType
        {
            get
            {
                return Rights.RightType.None;
            }
        }

        /// <summary>
        /// Default right for the loan repayment command. It is overridable in the same way and also
        /// returns None here.
        /// </summary>
        public virtual Rights.RightType RemboursementEmpruntCommandRightType
        {
            get
            {
                return Rights.RightType.None;
            }
        }

        /// <summary>
        /// Asks the entry strategy for the assisted-entry right on every read. The label getters
        /// below compare it with Update.
        /// </summary>
        public Rights.RightType SaisieAssisteeRightType
        {
            get
            {
                Lanlavik.Data.BusinessResult<Rights.RightType> saisieAssisteeDroitBR = this.EcritureStrategieBase.DonnerDroitSaisieAssiste();
                // A failed result is reported through CheckBusinessResult, and Value is then
                // returned as it stands.
                base.CheckBusinessResult(saisieAssisteeDroitBR);
                return saisieAssisteeDroitBR.Value;
            }
        }

        /// <summary>
        /// Resolved through InstanceFor with the provider's Description on each access.
        /// DonnerAgregatParamJournalSuivantTypeJournal reads it only after the journal type has
        /// been loaded.
        /// </summary>
        private Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.ParamSaisieAssisteeDataProvider ParamSaisieAssisteeDataProvider
        {
            get
            {
                return base.InstanceFor<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.ParamSaisieAssisteeDataProvider>((Lanlavik.ComponentModel.IObjectDescription<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.ParamSaisieAssisteeDataProvider>)Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.ParamSaisieAssisteeDataProvider.Description);
            }
        }

        /// <summary>
        /// Label for the counterpart credit amount. It starts from the localized resource string,
        /// and a journal-specific label can replace it only when the assisted-entry right is
        /// Update. It is read again when the current entry or its journal changes.
        /// </summary>
        [Lanlavik.Data.DependOn("CurrentItems.CurrentPosition")]
        [Lanlavik.Data.DependOn("CurrentItems.CurrentItem.JournalId")]
        public string EcritureMontantLibelleCreditContrepartie
        {
            get
            {
                string montantCreditCpMouvement = Lanlavik.ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Ecritures.SaisieSurPieceForm.CreditContrepartie", global::System.Globalization.CultureInfo.CurrentUICulture);
                // With any other right, the journal settings are not loaded and the resource label
                // is returned.
                if (this.SaisieAssisteeRightType == Lanlavik.Rights.RightType.Update)
                {
                    Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.AgregatParamJournaux> agregatParamJournauxBR = this.DonnerAgregatParamJournalSuivantTypeJournal();
                    base.CheckBusinessResult(agregatParamJournauxBR);
                    // The resource label is kept when the settings call failed, returned no
                    // aggregate, or has a null LibelleCredit. An empty but non-null label does
                    // replace it.
                    if (agregatParamJournauxBR.IsSuccess && agregatParamJournauxBR.Value != null && agregatParamJournauxBR.Value.LibelleCredit != null)
                    {
                        montantCreditCpMouvement = agregatParamJournauxBR.Value.LibelleCredit;
                    }
                }
                return montantCreditCpMouvement;
            }
        }

        /// <summary>
        /// Debit version of the credit label above. It follows the same steps, uses the
        /// DebitContrepartie resource key and replaces it with the aggregate's LibelleDebit.
        /// </summary>
        [Lanlavik.Data.DependOn("CurrentItems.CurrentPosition")]
        [Lanlavik.Data.DependOn("CurrentItems.CurrentItem.JournalId")]
        public string EcritureMontantLibelleDebitContrepartie
        {
            get
            {
                string montantDebitCpMouvement = Lanlavik.ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Ecritures.SaisieSurPieceForm.DebitContrepartie", global::System.Globalization.CultureInfo.CurrentUICulture);
                if (this.SaisieAssisteeRightType == Lanlavik.Rights.RightType.Update)
                {
                    Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.AgregatParamJournaux> agregatParamJournauxBR = this.DonnerAgregatParamJournalSuivantTypeJournal();
                    base.CheckBusinessResult(agregatParamJournauxBR);
                    if (agregatParamJournauxBR.IsSuccess && agregatParamJournauxBR.Value != null && agregatParamJournauxBR.Value.LibelleDebit != null)
                    {
                        montantDebitCpMouvement = agregatParamJournauxBR.Value.LibelleDebit;
                    }
                }
                return montantDebitCpMouvement;
            }
        }

        /// <summary>
        /// Loads the assisted-entry settings for the current entry's journal type. It returns a
        /// fresh, empty result when there is no current item or the journal id is empty. Otherwise
        /// it resolves the journal type first and then asks the settings provider.
        /// </summary>
        private Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.AgregatParamJournaux> DonnerAgregatParamJournalSuivantTypeJournal()
        {
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.AgregatParamJournaux> agregatParamJournauxBR = new Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.AgregatParamJournaux>();
            // No current entry means nothing to look up. Callers then see an empty result with a
            // null Value and keep their default label.
            if (this.CurrentItems == null || this.CurrentItems.CurrentItem == null)
            {
                return agregatParamJournauxBR;
            }
            global::System.Guid dossierId = this.CurrentItems.CurrentItem.DossierId;
            global::System.Guid exerciceId = this.CurrentItems.CurrentItem.ExerciceId;
            global::System.Guid journalId = this.CurrentItems.CurrentItem.JournalId;
            // An empty journal id skips both calls and also returns the empty result.
            if (!Lanlavik.GuidHelper.IsNullOrEmpty(journalId))
            {
                Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations.TypeJournal> typeJournalLigneBR = this.EcritureStrategieBase.DonnerTypeJournal(dossierId, exerciceId, journalId);
                // Merging the type lookup into the result keeps its messages if that lookup fails.
                agregatParamJournauxBR.Merge(typeJournalLigneBR);
                if (typeJournalLigneBR.IsSuccess)
                {
                    // On success, the provider's result replaces the merged one, so only the
                    // settings call's outcome is returned.
                    agregatParamJournauxBR = this.ParamSaisieAssisteeDataProvider.ObtientAgregatParamJournaux(typeJournalLigneBR.Value, dossierId);
                }
            }
            return agregatParamJournauxBR;
        }

        /// <summary>
        /// Right for the comment icon. It is None only when there is a current entry, the
        /// extra-info panel is hidden and the entry has a non-empty comment. In every other case it
        /// is Hidden.
        /// </summary>
        [Lanlavik.Data.DependOn("CurrentItems.CurrentPosition")]
        [Lanlavik.Data.DependOn("InfosComplementairesVisible")]
        [Lanlavik.Data.DependOn("CurrentItems.CurrentItem.Commentaire")]
        public Rights.RightType IconeCommentaireRightType
        {
            get
            {
                if (this.CurrentItems != null && this.CurrentItems.CurrentItem != null && !this.InfosComplementairesVisible && !string.IsNullOrEmpty(this.CurrentItems.CurrentItem.Commentaire))
                {
                    return Rights.RightType.None;
                }
                return Rights.RightType.Hidden;
            }
        }

        /// <summary>
        /// The comment zone is collapsed only in Piece entry mode. A null input context or any
        /// other mode leaves it visible.
        /// </summary>
        [Lanlavik.Data.DependOn("ContexteSaisieCourant.TypeSaisieEcriture")]
        public global::System.Windows.Visibility ZoneCommentaireVisibility
        {
            get
            {
                if (this.ContexteSaisieCourant != null && this.ContexteSaisieCourant.TypeSaisieEcriture == TypeSaisieEcriture.Piece)
                {
                    return global::System.Windows.Visibility.Collapsed;
                }
                return global::System.Windows.Visibility.Visible;
            }
        }

        /// <summary>
        /// Right for the account comment of the selected movement. It is Hidden unless there are
        /// entries, a current entry, a non-empty movement list and a current movement. In that case
        /// the movement strategy decides from the dossier, fiscal year and movement account.
        /// </summary>
        [Lanlavik.Data.DependOn("CurrentItems.CurrentPosition")]
        [Lanlavik.Data.DependOn("CurrentItems.CurrentItem.ListeMouvement.CurrentPosition")]
        [Lanlavik.Data.DependOn("CurrentItems.CurrentItem.ListeMouvement.CurrentItem.CompteId")]
        public Rights.RightType CptCommentaireRightType
        {
            get
            {
                if (!Lanlavik.Data.EnumerableHelper.IsNullOrEmpty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures.EcritureUIView>((global::System.Collections.Generic.IEnumerable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures.EcritureUIView>)this.CurrentItems) && this.CurrentItems.CurrentItem != null && !Lanlavik.Data.EnumerableHelper.IsNullOrEmpty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures.MouvementUIView>((global::System.Collections.Generic.IEnumerable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures.MouvementUIView>)this.CurrentItems.CurrentItem.ListeMouvement) && this.CurrentItems.CurrentItem.ListeMouvement.CurrentItem != null)
                {
                    Lanlavik.Data.BusinessResult<Rights.RightType> res = this.MouvementStrategieBase.DonnerDroitCptCommentaire(this.CurrentItems.CurrentItem.DossierId, this.CurrentItems.CurrentItem.ExerciceId, this.CurrentItems.CurrentItem.ListeMouvement.CurrentItem.CompteId);
                    base.CheckBusinessResult(res);
                    return res.Value;
                }
                return Rights.RightType.Hidden;
            }
        }

        /// <summary>
        /// True only when CptCommentaireRightType is None, and false for every other right. It is
        /// re-evaluated whenever that right changes.
        /// </summary>
        [Lanlavik.Data.DependOn("CptCommentaireRightType")]
        public bool OuvrirConsultationCptCommentaire
        {
            get
            {
                if (this.CptCommentaireRightType == Rights.RightType.None)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Right for the entry's class field. It is Hidden when there is no current entry or when
        /// the dossier, fiscal year or journal id is empty.
        /// </summary>
        [Lanlavik.Data.DependOn("CurrentItems.CurrentItem.ProvenanceEcriture")]
        [Lanlavik.Data.DependOn("CurrentItems.CurrentItem.DossierId")]
        [Lanlavik.Data.DependOn("CurrentItems.CurrentItem.ExerciceId")]
        [Lanlavik.Data.DependOn("CurrentItems.CurrentItem.JournalId")]
        public Rights.RightType ClasseEcritureRightType
        {
            get
            {
                Lanlavik.Data.BusinessResult<Rights.RightType> res = new Lanlavik.Data.BusinessResult<Rights.RightType>();
                // CurrentItems itself is dereferenced here without a null test, unlike the other
                // getters in this class.
                if (this.CurrentItems.CurrentItem == null || Lanlavik.GuidHelper.IsNullOrEmpty(this.CurrentItems.CurrentItem.DossierId) || Lanlavik.GuidHelper.IsNullOrEmpty(this.CurrentItems.CurrentItem.ExerciceId) || Lanlavik.GuidHelper.IsNullOrEmpty(this.CurrentItems.CurrentItem.JournalId))
                {
                    res.Value = Rights.RightType.Hidden;
                }
                else if (!base.States.IsActive(SaisieEcrituresModuleBase.InitialisationSuiteChangementExo))
                {
                    // The strategy is asked only while the InitialisationSuiteChangementExo state
                    // is inactive. While that state is active, the value of the freshly built
                    // result is returned.
                    res = this.EcritureStrategieBase.DonnerDroitClasseEcritureMouvement(this.CurrentItems.CurrentItem.UpdatingEntity, this.ContexteSaisieCourant.ModeAffichage);
                    base.CheckBusinessResult(res);
                }
                return res.Value;
            }
        }

        /// <summary>
        /// Right for the movement account field. It starts at Update and stays Update when there
        /// are no entries or no current entry.
        /// </summary>
        [Lanlavik.Data.DependOn("CurrentItems.CurrentPosition")]
        [Lanlavik.Data.DependOn("CurrentItems.CurrentItem.MontantDebit")]
        [Lanlavik.Data.DependOn("CurrentItems.CurrentItem.MontantCredit")]
        [Lanlavik.Data.DependOn("EstRecapTVAAAfficher")]
        public Rights.RightType CompteMvtRightType
        {
            get
            {
                Rights.RightType ret = Rights.RightType.Update;
                if (!Lanlavik.Data.EnumerableHelper.IsNullOrEmpty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures.EcritureUIView>((global::System.Collections.Generic.IEnumerable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures.EcritureUIView>)this.CurrentItems) && this.CurrentItems.CurrentItem != null)
                {
                    // A temporary entry gets None only if its header passes ControlerEntete
                    // (called with EstRecapTVAAAfficher). A failing header keeps Update. An entry
                    // in any other state always gets None.
                    if (this.EcritureStrategieBase.DonnerEtatEcriture(this.CurrentItems.CurrentItem) == Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.EtatEcriture.Temporaire)
                    {
                        if (this.CurrentItems.CurrentItem.ControlerEntete(this.EstRecapTVAAAfficher).IsSuccess)
                        {
                            ret = Rights.RightType.None;
                        }
                    }
                    else
                    {
                        ret = Rights.RightType.None;
                    }
                }
                return ret;
            }
        }

        /// <summary>
        /// Stored through the module's property descriptor. The balance getters and the comment
        /// icon right depend on it, so changing it makes them be read again.
        /// </summary>
        public bool InfosComplementairesVisible
        {
            get
            {
                return base.GetValue<bool>((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<bool>)SaisieEcrituresModuleBase.InfosComplementairesVisibleProperty);
            }
            set
            {
                base.SetValue<bool>((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<bool>)SaisieEcrituresModuleBase.InfosComplementairesVisibleProperty, value);
            }
        }

        /// <summary>
        /// Balance text for the current entry's counterpart account, taken from the balance cache.
        /// It returns empty when there is no current entry, no counterpart account or journal, the
        /// refresh state is active, the extra-info panel is hidden, or the counterpart info right
        /// is Hidden.
        /// </summary>
        [Lanlavik.Data.DependOn("CurrentItems.CurrentItem.CompteContrepartieId")]
        [Lanlavik.Data.DependOn("CurrentItems.CurrentPosition")]
        [Lanlavik.Data.DependOn("InfosComplementairesVisible")]
        [Lanlavik.Data.DependOn("CurrentItems.CurrentItem.JournalId")]
        [Lanlavik.Data.DependOn("JournalMaitreId")]
        [Lanlavik.Data.DependOn("CurrentItems.CurrentItem.InfosCompteContrepartieRightType")]
        public string SoldeCompteContrepartie
        {
            get
            {
                global::System.Nullable<global::System.Guid> compteId = null, journalId = null;
                if (this.CurrentItems == null || this.CurrentItems.CurrentItem == null)
                {
                    return string.Empty;
                }
                // The counterpart account and journal are read only if the display-mode lookup
                // succeeds. A failed lookup leaves them null, and the next test returns empty.
                Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ModeAffichageJournal> modeAffichageBR = this.EcritureStrategieBase.DonnerModeAffichageJournal();
                if (base.CheckBusinessResult(modeAffichageBR) && this.CurrentItems != null && this.CurrentItems.CurrentItem != null)
                {
                    compteId = this.CurrentItems.CurrentItem.CompteContrepartieId;
                    journalId = new global::System.Nullable<global::System.Guid>(this.CurrentItems.CurrentItem.JournalId);
                }
                // An empty or null id on either side gives an empty text.
                if (Lanlavik.GuidHelper.IsNullOrEmpty(compteId) || Lanlavik.GuidHelper.IsNullOrEmpty(journalId))
                {
                    return string.Empty;
                }
                // While the rafraichissementEcriture state is active, or while the extra-info
                // panel is hidden, nothing is looked up or loaded.
                if (!base.States.IsActive(this.rafraichissementEcriture) && this.InfosComplementairesVisible)
                {
                    if (this.CurrentItems.CurrentItem.InfosCompteContrepartieRightType == Rights.RightType.Hidden)
                    {
                        return string.Empty;
                    }
                    SaisieEcrituresModuleBase.BalanceCompte balanceCompte = null;
                    // This lookup and the cache key use the module-level DossierId and ExerciceId,
                    // not the entry's own ids as SoldeCompteMouvement does.
                    Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations.ModeCalculCptBalance> modeCalculBR = this.EcritureStrategieBase.DonnerModeCalculBalance(SaisieEcrituresModuleBase.DossierId, this.ExerciceId, journalId.Value);
                    if (base.CheckBusinessResult(modeCalculBR))
                    {
                        // The key combines the fiscal year, the counterpart account and the
                        // calculation mode. The null and false arguments are passed unchanged.
                        Lanlavik.Data.BusinessResult<Lanlavik.Data.EntityKey> cle = this.CreerEntityKeyBalanceCompte(this.ExerciceId, compteId.Value, modeCalculBR.Value, null, false);
                        if (base.CheckBusinessResult(cle) && cle.Value != null)
                        {
                            // On a cache hit, the cached balance is formatted. On a miss, the else
                            // branch starts a load.
                            if (this.CacheResultatCptBalance.TryGetByTechnicalKey(cle.Value, out balanceCompte))
                            {
                                // The default currency comes from the entry context's
                                // DeviseParDefautId. If it can't be read, the getter falls through
                                // to an empty string.
                                Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.Devises.Devise> devisePardefautBR = base.InstanceFor<Lanlavik.CFGIP.General.Production.Devises.DevisesBusinessDataProvider>((Lanlavik.ComponentModel.IObjectDescription<Lanlavik.CFGIP.General.Production.Devises.DevisesBusinessDataProvider>)Lanlavik.CFGIP.General.Production.Devises.DevisesBusinessDataProvider.DefaultDescription).LireDevise(Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.GetContext(this).DeviseParDefautId);
                                if (base.CheckBusinessResult(devisePardefautBR) && devisePardefautBR.Value != null)
                                {
                                    return EcritureRules.DonnerSoldeCompteAvecQte(SaisieEcrituresModuleBase.DossierId, this.ExerciceId, balanceCompte.ResultatCalculBalance, devisePardefautBR.Value, (IFournisseurDonneesSaisieEcriture)this.FournisseurDonneesEcriture);
                                }
                            }
                            else
                            {
                                // Starts an asynchronous load for this account and returns empty
                                // for now. The property's own name and the dossier's
                                // account-number length are passed with the other key parts.
                                this._balanceCompteContrepartieProvider.ChargerInfosCompteAsync(SaisieEcrituresModuleBase.DossierId, this.ExerciceId, compteId.Value, modeCalculBR.Value, null, "SoldeCompteContrepartie", this.InstanceFor<ContextDossierCourant>((Lanlavik.ComponentModel.IObjectDescription<Lanlavik.Compta.ComptaGenerale.ContextDossierCourant>)Lanlavik.Compta.ComptaGenerale.ContextDossierCourant.Description).TailleNumeroCompte);
                            }
                        }
                    }
                    else
                    {
                        return string.Empty;
                    }
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Balance text for the account of the selected movement. It works like
        /// SoldeCompteContrepartie but uses the current entry's own dossier, fiscal year and
        /// journal ids, and its own balance provider.
        /// </summary>
        [Lanlavik.Data.DependOn("InfosComplementairesVisible")]
        [Lanlavik.Data.DependOn("CurrentItems.CurrentPosition")]
        [Lanlavik.Data.DependOn("CurrentItems.CurrentItem.JournalId")]
        [Lanlavik.Data.DependOn("CurrentItems.CurrentItem.ListeMouvement.CurrentPosition")]
        [Lanlavik.Data.DependOn("CurrentItems.CurrentItem.ListeMouvement.CurrentItem.CompteId")]
        public string SoldeCompteMouvement
        {
            get
            {
                // All of these must hold before anything is looked up: no refresh in progress, the
                // extra-info panel visible, and a current entry, a movement list and a selected
                // movement.
                if (!base.States.IsActive(this.rafraichissementEcriture) && this.InfosComplementairesVisible && this.CurrentItems != null && this.CurrentItems.CurrentItem != null && this.CurrentItems.CurrentItem.ListeMouvement != null && this.CurrentItems.CurrentItem.ListeMouvement.CurrentItem != null)
                {
                    if (Lanlavik.GuidHelper.IsNullOrEmpty(this.CurrentItems.CurrentItem.ListeMouvement.CurrentItem.CompteId))
                    {
                        return string.Empty;
                    }
                    SaisieEcrituresModuleBase.BalanceCompte balanceCompte = null;
                    // The calculation mode depends on the entry's journal, so two entries in
                    // different journals can use different cache keys for the same account.
                    Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations.ModeCalculCptBalance> modeCalculBR = this.EcritureStrategieBase.DonnerModeCalculBalance(this.CurrentItems.CurrentItem.DossierId, this.CurrentItems.CurrentItem.ExerciceId, this.CurrentItems.CurrentItem.JournalId);
                    if (base.CheckBusinessResult(modeCalculBR))
                    {
                        Lanlavik.Data.BusinessResult<Lanlavik.Data.EntityKey> cle = this.CreerEntityKeyBalanceCompte(this.CurrentItems.CurrentItem.ExerciceId, this.CurrentItems.CurrentItem.ListeMouvement.CurrentItem.CompteId, modeCalculBR.Value, null, false);
                        if (base.CheckBusinessResult(cle) && cle.Value != null)
                        {
                            if (this.CacheResultatCptBalance.TryGetByTechnicalKey(cle.Value, out balanceCompte))
                            {
                                Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.Devises.Devise> devisePardefautBR = base.InstanceFor<Lanlavik.CFGIP.General.Production.Devises.DevisesBusinessDataProvider>((Lanlavik.ComponentModel.IObjectDescription<Lanlavik.CFGIP.General.Production.Devises.DevisesBusinessDataProvider>)Lanlavik.CFGIP.General.Production.Devises.DevisesBusinessDataProvider.DefaultDescription).LireDevise(Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.GetContext(this).DeviseParDefautId);
                                if (base.CheckBusinessResult(devisePardefautBR) && devisePardefautBR.Value != null)
                                {
                                    return EcritureRules.DonnerSoldeCompteAvecQte(this.CurrentItems.CurrentItem.DossierId, this.CurrentItems.CurrentItem.ExerciceId, balanceCompte.ResultatCalculBalance, devisePardefautBR.Value, (IFournisseurDonneesSaisieEcriture)this.FournisseurDonneesEcriture);
                                }
                            }
                            else
                            {
                                // On a cache miss, a load is started through the movement-balance
                                // provider with this property's name, and an empty string is
                                // returned.
                                this._balanceCompteMvtProvider.ChargerInfosCompteAsync(this.CurrentItems.CurrentItem.DossierId, this.CurrentItems.CurrentItem.ExerciceId, this.CurrentItems.CurrentItem.ListeMouvement.CurrentItem.CompteId, modeCalculBR.Value, null, "SoldeCompteMouvement", this.InstanceFor<ContextDossierCourant>((Lanlavik.ComponentModel.IObjectDescription<Lanlavik.Compta.ComptaGenerale.ContextDossierCourant>)Lanlavik.Compta.ComptaGenerale.ContextDossierCourant.Description).TailleNumeroCompte);
                            }
                        }
                    }
                    else
                    {
                        return string.Empty;
                    }
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Tooltip for the counterpart account. It joins the account number, label and balance with
        /// single spaces. For example, number 411000, label Clients and an empty balance give
        /// "411000 Clients " with a trailing space.
        /// </summary>
        [Lanlavik.Data.DependOn("CurrentItems.CurrentItem.NumeroCompteContrepartieInfos")]
        [Lanlavik.Data.DependOn("CurrentItems.CurrentItem.LibelleCompteContrepartieInfos")]
        [Lanlavik.Data.DependOn("SoldeCompteContrepartie")]
        public string CptContrepartieInfoBulle
        {
            get
            {
                if (this.CurrentItems != null && this.CurrentItems.CurrentItem != null)
                {
                    return string.Format((global::System.IFormatProvider)global::System.Globalization.CultureInfo.CurrentUICulture, "{0} {1} {2}", this.CurrentItems.CurrentItem.NumeroCompteContrepartieInfos, this.CurrentItems.CurrentItem.LibelleCompteContrepartieInfos, (object)this.SoldeCompteContrepartie);
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Same layout as CptContrepartieInfoBulle, with the monthly counterpart balance as the
        /// third part. It returns empty when there is no current entry.
        /// </summary>
        [Lanlavik.Data.DependOn("CurrentItems.CurrentItem.NumeroCompteContrepartieInfos")]
        [Lanlavik.Data.DependOn("CurrentItems.CurrentItem.LibelleCompteContrepartieInfos")]
        [Lanlavik.Data.DependOn("SoldeCompteContrepartieMensuel")]
        public string CptContrepartieMensuelInfoBulle
        {
            get
            {
                if (this.CurrentItems != null && this.CurrentItems.CurrentItem != null)
                {
                    return string.Format((global::System.IFormatProvider)global::System.Globalization.CultureInfo.CurrentUICulture, "{0} {1} {2}", this.CurrentItems.CurrentItem.NumeroCompteContrepartieInfos, this.CurrentItems.CurrentItem.LibelleCompteContrepartieInfos, (object)this.SoldeCompteContrepartieMensuel);
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Tooltip for the selected movement's account, in the form number, label, balance. It is
        /// empty unless there is a current entry with a selected movement.
        /// </summary>
        [Lanlavik.Data.DependOn("CurrentItems.CurrentItem.ListeMouvement.CurrentItem.CompteNumero")]
        [Lanlavik.Data.DependOn("CurrentItems.CurrentItem.ListeMouvement.CurrentItem.CompteLibelle")]
        [Lanlavik.Data.DependOn("SoldeCompteMouvement")]
        public string CptMvtCourantInfoBulle
        {
            get
            {
                if (this.CurrentItems != null && this.CurrentItems.CurrentItem != null && this.CurrentItems.CurrentItem.ListeMouvement != null && this.CurrentItems.CurrentItem.ListeMouvement.CurrentItem != null)
                {
                    return string.Format((global::System.IFormatProvider)global::System.Globalization.CultureInfo.CurrentUICulture, "{0} {1} {2}", this.CurrentItems.CurrentItem.ListeMouvement.CurrentItem.CompteNumero, this.CurrentItems.CurrentItem.ListeMouvement.CurrentItem.CompteLibelle, (object)this.SoldeCompteMouvement);
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// The entry balance field gets Update when the entry's displayed balance text is
        /// non-empty. It is Hidden when that text is empty or when there is no current entry.
        /// </summary>
        [Lanlavik.Data.DependOn("CurrentItems.CurrentItem.SoldeEcritureAffiche")]
        [Lanlavik.Data.DependOn("CurrentItems.CurrentPosition")]
        public Rights.RightType SoldeEcritureRightType
        {
            get
            {
                if (this.CurrentItems == null || this.CurrentItems.CurrentItem == null)
                {
                    return Rights.RightType.Hidden;
                }
                if (!string.IsNullOrEmpty(this.CurrentItems.CurrentItem.SoldeEcritureAffiche))
                {
                    return Rights.RightType.Update;
                }
                return Rights.RightType.Hidden;
            }
        }
    }
}
