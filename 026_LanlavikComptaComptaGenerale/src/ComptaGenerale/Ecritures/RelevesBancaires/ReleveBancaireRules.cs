/*
 * Provides stateless rules for bank statements and their operations, all as static methods of one
 * class that work on objects the caller passes in and often change them in place. The public
 * filter entry point chains private filters by type, state, qualification, category, empty header
 * label and search text, each stage narrowing a lazy sequence that is turned into a list once at
 * the end. The state rules pair a transition check with an update method that calls that check,
 * stamps a date and then writes the new state. Other methods merge operations, split statements
 * into batches by operation count, group statements by matching bank account, build date steps for
 * a date range and pick a principal ledger account. No fields are shared between calls apart from
 * one read-only length constant.
 */
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.External.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.Data;
using Lanlavik.Reporting.Data;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using TypeAccesComptaCollaboratif = Lanlavik.CFGIP.General.Parametres.Tiers.TypeAccesComptaCollaboratif;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    public static class ReleveBancaireRules
    {
        #region ReleveBancaireHelper

        /// <summary>
        /// Returns the subscription number unchanged only for the two provider types tested below;
        /// for every other provider type the result is an empty string, whatever was passed in.
        /// </summary>
        public static string CalculerNoAbonnement(
            TypeFournisseurReleveBancaire typeFournisseur,
            string noAbonnement)
        {
            if (!Equals(typeFournisseur, TypeFournisseurReleveBancaire.Brasser) &&
                !Equals(typeFournisseur, TypeFournisseurReleveBancaire.Cedicam))
                return string.Empty;
            return noAbonnement;
        }

        public static void ValoriserNoAbonnement(
            TypeFournisseurReleveBancaire typeFournisseur,
            IEnumerable<ParamReleveBancaireFrsLogin> listeLogin)
        {
            // A null or empty login list is left alone, so callers need no null check of their
            // own.
            if (listeLogin.IsNotNullOrEmpty())
            {
                // Each login is changed in place: its subscription number is passed through
                // CalculerNoAbonnement, so logins of any other provider type end with an empty
                // number.
                listeLogin.ForEach(
                    o => o.NoAbonnement = CalculerNoAbonnement(typeFournisseur, o.NoAbonnement));
            }
        }

        /// <summary>
        /// Builds a new list holding one deep copy per login, so later edits to the copies (for
        /// example by ValoriserNoAbonnement) do not reach the source objects; a null or empty
        /// source gives an empty list, never null.
        /// </summary>
        public static List<ParamReleveBancaireFrsLogin> DupliquerParamReleveBancaireFrsLogin(
            IEnumerable<ParamReleveBancaireFrsLogin> listeLogin)
        {
            var listeRetour = new List<ParamReleveBancaireFrsLogin>();

            if (listeLogin.IsNotNullOrEmpty())
            {
                listeLogin.ForEach(o => listeRetour.Add(CloneableManager.DeepCopy<ParamReleveBancaireFrsLogin>(o)));
            }
            return listeRetour;
        }

        #endregion ReleveBancaireHelper

        #region RelevesOperationsFusionner

        /// <summary>
        /// Merges source operations into the target: source labels are appended, amounts are
        /// summed, and in qualification mode source movements are copied in. The target's movement
        /// list must hold at least one item, because First() on an empty list throws.
        /// operationsSource must not be null, because the FindAll call at the end runs without a
        /// check.
        /// </summary>
        public static void FusionnerOperations(
            OperationReleveBancaire operationCible,
            List<OperationReleveBancaire> operationsSource)
        {
            // The mode is read from the target's first movement before any source movement is
            // added: a movement with an account means qualification mode.
            bool isModeQualification = !operationCible.ListeMouvement.First().CompteId.IsNullOrEmpty();
            // With a single movement that has no amount on either side, that movement is filled
            // with the operation amounts mirrored: the operation's credit becomes the movement's
            // debit and the operation's debit its credit, so an operation with credit 80 gives a
            // movement with debit 80.
            if (operationCible.ListeMouvement.Count == 1)
            {
                MouvementReleve mouvementCible = operationCible.ListeMouvement.First();
                if (isModeQualification && !mouvementCible.MontantCredit.HasValue && !mouvementCible.MontantDebit.HasValue)
                {
                    mouvementCible.MontantDebit = operationCible.MontantCredit;
                    mouvementCible.MontantCredit = operationCible.MontantDebit;
                }
            }

            if (!operationsSource.IsNullOrEmpty())
            {
                foreach (OperationReleveBancaire operationSource in operationsSource)
                {
                    // Libellés
                    if (!operationSource.ListeLibelle.IsNullOrEmpty())
                    {
                        // On récupère tous les libellés de l'opération source pour les mettres à jour sur l'opération cible
                        foreach (LibelleReleveBancaire libelleParent in operationSource.ListeLibelle)
                        {
                            // Labels are deep-copied, so the source operation keeps its own label
                            // objects. Ordre continues the target's numbering: with 2 target
                            // labels, the copies get 3, 4 and so on, because each Add raises Count
                            // before the next copy.
                            LibelleReleveBancaire libelle = libelleParent.DeepCopy();
                            libelle.Ordre = operationCible.ListeLibelle.Count + 1;
                            libelle.OperationReleveBancaireId = operationCible.Id;
                            operationCible.ListeLibelle.Add(libelle);
                        }
                    }

                    // Amounts are summed with a null side counted as 0, and a total stays null
                    // only when both sides are null.
                    operationCible.MontantCredit = operationCible.MontantCredit.HasValue || operationSource.MontantCredit.HasValue
                        ? operationCible.MontantCredit.GetValueOrDefault() + operationSource.MontantCredit.GetValueOrDefault()
                        : (decimal?)null;
                    // Example: target debit 100 and source debit 40 give 140; target debit null
                    // and source debit 40 give 40; if both are null the debit stays null.
                    operationCible.MontantDebit = operationCible.MontantDebit.HasValue || operationSource.MontantDebit.HasValue
                        ? operationCible.MontantDebit.GetValueOrDefault() + operationSource.MontantDebit.GetValueOrDefault()
                        : (decimal?)null;

                    // Si mode qualification, on duplique les opérations car l'opération source est supprimée
                    if (isModeQualification && !operationSource.ListeMouvement.IsNullOrEmpty())
                    {
                        // Each copied movement gets a new Id and is attached to the target, and
                        // NoOrdre continues after the target's movements in the same way as the
                        // label Ordre above.
                        foreach (MouvementReleve mouvementSource in operationSource.ListeMouvement)
                        {
                            var mouvement = mouvementSource.DeepCopy();
                            mouvement.Id = Guid.NewGuid();
                            mouvement.OperationReleveId = operationCible.Id;
                            mouvement.NoOrdre = operationCible.ListeMouvement.Count + 1;
                            // A copied movement with no amount takes the source operation's
                            // amounts mirrored, as for the single target movement above; the
                            // source amounts used here are the source's own, not the running
                            // totals.
                            if (!mouvement.MontantCredit.HasValue && !mouvement.MontantDebit.HasValue)
                            {
                                mouvement.MontantDebit = operationSource.MontantCredit;
                                mouvement.MontantCredit = operationSource.MontantDebit;
                            }
                            operationCible.ListeMouvement.Add(mouvement);
                        }
                    }
                }
            }

            // The target's flag is overwritten: it ends true only when at least one source
            // operation is auto-recognized, and the target's previous value is not taken into
            // account.
            operationCible.EstReconnueAuto = !operationsSource.FindAll(o => o.EstReconnueAuto).IsNullOrEmpty();
        }

        #endregion RelevesOperationsFusionner

        /// <summary>
        /// Filtre les qualifiants de libellés non valides
        /// </summary>
        /// <param name="listeLibelle">Liste de libellés</param>
        public static void FiltrerQualifiantLibellesValide(List<LibelleReleveBancaire> listeLibelle)
        {
            // The list is changed in place: labels whose qualifier code is null or empty are
            // removed, and a null or empty list is left as it is.
            if (!listeLibelle.IsNullOrEmpty())
            {
                listeLibelle.RemoveAll(libelleReleve =>
                    libelleReleve.QualifiantLibelleReleveCode.IsNullOrEmpty());
            }
        }

        /// <summary>
        /// On détermine si le nombre d'opérations du releve est trop important
        /// pour qu'on puisse sérialiser le relevé complet dans le front
        /// </summary>
        /// <param name="listeReleve"></param>
        /// <returns></returns>
        public static bool EstStreamingNecessaire(List<ReleveBancaire> listeReleve)
        {
            // Streaming is required as soon as one statement has more than 700 operations, or when
            // the statements together have more than 2500. Example: five statements of 600 each
            // give 3000, which is above 2500, so the result is true even though none is above 700.
            var estStreamingNecessaire = false;
            var nbOpeMaxParReleve = 700;
            var nbOpeMaxParDossier = 2500;

            var nbOpeParReleve = 0;
            var nbOpeTotalDossier = 0;
            if (!listeReleve.IsNullOrEmpty())
            {
                foreach (ReleveBancaire releve in listeReleve)
                {
                    if (!releve.ListeOperation.IsNullOrEmpty())
                    {
                        nbOpeParReleve = releve.ListeOperation.Count;
                        // The break stops the loop at the first statement over the per-statement
                        // limit, so the total counted so far is partial, but it is no longer
                        // needed once the flag is set.
                        if (nbOpeParReleve > nbOpeMaxParReleve)
                        {
                            estStreamingNecessaire = true;
                            break;
                        }

                        nbOpeTotalDossier += nbOpeParReleve;
                    }
                }

                // The total limit is checked only after the loop and only when no single statement
                // triggered streaming; statements with a null or empty operation list add nothing
                // to the total.
                if (!estStreamingNecessaire && nbOpeTotalDossier > nbOpeMaxParDossier)
                {
                    estStreamingNecessaire = true;
                }
            }

            return estStreamingNecessaire;
        }

        /// <summary>
        /// Returns the balance as a signed debit amount: a credit balance of 200 gives -200, and a
        /// debit balance of 200 gives 200. Any TypeSolde other than Credit keeps the positive sign.
        /// </summary>
        public static decimal ObtenirSoldeDebiteur(SoldeCompte solde)
        {
            int signe = 1;
            if (solde.TypeSolde == TypeSolde.Credit) signe = -1;
            return signe * solde.Montant;
        }

        #region OperationReleveBancaire

        /// <summary>
        /// The content levels are bit flags combined with OR: the full level is the level without
        /// comment plus the Commentaire flag.
        /// </summary>
        public static NiveauContenuOperationReleveBancaire NiveauContenuOperationReleveBancaireComplet()
        {
            return NiveauContenuOperationReleveBancaireCompletSansCommentaire() | NiveauContenuOperationReleveBancaire.Commentaire;
        }

        /// <summary>
        /// Labels, notices and movements make up the level without comment; callers test single
        /// parts with a bitwise AND.
        /// </summary>
        public static NiveauContenuOperationReleveBancaire NiveauContenuOperationReleveBancaireCompletSansCommentaire()
        {
            return NiveauContenuOperationReleveBancaire.Libelle | NiveauContenuOperationReleveBancaire.Notice | NiveauContenuOperationReleveBancaire.Mouvement;
        }

        /// <summary>
        /// Filters run in this order: operation type, state and visibility, qualification,
        /// category, empty header label, then search text. Each later stage is skipped as soon as a
        /// stage leaves nothing. The result is null when the type stage leaves no element
        /// (including an empty input list), and an empty list when a later stage removes
        /// everything.
        /// </summary>
        public static List<OperationReleveBancaire> FiltrerListeOperationReleveBancaire(List<OperationReleveBancaire> listeComplete, OperationReleveBancaireFiltre filtre)
        {
            List<OperationReleveBancaire> liste = null;
            IEnumerable<OperationReleveBancaire> collectionAFiltrer = listeComplete;
            // Asking only for operations with an empty type code takes precedence:
            // CodeTypeOperation is then ignored.
            if (filtre.UniquementCodeVideOuNul)
                collectionAFiltrer = listeComplete.Where(o => o.TypeOperationBancaireCode.IsNullOrEmpty());
            else if (!filtre.CodeTypeOperation.IsNullOrEmpty())
                collectionAFiltrer = FiltrerListeOperationSuivantType(collectionAFiltrer, filtre);

            // Up to this point the sequence is a deferred LINQ query over listeComplete; it is
            // only materialized by ToList at the end, so listeComplete must not change while this
            // method runs.
            if (collectionAFiltrer != null && collectionAFiltrer.HasElement())
            {
                collectionAFiltrer = FiltrerListeOperationSuivantEtat(collectionAFiltrer, filtre);
                if (collectionAFiltrer != null && collectionAFiltrer.HasElement())
                    collectionAFiltrer = FiltrerListeOperationsSuivantQualification(collectionAFiltrer, filtre);

                if (collectionAFiltrer != null && collectionAFiltrer.HasElement())
                    collectionAFiltrer = FiltrerListeOperationSuivantCategories(collectionAFiltrer, filtre);

                if (collectionAFiltrer != null && collectionAFiltrer.HasElement())
                {
                    if (filtre.UniquementLibelleVide)
                        collectionAFiltrer = collectionAFiltrer.Where(o => o.LibelleEntete.IsNullOrEmpty());
                    if (!String.IsNullOrWhiteSpace(filtre.TexteARechercher))
                        collectionAFiltrer = FiltrerListeOperationSuivantTexteARechercher(collectionAFiltrer, filtre.TexteARechercher);
                }
                if (collectionAFiltrer != null && collectionAFiltrer.HasElement())
                    liste = collectionAFiltrer.ToList();
                else
                    liste = new List<OperationReleveBancaire>();
            }

            return liste;
        }

        /// <summary>
        /// Joins the account number, the account label and the bank details with " - ". Example:
        /// number N, label L, bank code B, branch G and account C give "N - L - B-G-C". With no
        /// bank account the text ends with the trailing " - ".
        /// </summary>
        public static string CreerLibelleCompte(string numeroCompte, string libelleCompte, CompteBancaire compteBancaire)
        {
            var libelleCompteComplet = new StringBuilder();
            if (!numeroCompte.IsNullOrEmpty())
            {
                libelleCompteComplet.Append(numeroCompte);
                libelleCompteComplet.Append(" - ");
            }
            if (!libelleCompte.IsNullOrEmpty())
            {
                libelleCompteComplet.Append(libelleCompte);
                libelleCompteComplet.Append(" - ");
            }
            if (compteBancaire != null)
            {
                // The bank-code form is used only when bank code, branch code and account number
                // are all filled; otherwise the IBAN is appended instead, and a null IBAN adds
                // nothing to the StringBuilder.
                if (!compteBancaire.CodeBanque.IsNullOrEmpty() && !compteBancaire.CodeGuichet.IsNullOrEmpty() && !compteBancaire.NumeroCompte.IsNullOrEmpty())
                {
                    libelleCompteComplet.Append(compteBancaire.CodeBanque);
                    libelleCompteComplet.Append("-");
                    libelleCompteComplet.Append(compteBancaire.CodeGuichet);
                    libelleCompteComplet.Append("-");
                    libelleCompteComplet.Append(compteBancaire.NumeroCompte);
                }
                else
                {
                    libelleCompteComplet.Append(compteBancaire.Iban);
                }
            }

            return libelleCompteComplet.ToString();
        }

        /// <summary>
        /// Sets the same number of decimals on both balances and on every operation amount of every
        /// statement; each statement's ListeOperation must be non-null or the inner loop throws.
        /// </summary>
        public static void DefinirNbDecimal(IEnumerable<ReleveBancaire> relevesBancaires, int nbDecimal)
        {
            foreach (var releve in relevesBancaires)
            {
                releve.NbDecimalAncienSolde = nbDecimal;
                releve.NbDecimalNouveauSolde = nbDecimal;
                foreach (var ope in releve.ListeOperation)
                {
                    ope.NbDecimalMontant = nbDecimal;
                }
            }
        }

        /// <summary>
        /// A null EstQualifiee means no qualification filter. In qualification mode an operation
        /// counts as qualified when it has a category or a header label; otherwise it counts as
        /// qualified when its first movement carries an account.
        /// </summary>
        private static IEnumerable<OperationReleveBancaire> FiltrerListeOperationsSuivantQualification(IEnumerable<OperationReleveBancaire> collectionAFiltrer, OperationReleveBancaireFiltre filtre)
        {
            if (filtre.EstQualifiee.HasValue)
            {
                // Opérations bancaires qualifiées
                if (filtre.EstQualifiee.Value)
                {
                    // Phase de qualification -> Une opération bancaire est qualifiée si elle a une catégorie ou un libellé d'entête
                    if (filtre.EstModeQualification)
                        collectionAFiltrer = collectionAFiltrer.Where(o => !o.LibelleCategorieId.IsNullOrEmpty() || !o.LibelleEntete.IsNullOrEmpty());
                    else // Phase de rapprochement -> Une opération bancaire est qualifiée si le premier mouvement n'est pas un mouvement de tiers (première ligne de l'opération avec compte renseigné)
                    {
                        var collectionFiltree = new List<OperationReleveBancaire>();
                        foreach (OperationReleveBancaire operation in collectionAFiltrer)
                        {
                            // HasElement is tested before reading index 0, so operations without
                            // movements are left out of the qualified set instead of failing.
                            if (operation.ListeMouvement.HasElement() && !operation.ListeMouvement[0].CompteId.IsNullOrEmpty())
                                collectionFiltree.Add(operation);
                        }
                        collectionAFiltrer = collectionFiltree;
                    }
                }
                else // Non qualifié
                {
                    if (filtre.EstModeQualification)
                        collectionAFiltrer = collectionAFiltrer.Where(o => o.LibelleCategorieId.IsNullOrEmpty() && o.LibelleEntete.IsNullOrEmpty());

                    else // Phase de rapprochement => non qualifié => aucun mouvement ou premier mouvement sans compte
                        collectionAFiltrer = collectionAFiltrer.Where(o =>
                            o.ListeMouvement.Count == 0 || o.ListeMouvement[0].CompteId.IsNullOrEmpty());
                }
            }
            return collectionAFiltrer;
        }

        /// <summary>
        /// A specific category id takes precedence over the category filter type. With neither set,
        /// or with a filter type other than SansCategorieOuExterne, the sequence is returned
        /// unchanged.
        /// </summary>
        private static IEnumerable<OperationReleveBancaire> FiltrerListeOperationSuivantCategories(IEnumerable<OperationReleveBancaire> collectionAFiltrer, OperationReleveBancaireFiltre filtre)
        {
            // Opérations bancaires avec catégorie
            if (!filtre.LibelleCategorieId.IsNullOrEmpty())
            {
                // Uniquement les opérations ayant la catégorie recherchée
                collectionAFiltrer = collectionAFiltrer.Where(o => o.LibelleCategorieId.IsEqual(filtre.LibelleCategorieId));
            }
            else if (filtre.CategorieFiltre == TypeCategorieFiltreOperationBancaire.SansCategorieOuExterne)
            {
                // Uniquement les opérations qui n'ont pas d'identifiant de catégorie
                collectionAFiltrer = collectionAFiltrer.Where(o => o.LibelleCategorieId.IsNullOrEmpty());
            }
            return collectionAFiltrer;
        }

        private static IEnumerable<OperationReleveBancaire> FiltrerListeOperationSuivantEtat(IEnumerable<OperationReleveBancaire> collectionAFiltrer, OperationReleveBancaireFiltre filtre)
        {
            // The visibility filter is applied first, then the modifiable filter narrows the
            // result again, so an operation must pass both.
            if (filtre.OperationVisible != null)
            {
                if (filtre.OperationVisible.Value != TypeVisibiliteOperationBancaire.NormaleEtMasquee)
                    collectionAFiltrer = FiltrerVisibiliteListeOperationReleveBancaire(collectionAFiltrer, filtre.OperationVisible.Value);
            }

            // The modifiable flag maps to a single state depending on the mode: outside
            // qualification, true keeps Comptable and false keeps Masquee; in qualification mode,
            // true keeps Collaborateur and false keeps AttenteComptable.
            if (filtre.EstModifiable != null)
            {
                if (!filtre.EstModeQualification && filtre.EstModifiable.Value)
                    collectionAFiltrer = collectionAFiltrer.Where(o => o.Etat == EtatOperationReleveBancaire.Comptable);
                if (!filtre.EstModeQualification && !filtre.EstModifiable.Value)
                    collectionAFiltrer = collectionAFiltrer.Where(o => o.Etat == EtatOperationReleveBancaire.Masquee);
                if (filtre.EstModeQualification && filtre.EstModifiable.Value)
                    collectionAFiltrer = collectionAFiltrer.Where(o => o.Etat == EtatOperationReleveBancaire.Collaborateur);
                if (filtre.EstModeQualification && !filtre.EstModifiable.Value)
                    collectionAFiltrer = collectionAFiltrer.Where(o => o.Etat == EtatOperationReleveBancaire.AttenteComptable);
            }
            return collectionAFiltrer;
        }

        /// <summary>
        /// Each visibility value keeps a fixed set of states; a value not listed in the switch
        /// leaves the sequence unchanged, as does a null or empty input.
        /// </summary>
        private static IEnumerable<OperationReleveBancaire> FiltrerVisibiliteListeOperationReleveBancaire(IEnumerable<OperationReleveBancaire> listeAFiltrer, TypeVisibiliteOperationBancaire filtreVisibilite)
        {
            if (listeAFiltrer != null && listeAFiltrer.HasElement())
            {
                switch (filtreVisibilite)
                {
                    case TypeVisibiliteOperationBancaire.Normal:
                        // Normal visibility keeps the three working states Collaborateur,
                        // Comptable and AttenteComptable, so Masquee, Equipe and ErreurSolde
                        // operations are left out.
                        listeAFiltrer = listeAFiltrer.Where(o => o.Etat == EtatOperationReleveBancaire.Collaborateur || o.Etat == EtatOperationReleveBancaire.Comptable || o.Etat == EtatOperationReleveBancaire.AttenteComptable);
                        break;
                    case TypeVisibiliteOperationBancaire.Masquee:
                        listeAFiltrer = listeAFiltrer.Where(o => o.Etat == EtatOperationReleveBancaire.Masquee);
                        break;
                    case TypeVisibiliteOperationBancaire.NormaleEtMasquee:
                        // This set differs from Normal: it adds Masquee but leaves out
                        // AttenteComptable.
                        listeAFiltrer = listeAFiltrer.Where(o => o.Etat == EtatOperationReleveBancaire.Collaborateur || o.Etat == EtatOperationReleveBancaire.Comptable || o.Etat == EtatOperationReleveBancaire.Masquee);
                        break;
                    case TypeVisibiliteOperationBancaire.ManqueUne:
                        listeAFiltrer = listeAFiltrer.Where(o => o.Etat == EtatOperationReleveBancaire.Collaborateur);
                        break;
                    case TypeVisibiliteOperationBancaire.Irreconciliable:
                        listeAFiltrer = listeAFiltrer.Where(o => o.Etat == EtatOperationReleveBancaire.Comptable);
                        break;
                }
            }
            return listeAFiltrer;
        }

        /// <summary>
        /// An operation matches when the search text parses as an amount equal to its debit or
        /// credit, or when the text matches its header label, document number, any of its labels or
        /// any movement label. Results keep input order, with each operation at most once.
        /// </summary>
        private static IEnumerable<OperationReleveBancaire> FiltrerListeOperationSuivantTexteARechercher(IEnumerable<OperationReleveBancaire> collectionAFiltrer, string texteARechercher)
        {
            var listeTmp = new List<OperationReleveBancaire>();
            var liste = new List<OperationReleveBancaire>();

            // recherche dans les libellés
            foreach (OperationReleveBancaire ope in collectionAFiltrer)
            {
                decimal montantRech;
                // Parsing uses the invariant culture with NumberStyles.Number, so "12.50" reads as
                // 12.50, while "12,50" reads as 1250 because the comma is taken as a thousands
                // separator. The parse gives the same result for every operation.
                if (decimal.TryParse(texteARechercher, NumberStyles.Number, CultureInfo.InvariantCulture.NumberFormat, out montantRech))
                {
                    // The sign is dropped, so "-12.50" matches an operation with a debit or a
                    // credit of 12.50.
                    if (montantRech < 0) montantRech *= -1;
                    if ((ope.MontantDebit.HasValue && ope.MontantDebit.Value == montantRech) ||
                        (ope.MontantCredit.HasValue && ope.MontantCredit.Value == montantRech))
                    {
                        listeTmp.Add(ope);
                    }
                }

                // An operation that matches by amount and also by text is added twice to listeTmp
                // here; the loop below removes the repeat.
                if (ope.LibelleEntete.EstStringContenuDansUnAutre(texteARechercher) ||
                    ope.NumeroPiece.EstStringContenuDansUnAutre(texteARechercher) ||
                    ope.ListeLibelle.Any(lib => lib.Libelle.EstStringContenuDansUnAutre(texteARechercher)) ||
                    ope.ListeMouvement.Any(mvtRel => mvtRel.Libelle.EstStringContenuDansUnAutre(texteARechercher)))
                {
                    listeTmp.Add(ope);
                }
            }

            // suppression des doublons
            foreach (OperationReleveBancaire maj in listeTmp)
            {
                // List.Contains uses the operation type's equality; the first occurrence is kept,
                // so the order follows the first match of each operation.
                if (!liste.Contains(maj))
                    liste.Add(maj);
            }

            return liste;
        }

        /// <summary>
        /// Two filter codes are handled as groups of type codes; any other code is matched exactly
        /// against the operation's type code.
        /// </summary>
        private static IEnumerable<OperationReleveBancaire> FiltrerListeOperationSuivantType(IEnumerable<OperationReleveBancaire> collectionAFiltrer, OperationReleveBancaireFiltre filtre)
        {
            // For "ChequesPayes", operations with code CCHQ count only when debit minus credit is
            // greater than 0.
            if (Equals(filtre.CodeTypeOperation, "ChequesPayes"))
            {
                // Uniquement les opérations de type Chèques payés, ainsi que le solde débiteur des opérations catégorisées de type Chèques payés/reçus
                collectionAFiltrer = collectionAFiltrer.Where(
                    o => Equals(o.TypeOperationBancaireCode, "01")
                         || Equals(o.TypeOperationBancaireCode, "CHK")
                         || (Equals(o.TypeOperationBancaireCode, "CCHQ") &&
                             Decimal.Subtract(o.MontantDebit.GetValueOrDefault(), o.MontantCredit.GetValueOrDefault()) > 0));
            }

            else if (Equals(filtre.CodeTypeOperation, "RemisesCheques"))
            {
                // Uniquement les opérations de type Chèques reçus, ainsi que le solde créditeur des opérations catégorisées de type Chèques payés/reçus
                collectionAFiltrer = collectionAFiltrer.Where(
                    o => Equals(o.TypeOperationBancaireCode, "02")
                    || Equals(o.TypeOperationBancaireCode, "CLR")
                    || Equals(o.TypeOperationBancaireCode, "CCHQ")
                    && Decimal.Subtract(o.MontantDebit.GetValueOrDefault(), o.MontantCredit.GetValueOrDefault()) <= 0);
            }
            else
            {
                // Uniquement les opérations du type d'opération recherché
                collectionAFiltrer = collectionAFiltrer.Where(o =>
                    String.Compare(o.TypeOperationBancaireCode, filtre.CodeTypeOperation, StringComparison.Ordinal) == 0
                );
            }
            return collectionAFiltrer;
        }
        #endregion OperationReleveBancaire

        #region Base

        /// <summary>
        /// All three conditions must hold: when the company file has a collaborative revision date,
        /// DateHelper must report the operation date after it; the same must hold against the
        /// journal closing date; and the state must be Collaborateur, Comptable or Equipe.
        /// </summary>
        public static bool EstOperationReleveBancaireModifiable(DossierEntreprise dossierEntreprise, Journal journal, OperationReleveBancaire operationReleveBancaire)
        {
            return (!dossierEntreprise.DateRevisionCollaboratif.HasValue || DateHelper.ComparesDates(operationReleveBancaire.DateOperation, dossierEntreprise.DateRevisionCollaboratif.Value) > 0) &&
                    DateHelper.ComparesDates(operationReleveBancaire.DateOperation, journal.DateCloture) > 0 &&
                    (operationReleveBancaire.Etat == EtatOperationReleveBancaire.Collaborateur || operationReleveBancaire.Etat == EtatOperationReleveBancaire.Comptable || operationReleveBancaire.Etat == EtatOperationReleveBancaire.Equipe);
        }

        /// <summary>
        /// Generating an entry also requires the Comptable state and a first movement that carries
        /// an account; the movement checks run after the state checks and are guarded against a
        /// null or empty list.
        /// </summary>
        public static bool EstGenerationEcriturePossible(DossierEntreprise dossierEntreprise, Journal journal, OperationReleveBancaire operationReleveBancaire)
        {
            return EstOperationReleveBancaireModifiable(dossierEntreprise, journal, operationReleveBancaire)
                   && operationReleveBancaire.Etat == EtatOperationReleveBancaire.Comptable
                   && !operationReleveBancaire.ListeMouvement.IsNullOrEmpty() && !operationReleveBancaire.ListeMouvement[0].CompteId.IsNullOrEmpty();
        }

        /// <summary>
        /// Tells whether an operation may move to the target state, based on its current state.
        /// ErreurSolde and any state not in the switch can never be targeted. Only the moves to
        /// AttenteComptable and to Masquee also require the date and state checks of
        /// EstOperationReleveBancaireModifiable.
        /// </summary>
        public static bool EstEtatOperationReleveBancaireModifiable(DossierEntreprise dossierEntreprise, Journal journal, OperationReleveBancaire operationReleveBancaire, EtatOperationReleveBancaire etat)
        {
            bool ok;
            switch (etat)
            {
                case EtatOperationReleveBancaire.ErreurSolde:
                    ok = false;
                    break;

                case EtatOperationReleveBancaire.Collaborateur:
                    // Example: an operation in AttenteComptable may return to Collaborateur, but
                    // one already in Comptable may not.
                    ok = operationReleveBancaire.Etat == EtatOperationReleveBancaire.AttenteComptable || operationReleveBancaire.Etat == EtatOperationReleveBancaire.ErreurSolde;
                    break;

                case EtatOperationReleveBancaire.Equipe:
                    ok = operationReleveBancaire.Etat == EtatOperationReleveBancaire.AttenteComptable || operationReleveBancaire.Etat == EtatOperationReleveBancaire.ErreurSolde;
                    break;

                case EtatOperationReleveBancaire.AttenteComptable:
                    ok = EstOperationReleveBancaireModifiable(dossierEntreprise, journal, operationReleveBancaire)
                         && (operationReleveBancaire.Etat == EtatOperationReleveBancaire.Equipe || operationReleveBancaire.Etat == EtatOperationReleveBancaire.Collaborateur);
                    break;

                case EtatOperationReleveBancaire.Comptable:
                    // Comptable can be reached only from Masquee or ErreurSolde, so this is the
                    // way back for a hidden operation.
                    ok = operationReleveBancaire.Etat == EtatOperationReleveBancaire.Masquee || operationReleveBancaire.Etat == EtatOperationReleveBancaire.ErreurSolde;
                    break;

                case EtatOperationReleveBancaire.Masquee:
                    // Hiding is allowed only from Comptable, and only while the dates and state
                    // still pass EstOperationReleveBancaireModifiable.
                    ok = EstOperationReleveBancaireModifiable(dossierEntreprise, journal, operationReleveBancaire)
                         && operationReleveBancaire.Etat == EtatOperationReleveBancaire.Comptable;
                    break;

                default:
                    ok = false;
                    break;
            }
            return ok;
        }

        /// <summary>
        /// Met à jour l'état d'une opération du releve bancaire si possible
        /// </summary>
        /// <param name="operationReleveBancaire"></param>
        /// <param name="etatOperationReleveBancaire"></param>
        /// <returns>retourne si c'est bien la bonne modification qui a eu lieu</returns>
        public static bool MettreAJourEtatOperationReleveBancaire(DossierEntreprise dossierEntreprise, Journal journal, OperationReleveBancaire operationReleveBancaire, EtatOperationReleveBancaire etatOperationReleveBancaire)
        {
            // Returns false and changes nothing when the move is refused by
            // EstEtatOperationReleveBancaireModifiable. Otherwise it may stamp a date, then sets
            // the new state and returns true.
            var ok = false;
            if (EstEtatOperationReleveBancaireModifiable(dossierEntreprise, journal, operationReleveBancaire, etatOperationReleveBancaire))
            {
                // The switch must run before the assignment below, because each case tests the
                // previous state; with the order swapped, no date would be set.
                switch (etatOperationReleveBancaire)
                {
                    case EtatOperationReleveBancaire.Collaborateur:
                        // The availability date is stamped only when leaving ErreurSolde; coming
                        // back from AttenteComptable keeps the existing date.
                        if (operationReleveBancaire.Etat == EtatOperationReleveBancaire.ErreurSolde)
                            operationReleveBancaire.DateDispoCollaboratif = DateTime.Now;
                        break;

                    case EtatOperationReleveBancaire.Equipe:
                        if (operationReleveBancaire.Etat == EtatOperationReleveBancaire.ErreurSolde)
                            operationReleveBancaire.DateDispoClientEquipe = DateTime.Now;
                        break;

                    case EtatOperationReleveBancaire.AttenteComptable:
                        // The transition check only lets Collaborateur or Equipe reach this
                        // target, so the sent date is set on every successful move to
                        // AttenteComptable.
                        if (operationReleveBancaire.Etat == EtatOperationReleveBancaire.Collaborateur || operationReleveBancaire.Etat == EtatOperationReleveBancaire.Equipe)
                            operationReleveBancaire.DateEnvoyee = DateTime.Now;
                        break;

                    case EtatOperationReleveBancaire.Comptable:
                        if (operationReleveBancaire.Etat == EtatOperationReleveBancaire.ErreurSolde)
                            operationReleveBancaire.DateDispoComptable = DateTime.Now;
                        break;

                    case EtatOperationReleveBancaire.ErreurSolde:
                        break;

                    case EtatOperationReleveBancaire.Masquee:
                        break;
                }

                // DateTime.Now used above is local server time.
                operationReleveBancaire.Etat = etatOperationReleveBancaire;
                ok = true;
            }

            return ok;
        }

        /// <summary>
        /// Compares net amounts (debit minus credit, with null counted as 0). Example: an origin
        /// with debit 100, split into debit 60 and (debit 50, credit 10), gives 60 + 40 = 100, so
        /// the result is true. Decimal equality ignores scale, so 100.0 equals 100.
        /// </summary>
        public static bool EstMontantEclaterEgaleAMontantOrigine(List<OperationReleveBancaireV1> listeOperationAjoutee, OperationReleveBancaire operationOrigine)
        {
            decimal montantAjoute;
            montantAjoute = 0;
            decimal montantOrigine = operationOrigine.MontantDebit.GetValueOrDefault() - operationOrigine.MontantCredit.GetValueOrDefault();

            foreach (OperationReleveBancaireV1 ope in listeOperationAjoutee)
            {
                montantAjoute += ope.MontantDebit.GetValueOrDefault() - ope.MontantCredit.GetValueOrDefault();
            }

            return montantAjoute.Equals(montantOrigine);
        }

        /// <summary>
        /// Détermine l'intervalle de date pour effectuer le filtre par date pour les relevés guichet et EBICS
        /// </summary>
        /// <param name="dateDebut"></param>
        /// <param name="dateFin"></param>
        /// <returns></returns>
        public static List<DateTime> DeterminerIntervalleDate(DateTime dateDebut, DateTime dateFin)
        {
            // The end date picks the step from the first threshold it does not pass: up to 15 days
            // after the start gives a 1-day step, up to 1 month 2 days, up to 3 months 7 days, up
            // to 6 months 15 days, up to 18 months 30 days, and up to 3 years 60 days. Past 3
            // years the steps are yearly.
            List<DateTime> listeDateIntervalle = new List<DateTime>();
            // The thresholds must stay in increasing order, because DonnerValeurIntervalleDate
            // returns the first one the end date does not pass.
            List<KeyValuePair<DateTime, int>> listeSeuilIntervalle = new List<KeyValuePair<DateTime, int>>();
            listeSeuilIntervalle.Add(new KeyValuePair<DateTime, int>(dateDebut.AddDays(15), 1));
            listeSeuilIntervalle.Add(new KeyValuePair<DateTime, int>(dateDebut.AddMonths(1), 2));
            listeSeuilIntervalle.Add(new KeyValuePair<DateTime, int>(dateDebut.AddMonths(3), 7));
            listeSeuilIntervalle.Add(new KeyValuePair<DateTime, int>(dateDebut.AddMonths(6), 15));
            listeSeuilIntervalle.Add(new KeyValuePair<DateTime, int>(dateDebut.AddMonths(18), 30));
            listeSeuilIntervalle.Add(new KeyValuePair<DateTime, int>(dateDebut.AddYears(3), 60));

            int intervalle = DonnerValeurIntervalleDate(dateFin, listeSeuilIntervalle, 0);

            DateTime datePremierIntervalle;
            FrequenceDate frequence;

            if (intervalle > 0)
            {
                // Values 30 and 60 become monthly steps of 30/30 = 1 and 60/30 = 2 months,
                // starting on the last day of the start month. Smaller values stay daily steps
                // starting on the start date itself.
                if (intervalle > 15)
                {
                    datePremierIntervalle = new DateTime(dateDebut.Year, dateDebut.Month, DateTime.DaysInMonth(dateDebut.Year, dateDebut.Month));
                    frequence = FrequenceDate.Mensuel;
                    intervalle /= 30;
                }
                else
                {
                    datePremierIntervalle = dateDebut;
                    frequence = FrequenceDate.Journalier;
                }
            }
            else //Annuel
            {
                // When the end date is beyond every threshold (-1), the dates are the 31 December
                // of each year starting from the start year, with a step of one year.
                datePremierIntervalle = new DateTime(dateDebut.Year, 12, 31);
                frequence = FrequenceDate.Annuel;
                intervalle = 1;
            }

            ConstruireIntervalle(datePremierIntervalle, dateFin, listeDateIntervalle, intervalle, frequence);

            return listeDateIntervalle;
        }

        /// <summary>
        /// Adds dates from the first date while DateHelper reports them not after dateFin, then
        /// appends dateFin if it is not already present. Example: a daily step of 1 and an end 10
        /// days after the start give 11 dates, and the end is not added twice.
        /// </summary>
        private static void ConstruireIntervalle(DateTime datePremierIntervalle, DateTime dateFin
            , List<DateTime> collection, int intervalle, FrequenceDate frequence)
        {
            DateTime dateEncours = datePremierIntervalle;

            while (DateHelper.IsLessThanOrEqualTo(dateEncours, dateFin))
            {
                collection.Add(dateEncours);

                switch (frequence)
                {
                    case FrequenceDate.Journalier:
                        dateEncours = dateEncours.AddDays(intervalle);
                        break;

                    case FrequenceDate.Mensuel:
                        dateEncours = ObtenirDernierJourMoisSuivant(dateEncours, intervalle);
                        break;

                    case FrequenceDate.Annuel:
                        dateEncours = dateEncours.AddYears(intervalle);
                        break;

                    // No FrequenceDate other than the three above is passed by
                    // DeterminerIntervalleDate; for any other value, jumping to dateFin makes the
                    // loop add it once and then end on the next test.
                    default:
                        dateEncours = dateFin;
                        break;
                }
            }

            if (!collection.Contains(dateFin))
            {
                collection.Add(dateFin);
            }
        }

        /// <summary>
        /// Adds the months, then moves the result to the last day of its month. Example: day 30 of
        /// a 30-day month plus one month lands on day 30 of a 31-day month and is moved to day 31.
        /// AddMonths already clamps day 31 to the end of a shorter month.
        /// </summary>
        private static DateTime ObtenirDernierJourMoisSuivant(DateTime dateDepart, int nbMoisSuivant)
        {
            DateTime dateRetour = dateDepart.AddMonths(nbMoisSuivant);
            int nbJourDernierMois = DateTime.DaysInMonth(dateRetour.Year, dateRetour.Month);
            if (dateRetour.Day != nbJourDernierMois)
            {
                dateRetour = new DateTime(dateRetour.Year, dateRetour.Month, nbJourDernierMois);
            }

            return dateRetour;
        }

        /// <summary>
        /// Walks the thresholds recursively from position and returns the value of the first one
        /// whose date is not before dateFin, or -1 once the list is exhausted; the recursion depth
        /// is at most the number of thresholds.
        /// </summary>
        private static int DonnerValeurIntervalleDate(DateTime dateFin, List<KeyValuePair<DateTime, int>> listeSeuilIntervalle, int position)
        {
            if (position == listeSeuilIntervalle.Count)
                return -1;

            if (DateHelper.IsLessThanOrEqualTo(dateFin, listeSeuilIntervalle[position].Key))
            {
                return listeSeuilIntervalle[position].Value;
            }
            else
            {
                return DonnerValeurIntervalleDate(dateFin, listeSeuilIntervalle, position + 1);
            }
        }

        /// <summary>
        /// A new list is built on each call, so a caller may change it without affecting other
        /// callers.
        /// </summary>
        public static List<TypeFormatReleveBancaire> ObtenirListeTypeFormatReleveBancaireCollaboratif()
        {
            return new List<TypeFormatReleveBancaire>() {
                    TypeFormatReleveBancaire.DetailCour,
                    TypeFormatReleveBancaire.DetailAnc};
        }

        /// <summary>
        /// Only one provider type maps to a different format; every other provider type gets
        /// DetailCour.
        /// </summary>
        public static TypeFormatReleveBancaire ObtenirFormatRBParFournisseur(TypeFournisseurReleveBancaire typeFournisseur)
        {
            if (typeFournisseur == TypeFournisseurReleveBancaire.Docapost)
            {
                return TypeFormatReleveBancaire.QuantUM;
            }
            return TypeFormatReleveBancaire.DetailCour;
        }

        /// <summary>
        /// Associe un releve bancaire au dictionnaire des comptes bancaires correspondant au releve bancaire
        /// </summary>
        /// <param name="dictionnaireCompteBqReleve">Dictionnaire par référence</param>
        /// <param name="releveBancaire">Releve bancaire associé</param>
        public static void AssocieReleveACompteBancaire(Dictionary<CompteBancaire, List<ReleveBancaire>> dictionnaireCompteBqReleve, ReleveBancaire releveBancaire, CompteBancaire compteBancaireReleve)
        {
            // The first matching key takes the statement. static Equals counts two nulls as equal,
            // so two accounts whose bank code, branch code and account number are all null match
            // on the first test.
            var estTrouve = false;
            foreach (CompteBancaire compteBancaire in dictionnaireCompteBqReleve.Keys)
            {
                // Two accounts match on equal bank code, branch code and account number, or on the
                // same three IBAN slices at offsets 5 (length 5), 10 (length 5) and 15 (length
                // 11). The IBAN test applies only when both Iban values are at least 26
                // characters long.
                if ((Equals(compteBancaire.CodeBanque, compteBancaireReleve.CodeBanque) &&
                     Equals(compteBancaire.CodeGuichet, compteBancaireReleve.CodeGuichet) &&
                     Equals(compteBancaire.NumeroCompte, compteBancaireReleve.NumeroCompte)) ||
                    (compteBancaire.Iban != null && compteBancaire.Iban.Length >= 26 &&
                     compteBancaireReleve.Iban != null && compteBancaireReleve.Iban.Length >= 26 &&
                     Equals(compteBancaire.Iban.Substring(5, 5), compteBancaireReleve.Iban.Substring(5, 5))
                     && Equals(compteBancaire.Iban.Substring(15, 11), compteBancaireReleve.Iban.Substring(15, 11))
                     && Equals(compteBancaire.Iban.Substring(10, 5), compteBancaireReleve.Iban.Substring(10, 5))))
                {
                    dictionnaireCompteBqReleve[compteBancaire].Add(releveBancaire);
                    estTrouve = true;
                    break;
                }
            }

            if (!estTrouve)
            {
                // When no key matches, a new copy of the account built by
                // InitialiserNouveauCompteBancaire becomes the key, not compteBancaireReleve
                // itself, so later matches compare against that copy.
                dictionnaireCompteBqReleve.Add(
                    InitialiserNouveauCompteBancaire(compteBancaireReleve),
                    new List<ReleveBancaire> { releveBancaire });
            }
        }

        /// <summary>
        /// Initialise un compte bancaire associé à un relevé en prenant le code banque et le code guichet sinon l'iban en entrée
        /// </summary>
        /// <param name="compteBancaire"></param>
        /// <returns></returns>
        public static CompteBancaire InitialiserNouveauCompteBancaire(CompteBancaire compteBancaire)
        {
            // Only the bank code, branch code, account number and IBAN are copied, with a new Id;
            // every other property keeps its default value.
            return new CompteBancaire
            {
                Id = Guid.NewGuid(),
                CodeGuichet = compteBancaire.CodeGuichet,
                CodeBanque = compteBancaire.CodeBanque,
                NumeroCompte = compteBancaire.NumeroCompte,
                Iban = compteBancaire.Iban
            };
        }

        /// <summary>
        /// decoupe chaque liste de relevé a chaque multiple du seuil du nb d'opeation
        /// </summary>
        /// <param name="listeReleve"></param>
        /// <param name="seuilOperation"></param>
        /// <returns></returns>
        public static List<List<ReleveBancaire>> DecouperEnSousListe(List<ReleveBancaire> listeReleve, int seuilOperation)
        {
            // Groups consecutive statements in their input order without ever splitting a
            // statement. A new group starts when the operations already in the current group reach
            // the threshold. Example with a threshold of 100 and statements of 60, 50, 30, 120 and
            // 10 operations: groups are [60, 50], [30, 120], [10], so a group can exceed the
            // threshold.
            List<List<ReleveBancaire>> listeListe = listeReleve != null ? new List<List<ReleveBancaire>>() : null;
            if (listeListe != null)
            {
                List<ReleveBancaire> listeEncours = null;
                int compteur = 0;
                foreach (ReleveBancaire releve in listeReleve)
                {
                    // With a threshold of 0 or less the counter is always at or above it, so each
                    // statement gets its own group. A null input gives null and an empty input
                    // gives an empty list.
                    if (listeEncours == null || compteur >= seuilOperation)
                    {
                        listeEncours = new List<ReleveBancaire>();
                        listeListe.Add(listeEncours);
                        compteur = 0;
                    }

                    listeEncours.Add(releve);
                    compteur += releve.ListeOperation.Count;
                }
            }
            return listeListe;
        }

        /// <summary>
        /// Decouper un dictionnaire en plusieurs sous dictionnaires, avec un seuil maximum d'operation par dictionnaire
        /// </summary>
        /// <param name="dicoReleveOperationId"></param>
        /// <param name="seuilOperation"></param>
        /// <returns></returns>
        public static List<List<Guid>> DecouperEnSousListeDepuisDicoReleveOperationId(Dictionary<Guid, List<Guid>> dicoReleveOperationId, int seuilOperation)
        {
            // Uses the same grouping rule as DecouperEnSousListe, over dictionary entries: each
            // group holds statement ids, and the count comes from each entry's operation-id list.
            // Groups follow the dictionary's enumeration order.
            List<List<Guid>> listeListe = dicoReleveOperationId != null ? new List<List<Guid>>() : null;
            if (listeListe != null)
            {
                List<Guid> listeEncours = null;
                int compteur = 0;
                foreach (KeyValuePair<Guid, List<Guid>> kvp in dicoReleveOperationId)
                {
                    if (listeEncours == null || compteur >= seuilOperation)
                    {
                        listeEncours = new List<Guid>();
                        listeListe.Add(listeEncours);
                        compteur = 0;
                    }

                    listeEncours.Add(kvp.Key);
                    compteur += kvp.Value.Count;
                }
            }
            return listeListe;
        }

        /// <summary>
        /// Donne la date de derniere qualification de l'operation de releve bancaire pour le web
        /// </summary>
        /// <param name="dateDerniereQualification"></param>
        /// <param name="moduleAppelant"></param>
        /// <returns></returns>
        public static DateTime? DonnerDateDerniereQualification(DateTime? dateDerniereQualification, ModuleAppelant moduleAppelant)
        {
            // Only calls from the web module keep the given value, which may be null; every other
            // calling module gets the current local time.
            if (Equals(moduleAppelant, ModuleAppelant.Web))
            {
                return dateDerniereQualification;
            }
            return DateTime.Now;
        }

        /// <summary>
        /// Verifie la bonne existence des opérations du releve avant update
        /// </summary>
        /// <param name="listeReleveBancaire"></param>
        /// <param name="dicoReleveOperationsId"></param>
        /// <param name="listeOperationsASupprimer"></param>
        public static List<ReleveBancaire> ControlerExistenceOperations(List<ReleveBancaire> listeReleveBancaire, Dictionary<Guid, List<Guid>> dicoReleveOperationsId, out List<Guid> listeOperationsASupprimer)
        {
            // Removes from each statement the operations whose ids are listed for that statement
            // in the dictionary, and collects the removed ids in listeOperationsASupprimer. It
            // returns the statements that still hold at least one operation. The input statements
            // are changed in place, including those left out of the result. Example: operations A
            // and B, with A listed, return the statement with only B and an out list of [A].
            List<ReleveBancaire> retour = new List<ReleveBancaire>();
            listeOperationsASupprimer = new List<Guid>();
            List<Guid> listeOperationId;
            foreach (ReleveBancaire releve in listeReleveBancaire)
            {
                // A statement without an entry in the dictionary loses nothing, but is still
                // returned only if it has operations.
                if (dicoReleveOperationsId.TryGetValue(releve.Id, out listeOperationId))
                {
                    List<OperationReleveBancaire> operationsASupprimer = releve.ListeOperation.Where(o => listeOperationId.Contains(o.Id)).ToList();
                    if (!operationsASupprimer.IsNullOrEmpty())
                    {
                        listeOperationsASupprimer.AddRange(operationsASupprimer.Select(o => o.Id));
                        releve.ListeOperation.RemoveRange(operationsASupprimer);
                    }
                }

                // on enregistre que si le releve contient toujours au moins une opération et doit servir à quelque chose
                if (releve.ListeOperation.HasElement())
                {
                    retour.Add(releve);
                }
            }

            return retour;
        }

        /// <summary>
        /// transforme une liste de dto identifiantReleveBancaire en une liste de dto releveBancaire en
        /// initialisant le releveBancaire avec l'id du relevé et celui des opérations
        /// </summary>		
        /// <param name="idRB"></param>
        /// <returns></returns>
        private static ReleveBancaire TransformerIdentifiantEnReleveBancaire(IdentifiantReleveBancaire idRB)
        {
            // Builds a skeleton statement carrying only its id, its company file id and one
            // operation per id with only the Id set; idRB.ListeOperationId must be non-null.
            ReleveBancaire releve = new ReleveBancaire
            {
                Id = idRB.Id,
                DossierId = idRB.DossierId,
                ListeOperation = new List<OperationReleveBancaire>()
            };

            foreach (Guid ope in idRB.ListeOperationId)
            {
                releve.ListeOperation.Add(new OperationReleveBancaire()
                {
                    Id = ope
                });
            }

            return releve;
        }

        /// <summary>
        /// retourne une liste de dto releveBancaire en initialisant
        /// chaque dto releveBancaire avec l'id du relevé et celui des opérations a partir
        /// de la liste de dto identifiantReleveBancaire en entrée
        /// </summary>		
        public static List<ReleveBancaire> TransformerListeIdentifiantEnListeReleveBancaire(List<IdentifiantReleveBancaire> listeIdRB)
        {
            // Keeps the input order, one statement per identifier; listeIdRB must not be null.
            List<ReleveBancaire> liste = new List<ReleveBancaire>();
            foreach (IdentifiantReleveBancaire idRB in listeIdRB)
            {
                liste.Add(TransformerIdentifiantEnReleveBancaire(idRB));
            }

            return liste;
        }

        /// <summary>
        /// Filtre les operations qui ne sont pas modifiable en donnant la liste des operations filtrées.
        /// </summary>
        /// <param name="operationsAEnregistrer">Liste des opérations à enregistrer</param>
        /// <param name="operationsEnBase">Liste des opérations en base</param>
        /// <param name="estOperationModifiable">Si on veut que l'opération soit modifiable</param>        
        public static List<Guid> FiltrerOperationsRelevesBancaires(List<OperationReleveBancaire> operationsAEnregistrer, List<OperationReleveBancaire> operationsEnBase, bool estOperationModifiable)
        {
            // Operations are paired by Identifiant with static String.Equals, so two null
            // identifiers also pair, and only the first matching stored operation is looked at. An
            // operation with no stored match is always kept.
            if (operationsEnBase == null) throw new ArgumentNullException(nameof(operationsEnBase));
            if (operationsAEnregistrer == null) throw new ArgumentNullException(nameof(operationsAEnregistrer));

            OperationReleveBancaire operationEnBase;

            List<OperationReleveBancaire> operationsNonModifiablesAEnregistrer = new List<OperationReleveBancaire>();

            foreach (OperationReleveBancaire operation in operationsAEnregistrer)
            {
                operationEnBase = operationsEnBase.FirstOrDefault(op => String.Equals(operation.Identifiant, op.Identifiant));

                if (operationEnBase != null)
                {
                    // A stored Masquee operation is always refused. AttenteComptable and Comptable
                    // are refused only when estOperationModifiable is false.
                    if (operationEnBase.Etat == EtatOperationReleveBancaire.Masquee || (!estOperationModifiable && (operationEnBase.Etat == EtatOperationReleveBancaire.AttenteComptable || operationEnBase.Etat == EtatOperationReleveBancaire.Comptable)))
                        operationsNonModifiablesAEnregistrer.Add(operation);
                }
            }

            // The refused operations are removed from operationsAEnregistrer in place, and their
            // Ids are returned so that the caller can report them.
            operationsAEnregistrer.RemoveRange(operationsNonModifiablesAEnregistrer);
            return operationsNonModifiablesAEnregistrer.Select(op => op.Id).ToList();
        }

        /// <summary>
        /// Indique si l'opération du dispo comptable est modifiable
        /// </summary>
        /// <param name="infosComptables"></param>
        /// <returns></returns>
        public static bool EstOperationDispoComptableModifiable(EntrepriseDescriptionInfosComptables infosComptables)
        {
            // Only the two collaborative company types can be non-modifiable. For them the result
            // is false when no parameter with access Aucun covers the QualiBanq module flag, while
            // at least one parameter with access Aucun covers the ZCaisse flag. Every other case
            // gives true. ListeParametreComptaCollaboratif must be non-null for those two types.
            var estModifiable = true;
            if (infosComptables.TypeComptaClientId == TypeComptaClient.Collaboratif_Classe7
                || infosComptables.TypeComptaClientId == TypeComptaClient.Collaboratif_Classe8)
            {
                var listeParametre = infosComptables.ListeParametreComptaCollaboratif;
                // The module id is a set of bit flags, so each test ANDs it with one flag; a
                // parameter covering several modules is counted for each flag it carries.
                if (!listeParametre.Any(t => t.TypeAccesComptaCollaboratifId == TypeAccesComptaCollaboratif.Aucun
                                            && (t.TypeModuleComptaCollaboratifId & TypeModuleComptaCollaboratif.QualiBanq) == TypeModuleComptaCollaboratif.QualiBanq))
                {
                    if (listeParametre.Any(t => t.TypeAccesComptaCollaboratifId == TypeAccesComptaCollaboratif.Aucun
                                                && (t.TypeModuleComptaCollaboratifId & TypeModuleComptaCollaboratif.ZCaisse) == TypeModuleComptaCollaboratif.ZCaisse)
                    )
                        estModifiable = false;
                }
            }
            return estModifiable;
        }

        public static ComptePourCompteBancaire ObtenirCompteComptablePrincipalAssocie(List<Compte> listeComptesAssocies)
        {
            // A null or empty list gives null; otherwise the principal account is reduced to its
            // id and account number.
            if (!listeComptesAssocies.IsNullOrEmpty())
            {
                Compte compte = ObtenirCompteComptablePrincipal(listeComptesAssocies);
                return new ComptePourCompteBancaire() { Id = compte.Id, NumeroCompte = compte.CompteInfosBase.Compte };
            }
            return null;
        }

        /// <summary>
        /// Retourne le compte comptable principal parmi une liste (en privilégiant les comptes rattachés à un exercice)
        /// </summary>
        /// <param name="listeComptes">Liste de comptes</param>
        /// <returns>Premier compte non lettrable ou sans lettrage automatique, sinon la première occurence</returns>
        private static Compte ObtenirCompteComptablePrincipal(List<Compte> listeComptes)
        {
            Compte compte;
            // With several accounts, those attached to a financial year are preferred; if none is
            // attached, all accounts are considered.
            if (listeComptes.HasOnlyOneElement())
            {
                compte = listeComptes.First();
            }
            else
            {
                var compteFiltre = listeComptes.Where(c => !c.ExerciceId.IsNullOrEmpty());
                if (compteFiltre.IsNullOrEmpty())
                {
                    compteFiltre = listeComptes;
                }
                // compteFiltre is typed IEnumerable, so this calls the IEnumerable overload below,
                // not this method again.
                compte = ObtenirCompteComptablePrincipal(compteFiltre);
            }
            return compte;
        }

        /// <summary>
        /// Retourne le compte comptable principal parmi une collection
        /// </summary>
        /// <param name="collectionComptes">Collection de comptes</param>
        /// <returns>Premier compte non lettrable ou sans lettrage automatique, sinon la première occurence</returns>
        private static Compte ObtenirCompteComptablePrincipal(IEnumerable<Compte> collectionComptes)
        {
            // Picks the first account that is not letterable or whose automatic lettering compares
            // equal to false; if none qualifies, the first account is returned. First() throws on
            // an empty collection, but the callers above never pass one.
            Compte compte = collectionComptes.FirstOrDefault(c => !c.CompteInfosExerciceCompl.EstLettrable
                                                                  || c.CompteInfosExerciceCompl.EstLettrableAuto == false);
            if (compte == null)
            {
                compte = collectionComptes.First();
            }

            return compte;
        }

        #endregion Base

        /// <summary>
        /// Taille max du libellé d'un mouvement d'un relevé, que ce soit au guichet ou en collaboratif
        /// </summary>
        public static readonly int TailleLibelleMouvementReleve = 31;
    }
}
