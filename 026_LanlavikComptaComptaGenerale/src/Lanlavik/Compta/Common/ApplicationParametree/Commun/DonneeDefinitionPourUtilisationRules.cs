using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Classe de règles applicables aux données.
    /// </summary>
    public static class DonneeDefinitionPourUtilisationRules
    {
        /// <summary>
        /// Indique si une donnée est surchargeable par les dossiers.
        /// </summary>
        /// <param name="donnee">Donnée.</param>
        /// <param name="surchargeDossierAutorisee">Indique si la surcharge par le dossier est autorisée au moment de l'appel.</param>
        /// <returns>Indicateur de résultat.</returns>
        public static bool EstSurchargeableDossier(DonneeDefinitionPourUtilisation donnee, bool surchargeDossierAutorisee)
        {
            // Stays false unless the data is computed and of type Date, Numeric or Valeur. Every
            // other type is never overridable at file level.
            bool estSurchargeableDossier = false;

            if (donnee.EstCalculee && (donnee.TypeDonnee == EnumTypeDonnee.Date || donnee.TypeDonnee == EnumTypeDonnee.Decimal || donnee.TypeDonnee == EnumTypeDonnee.Monetaire))
            {
                // SurchargeAuDossier always allows an override.
                // SurchargeAuDossierSurchargeableDomaine allows it only when the caller passes
                // surchargeDossierAutorisee. && binds tighter than ||, so the flag applies only to
                // the second value.
                estSurchargeableDossier = donnee.SurchargeableDossier == EnumTypeSurchargeDossier.SurchargeAuDossier ||
                    donnee.SurchargeableDossier == EnumTypeSurchargeDossier.SurchargeAuDossierSurchargeableDomaine && surchargeDossierAutorisee;
            }

            return estSurchargeableDossier;
        }

        /// <summary>
        /// Indique si une donnée est surchargeable par les dossiers à une date de référence.
        /// </summary>
        /// <param name="donnee">Donnée.</param>
        /// <param name="surchargeDossierAutorisee">Indique si la surcharge par le dossier est autorisée au moment de l'appel.</param>
        /// <param name="dateReference">Date de référence.</param>
        /// <returns>Indicateur de résultat.</returns>
        public static bool EstSurchargeableDossier(DonneeDefinitionPourUtilisation donnee, bool surchargeDossierAutorisee, DateTime dateReference)
        {
            if (EstSurchargeableDossier(donnee, surchargeDossierAutorisee))
            {
                // With no end date, the override holds indefinitely.
                if (donnee.DateFinSurchargeDossier.HasValue)
                {
                    // The comparison is on the date part only, so the end day itself still allows
                    // the override. Example: an end date of 31/12 at midnight and a reference of
                    // 31/12 at 18:00 returns true.
                    return DateHelper.IsGreaterThanOrEqualTo(donnee.DateFinSurchargeDossier.Value, dateReference, DateComparisonType.DateOnly);
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Indique si une donnée est surchargeable au niveau domaine.
        /// </summary>
        /// <param name="donnee">Donnée.</param>
        /// <param name="dateReference">Date de référence.</param>
        /// <returns>Indicateur de résultat.</returns>
        public static bool EstSurchargeableDomaine(DonneeDefinitionPourUtilisation donnee, DateTime dateReference)
        {
            // Same rule as the file-level check, but it relies only on EstSurchargeableDomaine. It
            // does not depend on whether the data is computed or on its type.
            if (donnee.EstSurchargeableDomaine)
            {
                if (donnee.DateFinSurchargeDomaine.HasValue)
                {
                    // Inclusive on the date part: a reference date equal to the end date is still
                    // overridable.
                    return DateHelper.IsGreaterThanOrEqualTo(donnee.DateFinSurchargeDomaine.Value, dateReference, DateComparisonType.DateOnly);
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Récupère une définition de donnée selon son code métier.
        /// </summary>
        /// <typeparam name="TDonneeDefinition">Type de de définition.</typeparam>
        /// <param name="codeDonnee">Code métier de la donnée.</param>
        /// <returns>Définition de donnée.</returns>
        public static Lanlavik.Data.BusinessResult<TDonneeDefinition> ObtenirDonneeDefinitionVirtuelleParCodeMetier<TDonneeDefinition>(string codeDonnee) where TDonneeDefinition : DonneeDefinitionPourUtilisation, new()
        {
            var result = new Lanlavik.Data.BusinessResult<TDonneeDefinition>();

            // Guid.Empty means no virtual data matched the code. No definition is built in that
            // case, and the result is returned with a null Value.
            Guid idDonneeVirtuelle = Guid.Empty;

            // Only the enum values 0 and 1 are compared here. Result.Value is not assigned inside
            // the loop, so both iterations always run. If both values matched, the later one would
            // win.
            for (int i = 0; i <= 1 && result.Value == null; i++)
            {
                var donneeSTDVirtuelle = (EnumDonneesVirtuelles)i;
                // Parameter 0 of the enum value holds the business code. The match ignores case,
                // so "abc" and "ABC" resolve to the same virtual data.
                if (Data.EnumHelper.GetEnumParamValue(donneeSTDVirtuelle, 0).ToString().Equals(codeDonnee, StringComparison.OrdinalIgnoreCase))
                {
                    idDonneeVirtuelle = new Guid(Data.EnumHelper.GetDataValue(donneeSTDVirtuelle));
                }
            }

            if (!GuidHelper.IsNullOrEmpty(idDonneeVirtuelle))
            {
                // A definition found by code is always flagged as computed, of type Texte and in
                // the STD scope. It does not take the type stored in the enum parameters.
                result.Value = new TDonneeDefinition()
                {
                    CodeMetier = codeDonnee,
                    EstCalculee = true,
                    EstForcable = false,
                    EstVirtuelle = true,
                    TypeDonnee = EnumTypeDonnee.String,
                    Id = idDonneeVirtuelle,
                    Perimetre = GeneralesRules.PrefixeSTD
                };
            }

            return result;
        }

        /// <summary>
        /// Récupère les définitions des données virtuelles.
        /// </summary>
        /// <typeparam name="TDonneeDefinitionPourUtilisation">Définition de donnée générique.</typeparam>
        /// <param name="classeMetierId">Identifiant de la classe métier.</param>
        /// <returns>Liste de définition.</returns>
        public static List<TDonneeDefinitionPourUtilisation> ObtenirListeDonneeDefinitionVirtuelle<TDonneeDefinitionPourUtilisation>(Guid classeMetierId) where TDonneeDefinitionPourUtilisation : DonneeDefinitionPourUtilisation, new()
        {
            var listeDefinitionsVirtuelles = new List<TDonneeDefinitionPourUtilisation>();
            // One definition is built per value of EnumDonneesVirtuelles, so the list grows
            // automatically when a value is added to the enum.
            foreach (EnumDonneesVirtuelles index in Enum.GetValues(typeof(EnumDonneesVirtuelles)))
            {
                var donneVirtuelle = new TDonneeDefinitionPourUtilisation()
                {
                    ClasseMetierId = classeMetierId,
                    CodeMetier = Data.EnumHelper.GetEnumParamValue(index, 0) as string,
                    EstCalculee = false,
                    EstForcable = false,
                    EstUnique = false,
                    EstVirtuelle = true,
                    Format = null,
                    Perimetre = GeneralesRules.PrefixeSTD,
                    Id = new Guid(Data.EnumHelper.GetDataValue(index)),
                    TypeDonnee = (EnumTypeDonnee)Data.EnumHelper.GetEnumParamValue(index, 1)
                };

                listeDefinitionsVirtuelles.Add(donneVirtuelle);
            }

            return listeDefinitionsVirtuelles;
        }


        /// <summary>
        /// Permet d'obtenir l'équivalence entre le caractère de complétion du compte métier et le caractère de complétion du compte.
        /// </summary>
        /// <param name="caractere">Caractère de complétion de la donnée métier.</param>
        /// <returns>Caractère de complétion de l'entité.</returns>
        public static CaractereCompletionCompte ObtenirCaractereCompletionCompte(EnumCaractereCompletionCompte caractere)
        {
            // The default also applies to any value not listed below, so an unmapped character
            // falls back to Numeric.
            CaractereCompletionCompte caractereCompte = CaractereCompletionCompte.Numeric;

            switch (caractere)
            {
                case EnumCaractereCompletionCompte.Complement0:
                    caractereCompte = CaractereCompletionCompte.Numeric;
                    break;
                case EnumCaractereCompletionCompte.ComplementZ:
                    caractereCompte = CaractereCompletionCompte.Alphabetic;
                    break;
                case EnumCaractereCompletionCompte.Complement9:
                    caractereCompte = CaractereCompletionCompte.Alphanumeric;
                    break;
            }

            return caractereCompte;
        }
    }
}
