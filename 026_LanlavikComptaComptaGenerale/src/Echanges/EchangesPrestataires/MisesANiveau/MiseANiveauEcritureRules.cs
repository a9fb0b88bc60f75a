/*
 * Works out which side of an exchange holds the newer version of an accounting entry, and what
 * kind of change it carries. ObtenirDetailModificationEcriture gathers three separate dates for an
 * entry: the entry date, the analytic date from the provider's per-entry dictionary, and the first
 * document's date. DeterminerTypeModificationEcriture compares a stored detail with an incoming
 * file detail and returns no result unless the file's latest date is strictly later. Otherwise it
 * combines Comptable, Analytique and Document flags, one per date that moved forward. All
 * comparisons go through EstDatePlusRecente, where a missing reference date always loses.
 */
using System;
using Lanlavik.Data;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.MisesANiveau
{
    public static class MiseANiveauEcritureRules
    {
        /// <summary>
        /// Returns the latest of the entry's own modification date, its analytic date and its first
        /// document's date. Any one of them can replace the running value.
        /// </summary>
        public static BusinessResult<DateTime?> DeterminerDateDerniereModifEcriture(Ecriture ecriture, Guid dossierId, Guid exercice1Id, Guid? exercice2Id, IFournisseurDonneesEchangePrest fournisseur)
        {
            BusinessResult<DateTime?> result = new BusinessResult<DateTime?>();
            DateTime? dateDerniereModifEcriture = ecriture.EcritureInfosComplementaire.DateDerniereModif;

            // The provider returns dates for the whole dossier and its one or two exercises. Only
            // this entry's Id is looked up in them.
            var resultLstModifAnalytique = fournisseur.DonnerDicoDerniereDtModifAnaMvt(dossierId, exercice1Id, exercice2Id);
            result.Merge(resultLstModifAnalytique);

            // If the lookup fails, returns null or has no key for this entry, the result still
            // falls back to the entry and document dates.
            if (resultLstModifAnalytique.IsSuccess
                && resultLstModifAnalytique.Value != null
                && resultLstModifAnalytique.Value.TryGetValue(ecriture.Id, out var dtModif)
                && EstDatePlusRecente(dateDerniereModifEcriture, dtModif))
            {
                dateDerniereModifEcriture = dtModif;
            }

            if (!ecriture.ListeDocument.IsNullOrEmpty())
            {
                // Only the first document in the list is used, not the latest date across all
                // documents.
                DateTime dtModification = ecriture.ListeDocument.First().DtModif;

                if (EstDatePlusRecente(dateDerniereModifEcriture, dtModification))
                {
                    dateDerniereModifEcriture = dtModification;
                }
            }

            result.Value = dateDerniereModifEcriture;

            return result;
        }

        /// <summary>
        /// Does the same max-of-three on an already collected detail. A null entry date is replaced
        /// by whichever later date is present.
        /// </summary>
        public static DateTime? DeterminerDateDerniereModifEcriture(DetailModificationEcriture detailModif)
        {
            DateTime? dateDerniereModifEcriture = detailModif.DateDerniereModificationEcriture;

            if (detailModif.DateDerniereModificationAnalytique.HasValue)
            {
                if (EstDatePlusRecente(dateDerniereModifEcriture, (DateTime)detailModif.DateDerniereModificationAnalytique))
                {
                    dateDerniereModifEcriture = detailModif.DateDerniereModificationAnalytique;
                }
            }

            if (detailModif.DateDerniereModificationDocument.HasValue)
            {
                if (EstDatePlusRecente(dateDerniereModifEcriture, (DateTime)detailModif.DateDerniereModificationDocument))
                {
                    dateDerniereModifEcriture = detailModif.DateDerniereModificationDocument;
                }
            }

            return dateDerniereModifEcriture;
        }

        /// <summary>
        /// Compares the latest overall date on each side. It does not compare the three dates one
        /// by one.
        /// </summary>
        private static bool EstEcriturePlusRecente(DetailModificationEcriture detailModifEcritureBase, DetailModificationEcriture detailModifEcritureFichier)
        {
            DateTime? dateDerniereModifEcritureBase = DeterminerDateDerniereModifEcriture(detailModifEcritureBase);
            DateTime? dateDerniereModifEcritureFichier = DeterminerDateDerniereModifEcriture(detailModifEcritureFichier);

            // A file with no date at all is never newer. A stored side with no date loses to any
            // file date.
            return dateDerniereModifEcritureFichier.HasValue && EstDatePlusRecente(dateDerniereModifEcritureBase, (DateTime)dateDerniereModifEcritureFichier);
        }
        /// <summary>
        /// Unlike DeterminerDateDerniereModifEcriture, keeps the three dates apart so they can
        /// later be compared one by one. Analytic and document dates stay null when absent.
        /// </summary>
        public static BusinessResult<DetailModificationEcriture> ObtenirDetailModificationEcriture(Ecriture ecriture, Guid dossierId, Guid exercice1Id, Guid? exercice2Id, IFournisseurDonneesEchangePrest fournisseur)
        {
            BusinessResult<DetailModificationEcriture> resultat = new BusinessResult<DetailModificationEcriture>
            {
                Value = new DetailModificationEcriture()
            };
            resultat.Value.DateDerniereModificationEcriture = ecriture.EcritureInfosComplementaire.DateDerniereModif;

            var resultLstModifAnalytique = fournisseur.DonnerDicoDerniereDtModifAnaMvt(dossierId, exercice1Id, exercice2Id);
            resultat.Merge(resultLstModifAnalytique);

            if (resultLstModifAnalytique.IsSuccess
                && resultLstModifAnalytique.Value != null
                && resultLstModifAnalytique.Value.TryGetValue(ecriture.Id, out var dtModif))
            {
                resultat.Value.DateDerniereModificationAnalytique = dtModif;
            }

            if (!ecriture.ListeDocument.IsNullOrEmpty())
            {
                resultat.Value.DateDerniereModificationDocument = ecriture.ListeDocument.First().DtModif;
            }

            return resultat;
        }

        /// <summary>
        /// Example: the stored side has entry 10:00, no analytic date and no document. The file has
        /// entry 10:00, analytic 11:00 and no document. The file's latest date, 11:00, beats 10:00.
        /// The entry date is not strictly later and the file has no document date. Only the
        /// analytic check passes, so the result is Analytique.
        /// </summary>
        public static TypeModificationEcriture? DeterminerTypeModificationEcriture(DetailModificationEcriture detailModifEcritureBase, DetailModificationEcriture detailModifEcritureFichier)
        {
            TypeModificationEcriture? typeModification = default;

            // A null detail on either side, or a file that is not newer overall, returns null
            // rather than an empty flag value.
            if (detailModifEcritureBase != null
                && detailModifEcritureFichier != null
                && EstEcriturePlusRecente(detailModifEcritureBase, detailModifEcritureFichier))
            {
                if (EstEcritureModifiee(detailModifEcritureBase, detailModifEcritureFichier))
                {
                    typeModification = TypeModificationEcriture.Comptable;
                }

                if (EstAffectationAnalytiqueModifiee(detailModifEcritureBase, detailModifEcritureFichier))
                {
                    // Once a flag has been set, the lifted |= adds the next one to it. The first
                    // match just assigns.
                    if (typeModification != null)
                    {
                        typeModification |= TypeModificationEcriture.Analytique;
                    }
                    else
                    {
                        typeModification = TypeModificationEcriture.Analytique;
                    }
                }

                if (EstDocumentModifie(detailModifEcritureBase, detailModifEcritureFichier))
                {
                    if (typeModification != null)
                    {
                        typeModification |= TypeModificationEcriture.Document;
                    }
                    else
                    {
                        typeModification = TypeModificationEcriture.Document;
                    }
                }
            }
            return typeModification;
        }

        /// <summary>
        /// A document date in the file counts as a change when the stored side has none. Otherwise
        /// the two dates are compared with IsGreaterThan.
        /// </summary>
        private static bool EstDocumentModifie(DetailModificationEcriture detailModifEcritureBase, DetailModificationEcriture detailModifEcritureFichier)
        {
            if (detailModifEcritureFichier.DateDerniereModificationDocument.HasValue)
            {
                if (detailModifEcritureBase.DateDerniereModificationDocument.HasValue)
                {
                    return detailModifEcritureFichier.DateDerniereModificationDocument.Value.IsGreaterThan(detailModifEcritureBase.DateDerniereModificationDocument.Value);
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// Same rule as the document check, applied to the analytic dates.
        /// </summary>
        private static bool EstAffectationAnalytiqueModifiee(DetailModificationEcriture detailModifEcritureBase, DetailModificationEcriture detailModifEcritureFichier)
        {
            if (detailModifEcritureFichier.DateDerniereModificationAnalytique.HasValue)
            {
                if (detailModifEcritureBase.DateDerniereModificationAnalytique.HasValue)
                {
                    return detailModifEcritureFichier.DateDerniereModificationAnalytique.Value.IsGreaterThan(detailModifEcritureBase.DateDerniereModificationAnalytique.Value);
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Unlike the analytic and document checks, this needs both entry dates. A stored side
        /// without one yields false here, even if the file has a date.
        /// </summary>
        private static bool EstEcritureModifiee(DetailModificationEcriture detailModifEcritureBase, DetailModificationEcriture detailModifEcritureFichier)
        {
            if (detailModifEcritureBase.DateDerniereModificationEcriture.HasValue && detailModifEcritureFichier.DateDerniereModificationEcriture.HasValue)
            {
                return detailModifEcritureFichier.DateDerniereModificationEcriture.Value.IsGreaterThan(detailModifEcritureBase.DateDerniereModificationEcriture.Value);
            }
            return false;
        }

        /// <summary>
        /// The comparison is strict, so equal dates are not newer. A null reference date makes any
        /// date count as newer.
        /// </summary>
        private static bool EstDatePlusRecente(DateTime? dateDerniereModifEcritureBase, DateTime dateModif)
        {
            return !dateDerniereModifEcritureBase.HasValue || dateModif > dateDerniereModifEcritureBase;
        }
    }
}
