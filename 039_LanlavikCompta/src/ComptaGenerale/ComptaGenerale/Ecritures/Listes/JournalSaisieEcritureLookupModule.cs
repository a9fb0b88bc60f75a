using System;
using System.Collections.Generic;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Views;
using Lanlavik.Data;
using Lanlavik.Data.Query;
using Lanlavik.Windows;
using System.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes
{
    /// <summary>
    /// Notification de recherche d'un journal par modèle d'écriture
    /// </summary>
    public static class NotificationLookupJournal
    {
        #region Champs

        private static ObjectDescription<UINotifier<RechercheJournalEventArgs>> _description;

        #endregion

        #region Propriétés

        /// <summary>
        /// Notification de recherche de journal par modèle
        /// </summary>
        public static ObjectDescription<UINotifier<RechercheJournalEventArgs>> RechercheJournalParModeleNotifierDescription
        {
            // Unit scope; created lazily on first access with no lock.
            get { return _description ?? (_description = new ObjectDescription<UINotifier<RechercheJournalEventArgs>>(ObjectScope.Private)); }
        }

        #endregion
    }

     /// <summary>
     /// Lookup du journal
     /// </summary>
    public class JournalSaisieEcritureLookupModule : JournalLookupModuleBase<JournalSaisieEcritureLookupModule, Guid>
    {
        #region Surcharge LookupModuleBase

        /// <summary>
        /// <see cref="JournalLookupModuleBase{TModuleLookup,TKey}.KeyToEntity"/>
        /// </summary>
        protected override Journal KeyToEntity(Guid key)
        {
            // Returns null when loading fails; the failure is reported by CheckBusinessResult.
            var entity = JournalDataProvider.ChargerJournal(Entity.Params.Filtres.DossierId,
                Entity.Params.Filtres.ExerciceId,
                key);
            CheckBusinessResult(entity);
            return entity.IsSuccess ? entity.Value : null;
        }

        /// <summary>
        /// <see cref="JournalLookupModuleBase{TModuleLookup,TKey}.EntityToKey"/>
        /// </summary>
        protected override Guid EntityToKey(Journal entity)
        {
            return entity.Id;
        }

        /// <summary>
        /// Méthode de recherche en prenant en compte les modèles d'écriture. Si la recherche ne discrimine pas de journal, on recherche directement dans l'ensemble des journaux. Si la recherche retourne un seul journal, que l'on ferme puis que l'on rouvre l'agrid, 
        /// la recherche sera effectuée dans les journaux retournés par la recherche précédente (comportement par défaut). Les autres recherches à l'intérieur de l'agrid se feront par contre sur l'ensemble des journaux comme souhaité. Si un modèle est définitivement 
        /// affecté, on le charge et la UINotifier <see cref="RechercheJournalEventArgs"/> de <see cref="NotificationLookupJournal.RechercheJournalParModeleNotifierDescription"/> est utilisée. L'observer appelera sélectionnera le modèle dans le lookup du modèle et appliquera 
        /// le modèle.  Si le modèle est un etalon le modèle est d'abord copié dans le dossier utilisateur. Sinon la recherche s'effectue de maniére habituelle.
        /// </summary>
        protected override JournalView Search(QuerySearchParams param, QuerySearchOptions options, out String autocompletion)
        {
            // The typed text is kept here because param.Criteria may be swapped for the journal
            // code further down.
            var criteria = param.Criteria.ToString();
            string journalTrouve = null;
            autocompletion = param.Criteria.ToString();
            var journal = base.Search(param, options, out autocompletion);

            // The model code search only runs when a normal journal search finds nothing for a
            // non-empty text.
            if(!String.IsNullOrEmpty(criteria) && journal == null)
            {
                var filtre = new FiltreEcritureModele();
                filtre.DossierId = this.Params.Entity.Filtres.DossierId;
                filtre.ExerciceId = this.Params.Entity.Filtres.ExerciceId;
                // A null type list leaves the filter without types, while an empty list gives the
                // filter an empty type list; the two cases are kept apart.
                if (this.Params.Entity.Filtres.ListeTypesJournaux != null)
                {
                    filtre.TypesJournaux = new List<TypeJournal>();
                    if (this.Params.Entity.Filtres.ListeTypesJournaux.Count > 0)
                    {
                        filtre.TypesJournaux.AddRange(this.Params.Entity.Filtres.ListeTypesJournaux);
                    }
                }
                Guid? codeModeleTrouve = null;
                bool modeleTrouveRechercheJournal = false;
                String violationMessages = String.Empty;
                bool modeleIssusEtalon = false;

                var ecritureModeleView = InstanceFor<EcritureModeleDescDataProvider>().RechercheModeleParCode(criteria, filtre); 
                // DonneeIncorrecte violations are not passed to CheckBusinessResult; they are
                // gathered and shown later in a single warning.
                if (!ecritureModeleView.HasViolations(BusinessErrorKindsCompta.Common.DonneeIncorrecte))
                {
                    CheckBusinessResult(ecritureModeleView);
                }
                if (ecritureModeleView.Value != null && ecritureModeleView.Value.EcritureLiee != null)
                {
                    journalTrouve = ecritureModeleView.Value.EcritureLiee.JournalCode;
                    codeModeleTrouve = ecritureModeleView.Value.Id;
                    modeleTrouveRechercheJournal = true;
                }
                if (ecritureModeleView.HasViolations(BusinessErrorKindsCompta.Common.DonneeIncorrecte))
                {
                    violationMessages = ecritureModeleView.GetAllViolationMessages(BusinessErrorKindsCompta.Common.DonneeIncorrecte);
                }
                // The standard (etalon) models are only searched when no dossier model was found
                // and no incorrect-data violation came back.
                if (ecritureModeleView.Value == null && !ecritureModeleView.HasViolations(BusinessErrorKindsCompta.Common.DonneeIncorrecte))
                {
                    var ecritureModeleEtalonView = InstanceFor<EcritureModeleDescDataProvider>().RechercheModeleEtalonParCode(criteria, filtre);
                    if (!ecritureModeleEtalonView.HasViolations(BusinessErrorKindsCompta.Common.DonneeIncorrecte))
                    {
                        CheckBusinessResult(ecritureModeleEtalonView);
                    }

                    if (ecritureModeleEtalonView.Value != null && ecritureModeleEtalonView.Value.DisposeEcritureLiee)
                    {
                        journalTrouve = ecritureModeleEtalonView.Value.CodeJournalEcritureLiee;
                        codeModeleTrouve = ecritureModeleEtalonView.Value.ModeleEcritureDescEtalonId;
                        modeleTrouveRechercheJournal = true;
                        // The standard model is prepared for use in the current dossier, with the
                        // account number length of the current dossier.
                        var prepare = this.InstanceFor<EcritureModeleDescDataProvider>().PreparerUtilisationModeleEtalon(ecritureModeleEtalonView.Value, Params.Entity.Filtres.DossierId, Params.Entity.Filtres.ExerciceId, InstanceFor<ContextDossierCourant>().TailleNumeroCompte);
                        if (!prepare.IsSuccess)
                        {
                            // When the preparation fails, the model and journal are cleared, so
                            // only the violation warning is shown.
                            violationMessages = prepare.GetAllViolationMessages();
                            codeModeleTrouve = null;
                            journalTrouve = null;
                        }
                        else
                        {
                            modeleIssusEtalon = true;
                            if (prepare.Value != null && prepare.Value.ListeJournalCree != null)
                            {
                                foreach (var item in prepare.Value.ListeJournalCree)
                                {
                                    // Loads the journal that was created with the code of the
                                    // linked entry's journal, before the search by code below.
                                    if (String.Equals(item.Value, journalTrouve))
                                    {
                                        JournalDataProvider.ChargerJournal(Params.Entity.Filtres.DossierId, Params.Entity.Filtres.ExerciceId, item.Key);
                                    }
                                }
                            }
                        }
                    }
                    if (ecritureModeleEtalonView.HasViolations(BusinessErrorKindsCompta.Common.DonneeIncorrecte))
                    {
                        violationMessages = ecritureModeleEtalonView.GetAllViolationMessages(BusinessErrorKindsCompta.Common.DonneeIncorrecte);                        
                    }
                }
                // Both a model id and a journal code are needed to go on; otherwise any gathered
                // violations are shown instead.
                if (!GuidHelper.IsNullOrEmpty(codeModeleTrouve) && !String.IsNullOrEmpty(journalTrouve))
                {
                    if (modeleTrouveRechercheJournal)
                    {
                        autocompletion = journalTrouve;
                        // The search is run again with the journal code in place of the model
                        // code, and the typed text is replaced.
                        param.Criteria = journalTrouve;
                        journal = base.Search(param, options, out autocompletion);
                        if (journal != null)
                        {
                            // Carries the original typed text and the model so the observer can
                            // select and apply that model.
                            RechercheJournalEventArgs args = new RechercheJournalEventArgs { JournalId = journal.Id, TexteRecherche = criteria, CodeModeleTrouve = codeModeleTrouve, ModeleIssusEtalon = modeleIssusEtalon };
                            this.InstanceFor<UINotifier<RechercheJournalEventArgs>>(NotificationLookupJournal.RechercheJournalParModeleNotifierDescription).Notify(args);
                        }
                        else
                        {
                            // For a model taken from a standard model, a journal that cannot be
                            // found raises no error here.
                            if (!modeleIssusEtalon)
                            {
                                CheckBusinessError(BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.Ecritures.ModelesEcritureErrors.JournalNecessaire", journalTrouve);
                            }
                        }
                    }
                    else
                    {
                        DialogBox.Warning(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.ModeleEcritureLookup.ModeleVide"), MessageBoxButton.OK);
                    }
                }
                else if (!String.IsNullOrEmpty(violationMessages))
                {
                    DialogBox.Warning(violationMessages, MessageBoxButton.OK);
                }                
            }
            return journal;
        }

        #endregion
    }

    /// <summary>
    /// Message qui notifie que le lookup journal a effectué une recherche par modèle
    /// </summary>
    public class RechercheJournalEventArgs : EventArgs
    {
        /// <summary>
        /// Identifiant du journal trouvé
        /// </summary>
        [Key]
        public Guid JournalId { get; set; }

        /// <summary>
        /// Critere de recherche
        /// </summary>
        public string TexteRecherche { get; set; }

        /// <summary>
        /// Code modele d'écriture trouvé
        /// </summary>
        public Guid? CodeModeleTrouve { get; set; }

        /// <summary>
        /// Indique si le modèle utilisé est issu d'un modèle étalon
        /// </summary>
        public bool ModeleIssusEtalon { get; set; }
    }
}
