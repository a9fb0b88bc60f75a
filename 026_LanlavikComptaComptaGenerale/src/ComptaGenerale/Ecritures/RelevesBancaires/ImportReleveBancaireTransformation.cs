/*
 * Converts imported bank-statement data into domain objects, and moves those objects to and from
 * accounting-entry representations. On import, IReleveBancaire becomes ReleveBancaire and
 * IOperationReleveBancaire becomes OperationReleveBancaire with its labels and statement lines.
 * Each line's analytic assignments become LigneAffectationAnalytique, with accounts, VAT codes,
 * axes, activities and quantities resolved through the supplier interfaces and each lookup result
 * merged into a BusinessResult. The "MultiReleves" variants copy the same fields without any
 * lookup and leave the dossier id empty. A second path turns operations into
 * RepresentationEcriture objects and back, matching operations and lines by Id and rebuilding
 * analytic lines axis by axis.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Data;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    using ComptaGenerale;
    using System;

    /// <summary>
    /// Transformation nécessaires pour l'import de données d'un relevé bancaire
    /// </summary>
    public static class ImportReleveBancaireTransformation
    {
        /// <summary>
        /// Transforme une interface de relevé bancaire en relevé bancaire.
        /// </summary>
        /// <param name="iReleve"></param>
        /// <returns></returns>
        public static ReleveBancaire TransformerInterfaceEnReleveBancaire(IReleveBancaire iReleve)
        {
            // Only the dates and the four balance amounts are copied from the source. The
            // statement gets a fresh Guid and the local current time as import date, so calling
            // this twice on the same source gives two statements with different ids.
            return new ReleveBancaire()
            {
                Id = Guid.NewGuid(),
                DateImport = DateTime.Now,
                DateNouveauSolde = iReleve.DateNouveauSolde,
                DateAncienSolde = iReleve.DateAncienSolde,
                AncienSoldeCredit = iReleve.AncienSoldeCredit,
                AncienSoldeDebit = iReleve.AncienSoldeDebit,
                NouveauSoldeCredit = iReleve.NouveauSoldeCredit,
                NouveauSoldeDebit = iReleve.NouveauSoldeDebit
            };
        }

        /// <summary>
        /// Transforme une interface de relevé bancaire en relevé bancaire.
        /// Utilisé pour la transformation des relevés "Multi-dossier"
        /// </summary>
        /// <param name="iReleve"></param>
        /// <returns></returns>
        public static ReleveBancaire TransformerInterfaceEnReleveBancaireMultiReleves(IReleveBancaire iReleve)
        {
            // Builds on the single-statement conversion and then adds the decimal counts of both
            // balances, which the plain variant does not carry over.
            ReleveBancaire releveBancaire = TransformerInterfaceEnReleveBancaire(iReleve);

            releveBancaire.NbDecimalAncienSolde = iReleve.NbDecimalAncienSolde;
            releveBancaire.NbDecimalNouveauSolde = iReleve.NbDecimalNouveauSolde;

            return releveBancaire;
        }

        #region Opération

        /// <summary>
        /// Transforme une Interface d'Opération de relevé bancaire en Opération de relevé bancaire.
        /// </summary>
        /// <param name="iOperation"></param>
        /// <returns></returns>
        public static BusinessResult<OperationReleveBancaire> TransformerInterfaceEnOperationReleveBancaire(IOperationReleveBancaire iOperation, IEnumerable<ILibelleReleveBancaire> listeLibelle, IFournisseurImportReleveBancaire fournisseur, Guid dossierId, ModuleAppelant moduleAppelant)
        {
            // The result collects the outcome of every lookup made while converting the statement
            // lines. Its Value is set to the operation even when some of those lookups failed.
            BusinessResult<OperationReleveBancaire> br = new BusinessResult<OperationReleveBancaire>();

            // A comment holder is created empty on every imported operation. Later conversions to
            // and from an entry copy the comment text only when this object is present.
            OperationReleveBancaire operationReleveBancaire = new OperationReleveBancaire();
            operationReleveBancaire.OperationReleveBancaireCommentaire = new OperationReleveBancaireCommentaire();
            operationReleveBancaire.EstSaisieManuelle = false;
            operationReleveBancaire.DossierId = dossierId;
            operationReleveBancaire.Id = iOperation.Id;
            operationReleveBancaire.DateOperation = iOperation.DateOperation;
            operationReleveBancaire.DateValeur = iOperation.DateValeur;
            // Ensures that only one side ends up filled: either credit alone, or debit (possibly
            // 0) alone. The statement-line conversion relies on this to choose its own side.
            AssignerMontantOperation(operationReleveBancaire, iOperation.MontantDebit, iOperation.MontantCredit);
            // A null or empty header label leaves LibelleEntete at its default; otherwise
            // surrounding spaces are removed.
            if (!string.IsNullOrEmpty(iOperation.LibelleEnTete))
            {
                operationReleveBancaire.LibelleEntete = iOperation.LibelleEnTete.Trim();
            }
            // All labels are linked to the operation's Id. listeLibelle must not be null, because
            // it is enumerated directly.
            operationReleveBancaire.ListeLibelle = TransformerInterfaceEnLibelleReleveBancaire(listeLibelle, iOperation.Id);
            operationReleveBancaire.NumeroPiece = iOperation.NumeroPiece;
            // The operation code goes through TrimEtTronque with a limit of 15 here, whereas the
            // multi-dossier variant copies the code unchanged.
            operationReleveBancaire.TypeOperationBancaireCode = iOperation.CodeOperation.TrimEtTronque(15);
            operationReleveBancaire.DateFacture = iOperation.DateFacture;
            operationReleveBancaire.Identifiant = iOperation.Identifiant;
            // C_EtatOpeRelE : normalement on n'a pas de valeur null pour l'état de l'opération
            if (moduleAppelant != ModuleAppelant.WebApp)
            {
                operationReleveBancaire.Etat = EtatOperationReleveBancaireHelper.Etat(iOperation.EstValide);
            }
            else
            {
                operationReleveBancaire.Etat = EtatOperationReleveBancaire.Adherent;
            }
            #region Dates Dispo

            // The accounting availability date is stamped with the current time only for
            // DisponibleComptabilite; every other state gets null.
            if (operationReleveBancaire.Etat == EtatOperationReleveBancaire.DisponibleComptabilite)
            {
                operationReleveBancaire.DateDispoComptable = DateTime.Now;
            }
            else
            {
                operationReleveBancaire.DateDispoComptable = null;
            }
            // Qualification and client-team availability dates always start empty on a newly
            // imported operation.
            operationReleveBancaire.DateDerniereQualification = null;
            operationReleveBancaire.DateDispoClientEquipe = null;
            // Only the Adherent state gets a collaborative availability date. For a WebApp caller
            // this branch is always taken, since that caller always yields Adherent.
            if (operationReleveBancaire.Etat == EtatOperationReleveBancaire.Adherent)
            {
                operationReleveBancaire.DateDispoCollaboratif = DateTime.Now;
            }
            else
            {
                operationReleveBancaire.DateDispoCollaboratif = null;
            }
            operationReleveBancaire.DateEnvoyee = null;
            #endregion Dates Dispo
            // The decimal count of the amount is copied as is; no rounding is applied to the
            // amounts here.
            operationReleveBancaire.NbDecimalMontant = iOperation.NbDecimalMontant;

            // Statement lines are converted only when the source provides a list. With a null
            // list, ListeMouvement keeps whatever the new OperationReleveBancaire starts with.
            if (iOperation.ListeMouvement != null)
            {
                // The operation must already hold its Id, DossierId, DateOperation and amounts at
                // this point. The line conversion reads them to link each line, find the fiscal
                // year and choose the debit or credit side.
                BusinessResult<List<MouvementReleve>> brListeMvt = TransformerInterfaceEnMouvementReleveBancaire(iOperation.ListeMouvement, operationReleveBancaire, fournisseur, dossierId);
                // Lookup errors from the lines are merged into this result. The lines are attached
                // only when that sub-result succeeded and returned a list, so one failed lookup
                // leaves the operation without lines.
                br.Merge(brListeMvt);
                if (brListeMvt.IsSuccess && brListeMvt.Value != null)
                {
                    operationReleveBancaire.ListeMouvement = brListeMvt.Value;
                }
            }

            br.Value = operationReleveBancaire;
            return br;
        }

        /// <summary>
        /// Transforme une Interface d'Opération de relevé bancaire en Opération de relevé bancaire.
        /// Utilisé pour la transformation des relevés "Multi-dossier"
        /// </summary>
        /// <param name="iOperation"></param>
        /// <returns></returns>
        public static BusinessResult<OperationReleveBancaire> TransformerInterfaceEnOperationReleveBancaireMultiReleves(IOperationReleveBancaire iOperation, IEnumerable<ILibelleReleveBancaire> listeLibelle)
        {
            // The multi-dossier conversion copies the same base fields as the single-dossier one.
            // It sets no state and no availability dates, and it makes no supplier lookups.
            BusinessResult<OperationReleveBancaire> br = new BusinessResult<OperationReleveBancaire>();
            OperationReleveBancaire operationReleveBancaire = new OperationReleveBancaire();
            operationReleveBancaire.OperationReleveBancaireCommentaire = new OperationReleveBancaireCommentaire();
            operationReleveBancaire.EstSaisieManuelle = false;
            // No dossier is known at this stage, so the empty Guid is used. Every statement line
            // created below inherits it through operation.DossierId.
            operationReleveBancaire.DossierId = Guid.Empty;
            operationReleveBancaire.Id = iOperation.Id;
            operationReleveBancaire.DateOperation = iOperation.DateOperation;
            operationReleveBancaire.DateValeur = iOperation.DateValeur;
            // The same debit/credit rule applies as on import. The lines then take the opposite
            // side of whichever amount remains set.
            AssignerMontantOperation(operationReleveBancaire, iOperation.MontantDebit, iOperation.MontantCredit);
            if (!string.IsNullOrEmpty(iOperation.LibelleEnTete))
            {
                operationReleveBancaire.LibelleEntete = iOperation.LibelleEnTete.Trim();
            }
            operationReleveBancaire.ListeLibelle = TransformerInterfaceEnLibelleReleveBancaire(listeLibelle, iOperation.Id);
            operationReleveBancaire.NumeroPiece = iOperation.NumeroPiece;
            // Unlike the single-dossier path, the operation code is copied without trimming or
            // length limit.
            operationReleveBancaire.TypeOperationBancaireCode = iOperation.CodeOperation;
            operationReleveBancaire.DateFacture = iOperation.DateFacture;
            operationReleveBancaire.Identifiant = iOperation.Identifiant;
            // The currency id is only carried over in this multi-dossier variant.
            operationReleveBancaire.DeviseId = iOperation.DeviseId;
            operationReleveBancaire.NbDecimalMontant = iOperation.NbDecimalMontant;

            if (iOperation.ListeMouvement != null)
            {
                // No supplier is passed, so lines keep their raw values without account, VAT or
                // analytic resolution. This sub-result never records an error.
                BusinessResult<List<MouvementReleve>> brListeMvt = TransformerInterfaceEnMouvementReleveBancaireMultiReleves(iOperation.ListeMouvement, operationReleveBancaire);
                br.Merge(brListeMvt);
                if (brListeMvt.IsSuccess && brListeMvt.Value != null)
                {
                    operationReleveBancaire.ListeMouvement = brListeMvt.Value;
                }
            }

            br.Value = operationReleveBancaire;
            return br;
        }

        #endregion Opération

        #region LibelleReleveBancaire

        /// <summary>
        /// Transforme une liste d'Interfaces de Libellés de Relevés Bancaires en Libellés de Relevés Bancaires.
        /// </summary>
        /// <param name="listeLibelle"></param>
        /// <param name="operationId"></param>
        /// <returns></returns>
        public static List<LibelleReleveBancaire> TransformerInterfaceEnLibelleReleveBancaire(IEnumerable<ILibelleReleveBancaire> listeLibelle, Guid operationId)
        {
            // Produces one label per source item, in enumeration order. An empty source gives an
            // empty list, while a null source throws when enumerated.
            List<LibelleReleveBancaire> listeLibelleReleveBancaire = new List<LibelleReleveBancaire>();
            LibelleReleveBancaire libelle;
            foreach (ILibelleReleveBancaire item in listeLibelle)
            {
                libelle = new LibelleReleveBancaire();
                // Every label points to the owning operation through the id passed in, not through
                // any id carried by the source item.
                libelle.OperationReleveBancaireId = operationId;
                // A null or empty text leaves Libelle unset; other texts are trimmed.
                if (!string.IsNullOrEmpty(item.Libelle))
                {
                    libelle.Libelle = item.Libelle.Trim();
                }
                // Ordre and the qualifier code are copied unchanged, so the source decides the
                // order of labels; nothing is renumbered here.
                libelle.Ordre = item.Ordre;
                libelle.QualifiantLibelleReleveCode = item.QualifiantLibelleReleveCode;
                listeLibelleReleveBancaire.Add(libelle);
            }
            return listeLibelleReleveBancaire;
        }

        #endregion LibelleReleveBancaire

        #region MouvementReleveBancaire

        /// <summary>
        /// Transforme une liste d'interface de mouvement de relevé bancaire en opération de relevé bancaire.
        /// </summary>
        /// <param name="listeMouvement"></param>
        /// <returns></returns>
        public static BusinessResult<List<MouvementReleve>> TransformerInterfaceEnMouvementReleveBancaire(IEnumerable<IMouvementReleveBancaireImport> listeMouvement, OperationReleveBancaire operation, IFournisseurImportReleveBancaire fournisseur, Guid dossierId)
        {
            // The fiscal year is looked up once, from the dossier and the operation date, before
            // the loop, and is shared by all lines. Its result is merged only for lines that carry
            // an account number.
            BusinessResult<Guid> brExerciceId = fournisseur.DonnerExerciceId(dossierId, operation.DateOperation);
            BusinessResult<List<MouvementReleve>> br = new BusinessResult<List<MouvementReleve>>();
            List<MouvementReleve> listeMouvementReleve = new List<MouvementReleve>();
            MouvementReleve mouvement;
            // Line numbers start at 1 and follow enumeration order. For three lines, NoOrdre is 1,
            // 2 and 3, whatever numbering the source had.
            short ordre = 1;
            foreach (IMouvementReleveBancaireImport item in listeMouvement)
            {
                mouvement = new MouvementReleve();
                // Each imported line gets a new Guid; source identifiers are not reused as line
                // ids.
                mouvement.Id = Guid.NewGuid();
                mouvement.OperationReleveId = operation.Id;
                // Lines take the operation's dossier and id, so the operation must be filled
                // before this call.
                mouvement.DossierId = operation.DossierId;
                if (!string.IsNullOrEmpty(item.Libelle))
                {
                    mouvement.Libelle = item.Libelle.Trim();
                }
                mouvement.Quantite1 = item.Quantite1;
                mouvement.Quantite2 = item.Quantite2;
                mouvement.Numero = item.Numero;
                mouvement.NoOrdre = (int)ordre;

                ordre++;
                // Lines are booked on the side opposite to the operation. When the operation holds
                // only a credit of 120, each line's HT and VAT amounts go to the debit fields;
                // otherwise they go to the credit fields.
                if (operation.MontantCredit.HasValue)
                {
                    mouvement.MontantDebit = item.MontantHT;
                    mouvement.MontantTvaDebit = item.MontantTVA;
                }
                else
                {
                    mouvement.MontantCredit = item.MontantHT;
                    mouvement.MontantTvaCredit = item.MontantTVA;
                }
                // An account is looked up only when the line has an account number and the fiscal
                // year resolved to a non-empty id. Otherwise CompteId stays unset, and any lookup
                // failure is kept in the result.
                if (!string.IsNullOrEmpty(item.NumeroCompte))
                {
                    br.Merge(brExerciceId);
                    // The same fiscal-year result is merged once per line with an account number,
                    // so one failed year lookup is added as many times as such lines exist.
                    if (brExerciceId.IsSuccess && !brExerciceId.Value.IsNullOrEmpty())
                    {
                        BusinessResult<Guid> brCompte = fournisseur.DonnerCompteId(dossierId, brExerciceId.Value, item.NumeroCompte);
                        br.Merge(brCompte);
                        if (brCompte.IsSuccess && !brCompte.Value.IsNullOrEmpty())
                        {
                            mouvement.CompteId = brCompte.Value;
                        }
                    }
                }

                // A VAT code is resolved by code within the dossier only; the fiscal year plays no
                // part. Only the found TVA's Id is kept on the line.
                if (!string.IsNullOrEmpty(item.CodeTVA))
                {
                    BusinessResult<TVA> brTva = fournisseur.DonnerTva(dossierId, item.CodeTVA);
                    br.Merge(brTva);
                    if (brTva.IsSuccess && brTva.Value != null)
                    {
                        mouvement.TvaId = brTva.Value.Id;
                    }
                }

                // Analytic assignments are converted only when the line has them and the fiscal
                // year id is non-empty. The year id is needed to find axes, activities and
                // quantities.
                if (item.ListeAffectationAnalytique != null && !brExerciceId.Value.IsNullOrEmpty())
                {
                    // The supplier passed for statement import is also used here as the analytic
                    // data supplier expected by the analytic conversion.
                    BusinessResult<List<LigneAffectationAnalytique>> brLigneAffectation = TransformerInterfaceEnLigneAffectationAnalytique(item.ListeAffectationAnalytique, fournisseur, dossierId, brExerciceId.Value);
                    br.Merge(brLigneAffectation);
                    if (brLigneAffectation.IsSuccess && brLigneAffectation.Value != null)
                    {
                        // On failure of the analytic conversion, the line keeps no assignments,
                        // but it is still added to the list below.
                        mouvement.ListeAffectationAnalytique = brLigneAffectation.Value;
                    }
                }

                listeMouvementReleve.Add(mouvement);
            }
            // The list holds every source line even when lookups failed. Callers must check
            // IsSuccess to know whether every account, VAT and analytic lookup succeeded.
            br.Value = listeMouvementReleve;
            return br;
        }

        /// <summary>
        /// Transforme une liste d'interface de mouvement de relevé bancaire en opération de relevé bancaire destinés aux relevés "multi dossier".
        /// </summary>
        /// <param name="listeMouvement"></param>
        /// <returns></returns>
        public static BusinessResult<List<MouvementReleve>> TransformerInterfaceEnMouvementReleveBancaireMultiReleves(IEnumerable<IMouvementReleveBancaireImport> listeMouvement, OperationReleveBancaire operation)
        {
            // The same copy as the single-dossier line conversion, minus all account, VAT and
            // analytic resolution. The returned result therefore holds no errors.
            BusinessResult<List<MouvementReleve>> br = new BusinessResult<List<MouvementReleve>>();
            List<MouvementReleve> listeMouvementReleve = new List<MouvementReleve>();
            MouvementReleve mouvement;
            // Numbering starts at 1 here too, replacing any numbering from the source.
            short ordre = 1;
            foreach (IMouvementReleveBancaireImport item in listeMouvement)
            {
                mouvement = new MouvementReleve();
                mouvement.Id = Guid.NewGuid();
                mouvement.OperationReleveId = operation.Id;
                mouvement.DossierId = operation.DossierId;
                if (!string.IsNullOrEmpty(item.Libelle))
                {
                    mouvement.Libelle = item.Libelle.Trim();
                }
                mouvement.Quantite1 = item.Quantite1;
                mouvement.Quantite2 = item.Quantite2;
                mouvement.Numero = item.Numero;
                mouvement.NoOrdre = (int)ordre;

                ordre++;
                // The same opposite-side rule as the import path: a credit-only operation gives
                // debit lines, anything else gives credit lines.
                if (operation.MontantCredit.HasValue)
                {
                    mouvement.MontantDebit = item.MontantHT;
                    mouvement.MontantTvaDebit = item.MontantTVA;
                }
                else
                {
                    mouvement.MontantCredit = item.MontantHT;
                    mouvement.MontantTvaCredit = item.MontantTVA;
                }
                listeMouvementReleve.Add(mouvement);
            }
            br.Value = listeMouvementReleve;
            return br;
        }
        #endregion MouvementReleveBancaire

        #region Activité

        /// <summary>
        /// Transforme une liste d'interface d'affectation analytique en liste d'affectation analytique.
        /// </summary>
        public static BusinessResult<List<LigneAffectationAnalytique>> TransformerInterfaceEnLigneAffectationAnalytique(IEnumerable<IAnalytiqueReleveBancaire> listeAffectationAnalytique, IFournisseurDonneesEcritureAnalytique fournisseur, Guid dossierId, Guid exerciceId)
        {
            // Each source assignment yields one line. Ordre is renumbered 1, 2, 3 in enumeration
            // order, overriding anything set during conversion.
            BusinessResult<List<LigneAffectationAnalytique>> br = new BusinessResult<List<LigneAffectationAnalytique>>();
            List<LigneAffectationAnalytique> listeLigneAffectationAnalytique = new List<LigneAffectationAnalytique>();
            LigneAffectationAnalytique analytique;
            int ordre = 1;
            foreach (IAnalytiqueReleveBancaire item in listeAffectationAnalytique)
            {
                // The same result object is handed to each conversion, so errors from earlier
                // assignments stay in br and affect later steps that test br.IsSuccess.
                analytique = TransformerEnLigneAnalytique(fournisseur, dossierId, exerciceId, br, item);
                analytique.Ordre = ordre;
                ordre++;

                listeLigneAffectationAnalytique.Add(analytique);
            }

            br.Value = listeLigneAffectationAnalytique;
            return br;
        }

        /// <summary>
        /// Builds one analytic line from a source assignment. It resolves the axis, then the
        /// activity (existing, then created from the etalon, then created from scratch), then the
        /// prorata quantity, merging every lookup into the shared result br.
        /// </summary>
        internal static LigneAffectationAnalytique TransformerEnLigneAnalytique(IFournisseurDonneesEcritureAnalytique fournisseur, Guid dossierId, Guid exerciceId, BusinessResult br, IAnalytiqueReleveBancaire item)
        {
            LigneAffectationAnalytique analytique;
            Axe axe = null;

            analytique = new LigneAffectationAnalytique();
            analytique.Pourcentage = item.Pourcentage;
            analytique.EstRepartitionProrata = item.EstProrata;
            #region axe

            // The axis list is fetched again for every assignment. Only the first axis returned is
            // used as the line's axis and as the axis for any activity created further down.
            BusinessResult<IEnumerable<Axe>> brAxe = fournisseur.DonnerListeAxe(dossierId, exerciceId);
            br.Merge(brAxe);
            // When no axis is found, AxeAnalytiqueId stays unset and axe stays null. That null is
            // then passed on if an activity has to be created from scratch.
            if (brAxe.IsSuccess && !EnumerableHelper.IsNullOrEmpty(brAxe.Value))
            {
                axe = brAxe.Value.ToList()[0];
                analytique.AxeAnalytiqueId = axe.Id;
            }
            #endregion axe

            #region activité

            // The activity code and its split value come from the source and are kept on the line
            // as RadicalCodeActivite, whether or not an activity is found.
            analytique.RadicalCodeActivite = new CodeActivite();
            analytique.RadicalCodeActivite.Code = item.CodeActivite;
            analytique.RadicalCodeActivite.Decoupe = item.CodeDecoupe;
            // Codes that CodeActiviteRules reports as masked skip activity resolution entirely,
            // leaving ActiviteId unset.
            if (!CodeActiviteRules.EstCodeMasque(analytique.RadicalCodeActivite))
            {
                BusinessResult<Activite> brActivite = fournisseur.DonnerActiviteAnalytique(dossierId, exerciceId, analytique.RadicalCodeActivite);
                br.Merge(brActivite);
                if (brActivite.IsSuccess && brActivite.Value != null)
                {
                    analytique.ActiviteId = brActivite.Value.Id;
                }
                else
                {
                    // When no activity matches the code, the supplier is asked to create one from
                    // the etalon before falling back to building a new activity here.
                    BusinessResult<Activite> brActiviteEtalon = fournisseur.CreerActiviteDepuisEtalon(dossierId, exerciceId, analytique.RadicalCodeActivite);
                    br.Merge(brActiviteEtalon);
                    if (brActiviteEtalon.IsSuccess && brActiviteEtalon.Value != null)
                    {
                        // Recuperer l'Id de l'activité criée
                        analytique.ActiviteId = brActiviteEtalon.Value.Id;
                        // An activity created from the etalon brings its own axis, which replaces
                        // the first-axis value set above.
                        analytique.AxeAnalytiqueId = brActiviteEtalon.Value.AxeAnalytiqueId;
                    }
                    else
                    {
                        // Création d'une nouvelle activité pour garder le code activité
                        Activite activite = new Activite();

                        // The new activity is initialised for the dossier, the fiscal year and the
                        // first axis found. The code is then set so it matches the line, and the
                        // assignment label becomes its label.
                        ActiviteRules.Initialiser(activite, dossierId, exerciceId, axe);
                        activite.CodeActivite = analytique.RadicalCodeActivite;
                        activite.Libelle = item.Libelle;

                        BusinessResult brAjout = fournisseur.AjouterActivite(activite);
                        br.Merge(brAjout);

                        // ActiviteId is set only when the add succeeded. It takes the Id the
                        // activity object holds after initialisation and adding.
                        if (brAjout.IsSuccess)
                        {
                            analytique.ActiviteId = activite.Id;
                        }
                    }
                }
            }
            #endregion activité

            #region QuantiteAnalytique

            // A quantity is needed only for prorata distribution. The check reads the shared
            // result, so a failure anywhere earlier, even on a previous assignment, skips this
            // lookup.
            if (br.IsSuccess && analytique.EstRepartitionProrata)
            {
                BusinessResult<IEnumerable<Quantite>> brQte = fournisseur.DonnerListeQuantite(dossierId, exerciceId);
                br.Merge(brQte);
                // This condition tests br rather than brQte, so a failure merged from the quantity
                // lookup also stops the assignment here.
                if (br.IsSuccess && !EnumerableHelper.IsNullOrEmpty(brQte.Value))
                {
                    // The quantity numbered v1 is preferred. For quantities numbered v2 and v1
                    // listed in that order, the one numbered v1 is chosen.
                    Quantite quantite = brQte.Value.FirstOrDefault(q => q.NumeroQuantite.HasValue && q.NumeroQuantite.Value == NumeroQuantite.v1);
                    if (quantite != null)
                    {
                        analytique.QteAnalytiqueId = quantite.Id;
                    }
                    else
                    {
                        // Si on n'a pas trouvé de quantité de Numéro 1, on prend la première trouvée, même si ce n'est pas numéro 1.
                        // Ce n'est pas censé arriver, mais on ne sait jamais...
                        analytique.QteAnalytiqueId = brQte.Value.ToList()[0].Id;
                    }
                }
            }
            #endregion QuantiteAnalytique
            return analytique;
        }

        #endregion Activité

        /// <summary>
        /// Assigne le montant à l'opération :
        /// Si il y a uniquement un montant débit, le montant débit est repris.
        /// Si il y a uniquement un montant crédit, le montant crédit est repris.
        /// Si il y a à la fois un montant débit et un montant crédit, alors montant débit est repris.
        /// </summary>
        /// <param name="operation"></param>
        /// <param name="montantDebit"></param>
        /// <param name="montantCredit"></param>
        private static void AssignerMontantOperation(OperationReleveBancaire operation, decimal? montantDebit, decimal? montantCredit)
        {
            // Four cases. Credit only keeps the credit; debit only keeps the debit. Both set keeps
            // the debit and drops the credit. Neither set gives a debit of 0, since
            // GetValueOrDefault returns 0 for a null decimal.
            if (!montantDebit.HasValue && montantCredit.HasValue)
            {
                operation.MontantDebit = null;
                operation.MontantCredit = montantCredit;
            }
            else if (montantDebit.HasValue && !montantCredit.HasValue)
            {
                operation.MontantDebit = montantDebit;
                operation.MontantCredit = null;
            }
            else
            {
                // For example, debit 50 and credit 30 give debit 50 and no credit, and two nulls
                // give debit 0. In this branch MontantCredit is therefore null in every case.
                operation.MontantDebit = montantDebit.GetValueOrDefault();
                operation.MontantCredit = null;
            }
        }

        /// <summary>
        /// Transforme une liste d'opération de relevé bancaire en liste d'écriture, pour l'import dans CGS des écritures issues des relevés
        /// </summary>
        /// <param name="listeOperation"></param>
        /// <param name="idExercice"></param>
        /// <param name="fournisseur"></param>
        /// <returns></returns>
        public static List<RepresentationEcriture> ListeOperationReleveBancaireVersRepresentationEcriture(
            List<OperationReleveBancaire> listeOperation,
            Guid idExercice,
            IFournisseurDonneesEcriture fournisseur
        )
        {
            // A null input list gives null rather than an empty list. An empty list gives an empty
            // result, with one entry per operation otherwise, in input order.
            List<RepresentationEcriture> listeRepEcriture = null;
            if (listeOperation != null)
            {
                listeRepEcriture = new List<RepresentationEcriture>();
                foreach (OperationReleveBancaire releveBancaire in listeOperation)
                {
                    listeRepEcriture.Add(OperationReleveBancaireVersRepresentationEcriture(releveBancaire, idExercice, fournisseur));
                }
            }
            return listeRepEcriture;
        }

        /// <summary>
        /// Remplit une représentation d'écriture avec les valeurs provennant d'une opération de relevé bancaire
        /// </summary>
        /// <param name="operation"></param>
        /// <param name="idExercice"></param>
        /// <param name="fournisseur"></param>
        /// <returns></returns>
        public static RepresentationEcriture OperationReleveBancaireVersRepresentationEcriture(
            OperationReleveBancaire operation,
            Guid idExercice,
            IFournisseurDonneesEcriture fournisseur
        )
        {
            // Every sub-object of the entry, including the statement info and its
            // recognised-elements holder, is created up front. The steps below write into them
            // through the Donner accessors.
            RepresentationEcriture repEcriture = new RepresentationEcriture();
            repEcriture.InitialiserRepresentationEcriture(new Ecriture()
            {
                EcritureCommentaire = new EcritureCommentaire(),
                EcritureInfosComplementaire = new EcritureInfosComplementaire(),
                EcritureInfosBase = new EcritureInfosBase(),
                EcritureInfosSaisie = new EcritureInfosSaisie(),
                EcritureInfosReleveBancaire = new EcriInfosReleveBancaire() { ElementsReconnus = new EcriInfosReconnaissanceReleveBancaire() },
                ListeMouvement = new List<Mouvement>()
            });

            // The entry reuses the operation's Id. This is what lets the reverse conversion find
            // the matching operation again.
            repEcriture.DonnerEcriture().Id = operation.Id;
            repEcriture.DonnerEcriture().DossierId = operation.DossierId;
            repEcriture.DonnerEcritureInfosBase().ExerciceId = idExercice;
            repEcriture.DonnerEcritureInfosBase().DatePiece = operation.DateOperation;
            repEcriture.DonnerEcritureInfosBase().NoPiece = operation.NumeroPiece;
            repEcriture.DonnerEcritureInfosBase().Libelle = operation.LibelleEntete;
            repEcriture.DonnerEcritureInfosSaisie().DateFacture = operation.DateFacture;
            // The amounts are copied as they are on the operation, so one side is normally null
            // for an imported operation.
            repEcriture.DonnerEcritureInfosBase().MontantDebit = operation.MontantDebit;
            repEcriture.DonnerEcritureInfosBase().MontantCredit = operation.MontantCredit;
            repEcriture.DonnerEcritureInfosComplementaire().EstModifiable = true;

            IEcriInfosReleveBancaire infosReleveBancaire = repEcriture.DonnerEcriInfosReleveBancaire();
            infosReleveBancaire.TypeOperationBancaireCode = operation.TypeOperationBancaireCode;
            // This flag is written again further down from RecoAuto1, so the value kept in the
            // entry comes from RecoAuto1.
            infosReleveBancaire.EstReconnuAuto = operation.EstReconnueAuto;
            // The label list is copied into a new list, so adding or removing labels on the entry
            // does not change the operation's own list. ListeLibelle must not be null here.
            infosReleveBancaire.LibellesComplementaires = new List<LibelleReleveBancaire>(operation.ListeLibelle);

            repEcriture.DonnerEcritureInfosComplementaire().NoOrdre = operation.Ordre;

            // Conversion mouvements

            List<RepresentationMouvement> lListeMvt;
            if (operation.ListeMouvement != null)
            {
                lListeMvt = ListeMouvementReleveVersRepresentationMouvement(operation.ListeMouvement, idExercice, fournisseur);
                // The entry is marked as split when the operation has more than one statement
                // line. When ListeMouvement is null the flag is left as it was initialised.
                infosReleveBancaire.EstVentilee = operation.ListeMouvement.Count > 1;
            }
            else
            {
                lListeMvt = new List<RepresentationMouvement>();
            }

            // Lines are added to the entry in the order of the operation's ListeMouvement.
            foreach (RepresentationMouvement repMvt in lListeMvt)
            {
                repEcriture.AjouterMouvement(repMvt);
            }


            // The comment text is copied only when the operation holds a comment object; otherwise
            // the entry's comment stays empty.
            if (operation.OperationReleveBancaireCommentaire != null)
            {
                repEcriture.EcritureCommentaire().Commentaire = operation.OperationReleveBancaireCommentaire.Commentaire;
            }

            #region Rapprochement bancaire / reconnaissance des relevés

            infosReleveBancaire.LibelleCategorieId = operation.LibelleCategorieId;
            // The earlier EstReconnuAuto value is overwritten here, after the lines have been
            // added.
            infosReleveBancaire.EstReconnuAuto = operation.RecoAuto1;

            #endregion Rapprochement bancaire / reconnaissance des relevés

            return repEcriture;
        }

        private static List<RepresentationMouvement> ListeMouvementReleveVersRepresentationMouvement(List<MouvementReleve> listeMouvementReleve, Guid idExercice, IFournisseurDonneesEcriture fournisseur)
        {
            // A null line list gives null, and empty gives empty. The caller only reaches here
            // with a non-null list.
            List<RepresentationMouvement> listeRepMouvement = null;

            if (listeMouvementReleve != null)
            {
                listeRepMouvement = new List<RepresentationMouvement>();
                foreach (MouvementReleve mouvementReleve in listeMouvementReleve)
                {
                    listeRepMouvement.Add(MouvementReleveVersRepresentationMouvement(mouvementReleve, idExercice, fournisseur));
                }
            }
            return listeRepMouvement;
        }

        /// <summary>
        /// Remplit une représentation de mouvement de relevé bancaire avec les valeurs provennant d'un mouvement de relevé bancaire.
        /// </summary>
        /// <param name="mouvementReleve"></param>
        /// <returns></returns>
        private static RepresentationMouvement MouvementReleveVersRepresentationMouvement(MouvementReleve mouvementReleve, Guid idExercice, IFournisseurDonneesEcriture fournisseur)
        {
            RepresentationMouvement repMouvement = new RepresentationMouvement();
            // All sub-objects of the accounting line are built before the copy, so each Donner
            // accessor below has an object to fill.
            repMouvement.InitialiserRepresentationMvt(
                new Mouvement()
                {
                    MvtInfosBase = new MvtInfosBase(),
                    MvtInfosComplementaire = new MvtInfosComplementaire(),
                    MvtInfosSaisie = new MvtInfosSaisie(),
                    MvtInfosTVA = new MvtInfosTVA(),
                    MvtInfosTVAMontant = new MvtInfosTVAMontant()
                }
            );

            repMouvement.DonnerMvtInfosBase().CompteId = mouvementReleve.CompteId;
            repMouvement.DonnerMvtInfosSaisie().Date1 = mouvementReleve.Date1;
            repMouvement.DonnerMvtInfosSaisie().Date2 = mouvementReleve.Date2;
            repMouvement.DonnerMouvement().DossierId = mouvementReleve.DossierId;
            repMouvement.DonnerMouvement().Id = mouvementReleve.Id;
            repMouvement.DonnerMvtInfosSaisie().Libelle = mouvementReleve.Libelle;
            repMouvement.DonnerMvtInfosBase().MontantCredit = mouvementReleve.MontantCredit;
            repMouvement.DonnerMvtInfosBase().MontantDebit = mouvementReleve.MontantDebit;
            repMouvement.DonnerMvtInfosTVAMontant().MontantTVACredit = mouvementReleve.MontantTvaCredit;
            repMouvement.DonnerMvtInfosTVAMontant().MontantTVADebit = mouvementReleve.MontantTvaDebit;
            repMouvement.DonnerMvtInfosSaisie().Numero = mouvementReleve.Numero;
            repMouvement.DonnerMvtInfosBase().NoOrdre = mouvementReleve.NoOrdre;
            repMouvement.DonnerMvtInfosSaisie().Quantite1 = mouvementReleve.Quantite1;
            repMouvement.DonnerMvtInfosSaisie().Quantite2 = mouvementReleve.Quantite2;
            repMouvement.DonnerMvtInfosTVA().TauxTVA = mouvementReleve.TauxTva;
            repMouvement.DonnerMvtInfosTVA().TVAId = mouvementReleve.TvaId;
            // The accounting line points to its entry through the statement line's
            // OperationReleveId, which matches the entry Id set from the operation.
            repMouvement.DonnerMvtInfosBase().EcritureId = mouvementReleve.OperationReleveId;
            repMouvement.DonnerMvtInfosBase().ExerciceId = idExercice;
            IMvtInfosReleveBancaire infosReleve = repMouvement.DonnerMvtInfosReleveBancaire();

            // A line number of 0 is turned into 1, so a line that never received a number still
            // gets a valid position.
            if (repMouvement.DonnerMvtInfosBase().NoOrdre == 0)
            {
                repMouvement.DonnerMvtInfosBase().NoOrdre = 1;
            }

            #region Montant
            if (repMouvement.DonnerMvtInfosBase().MontantDebit != null || repMouvement.DonnerMvtInfosBase().MontantCredit != null)
            {
                // Debit is preferred. With debit null and credit 50, MontantHT becomes 50; with
                // debit 20 and credit 50 it becomes 20.
                infosReleve.MontantHT = repMouvement.DonnerMvtInfosBase().MontantDebit ?? repMouvement.DonnerMvtInfosBase().MontantCredit;
            }

            // The VAT amount follows the same rule, with debit preferred over credit, and is left
            // unset when both are null.
            if (repMouvement.DonnerMvtInfosTVAMontant().MontantTVADebit != null || repMouvement.DonnerMvtInfosTVAMontant().MontantTVACredit != null)
            {
                infosReleve.MontantTVA = repMouvement.DonnerMvtInfosTVAMontant().MontantTVADebit ?? repMouvement.DonnerMvtInfosTVAMontant().MontantTVACredit;
            }
            #endregion Montant

            #region TVA

            // The VAT type comes from the dossier, the fiscal year, the account and the VAT id. It
            // is set only when that call succeeds and returns a value; otherwise the line keeps
            // the default type.
            BusinessResult<TypeMouvementTVA?> brTypeMvtTva = Ecritures.MouvementRules.DonnerTypeMouvementTVA(mouvementReleve.DossierId, idExercice, mouvementReleve.CompteId, mouvementReleve.TvaId, fournisseur);

            if (brTypeMvtTva.IsSuccess)
            {
                if (brTypeMvtTva.Value.HasValue)
                {
                    repMouvement.DonnerMvtInfosTVA().TypeMouvementTVA = brTypeMvtTva.Value;
                }
            }

            #endregion TVA

            #region Affectations analytiques

            if (mouvementReleve.ListeAffectationAnalytique != null)
            {
                // Axes are fetched for the line's dossier and the fiscal year passed in. With no
                // axes, or on a failed lookup, no analytic line is carried over.
                BusinessResult<List<Axe>> brAxe = fournisseur.DonnerListeAxeAnalytique(mouvementReleve.DossierId, idExercice);

                if (brAxe.IsSuccess && !EnumerableHelper.IsNullOrEmpty(brAxe.Value))
                {
                    // One analytic list is created for the axes of the dossier and year before any
                    // line is copied into it. Lines whose axis is not among those axes are not
                    // carried over.
                    repMouvement.CreerListeAffectationAnalytique(brAxe.Value.Select(a => a.Id).ToList());
                    foreach (Axe axe in brAxe.Value)
                    {
                        // Lines are grouped axis by axis in the order the axes are returned.
                        // Within one axis, they keep their order in the statement line's list.
                        foreach (LigneAffectationAnalytique ana in mouvementReleve.ListeAffectationAnalytique.FindAll(ana => ana.AxeAnalytiqueId.IsEqual(axe.Id)))
                        {
                            ((Mouvement)repMouvement.DonnerMouvement()).ListeAffectationAnalytique.Add(new LigneAffectationAnalytique()
                            {
                                ActiviteId = ana.ActiviteId,
                                AxeAnalytiqueId = ana.AxeAnalytiqueId,
                                DonneeAffectation = ana.DonneeAffectation,
                                EstRepartitionProrata = ana.EstRepartitionProrata,
                                Ordre = ana.Ordre,
                                Pourcentage = ana.Pourcentage,
                                QteAnalytiqueId = ana.QteAnalytiqueId,
                                RadicalCodeActivite = ana.RadicalCodeActivite
                            });
                        }
                    }
                }
            }

            #endregion Affectations analytiques

            return repMouvement;
        }

        /// <summary>
        /// Transforme une liste de représentations d'écritures en liste d'opération de relevé bancaire, pour l'import depuis CGS des écritures issues des relevés
        /// </summary>
        /// <param name="listeRepresentationEcriture"></param>
        /// <param name="listeOperation"></param>
        /// <param name="idExercice"></param>
        /// <param name="fournisseur"></param>
        /// <returns></returns>
        public static List<OperationReleveBancaire> ListeRepresentationEcritureVersOperationReleveBancaire(
            List<IRepresentationEcriture> listeRepresentationEcriture,
            List<OperationReleveBancaire> listeOperation,
            Guid idExercice,
            IFournisseurDonneesEcriture fournisseur
        )
        {
            // A null operation list gives null without reading the representation list. Otherwise
            // the result holds one operation per representation, in representation order.
            OperationReleveBancaire operation = null;
            List<OperationReleveBancaire> listeRetour = null;
            if (listeOperation != null)
            {
                listeRetour = new List<OperationReleveBancaire>();
                foreach (IRepresentationEcriture item in listeRepresentationEcriture)
                {
                    // Each representation must match an existing operation by Id. The operation it
                    // finds is then filled in place, so the returned list shares objects with
                    // listeOperation.
                    operation = listeOperation.Find(operations => operations.Id.IsEqual(item.DonnerEcriture().Id));
                    listeRetour.Add(RepresentationEcritureVersOperationReleveBancaire(item, operation, fournisseur));
                }
            }
            return listeRetour;
        }

        /// <summary>
        /// Remplit une opération de relevé bancaire avec les valeurs provennant d'une représentation d'écriture
        /// </summary>
        /// <param name="ecriture"></param>
        /// <param name="operation"></param>
        /// <param name="fournisseur"></param>
        /// <returns></returns>
        private static OperationReleveBancaire RepresentationEcritureVersOperationReleveBancaire(
            IRepresentationEcriture ecriture,
            OperationReleveBancaire operation,
            IFournisseurDonneesEcriture fournisseur
        )
        {
            // The operation passed in is updated in place and returned as is. Every field listed
            // here replaces its previous value.
            operation.Id = ecriture.DonnerEcriture().Id;
            operation.DossierId = ecriture.DonnerEcriture().DossierId;
            // DatePiece must have a value; reading .Value on an empty nullable throws
            // InvalidOperationException.
            operation.DateOperation = ecriture.DonnerEcritureInfosBase().DatePiece.Value; // Obligatoire dans Vacom
            operation.NumeroPiece = ecriture.DonnerEcritureInfosBase().NoPiece;
            operation.LibelleEntete = ecriture.DonnerEcritureInfosBase().Libelle;
            operation.DateFacture = ecriture.DonnerEcritureInfosSaisie().DateFacture;
            // Both amounts are copied as given by the entry, with no debit/credit rule applied,
            // unlike the import path.
            operation.MontantDebit = ecriture.DonnerEcritureInfosBase().MontantDebit; // Obligatoire dans Vacom

            operation.MontantCredit = ecriture.DonnerEcritureInfosBase().MontantCredit;

            IEcriInfosReleveBancaire ecgInfosRel = ecriture.DonnerEcriInfosReleveBancaire();
            operation.TypeOperationBancaireCode = ecgInfosRel.TypeOperationBancaireCode; // Obligatoire dans Vacom
            operation.EstReconnueAuto = ecgInfosRel.EstReconnuAuto;
            operation.DateDerniereQualification = ecgInfosRel.DateDerniereQualification;

            operation.Ordre = ecriture.DonnerEcritureInfosComplementaire().NoOrdre;
            // Mouvements
            for (int i = 0; i < ecriture.DonnerNombreMouvement(); i++)
            {
                // Lines are matched by Id. An unknown Id becomes a new MouvementReleve added at
                // the end of the list, and a known Id is refilled where it stands.
                // operation.ListeMouvement must not be null.
                MouvementReleve mouvementReleve = operation.ListeMouvement.Find(mvtOpera => mvtOpera.Id.IsEqual(ecriture.DonnerMouvement(i).DonnerMouvement().Id));
                if (mouvementReleve == null)
                {
                    mouvementReleve = new MouvementReleve();
                    operation.ListeMouvement.Add(
                        RepresentationMouvementVersMouvementReleve(
                            ecriture.DonnerMouvement(i),
                            mouvementReleve,
                            fournisseur
                        )
                    );
                }
                else
                {
                    // The found line is filled in place, and the same instance is passed back to
                    // Replace.
                    operation.ListeMouvement.Replace(mouvementReleve, RepresentationMouvementVersMouvementReleve(ecriture.DonnerMouvement(i), mouvementReleve, fournisseur));
                }
                // The split flag is written on the entry's statement info, not on the operation.
                // It is recomputed on each pass, so the value after the last line reflects the
                // final count.
                ecgInfosRel.EstVentilee = operation.ListeMouvement.Count > 1;
            }

            // Commentaires
            if (operation.OperationReleveBancaireCommentaire != null)
            {
                // The comment is copied back only when the operation has a comment object; nothing
                // is created otherwise.
                operation.OperationReleveBancaireCommentaire.Commentaire = ecriture.EcritureCommentaire().Commentaire;
            }

            #region Affectation des autres caractéristiques
            // The category id goes from the entry back to the operation, mirroring the forward
            // copy.
            operation.LibelleCategorieId = ecgInfosRel.LibelleCategorieId;
            #endregion Affectation des autres caractéristiques

            return operation;
        }

        /// <summary>
        /// Remplit un mouvement de relevé bancaire avec les valeurs provennant d'une représentation de mouvement
        /// </summary>
        /// <param name="mouvement"></param>
        /// <param name="mouvementReleve"></param>
        /// <param name="fournisseur"></param>
        /// <returns></returns>
        private static MouvementReleve RepresentationMouvementVersMouvementReleve(
            IRepresentationMouvement mouvement,
            MouvementReleve mouvementReleve,
            IFournisseurDonneesEcriture fournisseur
        )
        {
            // Fills the statement line passed in from the representation, overwriting each copied
            // field, and returns that same instance.
            mouvementReleve.CompteId = mouvement.DonnerMvtInfosBase().CompteId;
            mouvementReleve.Date1 = mouvement.DonnerMvtInfosSaisie().Date1;
            mouvementReleve.Date2 = mouvement.DonnerMvtInfosSaisie().Date2;
            mouvementReleve.DossierId = mouvement.DonnerMouvement().DossierId;
            mouvementReleve.Id = mouvement.DonnerMouvement().Id;
            mouvementReleve.Libelle = mouvement.DonnerMvtInfosSaisie().Libelle;
            mouvementReleve.MontantCredit = mouvement.DonnerMvtInfosBase().MontantCredit;
            mouvementReleve.MontantDebit = mouvement.DonnerMvtInfosBase().MontantDebit;
            mouvementReleve.MontantTvaCredit = mouvement.DonnerMvtInfosTVAMontant().MontantTVACredit;
            mouvementReleve.MontantTvaDebit = mouvement.DonnerMvtInfosTVAMontant().MontantTVADebit;
            mouvementReleve.Numero = mouvement.DonnerMvtInfosSaisie().Numero;
            // The line number is taken from the entry. A value of 0 is corrected to 1 just below,
            // as in the forward copy.
            mouvementReleve.NoOrdre = mouvement.DonnerMvtInfosBase().NoOrdre;
            mouvementReleve.Quantite1 = mouvement.DonnerMvtInfosSaisie().Quantite1;
            mouvementReleve.Quantite2 = mouvement.DonnerMvtInfosSaisie().Quantite2;
            mouvementReleve.TauxTva = mouvement.DonnerMvtInfosTVA().TauxTVA;
            mouvementReleve.TvaId = mouvement.DonnerMvtInfosTVA().TVAId;
            mouvementReleve.OperationReleveId = mouvement.DonnerMvtInfosBase().EcritureId;
            // The fiscal year comes from the accounting line itself and is used only to fetch the
            // axes below.
            Guid idExercice = mouvement.DonnerMvtInfosBase().ExerciceId;

            if (mouvementReleve.NoOrdre == 0)
            {
                mouvementReleve.NoOrdre = 1;
            }

            #region Affectations analytiques

            // For each axis, the analytic lines already on the statement line are replaced by
            // those of the representation.
            if (mouvementReleve.ListeAffectationAnalytique != null)
            {
                // Assignments are refreshed only when the statement line already has a list. For a
                // line whose list is null, no analytic data is copied.
                BusinessResult<List<Axe>> brAxe = fournisseur.DonnerListeAxeAnalytique(mouvementReleve.DossierId, idExercice);

                if (brAxe.IsSuccess && !EnumerableHelper.IsNullOrEmpty(brAxe.Value))
                {
                    foreach (Axe axe in brAxe.Value)
                    {
                        // The statement line's lines for the axis are cleared; the source
                        // representation is only read.
                        mouvementReleve.ListeAffectationAnalytique.RemoveAll(ana => ana.AxeAnalytiqueId.IsEqual(axe.Id));
                        // The representation's lines for this axis are read before copying. The
                        // axis is checked again on each of them, so only lines for the current
                        // axis are added.
                        IEnumerable<ILigneAffectationAnalytique> analytiqueReleveReference = mouvement.DonnerListeAffectationAnalytique(axe.Id);

                        foreach (ILigneAffectationAnalytique ana in analytiqueReleveReference.ToList().FindAll(ana => ana.AxeAnalytiqueId.IsEqual(axe.Id)))
                        {
                            // New objects are built from the representation's lines, so the
                            // statement line holds its own copies.
                            mouvementReleve.ListeAffectationAnalytique.Add(new LigneAffectationAnalytique()
                            {
                                ActiviteId = ana.ActiviteId,
                                AxeAnalytiqueId = ana.AxeAnalytiqueId,
                                DonneeAffectation = ana.DonneeAffectation,
                                EstRepartitionProrata = ana.EstRepartitionProrata,
                                Ordre = ana.Ordre,
                                Pourcentage = ana.Pourcentage,
                                QteAnalytiqueId = ana.QteAnalytiqueId,
                                RadicalCodeActivite = ana.RadicalCodeActivite
                            });
                        }
                    }
                }
            }
            #endregion Affectations analytiques

            return mouvementReleve;
        }

        /// <summary>
        /// Transformer le Mouvement de Représentation en Mouvement
        /// </summary>
        /// <param name="repMvt"></param>
        /// <returns></returns>
        public static Mouvement TransformerRepresentationMouvementEnMouvement(IRepresentationMouvement repMvt)
        {
            // Each info block is read once from the representation. A missing TVA amount block is
            // replaced by an empty one, so the copy below can read it without a null check.
            IMvtInfosBase mouvementInfosBase = repMvt.DonnerMvtInfosBase();
            IMvtInfosSaisie mouvementInfosSaisie = repMvt.DonnerMvtInfosSaisie();
            IMvtInfosTVA mouvementInfosTVA = repMvt.DonnerMvtInfosTVA();
            IMvtInfosComplementaire mouvementInfosComplementaire = repMvt.DonnerMvtInfosComplementaire();
            IMouvement mouvement = repMvt.DonnerMouvement();
            IMvtInfosTVAMontant mouvementInfosTVAMontant = repMvt.DonnerMvtInfosTVAMontant();
            if (mouvementInfosTVAMontant == null)
            {
                mouvementInfosTVAMontant = new MvtInfosTVAMontant();
            }

            // A new Mouvement is built with fresh info blocks; the representation's objects are
            // not reused.
            Mouvement mvt = new Mouvement()
            {
                // Informations comptables
                MvtInfosBase = new MvtInfosBase(),
                MvtInfosComplementaire = new MvtInfosComplementaire(),
                MvtInfosSaisie = new MvtInfosSaisie(),
                MvtInfosTVAMontant = new MvtInfosTVAMontant(),
                MvtInfosTVA = new MvtInfosTVA()
            };
            mvt.MvtInfosBase.ClasseEcriture = mouvementInfosBase.ClasseEcriture;
            mvt.MvtInfosSaisie.Date1 = mouvementInfosSaisie.Date1;
            mvt.MvtInfosSaisie.CodeProduit = mouvementInfosSaisie.CodeProduit;
            mvt.MvtInfosBase.CompteId = mouvementInfosBase.CompteId;
            mvt.MvtInfosSaisie.Date2 = mouvementInfosSaisie.Date2;
            mvt.MvtInfosTVA.DateDeclTVA = mouvementInfosTVA.DateDeclTVA;
            mvt.MvtInfosComplementaire.EstVerrouille = mouvementInfosComplementaire.EstVerrouille;
            mvt.MvtInfosTVA.TauxTVA = mouvementInfosTVA.TauxTVA;
            mvt.MvtInfosTVA.TVAId = mouvementInfosTVA.TVAId;
            mvt.MvtInfosComplementaire.DateOrigine = mouvementInfosComplementaire.DateOrigine;
            mvt.MvtInfosBase.DatePiece = mouvementInfosBase.DatePiece;
            mvt.MvtInfosComplementaire.DeviseId = mouvementInfosComplementaire.DeviseId;
            mvt.DossierId = mouvement.DossierId;
            mvt.MvtInfosBase.EcritureId = mouvementInfosBase.EcritureId;
            mvt.MvtInfosTVA.EstIgnoreEncais = mouvementInfosTVA.EstIgnoreEncais;
            mvt.MvtInfosComplementaire.EstModifiable = mouvementInfosComplementaire.EstModifiable;
            mvt.MvtInfosBase.ExerciceId = mouvementInfosBase.ExerciceId;
            // The Id is set both on the line and on its base info block, so both carry the
            // representation's Id.
            mvt.MvtInfosBase.Id = mouvement.Id;
            mvt.Id = mouvement.Id;
            mvt.MvtInfosSaisie.Libelle = mouvementInfosSaisie.Libelle;
            mvt.MvtInfosBase.MontantCredit = mouvementInfosBase.MontantCredit;
            mvt.MvtInfosComplementaire.MontantCreditDevise = mouvementInfosComplementaire.MontantCreditDevise;
            mvt.MvtInfosBase.MontantDebit = mouvementInfosBase.MontantDebit;
            mvt.MvtInfosComplementaire.MontantDebitDevise = mouvementInfosComplementaire.MontantDebitDevise;
            mvt.MvtInfosTVA.MontantHT = mouvementInfosTVA.MontantHT;
            mvt.MvtInfosComplementaire.TauxChange = mouvementInfosComplementaire.TauxChange;
            mvt.MvtInfosBase.NoOrdre = mouvementInfosBase.NoOrdre;
            mvt.MvtInfosBase.NoPiece = mouvementInfosBase.NoPiece;
            mvt.MvtInfosSaisie.Numero = mouvementInfosSaisie.Numero;
            mvt.MvtInfosBase.PeriodeId = mouvementInfosBase.PeriodeId;
            mvt.MvtInfosTVA.ProvenanceMouvement = mouvementInfosTVA.ProvenanceMouvement;
            mvt.MvtInfosSaisie.QualifiantMouvement = mouvementInfosSaisie.QualifiantMouvement;
            mvt.MvtInfosSaisie.Quantite1 = mouvementInfosSaisie.Quantite1;
            mvt.MvtInfosSaisie.Quantite2 = mouvementInfosSaisie.Quantite2;
            mvt.MvtInfosSaisie.Quantite3 = mouvementInfosSaisie.Quantite3;
            mvt.MvtInfosSaisie.Quantite4 = mouvementInfosSaisie.Quantite4;
            mvt.MvtInfosSaisie.Quantite5 = mouvementInfosSaisie.Quantite5;
            mvt.MvtInfosTVA.TauxProrata = mouvementInfosTVA.TauxProrata;
            mvt.MvtInfosTVA.TypeMouvementTVA = mouvementInfosTVA.TypeMouvementTVA;

            // Analytic and due-date lists start empty and are filled only from the representation
            // below.
            mvt.ListeAffectationAnalytique = new List<LigneAffectationAnalytique>();
            mvt.ListeEcheanceMouvement = new List<EcheanceMouvement>();

            mvt.MvtInfosTVAMontant.MontantTVACredit = mouvementInfosTVAMontant.MontantTVACredit;
            mvt.MvtInfosTVAMontant.MontantTVADebit = mouvementInfosTVAMontant.MontantTVADebit;

            // Analytic lines are gathered axis by axis, following the order of DonnerListeAxeId.
            // Each one is copied into a new object.
            foreach (Guid axeId in repMvt.DonnerListeAxeId())
            {
                foreach (ILigneAffectationAnalytique lAffectAnal in repMvt.DonnerListeAffectationAnalytique(axeId))
                {
                    mvt.ListeAffectationAnalytique.Add(new LigneAffectationAnalytique()
                    {
                        ActiviteId = lAffectAnal.ActiviteId,
                        AxeAnalytiqueId = lAffectAnal.AxeAnalytiqueId,
                        DonneeAffectation = lAffectAnal.DonneeAffectation,
                        EstRepartitionProrata = lAffectAnal.EstRepartitionProrata,
                        Ordre = lAffectAnal.Ordre,
                        Pourcentage = lAffectAnal.Pourcentage,
                        QteAnalytiqueId = lAffectAnal.QteAnalytiqueId,
                        RadicalCodeActivite = lAffectAnal.RadicalCodeActivite
                    });
                }
            }
            // Due dates are copied field by field into new EcheanceMouvement objects, keeping
            // their Id and MouvementId from the source.
            foreach (IEcheanceMouvement lEcheance in repMvt.DonnerListeEcheance())
            {
                EcheanceMouvement echeance = new EcheanceMouvement()
                {
                    CompteReglementId = lEcheance.CompteReglementId,
                    DateEcheance = lEcheance.DateEcheance,
                    DeviseId = lEcheance.DeviseId,
                    DossierId = lEcheance.DossierId,
                    EstBloquee = lEcheance.EstBloquee,
                    ExerciceId = lEcheance.ExerciceId,
                    Id = lEcheance.Id,
                    ModeReglementId = lEcheance.ModeReglementId,
                    Montant = lEcheance.Montant,
                    MontantDevise = lEcheance.MontantDevise,
                    MontantReglement = lEcheance.MontantReglement,
                    MouvementId = lEcheance.MouvementId,
                    NumeroReglement = lEcheance.NumeroReglement,
                    Ordre = lEcheance.Ordre,
                    ReglementTiersLotId = lEcheance.ReglementTiersLotId,
                    StatutReglement = lEcheance.StatutReglement,
                    Taux = lEcheance.Taux
                };
                mvt.ListeEcheanceMouvement.Add(echeance);
            }

            return mvt;
        }
    }
}
