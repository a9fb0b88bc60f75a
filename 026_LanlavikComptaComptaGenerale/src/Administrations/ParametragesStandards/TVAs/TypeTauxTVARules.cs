#region USING STATEMENTS
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Linq;
#endregion

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs
{
    /// <summary>
    /// Static validation and lookup rules for VAT rate types; every method returns a fresh result
    /// and keeps no state between calls.
    /// </summary>
    public static class TypeTauxTVARules
    {
        /// <summary>
        /// Contrôle de la cohérence d'un taux de TVA
        /// </summary>
        /// <param name="typeTauxTVA">Taux de TVA</param>
        /// <returns>Le resultat de l'operation</returns>
        public static BusinessResult ControlerTypeTauxTVA(TypeTauxTVA typeTauxTVA)
        {
            // All three required-field checks run, so one call reports every missing field at once
            // rather than stopping at the first.
            var result = new BusinessResult();

            if (string.IsNullOrEmpty(typeTauxTVA.Code))
            {
                result.AddError(
                    () => typeTauxTVA.Code,
                    BusinessErrorKindsCompta.Administrations.ParametragesStandards.TVAs.CodeTypeTauxObligatoire,
                    BusinessErrorResCompta.Administrations.ParametragesStandards.TVAs.CodeTypeTauxObligatoire
                );
            }

            if (string.IsNullOrEmpty(typeTauxTVA.Libelle))
            {
                result.AddError(
                    () => typeTauxTVA.Libelle,
                    BusinessErrorKindsCompta.Administrations.ParametragesStandards.TVAs.LibelleTypeTauxObligatoire,
                    BusinessErrorResCompta.Administrations.ParametragesStandards.TVAs.LibelleTypeTauxObligatoire
                );
            }

            if (string.IsNullOrEmpty(typeTauxTVA.TerritoireTVACode))
            {
                result.AddError(
                    () => typeTauxTVA.TerritoireTVACode,
                    BusinessErrorKindsCompta.Administrations.ParametragesStandards.TVAs.CodeTerritoireObligatoire,
                    BusinessErrorResCompta.Administrations.ParametragesStandards.TVAs.CodeTerritoireObligatoire
                );
            }

            return result;
        }

        /// <summary>
        /// Contrôle de la cohérence d'une valeur de taux de TVA
        /// </summary>
        /// <param name="valeurTauxTVA">Valeur (ou historique) d'un taux de TVA</param>
        /// <returns>Le resultat de l'operation</returns>
        public static BusinessResult ControlerValeurTauxTVA(ValeurTauxTVA valeurTauxTVA)
        {
            var result = new BusinessResult();

            // Only a null rate is rejected; a rate of zero is accepted as a valid value.
            if (valeurTauxTVA.Taux == null)
            {
                result.AddError(
                    () => valeurTauxTVA.Taux,
                    BusinessErrorKindsCompta.Administrations.ParametragesStandards.TVAs.ValeurTauxObligatoire,
                    BusinessErrorResCompta.Administrations.ParametragesStandards.TVAs.ValeurTauxObligatoire
                );
            }

            return result;
        }

        /// <summary>
        /// Controle avant la création que le code du TypeTauxTVA n'existe pas déjà
        /// </summary>
        /// <param name="TypeTauxTVA">Le TypeTauxTVA</param>
        /// <param name="codeSaisi">Le code TypeTauxTVA saisi</param>
        /// <param name="listeTypeTauxTVA">La liste des TypeTauxTVA déjà existants</param>
        public static BusinessResult ControlerUniciteCodeTypeTauxTVA(TypeTauxTVA TypeTauxTVA, string codeSaisi, List<TypeTauxTVA> listeTypeTauxTVA)
        {
            BusinessResult result = new BusinessResult();

            // The comparison is ordinal and case-sensitive, so "N" and "n" count as different
            // codes. An empty list never yields an error, and a null list throws.
            foreach (TypeTauxTVA TypeTauxTVAExistant in listeTypeTauxTVA)
            {
                if (string.Equals(TypeTauxTVAExistant.Code, codeSaisi))
                {
                    result.AddError(
                        () => TypeTauxTVA.Code,
                        BusinessErrorKindsCompta.Administrations.ParametragesStandards.TVAs.CreationTypeTauxUniciteCode,
                        BusinessErrorResCompta.Administrations.ParametragesStandards.TVAs.CreationTypeTauxUniciteCode
                    );

                    // One duplicate is enough; stopping here keeps the result to a single error
                    // even if several entries share the code.
                    return result;
                }
            }

            return result;
        }

        /// <summary>
        /// Contrôle de la cohérence d'un modèle de type de taux de TVA
        /// </summary>
        /// <param name="TypeTauxTVAEstEnvoye">Indique si le type de taux est envoyé par LANLAVIK</param>
        /// <returns>Le resultat de l'operation</returns>
        public static BusinessResult ControlerTypeTauxTVAEstEnvoye(bool? TypeTauxTVAEstEnvoye)
        {
            BusinessResult result = new BusinessResult();

            // A null flag is treated as not sent, so only an explicit true blocks the deletion.
            if (TypeTauxTVAEstEnvoye.HasValue && TypeTauxTVAEstEnvoye.Value)
            {
                result.AddError(
                    BusinessErrorKindsCompta.Administrations.ParametragesStandards.TVAs.SuppressionTypeTauxEstEnvoye,
                    BusinessErrorResCompta.Administrations.ParametragesStandards.TVAs.SuppressionTypeTauxEstEnvoye
                );
            }

            return result;
        }

        /// <summary>
        /// Renvoi une nouveau type taux tva à partir de l'existant 
        /// </summary>
        /// <param name="typeTauxTVASource">
        /// Le type taux tva à dupliquer
        /// </param>
        /// <returns>
        /// Retourne un nouveau type taux tva dans il faudra renseigner au préalable 
        /// : 
        ///  - Code (obligatoirement renseigné le reste sont des recopies de l'existante)
        /// </returns>
        public static TypeTauxTVA Dupliquer(TypeTauxTVA typeTauxTVASource)
        {
            // A null source gives a null result instead of an exception.
            TypeTauxTVA nouveauTypeTauxTVA = null;

            if (typeTauxTVASource != null)
            {

                // The code is copied unchanged, so the copy collides with its source in the
                // uniqueness check until the caller sets a new code.
                nouveauTypeTauxTVA = new TypeTauxTVA()
                {
                    Code = typeTauxTVASource.Code,
                    DateDebutValidite = typeTauxTVASource.DateDebutValidite,
                    DateFinValidite = typeTauxTVASource.DateFinValidite,
                    EstEnvoye = typeTauxTVASource.EstEnvoye,
                    Libelle = typeTauxTVASource.Libelle,
                    TerritoireTVACode = typeTauxTVASource.TerritoireTVACode,
                    ListeValeurTauxTVA = new List<ValeurTauxTVA>()
                };

                // Each value is rebuilt as a new object so that edits to the copy's history do not
                // touch the source's values. TypeTauxTVACode still holds the source code.
                foreach (ValeurTauxTVA valeur in typeTauxTVASource.ListeValeurTauxTVA)
                {
                    nouveauTypeTauxTVA.ListeValeurTauxTVA.Add(
                        new ValeurTauxTVA()
                        {
                            DateDebutOfficielle = valeur.DateDebutOfficielle,
                            DateFinOfficielle = valeur.DateFinOfficielle,
                            Taux = valeur.Taux,
                            TypeTauxTVACode = valeur.TypeTauxTVACode
                        }
                    );
                }
            }

            return nouveauTypeTauxTVA;
        }

        /// <summary>
        /// Permet de savoir si la valeur de taux de tva est valide à la date d'écriture
        /// </summary>
        /// <param name="valeur">la valeur de taux de tva</param>
        /// <param name="date">la date d'écriture</param>    
        /// <returns>true si l'écriture est valide à la date passée en paramètre</returns>
        public static bool EstValeurTauxTVAValide(ValeurTauxTVA valeur, System.DateTime date)
        {
            // A value with neither start nor end date is valid on every date, and the method
            // returns true.
            if (valeur.DateDebutOfficielle.HasValue || valeur.DateFinOfficielle.HasValue)
            {
                // This condition is false only when the date falls inside the given bound or
                // bounds. In that case control falls through to return true; any other outcome is
                // settled by the nested checks below.
                if ((!valeur.DateDebutOfficielle.HasValue ||
                        (!date.IsGreaterThanOrEqualTo(valeur.DateDebutOfficielle.Value, Lanlavik.DateComparisonType.DateOnly) || valeur.DateFinOfficielle.HasValue)) &&
                        (valeur.DateDebutOfficielle.HasValue || (!valeur.DateFinOfficielle.HasValue || !date.IsLessThanOrEqualTo(valeur.DateFinOfficielle.Value, Lanlavik.DateComparisonType.DateOnly))))
                {
                    // Comparisons are made by day, so a start of 1 Jan and an end of 31 Dec both
                    // include those whole days.
                    if (valeur.DateDebutOfficielle.HasValue)
                    {
                        if (date.IsGreaterThanOrEqualTo(valeur.DateDebutOfficielle.Value, Lanlavik.DateComparisonType.DateOnly))
                        {
                            if (valeur.DateFinOfficielle.HasValue)
                            {
                                return date.IsLessThanOrEqualTo(valeur.DateFinOfficielle.Value, Lanlavik.DateComparisonType.DateOnly);
                            }
                        }
                    }

                    // A value with only an end date reaches here and is rejected even when the
                    // date is on or before that end.
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Donne la proposition d'un taux de TVA. 
        /// Renseigne le taux si celui-ci est libre.
        /// </summary>
        /// <param name="tva">La TVA associée</param>
        /// <param name="exerciceCourant">L'exercice associé à la date d'écriture</param>        
        /// <returns>Le taux renseigné si le taux est libre, null sinon.</returns>
        public static decimal? ProposerTauxLibre(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages.TVA tva, System.Guid exerciceCourant)
        {
            decimal? tauxTVAAncrage = null;

            // A free rate is proposed only when the VAT has no rate type with a code; a coded rate
            // type takes its rate from the dated values instead.
            if (tva.TypeTauxTVA == null || Lanlavik.StringHelper.IsNullOrEmpty(tva.TypeTauxTVA.Code))
            {
                if (tva.ListeTvaExo != null)
                {
                    tauxTVAAncrage = DonneTauxLibre(tva, exerciceCourant);
                }
            }

            return tauxTVAAncrage;
        }

        /// <summary>
        /// Donne la proposition d'un taux de TVA hors TVA 0. 
        /// Renseigne le taux si celui-ci est libre.
        /// </summary>
        /// <param name="tva">La TVA associée</param>
        /// <param name="exerciceCourantId">L'exercice associé à la date d'écriture</param>        
        /// <returns>Le taux renseigné si le taux est libre, null sinon.</returns>
        public static decimal? ProposerTauxLibreHorsTVAZero(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages.TVA tva, System.Guid exerciceCourantId)
        {
            decimal? tauxTVAAncrage;

            // A zero-VAT operation never gets a proposed rate, even if a free rate is configured
            // for the financial year.
            if (EstTVAZero(tva))
            {
                tauxTVAAncrage = null;
            }
            else
            {
                tauxTVAAncrage = ProposerTauxLibre(tva, exerciceCourantId);
            }

            return tauxTVAAncrage;
        }

        /// <summary>
        /// Contrôle que la TVA est bien une TVA 0 associé au basetvaid 000.
        /// </summary>
        /// <param name="tva">La TVA à contrôler</param>
        /// <returns>true si c'est une TVA 0, false sinon.</returns>
        private static bool EstTVAZero(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages.TVA tva)
        {
            // Throws if TypeOperationTVA is null, so every caller of the "hors TVA zero" methods
            // needs it set.
            return tva.TypeOperationTVA.EstTVA0;
        }

        /// <summary>
        /// Donne la proposition d'un taux de TVA.
        /// </summary>
        /// <param name="tva">La TVA</param>
        /// <param name="exerciceCourant">L'exercice courant par rapport à la date d'ecriture</param>        
        /// <returns>Le taux je TVA</returns>
        public static decimal? DonneTauxLibre(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages.TVA tva, System.Guid exerciceCourant)
        {
            // This picks the first entry for the year that has a free rate. Entries for the same
            // year with a null rate are skipped, so an empty entry does not hide a filled one.
            Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages.TVAExo tvaExo = tva.ListeTvaExo.FirstOrDefault(item => item.ExerciceId.IsEqual(exerciceCourant) && item.TauxLibre != null);

            if (tvaExo == null)
            {
                return null;
            }

            return tvaExo.TauxLibre;
        }

        /// <summary>
        /// Donne le taux libre hors 0 % proposé
        /// </summary>
        /// <param name="tva">La TVA</param>
        /// <param name="exerciceCourantId">L'exercice courant par rapport à la date d'ecriture</param>        
        /// <returns>Le taux je TVA</returns>
        public static decimal? DonnerTauxLibreHorsTVAZero(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages.TVA tva, System.Guid exerciceCourantId)
        {
            decimal? tauxTVAAncrage;

            if (EstTVAZero(tva))
            {
                tauxTVAAncrage = null;
            }
            else
            {
                tauxTVAAncrage = DonneTauxLibre(tva, exerciceCourantId);
            }

            return tauxTVAAncrage;
        }

        /// <summary>
        /// Proposer une valeur de taux de TVA hors TVA 0. 
        /// </summary>
        /// <param name="tva">La TVA</param>
        /// <param name="dateEcri">La date d'écriture</param>
        /// <returns>La valeur de taux de TVA proposée</returns>
        public static decimal? ProposerValeurTauxTVAHorsTVAZero(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages.TVA tva, System.DateTime? dateEcri)
        {
            decimal? valeurTauxTVA;

            if (EstTVAZero(tva))
            {
                valeurTauxTVA = null;
            }
            else
            {
                valeurTauxTVA = ProposerValeurTauxTVA(tva.TypeTauxTVA, dateEcri);
            }

            return valeurTauxTVA;
        }

        /// <summary>
        /// Proposer une valeur de taux de TVA si elle est valide à la date d'écriture
        /// </summary>
        /// <param name="typeTauxTva">Type de taux de TVA</param>
        /// <param name="dateEcri">Date de l'operation</param>
        /// <returns>La valeur de taux de TVA proposée</returns>
        /// 
        /// <remarks>La date de l'opération n'est jamais nulle, mais on a mis System.DateTime? comme type de la date au 
        /// cas où on modifie le comportement pour accepter une date non renseignée dans le futur.</remarks>
        public static decimal? ProposerValeurTauxTVA(TypeTauxTVA typeTauxTva, System.DateTime? dateEcri)
        {
            // The filter never returns null, so the null branch below is only a guard.
            List<ValeurTauxTVA> listeValeurTauxTVAFiltrees = MajListValeurTxTvaDateOk(typeTauxTva, dateEcri);

            if (listeValeurTauxTVAFiltrees == null)
            {
                return null;
            }

            // A rate is proposed only when exactly one value covers the date. If none or several
            // overlap, the result is null, so ambiguous history yields no proposal.
            if (listeValeurTauxTVAFiltrees.Count == 1)
            {
                return listeValeurTauxTVAFiltrees.First().Taux;
            }
            else
            {
                return null;
            }
        }

        public static List<ValeurTauxTVA> MajListValeurTxTvaDateOk(TypeTauxTVA typeTauxTva, System.DateTime? dateEcri)
        {
            // A missing type, list or empty list gives an empty list, never null.
            if (typeTauxTva == null || typeTauxTva.ListeValeurTauxTVA == null || !typeTauxTva.ListeValeurTauxTVA.HasElement())
            {
                return new List<ValeurTauxTVA>();
            }

            return typeTauxTva.ListeValeurTauxTVA.Where(valeurTxTVA => dateEcri.IsBetweenDateNullable(valeurTxTVA.DateDebutOfficielle, valeurTxTVA.DateFinOfficielle, Lanlavik.DateComparisonType.DateOnly)).ToList();
        }

        /// <summary>
        /// Donne la liste des TVA valide par rapport à la date de référence
        /// </summary>
        /// <param name="liste">liste des TVA</param>
        /// <param name="dateRef">la date de référence</param>
        public static List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages.TVA> DonnerListeTVAValide(List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages.TVA> liste, System.DateTime? dateRef)
        {
            // This keeps a VAT whose range, open at either or both ends, contains the reference
            // date, comparing by day. For example, start 1 Jan with no end keeps every date from 1
            // Jan onward.
            return liste.Where(t => t.DateDebut.IsLessThanOrEqualTo(dateRef, Lanlavik.DateComparisonType.DateOnly) && t.DateFin.IsGreaterThanOrEqualTo(dateRef, Lanlavik.DateComparisonType.DateOnly) ||
                                (t.DateDebut == null && t.DateFin == null) ||
                                (t.DateDebut != null && t.DateDebut.IsLessThanOrEqualTo(dateRef, Lanlavik.DateComparisonType.DateOnly) && t.DateFin == null) ||
                                (t.DateDebut == null && t.DateFin.IsGreaterThanOrEqualTo(dateRef, Lanlavik.DateComparisonType.DateOnly))).ToList();
        }
    }
}
