using System;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Emprunt;
using Lanlavik.Data;

namespace Lanlavik.Compta.MoteurComptable.Emprunt
{
    /// <summary>
    /// Règles sur les caractéristiques d'un emprunt utilisées hors du moteur : périodes, dates
    /// d'échéance et différé.
    /// </summary>
    public static class CaracteristiquesEmpruntExterneRules
    {
        /// <summary>
        /// Nombre de périodes par an d'une périodicité.
        /// </summary>
        /// <param name="periodicite">Périodicité.</param>
        /// <returns>12, 4, 2 ou 1.</returns>
        public static int CalculerNombreDePeriodesParAn(EnumPeriodiciteEmprunt periodicite)
        {
            switch (periodicite)
            {
                case EnumPeriodiciteEmprunt.Trimestriel:
                    return 4;
                case EnumPeriodiciteEmprunt.Semestriel:
                    return 2;
                case EnumPeriodiciteEmprunt.Annuel:
                    return 1;
                default:
                    return 12;
            }
        }

        /// <summary>
        /// Montant du versement constant (capital et intérêts) qui rembourse le montant emprunté
        /// sur les périodes amorties, au taux annuel ramené à la périodicité.
        /// </summary>
        /// <param name="periodicite">Périodicité des échéances.</param>
        /// <param name="typePaiementInterets">Paiement des intérêts d'avance ou en fin de période.</param>
        /// <param name="nombrePeriodesAmorties">Nombre de périodes amorties (différé exclu).</param>
        /// <param name="montantEmprunte">Montant emprunté.</param>
        /// <param name="tauxAnnuel">Taux annuel en pourcentage.</param>
        /// <returns>Le montant du versement constant, non arrondi.</returns>
        public static decimal CalculerMontantVersementConstant(EnumPeriodiciteEmprunt periodicite, EnumTypePaiementEmprunt typePaiementInterets, int nombrePeriodesAmorties, decimal montantEmprunte, decimal tauxAnnuel)
        {
            if (nombrePeriodesAmorties <= 0)
            {
                return montantEmprunte;
            }
            decimal tauxPeriodique = tauxAnnuel / 100m / CalculerNombreDePeriodesParAn(periodicite);
            if (tauxPeriodique == 0m)
            {
                return montantEmprunte / nombrePeriodesAmorties;
            }
            double r = (double)tauxPeriodique;
            double versement = (double)montantEmprunte * r / (1d - System.Math.Pow(1d + r, -nombrePeriodesAmorties));
            // Intérêts payés d'avance : chaque versement est dû une période plus tôt.
            if (typePaiementInterets == EnumTypePaiementEmprunt.Avance)
            {
                versement /= (1d + r);
            }
            return (decimal)versement;
        }

        /// <summary>
        /// Ajoute un nombre de périodes à une date.
        /// </summary>
        /// <param name="date">Date de départ.</param>
        /// <param name="periodicite">Périodicité.</param>
        /// <param name="nombrePeriodes">Nombre de périodes à ajouter (négatif pour reculer).</param>
        /// <returns>La date décalée.</returns>
        public static DateTime AjouterPeriodeEmpruntAUneDate(DateTime date, EnumPeriodiciteEmprunt periodicite, int nombrePeriodes)
        {
            return date.AddMonths(nombrePeriodes * 12 / CalculerNombreDePeriodesParAn(periodicite));
        }

        /// <summary>
        /// Nombre de périodes entières entre deux dates.
        /// </summary>
        /// <param name="dateDebut">Date de début.</param>
        /// <param name="dateFin">Date de fin.</param>
        /// <param name="periodicite">Périodicité.</param>
        /// <returns>Le nombre de périodes entières de dateDebut à dateFin.</returns>
        public static int CalculerNombrePeriodesEntreDeuxDates(DateTime dateDebut, DateTime dateFin, EnumPeriodiciteEmprunt periodicite)
        {
            int nombreMois = (dateFin.Year - dateDebut.Year) * 12 + dateFin.Month - dateDebut.Month;
            // Un mois n'est entier que si le jour de fin est atteint, ou si la date de fin est le dernier jour de son mois.
            if (nombreMois > 0 && dateFin.Day < dateDebut.Day && !dateFin.IsLastDayOfMonth())
            {
                nombreMois--;
            }
            return nombreMois / (12 / CalculerNombreDePeriodesParAn(periodicite));
        }

        /// <summary>
        /// Nombre de périodes de différé : périodes entre la réalisation et la première échéance de
        /// capital, la première période de remboursement exclue.
        /// </summary>
        /// <param name="typeDiffere">Type de différé.</param>
        /// <param name="dateRealisation">Date de réalisation.</param>
        /// <param name="datePremiereEcheanceCapital">Date de première échéance de capital.</param>
        /// <param name="periodicite">Périodicité.</param>
        /// <param name="typePaiement">Type de paiement des intérêts.</param>
        /// <returns>Le nombre de périodes de différé, 0 sans différé, null si une donnée manque.</returns>
        public static int? CalculerNombrePeriodesDiffere(EnumTypeDiffereEmprunt typeDiffere, DateTime? dateRealisation, DateTime? datePremiereEcheanceCapital, EnumPeriodiciteEmprunt? periodicite, EnumTypePaiementEmprunt typePaiement)
        {
            if (typeDiffere == EnumTypeDiffereEmprunt.NONE)
            {
                return 0;
            }
            if (!dateRealisation.HasValue || !datePremiereEcheanceCapital.HasValue || !periodicite.HasValue)
            {
                return null;
            }
            int nombrePeriodes = CalculerNombrePeriodesEntreDeuxDates(dateRealisation.Value, datePremiereEcheanceCapital.Value, periodicite.Value) - 1;
            return System.Math.Max(nombrePeriodes, 0);
        }

        /// <summary>
        /// Date de la première échéance de capital : une période après la réalisation, plus les
        /// périodes de différé.
        /// </summary>
        /// <param name="typeDiffere">Type de différé.</param>
        /// <param name="dateRealisation">Date de réalisation.</param>
        /// <param name="periodicite">Périodicité.</param>
        /// <param name="nombrePeriodesDiffere">Nombre de périodes de différé.</param>
        /// <param name="typePaiement">Type de paiement des intérêts.</param>
        /// <returns>La date, null si une donnée manque.</returns>
        public static DateTime? CalculerDate1ereEcheanceCapital(EnumTypeDiffereEmprunt typeDiffere, DateTime? dateRealisation, EnumPeriodiciteEmprunt? periodicite, int? nombrePeriodesDiffere, EnumTypePaiementEmprunt typePaiement)
        {
            if (!dateRealisation.HasValue || !periodicite.HasValue)
            {
                return null;
            }
            int differe = typeDiffere == EnumTypeDiffereEmprunt.NONE ? 0 : nombrePeriodesDiffere.GetValueOrDefault();
            return AjouterPeriodeEmpruntAUneDate(dateRealisation.Value, periodicite.Value, 1 + differe);
        }

        /// <summary>
        /// Vérifie que le différé laisse au moins une période de remboursement.
        /// </summary>
        /// <param name="typeDiffere">Type de différé.</param>
        /// <param name="dateRealisation">Date de réalisation.</param>
        /// <param name="datePremiereEcheanceCapital">Date de première échéance de capital.</param>
        /// <param name="periodicite">Périodicité.</param>
        /// <param name="typePaiement">Type de paiement des intérêts.</param>
        /// <param name="nombrePeriodes">Nombre total de périodes.</param>
        /// <param name="br">Liste des violations.</param>
        public static void VerifierNombrePeriodesDiffere(EnumTypeDiffereEmprunt typeDiffere, DateTime? dateRealisation, DateTime? datePremiereEcheanceCapital, EnumPeriodiciteEmprunt? periodicite, EnumTypePaiementEmprunt typePaiement, int? nombrePeriodes, out BusinessResult br)
        {
            VerifierNombrePeriodesDiffere(nombrePeriodes, CalculerNombrePeriodesDiffere(typeDiffere, dateRealisation, datePremiereEcheanceCapital, periodicite, typePaiement), out br);
        }

        /// <summary>
        /// Vérifie que le nombre de périodes de différé est inférieur au nombre total de périodes.
        /// </summary>
        /// <param name="nombrePeriodes">Nombre total de périodes.</param>
        /// <param name="nombrePeriodesDiffere">Nombre de périodes de différé.</param>
        /// <param name="br">Liste des violations.</param>
        public static void VerifierNombrePeriodesDiffere(int? nombrePeriodes, int? nombrePeriodesDiffere, out BusinessResult br)
        {
            br = new BusinessResult();
            if (nombrePeriodes.HasValue && nombrePeriodesDiffere.HasValue && nombrePeriodesDiffere.Value >= nombrePeriodes.Value)
            {
                br.Violations.Add(BusinessErrorKindsCompta.Emprunts.NombrePeriodesDiffereIncorrectSuperieurNombrePeriodesTotal, BusinessViolationLevel.Error, EmpruntsErrorsCodes.NombrePeriodesDiffereIncorrectSuperieurNombrePeriodesTotal);
            }
        }
    }
}
