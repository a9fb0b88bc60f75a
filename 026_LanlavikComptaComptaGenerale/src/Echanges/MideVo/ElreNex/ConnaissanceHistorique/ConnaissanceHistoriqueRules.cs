using System;
using Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Data;
using System.Globalization;
using System.Linq;
using Lanlavik.Compta.Common;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.ConnaissanceHistorique
{
    public static class ConnaissanceHistoriqueRules
    {
        /// <summary>
        /// Obtenir l'état de synchronisation depuis le statut ElreNex.
        /// </summary>
        /// <param name="statutAmi"><see cref="StatutConnaissanceHistoriqueAmi"/></param>
        /// <returns><see cref="EtatSynchroHistoriqueVersAmi"/></returns>
        public static EtatSynchroHistoriqueVersAmi ObtenirEtatSynchoDepuisStatut(StatutConnaissanceHistoriqueAmi statutAmi)
        {
            switch (statutAmi)
            {
                case StatutConnaissanceHistoriqueAmi.EnAttente: return EtatSynchroHistoriqueVersAmi.EnAttente;
                case StatutConnaissanceHistoriqueAmi.EnCours: return EtatSynchroHistoriqueVersAmi.EnCours;
                case StatutConnaissanceHistoriqueAmi.EnErreur: return EtatSynchroHistoriqueVersAmi.EnErreur;
                case StatutConnaissanceHistoriqueAmi.Termine: return EtatSynchroHistoriqueVersAmi.Termine;
                default:
                    throw new ArgumentOutOfRangeException(nameof(statutAmi), statutAmi, null);
            }
        }

        /// <summary>
        /// Récupérer le code de la TVA uniquement si il doit être synchronisé.
        /// </summary>
        /// <param name="tva">La TVA.</param>
        /// <param name="compteExercice">Le compte de l'exercice sur lequel est exercée la synchronisation.</param>
        /// <returns>Le code TVA ou string.Empty.</returns>
        public static string GetCodeTVA(TVA tva, Compte compteExercice)
        {
            // No VAT gives an empty code, the same as an exempted one.
            if (tva == null)
            {
                return string.Empty;
            }

            // The code is left out when an exemption exists for this account in this exercise; a
            // null code also gives an empty string.
            return tva.ListeTvaExo.Any(tvaExo =>
                GuidHelper.IsEqual(tvaExo.ExerciceId, compteExercice.ExerciceId) && GuidHelper.IsEqual(tvaExo.CompteId, compteExercice.Id))
                ? string.Empty
                : tva.Code ?? "";
        }

        /// <summary>
        /// Convertit un décimal en chaîne de caractère uniquement composé de chiffres et d'un point.</summary>
        /// <param name="montant">Le montant à convertir</param>
        public static string Convertir(decimal? montant)
        {
            // Invariant culture always writes a dot; with the "0.##" format, 12.345 gives "12.35",
            // 0.5 gives "0.5", zero gives "0" and null gives "0".
            return montant?.ToString("0.##", CultureInfo.InvariantCulture) ?? "0";
        }
    }
}
