using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Data;

namespace Lanlavik.Compta.MoteurComptable.Contrat
{
    /// <summary>
    /// Moteur de calcul de l'échéancier d'un contrat (crédit-bail, location) : une échéance par
    /// période de loyer, aux montants de la modalité de paiement en vigueur à la date de facture,
    /// jusqu'au terme ou à la résiliation.
    /// </summary>
    public class MoteurCalculEcheancier
    {
        /// <summary>
        /// Calcule l'échéancier complet d'un contrat.
        /// </summary>
        /// <param name="criteres">Critères de calcul.</param>
        /// <param name="numeroOrdreDepart">Numéro d'ordre précédant la première échéance.</param>
        /// <param name="br">Résultat métier.</param>
        /// <returns>Les échéances, dans l'ordre des périodes.</returns>
        public List<EcheanceContratComptable> CalculerEcheancier(CriteresCalculEcheancierContratComptable criteres, int numeroOrdreDepart, BusinessResult br)
        {
            List<EcheanceContratComptable> echeances = new List<EcheanceContratComptable>();
            if (criteres == null || criteres.CriteresSimple == null)
            {
                return echeances;
            }

            CriteresSimplesCalculEcheancierContratComptable cs = criteres.CriteresSimple;
            int moisParPeriode = cs.PeriodiciteContrat.ObtenirNombreMoisPeriode();
            DateTime? dateResiliation = criteres.LeveeOptionResiliation == null ? null : criteres.LeveeOptionResiliation.DateResiliation;

            for (int i = 0; i < cs.NbPeriode; i++)
            {
                DateTime debut = cs.DateDebut1erePeriodeLoyer.Date.AddMonths(i * moisParPeriode);
                // Les périodes suivant la résiliation ne sont plus facturées.
                if (dateResiliation.HasValue && debut > dateResiliation.Value.Date)
                {
                    break;
                }
                DateTime fin = cs.DateDebut1erePeriodeLoyer.Date.AddMonths((i + 1) * moisParPeriode).AddDays(-1);
                if (cs.FinPeriodeFinMois.GetValueOrDefault())
                {
                    fin = new DateTime(fin.Year, fin.Month, DateTime.DaysInMonth(fin.Year, fin.Month));
                }
                DateTime facture = cs.Date1ereFacture.Date.AddMonths(i * moisParPeriode);

                ModalitePaiementContratComptable modalite = ObtenirModalite(criteres.ModalitePaiement, facture);
                echeances.Add(new EcheanceContratComptable
                {
                    NumeroOrdre = numeroOrdreDepart + i + 1,
                    DateDebutPeriode = debut,
                    DateFinPeriode = fin,
                    DateFacture = facture,
                    MontantLoyer = modalite == null ? null : modalite.MontantLoyer,
                    MontantAssurance = modalite == null ? null : modalite.MontantAssurance,
                    MontantPrestationAnnexe = modalite == null ? null : modalite.MontantPrestationAnnexe,
                    StatutEcheanceContrat = EnumStatutEcheanceContrat.NonComptabilise,
                });
            }
            return echeances;
        }

        /// <summary>
        /// Recalcule l'échéancier d'un contrat à partir d'une date. Les échéances facturées avant
        /// cette date sont reprises telles quelles (mêmes objets) ; avec une réinitialisation
        /// progressive, les échéances déjà comptabilisées sont aussi conservées.
        /// </summary>
        /// <param name="criteres">Critères de calcul.</param>
        /// <param name="echeances">Échéances existantes.</param>
        /// <param name="reinitialisationProgressive">Conserver les échéances déjà comptabilisées après la date.</param>
        /// <param name="dateRecalcul">Date du recalcul.</param>
        /// <param name="br">Résultat métier.</param>
        /// <returns>L'échéancier complet : échéances conservées puis échéances recalculées.</returns>
        public List<EcheanceContratComptable> CalculerEcheancier(CriteresCalculEcheancierContratComptable criteres, List<EcheanceContratComptable> echeances, bool reinitialisationProgressive, DateTime dateRecalcul, BusinessResult br)
        {
            List<EcheanceContratComptable> calculees = CalculerEcheancier(criteres, 0, br);
            List<EcheanceContratComptable> existantes = echeances ?? new List<EcheanceContratComptable>();
            List<EcheanceContratComptable> resultat = new List<EcheanceContratComptable>();

            foreach (EcheanceContratComptable calculee in calculees)
            {
                EcheanceContratComptable existante = existantes.FirstOrDefault(e => e != null && e.NumeroOrdre == calculee.NumeroOrdre);
                bool conserver = existante != null
                    && (existante.DateFacture < dateRecalcul.Date
                        || (reinitialisationProgressive && existante.StatutEcheanceContrat != EnumStatutEcheanceContrat.NonComptabilise && existante.StatutEcheanceContrat != EnumStatutEcheanceContrat.Aucun));
                if (conserver)
                {
                    resultat.Add(existante);
                }
                else
                {
                    if (existante != null)
                    {
                        // L'échéance garde son statut ; ses dates et montants sont recalculés.
                        existante.DateDebutPeriode = calculee.DateDebutPeriode;
                        existante.DateFinPeriode = calculee.DateFinPeriode;
                        existante.DateFacture = calculee.DateFacture;
                        existante.MontantLoyer = calculee.MontantLoyer;
                        existante.MontantAssurance = calculee.MontantAssurance;
                        existante.MontantPrestationAnnexe = calculee.MontantPrestationAnnexe;
                        resultat.Add(existante);
                    }
                    else
                    {
                        resultat.Add(calculee);
                    }
                }
            }
            return resultat;
        }

        /// <summary>
        /// Modalité de paiement en vigueur à une date : la dernière dont la date est passée, la première à défaut.
        /// </summary>
        private static ModalitePaiementContratComptable ObtenirModalite(List<ModalitePaiementContratComptable> modalites, DateTime date)
        {
            if (modalites == null)
            {
                return null;
            }
            List<ModalitePaiementContratComptable> triees = modalites.Where(m => m != null).OrderBy(m => m.DatePaiement ?? DateTime.MinValue).ToList();
            return triees.LastOrDefault(m => (m.DatePaiement ?? DateTime.MinValue).Date <= date) ?? triees.FirstOrDefault();
        }
    }
}
