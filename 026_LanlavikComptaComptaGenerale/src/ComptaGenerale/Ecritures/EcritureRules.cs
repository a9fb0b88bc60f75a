/*
 * Validates, completes and stamps accounting entries (Ecriture), and traces changes to entries of
 * TypeJournal.AN journals. Static helpers build and compare NiveauContenuEcriture flag sets, merge
 * content from a source entry into a target, and fill the creation date, origin and a time-based
 * NoOrdre before saving. The instance path starts at ControlerEcriture: the header is checked
 * first, then each movement goes through a chain of checks, many of them delegated to the lazily
 * created MouvementRules. For new entries the counterpart totals are checked last. The TVA
 * presence check can pause on ConfirmationCodeTVAPresentEvent, and the handler decides through
 * Continuer whether validation stops.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.External.ComptaGenerale.Ecritures.CollecteEcriture;
using Lanlavik.Data;
using Lanlavik.Diagnostics;
using Lanlavik.Diagnostics.Tracing;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    public partial class EcritureRules
    {
        /// <summary>
        /// Traçage si modification ecriture a nouveau et base local pour les comptables
        /// </summary>
        /// <remarks>Traçage en base pour le support en cas de BLQ ultérieur</remarks>
        /// <param name="idModifEcritureANouveau">identifiant de la modification pour tracer correctement les écritures à nouveau</param>
        /// <param name="ecriture">écriture modifiée</param>
        /// <param name="moduleAppelant">module appelant</param>
        /// <param name="brBaseCollaborative">permet de savoir si le dossier est collaboratif</param>
        public static void TracerModificationEcritureANouveau(Guid? idModifEcritureANouveau, Ecriture ecriture,
            ModuleAppelant moduleAppelant, BusinessResult<bool> brBaseCollaborative)
        {
            // Traces only when all three hold: an id was produced earlier (for example by the
            // overload that checks the journal), the collaborative lookup succeeded, and it
            // reported a non-collaborative dossier. A failed lookup means no trace at all.
            if (!GuidHelper.IsNullOrEmpty(idModifEcritureANouveau) && brBaseCollaborative.IsSuccess && !brBaseCollaborative.Value)
            {
                TracerModificationEcritureANouveauInternal(ecriture, moduleAppelant, idModifEcritureANouveau.Value);
            }
        }

        /// <summary>
        /// Traçage si modification ecriture a nouveau et base local pour les comptables
        /// </summary>
        /// <remarks>Traçage en base pour le support en cas de BLQ ultérieur</remarks>
        /// <param name="ecriture">écriture modifiée</param>
        /// <param name="moduleAppelant">module appelant</param>
        /// <param name="brBaseCollaborative">permet de savoir si le dossier est collaboratif</param>
        public static Guid? TracerModificationEcritureANouveau(IFournisseurDonneesEcritureService fournisseurDonneesEcriture,
            Ecriture ecriture, ModuleAppelant moduleAppelant, BusinessResult<bool> brBaseCollaborative)
        {
            // Stays null when the dossier is collaborative, the lookup failed, or the journal
            // cannot be loaded or is not of type AN.
            Guid? idModifEcritureANouveau = null;
            // The trace is written only for entries in an opening journal (TypeJournal.AN).
            // The returned id is null otherwise, so callers can pass it to the other overload to
            // tie later traces to the same modification.
            if (brBaseCollaborative.IsSuccess && !brBaseCollaborative.Value)
            {
                //Récupérer le journal
                BusinessResult<Journal> brJournal = fournisseurDonneesEcriture.DonnerJournal(
                    dossierId: ecriture.DossierId,
                    exerciceId: ecriture.EcritureInfosBase.ExerciceId,
                    journalId: ecriture.EcritureInfosBase.JournalId);

                //tracer ecriture a nouveau
                if (brJournal.IsSuccess &&
                    brJournal.Value != null &&
                    brJournal.Value.TypeJournal == TypeJournal.AN)
                {
                    // A new Guid is made on each traced call, so two calls for the same entry give
                    // two distinct ids.
                    idModifEcritureANouveau = Guid.NewGuid();
                    TracerModificationEcritureANouveauInternal(ecriture, moduleAppelant, idModifEcritureANouveau.Value);
                }
            }
            return idModifEcritureANouveau;
        }

        /// <summary>
        /// Traçage si modification ecriture a nouveau et base local pour les comptables
        /// </summary>
        /// <remarks>Traçage en base pour le support en cas de BLQ ultérieur</remarks>
        /// <param name="ecriture">écriture modifiée</param>
        /// <param name="moduleAppelant">module appelant</param>
        /// <param name="idModifEcritureANouveau">identifiant de la modification pour tracer correctement les écritures à nouveau</param>
        private static void TracerModificationEcritureANouveauInternal(Ecriture ecriture,
                                                                       ModuleAppelant moduleAppelant,
                                                                       Guid idModifEcritureANouveau)
        {
            // The plain trace lines give the id, the caller, the entry's label, piece number,
            // piece date and id, and the current stack trace. The TrackEvent below carries the
            // same data as named properties.
            Trace.WriteLine("MODIFICATION Ecriture ANouveau [" + idModifEcritureANouveau + "]");
            Trace.WriteLine("par " + moduleAppelant + " / "
                + ecriture.EcritureInfosBase.Libelle + " / "
                + ecriture.EcritureInfosBase.NoPiece + " / "
                + ecriture.EcritureInfosBase.DatePiece + " / "
                + ecriture.EcritureInfosBase.Id + " : ");
            Trace.WriteLine(Environment.StackTrace);

            // The property names and the event name are read from application resources, so
            // changing those resource keys changes the tracked event's shape.
            TraceEventParameters parameters = new TraceEventParameters();
            parameters.SetProperty(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.TraceModuleAppelant"),
                moduleAppelant.ToString());
            parameters.SetProperty(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.TraceIdTransitionEcriture"),
               idModifEcritureANouveau.ToString());
            if (ecriture.EcritureInfosBase != null)
            {
                // An empty or null label or piece number is stored as an empty string rather than
                // being left out of the event.
                parameters.SetProperty(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.TraceLibelleEcritureAN"),
                  ecriture.EcritureInfosBase.Libelle.IsNotNullOrEmpty() ? ecriture.EcritureInfosBase.Libelle : "");
                parameters.SetProperty(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.TraceNoPieceEcrAN"),
                 ecriture.EcritureInfosBase.NoPiece.IsNotNullOrEmpty() ? ecriture.EcritureInfosBase.NoPiece : "");
                parameters.SetProperty(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.TraceDatePieceEcritureAN"),
                 ecriture.EcritureInfosBase.DatePiece.ToString());
                parameters.SetProperty(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.TraceIdEcritureAN"),
                 ecriture.EcritureInfosBase.Id.ToString());
            }
            Trace.TrackEvent(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.TraceTVATiersAN"),
             parameters);
        }

        /// <summary>
        /// Cache for the MouvementRules instance. It is filled on first access to the
        /// MouvementRules property and reused afterwards.
        /// </summary>
        private MouvementRules _mouvementRules;
        /// <summary>
        /// Built once per EcritureRules instance through DonnerInstanceMouvementRules, so a
        /// subclass can supply its own MouvementRules by overriding that factory.
        /// </summary>
        protected virtual MouvementRules MouvementRules
        {
            get
            {
                if (_mouvementRules != null)
                    return _mouvementRules;
                _mouvementRules = this.DonnerInstanceMouvementRules();
                return _mouvementRules;
            }
        }
        public virtual MouvementRules DonnerInstanceMouvementRules()
        {
            return new MouvementRules();
        }

        /// <summary>
        /// Unlike MouvementRules, nothing is cached here: the factory is called on every access.
        /// When it returns null, _soldeMouvementParDefaut is used. The base factory always returns
        /// null, so the default is used unless a subclass overrides it.
        /// </summary>
        protected SoldeMouvement SoldeMouvement
        {
            get
            {
                SoldeMouvement soldeMouvement = this.DonnerInstanceSoldeMouvement();
                if (soldeMouvement != null)
                    return soldeMouvement;
                return _soldeMouvementParDefaut;
            }
        }
        protected virtual SoldeMouvement DonnerInstanceSoldeMouvement()
        {
            return null;
        }

        /// <summary>
        /// Raised by ControlerCodeTVAPresentDansMvts when a movement's TVA code is not found among
        /// the entry's base movements. The handler sets Continuer to false to stop validation.
        /// </summary>
        public event EventHandler<ConfirmationEventArgs> ConfirmationCodeTVAPresentEvent;
        public event EventHandler<ConfirmationEventArgs> ConfirmationTVATheoriqueDifferentEvent;
        public event EventHandler<ConfirmationEventArgs> ConfirmationMvtHTSansEquivalentTVAEvent;

        #region public static methods

        /// <summary>
        /// Donne le niveau de contenu ecriture par défaut
        /// </summary>      
        public static NiveauContenuEcriture DonnerNiveauContenuEcritureParDefaut()
        {
            // Same set as DonnerNiveauContenuEcritureSansDocument plus
            // MouvementsAvecMontantsAAfficher. Cle is in neither set.
            return NiveauContenuEcriture.Base |
                   NiveauContenuEcriture.Saisie |
                   NiveauContenuEcriture.InfoComplementaire |
                   NiveauContenuEcriture.Mouvements |
                   NiveauContenuEcriture.Commentaire |
                   NiveauContenuEcriture.MouvementsAvecMontantsAAfficher;
        }

        /// <summary>
        /// Donne le niveau de contenu ecriture sans le niveau document
        /// </summary>      
        public static NiveauContenuEcriture DonnerNiveauContenuEcritureSansDocument()
        {
            return NiveauContenuEcriture.Base |
                   NiveauContenuEcriture.Saisie |
                   NiveauContenuEcriture.InfoComplementaire |
                   NiveauContenuEcriture.Mouvements |
                   NiveauContenuEcriture.Commentaire;
        }

        /// <summary>
        /// Donne le niveau de contenu manquant pour l'écriture
        /// si le niveau manquant est None, pas de problème l'écriture contient bien le niveau désiré
        /// </summary>      
        public static NiveauContenuEcriture NiveauContenuEcritureManquant(Ecriture ecriture,
                                                                          NiveauContenuEcriture niveauSouhaite)
        {
            // Each requested flag is checked against the matching part of the entry. For example,
            // a request of Base|Mouvements on an entry that has EcritureInfosBase but a null
            // ListeMouvement returns Mouvements. Cle is never reported as missing.
            NiveauContenuEcriture niveauManquant = NiveauContenuEcriture.None;
            if ((niveauSouhaite & NiveauContenuEcriture.Base) == NiveauContenuEcriture.Base
                && ecriture.EcritureInfosBase == null)
                niveauManquant |= NiveauContenuEcriture.Base;
            if ((niveauSouhaite & NiveauContenuEcriture.InfoComplementaire) == NiveauContenuEcriture.InfoComplementaire
                && ecriture.EcritureInfosComplementaire == null)
                niveauManquant |= NiveauContenuEcriture.InfoComplementaire;
            if ((niveauSouhaite & NiveauContenuEcriture.Saisie) == NiveauContenuEcriture.Saisie
                && ecriture.EcritureInfosSaisie == null)
                niveauManquant |= NiveauContenuEcriture.Saisie;
            if ((niveauSouhaite & NiveauContenuEcriture.Commentaire) == NiveauContenuEcriture.Commentaire
                && ecriture.EcritureCommentaire == null)
                niveauManquant |= NiveauContenuEcriture.Commentaire;
            if ((niveauSouhaite & NiveauContenuEcriture.Mouvements) == NiveauContenuEcriture.Mouvements
                && ecriture.ListeMouvement == null)
                niveauManquant |= NiveauContenuEcriture.Mouvements;
            // MouvementsAvecMontantsAAfficher is judged only on ListeMouvement being non-null, the
            // same test as Mouvements, so the amounts themselves are not inspected.
            if ((niveauSouhaite & NiveauContenuEcriture.MouvementsAvecMontantsAAfficher) == NiveauContenuEcriture.MouvementsAvecMontantsAAfficher
                && ecriture.ListeMouvement == null)
                niveauManquant |= NiveauContenuEcriture.MouvementsAvecMontantsAAfficher;
            return niveauManquant;
        }

        /// <summary>
        /// Donne le niveau de contenu ecriture en fonction du niveau 
        /// depuis les booleens des contrats du domaine d'interface
        /// </summary>
        public static NiveauContenuEcriture DonnerNiveauContenuEcritureDepuisBooleen(NiveauContenuEcritureV1 niveauContenuEcritureBooleen)
        {
            // Each boolean maps to one flag. MouvementsAvecMontantsAAfficher has no boolean and is
            // never set here. Cle is assigned rather than OR-ed, which gives the same result
            // because niveau is still None at that point.
            NiveauContenuEcriture niveau = NiveauContenuEcriture.None;
            if (niveauContenuEcritureBooleen.EstCleDemande)
                niveau = NiveauContenuEcriture.Cle;
            if (niveauContenuEcritureBooleen.EstInfoBaseDemandee)
                niveau = niveau | NiveauContenuEcriture.Base;
            if (niveauContenuEcritureBooleen.EstInfosComplementaireDemandee)
                niveau = niveau | NiveauContenuEcriture.InfoComplementaire;
            if (niveauContenuEcritureBooleen.EstInfosSaisieDemandee)
                niveau = niveau | NiveauContenuEcriture.Saisie;
            if (niveauContenuEcritureBooleen.EstCommentaireDemande)
                niveau = niveau | NiveauContenuEcriture.Commentaire;
            if (niveauContenuEcritureBooleen.EstMouvementsDemande)
                niveau = niveau | NiveauContenuEcriture.Mouvements;
            return niveau;
        }


        /// <summary>
        /// Complete l'écriture à compéler avec dans le contenu demandé par le niveaux en fonction des infos de l'écriture source
        /// </summary>
        /// <param name="ecritureACompleter">écriture à compléter</param>
        /// <param name="ecritureSource">écriture source avec laquelle on complète l'écriture à compléter</param>      
        /// <param name="niveauContenuEcriACompleter">niveau de contenu associé à l'écriture à compléter</param>   
        /// <param name="niveauContenuMvtACompleter">niveau de contenu des mouvements de l'écriture à compléter</param> 
        public static void CompleterEcriture(Ecriture ecritureACompleter, Ecriture ecritureSource, NiveauContenuEcriture niveauContenuEcriACompleter, NiveauContenuMouvement niveauContenuMvtACompleter)
        {
            // Each part flagged in niveauContenuEcriACompleter is replaced wholesale by the
            // source's value, even when the source value is null. Parts that are not flagged keep
            // their current values.
            if ((niveauContenuEcriACompleter & NiveauContenuEcriture.Base) == NiveauContenuEcriture.Base)
            {
                ecritureACompleter.EcritureInfosBase = ecritureSource.EcritureInfosBase;
            }
            if ((niveauContenuEcriACompleter & NiveauContenuEcriture.InfoComplementaire) == NiveauContenuEcriture.InfoComplementaire)
            {
                ecritureACompleter.EcritureInfosComplementaire = ecritureSource.EcritureInfosComplementaire;
            }
            if ((niveauContenuEcriACompleter & NiveauContenuEcriture.Saisie) == NiveauContenuEcriture.Saisie)
            {
                ecritureACompleter.EcritureInfosSaisie = ecritureSource.EcritureInfosSaisie;
            }
            if ((niveauContenuEcriACompleter & NiveauContenuEcriture.Commentaire) == NiveauContenuEcriture.Commentaire)
            {
                ecritureACompleter.EcritureCommentaire = ecritureSource.EcritureCommentaire;
            }
            if ((niveauContenuEcriACompleter & NiveauContenuEcriture.Mouvements) == NiveauContenuEcriture.Mouvements)
            {
                // When the target has no movements, it takes the source list itself. Otherwise the
                // two lists are merged by movement Id.
                if (ecritureACompleter.ListeMouvement == null)
                {
                    ecritureACompleter.ListeMouvement = ecritureSource.ListeMouvement;
                }
                else
                {
                    Mouvement mvt = null;
                    foreach (Mouvement mouvementSource in ecritureSource.ListeMouvement)
                    {
                        // Movements are matched by Id through GuidHelper.IsEqual. A target
                        // movement without a source counterpart is kept unchanged.
                        mvt = ecritureACompleter.ListeMouvement.FirstOrDefault(m => GuidHelper.IsEqual(m.Id, mouvementSource.Id));
                        if (mvt == null)
                        {
                            // A source movement that has no match in the target is appended as is.
                            ecritureACompleter.ListeMouvement.Add(mouvementSource);
                        }
                        else
                        {
                            // A matched movement is filled field group by field group according to
                            // niveauContenuMvtACompleter.
                            MouvementRules.CompleterMouvement(mvt, mouvementSource, niveauContenuMvtACompleter);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Callers other than GrilEdition go through the full update of date, origin and order
        /// number. For GrilEdition, only a new entry whose NoOrdre is still 0 gets a number, and no
        /// dates or origin are touched.
        /// </summary>
        public static void MajDonneesAvantEnrgService(Ecriture ecritureCourante, bool estEnCreation, bool estPrestataire, ModuleAppelant appelant, NumeroOrdreEcriture numeroOrdrePrecedent)
        {
            if (appelant != ModuleAppelant.GrilEdition)
            {
                MajDonneesAvantEnrgServiceEchangesPrest(ecritureCourante, estEnCreation, estPrestataire, appelant, numeroOrdrePrecedent);
            }
            else if (ecritureCourante.EcritureInfosComplementaire.NoOrdre == 0 && estEnCreation)
            {
                MAJNoOrdreEcriture(ecritureCourante, numeroOrdrePrecedent);
            }
        }

        /// <summary>
        /// Met à jour le DateDerniereModif + l'origine d'écriture + le no d'ordre écriture
        /// </summary>
        private static void MajDonneesAvantEnrgServiceEchangesPrest(Ecriture ecritureCourante, bool estEnCreation, bool estPrestataire, ModuleAppelant appelant, NumeroOrdreEcriture numeroOrdrePrecedent)
        {
            if (estEnCreation)
            {
                // Entries created by Integration that come from EchangesPrestataires with site
                // TRANX, or from EchangesExternes with site TREXT, keep the creation date and
                // order number they already carry.
                bool estCreationEnProvenanceTRANX = appelant == ModuleAppelant.Integration
                    && ecritureCourante.EcritureInfosBase.ProvenanceEcriture == ProvenanceEcriture.EchangesPrestataires
                    && string.Equals(ecritureCourante.EcritureInfosComplementaire.SiteCreation, SiteCreationTRANX);
                bool estCreationEnProvenanceTREXT = appelant == ModuleAppelant.Integration
                    && ecritureCourante.EcritureInfosBase.ProvenanceEcriture == ProvenanceEcriture.EchangesExternes
                    && string.Equals(ecritureCourante.EcritureInfosComplementaire.SiteCreation, SiteCreationTREXT);
                if (!estCreationEnProvenanceTRANX && !estCreationEnProvenanceTREXT)
                {
                    ecritureCourante.EcritureInfosComplementaire.DateCreation = DateTime.Now;
                    MAJNoOrdreEcriture(ecritureCourante, numeroOrdrePrecedent);

                }
                // The origin is left untouched for TREXT integrations and for the Colla caller.
                // Otherwise it is set from estPrestataire.
                if (!estCreationEnProvenanceTREXT && appelant != ModuleAppelant.Colla)
                {
                    if (estPrestataire)
                    {
                        ecritureCourante.EcritureInfosComplementaire.OrigineEcriture = OrigineEcriture.Prestataire;
                    }
                    else
                    {
                        ecritureCourante.EcritureInfosComplementaire.OrigineEcriture = OrigineEcriture.EcritureCreeParExpert;
                    }

                }
            }
            // Runs on both creation and modification, so every save refreshes the last-modified
            // date.
            ecritureCourante.EcritureInfosComplementaire.DateDerniereModif = DateTime.Now;
        }

        /// <summary>
        /// The order number is the count of milliseconds since midnight, made strictly increasing
        /// through the shared NumeroOrdreEcriture. Example: at 10:30:15.250 milli is 36000000 +
        /// 1800000 + 15000 + 250 = 37815250.
        /// </summary>
        private static void MAJNoOrdreEcriture(Ecriture ecritureCourante, NumeroOrdreEcriture numeroOrdrePrecedent)
        {
            TimeSpan diff = DateTime.Now - DateTime.Today;
            // diff is always under one day, so Days is 0 and the result stays between 0 and
            // 86399999, which fits in an int.
            int milli = diff.Days * 24 * 60 * 60 * 1000 + diff.Hours * 60 * 60 * 1000 + diff.Minutes * 60 * 1000 + diff.Seconds * 1000 + diff.Milliseconds;

            if (numeroOrdrePrecedent != null)
            {
                // If the clock value does not exceed the last number issued, the last number plus
                // one is used. Two saves in the same millisecond therefore get N and N+1. The
                // counter object is updated so the next call continues from here.
                if (milli <= numeroOrdrePrecedent.DernierNumeroOrdre)
                {
                    milli = numeroOrdrePrecedent.DernierNumeroOrdre + 1;
                }
                numeroOrdrePrecedent.DernierNumeroOrdre = milli;
            }
            // With no counter supplied, the raw time value is used and uniqueness is not enforced.
            ecritureCourante.EcritureInfosComplementaire.NoOrdre = milli;
        }

        #endregion

        /// <summary>
        /// Both public overloads validate as an entry being added (ecritureEnAjout true), so the
        /// counterpart amount check always runs for them. This one also forwards estSynchro to the
        /// header check.
        /// </summary>
        public BusinessResult ControlerEcriture(IRepresentationEcriture representationEcriture, IFournisseurDonneesEcriture fournisseurDonneesEcriture, short tailleNoCompte, ModuleAppelant appelant, bool estSynchro)
        {
            return ControlerEcritureInterne(representationEcriture, fournisseurDonneesEcriture, true, tailleNoCompte, appelant, estSynchro);
        }

        public BusinessResult ControlerEcriture(IRepresentationEcriture representationEcriture, IFournisseurDonneesEcriture fournisseurDonneesEcriture, short tailleNoCompte, ModuleAppelant appelant)
        {
            return ControlerEcritureInterne(representationEcriture, fournisseurDonneesEcriture, true, tailleNoCompte, appelant);
        }

        private BusinessResult ControlerEcritureModifieeInterne(Ecriture ecriture,
                                                                Ecriture ecritureEnBase,
                                                                IFournisseurDonneesEcriture fournisseurDonneesEcriture,
                                                                bool ecritureEnAjout,
                                                                short tailleNoCompte,
                                                                bool comparerCptContrepartieMvt,
                                                                ModuleAppelant appelant)
        {
            BusinessResult br = new BusinessResult();
            // The comparison with the stored entry runs first. The full validation runs only when
            // that comparison succeeds, on a representation built from the modified entry.
            br.Merge(ControlerModification(ecriture, ecritureEnBase, appelant, comparerCptContrepartieMvt, fournisseurDonneesEcriture));
            if (br.IsSuccess)
            {
                RepresentationEcriture representationEcriture = new RepresentationEcriture();
                representationEcriture.InitialiserRepresentationEcriture(ecriture);
                br.Merge(ControlerEcritureInterne(representationEcriture, fournisseurDonneesEcriture, ecritureEnAjout, tailleNoCompte, appelant));
            }
            return br;
        }

        private BusinessResult ControlerEcritureInterne(IRepresentationEcriture representationEcriture, IFournisseurDonneesEcriture fournisseurDonneesEcriture, bool ecritureEnAjout, short tailleNoCompte, ModuleAppelant appelant, bool estSynchro = false)
        {
            BusinessResult br = new BusinessResult();
            // A failing header skips every movement check and the counterpart check, and its
            // result is returned as is.
            br.Merge(ControlerEnteteEcriture(representationEcriture, fournisseurDonneesEcriture, ecritureEnAjout, tailleNoCompte, appelant, estSynchro));
            if (br.IsSuccess)
            {
                BusinessResult mouvementResult;

                decimal? totalDebitMvt = null;
                decimal? totalCreditMvt = null;

                // liste des codeTVA présents dans les mouvements
                List<Guid> listeIdTVAPresents = DonnerListeIdTVAPresents(representationEcriture);

                // The cast yields null when the provider does not offer saisie data, and the
                // analytic movement check below is then skipped.
                IFournisseurDonneesSaisieEcriture fournisseuDonneesSaisieEcriture = fournisseurDonneesEcriture as IFournisseurDonneesSaisieEcriture;

                BusinessResult<Ecriture> brEcriture = new BusinessResult<Ecriture>();
                // Only for RglLettrage on an existing entry is the stored entry reloaded, with
                // movement base and TVA data, so that ControlerPresenceTVACompte can compare
                // against it. For every other caller brEcriture stays a newly built result.
                if (appelant == ModuleAppelant.RglLettrage && !ecritureEnAjout)
                {
                    brEcriture = fournisseurDonneesEcriture.DonnerEcriture(representationEcriture.DonnerEcriture().DossierId
                                                                         , representationEcriture.DonnerEcriture().Id
                                                                         , NiveauContenuEcriture.Mouvements
                                                                         , NiveauContenuMouvement.InfoBase | NiveauContenuMouvement.InfoTVA);
                    br.Merge(brEcriture);
                }

                foreach (IRepresentationMouvement representationMvt in representationEcriture.DonnerListeMouvement())
                {
                    // This result is merged without a break, so a failure here does not stop the
                    // remaining checks on this movement. It does keep br failed, which disables
                    // the analytic and totals steps.
                    mouvementResult = this.MouvementRules.ControlerMouvement(representationMvt, fournisseurDonneesEcriture);
                    br.Merge(mouvementResult);

                    // From here on, each failing check leaves the movement loop, so later
                    // movements are not checked at all.
                    mouvementResult = ControlerNoCptMvt(representationEcriture, representationMvt, tailleNoCompte, appelant, fournisseurDonneesEcriture);
                    br.Merge(mouvementResult);
                    if (!mouvementResult.IsSuccess)
                        break;

                    mouvementResult = ControlerPresenceSupervsolriTixte(representationMvt, representationEcriture, ecritureEnAjout, appelant, fournisseurDonneesEcriture);
                    br.Merge(mouvementResult);
                    if (!mouvementResult.IsSuccess)
                        break;

                    mouvementResult = this.MouvementRules.ControlerTVADansDate(representationMvt, representationEcriture.DonnerEcritureInfosBase().DatePiece, fournisseurDonneesEcriture);
                    br.Merge(mouvementResult);
                    if (!mouvementResult.IsSuccess)
                        break;

                    mouvementResult = this.MouvementRules.ControlerPresenceTVACompte(representationMvt, brEcriture.Value, appelant, fournisseurDonneesEcriture);
                    br.Merge(mouvementResult);
                    if (!mouvementResult.IsSuccess)
                        break;

                    BusinessResult tvaPresente = ControlerCodeTVAPresentDansMvts(representationMvt, listeIdTVAPresents, fournisseurDonneesEcriture, appelant);
                    br.Merge(tvaPresente);
                    // A missing TVA code alone does not stop the loop. The loop stops only when
                    // the confirmation handler refused to continue.
                    if (tvaPresente.HasViolations(BusinessErrorKindsCompta.Ecriture.ControleConfirmationArret))
                        break;

                    IMvtInfosTVA mvtInfosTVA = representationMvt.DonnerMvtInfosTVA();
                    IMvtInfosBase mvtInfosBase = representationMvt.DonnerMvtInfosBase();
                    IMouvement mouvement = representationMvt.DonnerMouvement();
                    // The last argument tells the compte/TVA check whether the caller is
                    // GrilEdition.
                    mouvementResult.Merge(SaisieEcrituresMvtRulesBase.ControlerCompteMvtCompteTVA(fournisseurDonneesEcriture, mvtInfosTVA.TVAId, mouvement, mvtInfosBase, mvtInfosTVA, appelant == ModuleAppelant.GrilEdition));
                    br.Merge(mouvementResult);
                    if (!mouvementResult.IsSuccess)
                        break;

                    foreach (Guid axeId in representationMvt.DonnerListeAxeId())
                    {
                        // A failure here only ends the loop over axes. The movement loop goes on,
                        // but br is now failed, so the later steps guarded by br.IsSuccess are
                        // skipped.
                        mouvementResult = this.MouvementRules.ControlerAnalytiqueExercice(representationMvt, representationMvt.DonnerListeAffectationAnalytique(axeId), fournisseurDonneesEcriture);
                        br.Merge(mouvementResult);
                        if (!mouvementResult.IsSuccess)
                            break;
                    }

                    // The analytic movement check applies only to the Compta caller, and only when
                    // the provider supplies saisie data.
                    if (br.IsSuccess && appelant == ModuleAppelant.Compta && fournisseuDonneesSaisieEcriture != null)
                    {
                        mouvementResult = ControlerAnalytiqueMouvement(fournisseuDonneesSaisieEcriture, representationEcriture, representationMvt);
                        br.Merge(mouvementResult);
                    }

                    // Only movements posted to the entry's own counterpart account add to the
                    // totals. If none match, both totals stay null when passed to
                    // ControlerMontantContrepartie.
                    if (br.IsSuccess && ecritureEnAjout && !representationEcriture.DonnerEcritureInfosBase().CompteContrepartieId.IsNullOrEmpty() &&
                        representationEcriture.DonnerEcritureInfosBase().CompteContrepartieId.IsEqual(representationMvt.DonnerMvtInfosBase().CompteId))
                    {
                        totalDebitMvt = DecimalHelper.Add(totalDebitMvt, representationMvt.DonnerMvtInfosBase().MontantDebit);
                        totalCreditMvt = DecimalHelper.Add(totalCreditMvt, representationMvt.DonnerMvtInfosBase().MontantCredit);
                    }
                    if (br.IsSuccess)
                    {
                        ControlerMontantEchancesCoherent(br, appelant, representationMvt);
                    }
                }
                // The counterpart check runs once after the loop, for entries being added, and
                // only if every previous check succeeded.
                if (ecritureEnAjout && br.IsSuccess)
                {
                    br.Merge(ControlerMontantContrepartie(representationEcriture, fournisseurDonneesEcriture, totalDebitMvt, totalCreditMvt, appelant));
                }
            }
            return br;
        }

        private static void ControlerMontantEchancesCoherent(BusinessResult br, ModuleAppelant appelant, IRepresentationMouvement representationMvt)
        {
            // The GrilEdition, ControlesRapprochementVentesAchats, Integration and Synchro callers
            // skip the due-date total check. Every other caller has it merged into br.
            switch (appelant)
            {
                case ModuleAppelant.GrilEdition:
                case ModuleAppelant.ControlesRapprochementVentesAchats:
                case ModuleAppelant.Integration:
                case ModuleAppelant.Synchro:
                    break;
                default:
                    br.Merge(ControlerMontantEchancesCoherent(representationMvt));
                    break;
            }
        }

        public static BusinessResult ControlerMontantEchancesCoherent(IRepresentationMouvement representationMvt)
        {
            IMvtInfosBase mvtInfosBase = representationMvt.DonnerMvtInfosBase();
            // A movement without base info yields an empty result, so the due-date check is
            // treated as passed.
            if (mvtInfosBase != null)
            {
                return EcheanceRules.EstTotalEcheancesMouvementCoherent(mvtInfosBase.MontantDebit, mvtInfosBase.MontantCredit,
                                                                   representationMvt.DonnerListeEcheance());
            }
            return new BusinessResult();
        }

        /// <summary>
        /// Collects the distinct TVA ids of movements typed TypeMouvementTVA.Base.
        /// ControlerCodeTVAPresentDansMvts later checks each movement's TVA code against this list.
        /// </summary>
        protected static List<Guid> DonnerListeIdTVAPresents(IRepresentationEcriture representationEcriture)
        {
            List<Guid> listeIdTVAPresents = new List<Guid>();
            foreach (IRepresentationMouvement representationMvt in representationEcriture.DonnerListeMouvement())
            {
                //récupérer le code de TVA ajouter à la liste quand c'est un mouvement de tva et que l'id de tva n'est pas nul
                // l'id de tva est nul dans le cas d'une saisie d'écriture avec TVA incluse
                if (representationMvt.DonnerMvtInfosTVA().TypeMouvementTVA.HasValue
                     && representationMvt.DonnerMvtInfosTVA().TypeMouvementTVA.Value == TypeMouvementTVA.Base
                     && !representationMvt.DonnerMvtInfosTVA().TVAId.IsNullOrEmpty()
                     && !listeIdTVAPresents.Exists(elm => elm.IsEqual(representationMvt.DonnerMvtInfosTVA().TVAId)))
                {
                    listeIdTVAPresents.Add(representationMvt.DonnerMvtInfosTVA().TVAId.Value);
                }
            }
            return listeIdTVAPresents;
        }

        public BusinessResult ControlerCodeTVAPresentDansMvts(IRepresentationMouvement representationMvt, List<Guid> listeIdTVAPresents, IFournisseurDonneesEcriture fournisseurDonneesEcriture, ModuleAppelant moduleAppelant)
        {
            var br = new BusinessResult();
            IMvtInfosTVA mvtInfosTVA = representationMvt.DonnerMvtInfosTVA();
            // Nothing is checked unless a handler is subscribed to
            // ConfirmationCodeTVAPresentEvent. With no subscriber, or no TVA id on the movement,
            // an empty result is returned.
            if (mvtInfosTVA != null && !GuidHelper.IsNullOrEmpty(mvtInfosTVA.TVAId) && this.ConfirmationCodeTVAPresentEvent != null)
            {
                // on contrôle ici que le codeTVA est dans les mouvements
                // les controles sont terminés s'il s'agit d'une confirmation (facture fournisseur ou opération divers) 

                BusinessResult<TVA> brTVA = fournisseurDonneesEcriture.DonnerTVA(representationMvt.DonnerMouvement().DossierId, mvtInfosTVA.TVAId.Value);
                br.Merge(brTVA);
                if (brTVA.IsSuccess && brTVA.Value != null)
                {
                    bool estPresent = false;
                    // A non-auto-liquidation code counts as present when some base movement
                    // carries it. An auto-liquidation code always counts as present.
                    if ((brTVA.Value.TypeOperationTVA == null || !brTVA.Value.TypeOperationTVA.EstTvaAutoLiquidation) && listeIdTVAPresents.Exists(tvaPresent => tvaPresent.IsEqual(brTVA.Value.Id)))
                    {
                        estPresent = true;
                    }
                    // dans le cas d'une autoliquidation le codeTVA n'apparaitra jamais dans les mouvements on le considere comme présent quand l'opération de TVA est une autoliquidation.
                    else if (brTVA.Value.TypeOperationTVA != null && brTVA.Value.TypeOperationTVA.EstTvaAutoLiquidation)
                    {
                        estPresent = true;
                    }

                    if (!estPresent && this.ConfirmationCodeTVAPresentEvent != null && representationMvt.DonnerMvtInfosBase() != null)
                    {
                        // The movement's account is loaded only to put its number in the
                        // confirmation message. If that load fails, no confirmation is asked and
                        // only the load result is merged.
                        BusinessResult<Compte> brResult = fournisseurDonneesEcriture.DonnerCompte(representationMvt.DonnerMouvement().DossierId, representationMvt.DonnerMvtInfosBase().ExerciceId, representationMvt.DonnerMvtInfosBase().CompteId, NiveauContenuCompte.Base);
                        br.Merge(brResult);
                        if (brResult.IsSuccess && brResult.Value != null)
                        {
                            string messageErreur = "ComptaGenerale.Ecritures.EcrituresErrors.TVANonPresenteDansMvts";
                            if (moduleAppelant == ModuleAppelant.Colla)
                            {
                                // The Colla caller gets its own message key. The message arguments
                                // are the account number and the movement's NoOrdre.
                                messageErreur = "ComptaGenerale.Ecritures.EcrituresErrors.TVANonPresenteDansMvtsColla";
                            }
                            ConfirmationEventArgs confirmationEventArgs = new ConfirmationEventArgs(messageErreur, new object[] {
                                                            brResult.Value.CompteInfosBase.Compte,
                                                            representationMvt.DonnerMvtInfosBase().NoOrdre });
                            this.ConfirmationCodeTVAPresentEvent.Invoke(this, confirmationEventArgs);
                            if (!confirmationEventArgs.Continuer)
                            {
                                // This violation kind is what ControlerEcritureInterne tests to
                                // leave its movement loop.
                                br.AddError(BusinessErrorKindsCompta.Ecriture.ControleConfirmationArret, "");
                            }
                        }
                    }
                }
            }
            return br;
        }
    }
}
