/*
 * Static rules for a loan consultation. They select instalments, capital releases and rates
 * relative to a period running from dateDebut to dateFin, then derive the period's capital
 * movements, instalment totals, next instalments and maturity bands. DetermineEcheancesPeriodeX
 * and DetermineDeblocagesX filter with a predicate and return a new sorted list, or null when
 * nothing is left; their outputs are the lists the calculators receive as echeancesPeriode,
 * echeancesAnterieures, echeancesPosterieures or deblocages. Many calculators take First() or
 * Last() of the list they get, so they rely on receiving lists in the order those helpers produce.
 * Capital figures chain: opening capital plus new financing minus repayments gives closing
 * capital. No state is kept between calls, and the only objects changed are the filter and
 * totaliser objects passed in.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.MoteurComptable.Emprunt;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Stateless rules: every member is static and works only on its arguments.
    /// </summary>
    public static class ConsultationEmpruntRules
    {
        /// <summary>
        /// Sets the filters to "no restriction": all categories, no account bounds, no simulation,
        /// every repayment stage. Categories is appended to, not cleared, so any entries already
        /// present stay in the list. Both filtres and filtres.Categories must be non-null.
        /// </summary>
        public static void InitialisationFiltresParDefaut(FiltresConsultationEmprunt filtres)
        {
            filtres.Categories.Add(EnumCategorieEmprunt.Tous);
            filtres.CompteDebut = String.Empty;
            filtres.CompteFin = String.Empty;
            filtres.Simulation = false;
            filtres.StadeRemboursement = EnumStadeRemboursementEmprunt.Tous;
        }

        /// <summary>
        /// Returns true only when the filters are exactly the unrestricted state that
        /// InitialisationFiltresParDefaut produces on an empty category list. Each test below
        /// returns false as soon as one restriction is found, so the order of the checks does not
        /// change the result.
        /// </summary>
        public static bool EstFiltreCompletPourVisaModule(FiltresConsultationEmprunt filtres)
        {
            if (!String.IsNullOrEmpty(filtres.CompteDebut))
            {
                return false;
            }
            if (!String.IsNullOrEmpty(filtres.CompteFin))
            {
                return false;
            }
            if (filtres.StadeRemboursement != EnumStadeRemboursementEmprunt.Tous)
            {
                return false;
            }
            // The category list passes only when HasOnlyOneElement holds and that element is Tous.
            // A list holding Tous plus another category, or Tous twice, falls into the else branch
            // and is rejected.
            if (filtres.Categories.HasOnlyOneElement())
            {
                if (filtres.Categories[0] != EnumCategorieEmprunt.Tous)
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            return true;
        }

		/// <summary>
		/// True when the sequence is non-null and has at least one element. On a deferred Where
		/// result, Any() runs the predicate until the first match, and the sequence is enumerated
		/// again by whatever the caller does next.
		/// </summary>
		private static bool EstListeValide<T>(this IEnumerable<T> liste)
		{
			return !(liste == null || !liste.Any());
		}

        /// <summary>
        /// A missing loan, missing calculation criteria or an unset GestionAssurances all count as
        /// "does not manage insurance".
        /// </summary>
        public static bool EmpruntGereAssurance(Emprunt emprunt)
        {
            if (emprunt != null && emprunt.CriteresCalculEcheancier != null)
            {
                if (emprunt.CriteresCalculEcheancier.GestionAssurances.HasValue)
                {
                    return emprunt.CriteresCalculEcheancier.GestionAssurances.Value;
                }
            }
            return false;
        }

        /// <summary>
        /// Same rule as EmpruntGereAssurance, applied to GestionAutresFrais: null at any level
        /// gives false.
        /// </summary>
        public static bool EmpruntGereAutresFrais(Emprunt emprunt)
        {
            if (emprunt != null && emprunt.CriteresCalculEcheancier != null)
            {
                if (emprunt.CriteresCalculEcheancier.GestionAutresFrais.HasValue)
                {
                    return emprunt.CriteresCalculEcheancier.GestionAutresFrais.Value;
                }
            }
            return false;

        }

        /// <summary>
        /// A loan is released in tranches exactly when its criteria hold a non-null, non-empty
        /// DeblocagesCapital list. An empty list counts the same as no list.
        /// </summary>
        public static bool EmpruntGereDeblocageParTranche(Emprunt emprunt)
        {
            return emprunt != null && emprunt.CriteresCalculEcheancier != null && EstListeValide(emprunt.CriteresCalculEcheancier.DeblocagesCapital);
        }

        /// <summary>
        /// Returns every instalment ordered by EcheancesPourCapitalDebutComparer, as a new list. It
        /// returns null rather than an empty list when echeances is null or empty.
        /// </summary>
        public static List<EcheanceEmprunt> DetermineEcheances(Emprunt emprunt, List<EcheanceEmprunt> echeances)
        {
            return DetermineEcheancesPeriodeX(echeances);
        }

        /// <summary>
        /// Keeps instalments whose due date (ComplementsEcheances.DateEcheance) lies between
        /// dateDebut and dateFin, both bounds included, ordered by the capital comparer. Returns
        /// null when none qualifies.
        /// </summary>
        public static List<EcheanceEmprunt> DetermineEcheancesPeriodeParDateDEcheance(DateTime dateDebut, DateTime dateFin, List<EcheanceEmprunt> echeances)
        {
            return DetermineEcheancesPeriodeX(echeances, ech => Lanlavik.DateHelper.IsGreaterThanOrEqualTo(ech.ComplementsEcheances.DateEcheance, dateDebut) && Lanlavik.DateHelper.IsLessThanOrEqualTo(ech.ComplementsEcheances.DateEcheance, dateFin));
        }

        /// <summary>
        /// Same window as the due-date variant but applied to the accounting origin date. The
        /// comparer-sorted result is then sorted again by DateOrigine. Because OrderBy is stable,
        /// instalments sharing an origin date keep their comparer order.
        /// </summary>
        public static List<EcheanceEmprunt> DetermineEcheancesPeriodeParDateDOrigine(DateTime dateDebut, DateTime dateFin, List<EcheanceEmprunt> echeances)
        {
            List<EcheanceEmprunt> tempEcheances = DetermineEcheancesPeriodeX(echeances, ech => Lanlavik.DateHelper.IsGreaterThanOrEqualTo(ech.EcheanceComptable.DateOrigine, dateDebut) && Lanlavik.DateHelper.IsLessThanOrEqualTo(ech.EcheanceComptable.DateOrigine, dateFin));
            // DetermineEcheancesPeriodeX yields null for an empty selection, so the null is passed
            // through instead of being sorted.
            if (tempEcheances != null)
            {
                return tempEcheances.OrderBy(ech => ech.EcheanceComptable.DateOrigine).ToList();
            }
            return null;
        }

        /// <summary>
        /// Every instalment with an origin date on or before dateFin, which includes the period's
        /// own instalments as well as earlier ones. CalculEcheancesEnRetard uses it to reach
        /// postponed instalments up to the end of the period.
        /// </summary>
        public static List<EcheanceEmprunt> DetermineEcheancesAnterieuresDateFinSurDateOrigine(DateTime dateFin, List<EcheanceEmprunt> echeances)
        {
            return DetermineEcheancesPeriodeX(echeances, ech => Lanlavik.DateHelper.IsLessThanOrEqualTo(ech.EcheanceComptable.DateOrigine, dateFin));
        }

        /// <summary>
        /// Instalments due strictly before dateDebut. An instalment due exactly on dateDebut
        /// belongs to the period, not to this set.
        /// </summary>
        public static List<EcheanceEmprunt> DetermineEcheancesAnterieuresPeriodeParDateDEcheance(DateTime dateDebut, List<EcheanceEmprunt> echeances)
        {
            return DetermineEcheancesPeriodeX(echeances, ech => Lanlavik.DateHelper.IsLessThan(ech.ComplementsEcheances.DateEcheance, dateDebut));
        }

        /// <summary>
        /// Instalments whose origin date is strictly before dateDebut, re-sorted by DateOrigine in
        /// the same way as the period variant, or null when none exists.
        /// </summary>
        public static List<EcheanceEmprunt> DetermineEcheancesAnterieuresPeriodeParDateDOrigine(DateTime dateDebut, List<EcheanceEmprunt> echeances)
        {
            List<EcheanceEmprunt> tempEcheances = DetermineEcheancesPeriodeX(echeances, ech => Lanlavik.DateHelper.IsLessThan(ech.EcheanceComptable.DateOrigine, dateDebut));
            if (tempEcheances != null)
            {
                return tempEcheances.OrderBy(ech => ech.EcheanceComptable.DateOrigine).ToList();
            }
            return null;
        }


        /// <summary>
        /// Instalments due strictly after dateFin, ordered by the capital comparer.
        /// DetermineProchaineEcheance and the maturity-band sums read from this list.
        /// </summary>
        public static List<EcheanceEmprunt> DetermineEcheancesPosterieuresPeriodeParDateDEcheance(DateTime dateFin, List<EcheanceEmprunt> echeances)
        {
            return DetermineEcheancesPeriodeX(echeances, ech => Lanlavik.DateHelper.IsGreaterThan(ech.ComplementsEcheances.DateEcheance, dateFin));
        }

        /// <summary>
        /// Instalments whose origin date is strictly after dateFin, re-sorted by DateOrigine with
        /// ties kept in comparer order.
        /// </summary>
        public static List<EcheanceEmprunt> DetermineEcheancesPosterieuresPeriodeParDateDOrigine(DateTime dateFin, List<EcheanceEmprunt> echeances)
        {
            List<EcheanceEmprunt> tempEcheances = DetermineEcheancesPeriodeX(echeances, ech => Lanlavik.DateHelper.IsGreaterThan(ech.EcheanceComptable.DateOrigine, dateFin));
            if (tempEcheances != null)
            {
                return tempEcheances.OrderBy(ech => ech.EcheanceComptable.DateOrigine).ToList();
            }
            return null;
        }

        /// <summary>
        /// Shared selector for all instalment lists. It filters when a predicate is given and
        /// always sorts with EcheancesPourCapitalDebutComparer into a new list, leaving the
        /// caller's list in its original order. It returns null in two cases: the input is null or
        /// empty, or the filter keeps nothing.
        /// </summary>
        private static List<EcheanceEmprunt> DetermineEcheancesPeriodeX(List<EcheanceEmprunt> echeances, Func<EcheanceEmprunt, bool> predicateWhere = null)
        {
            List<EcheanceEmprunt> echeancesPeriode = null;

            if (echeances.EstListeValide())
            {
                IEnumerable<EcheanceEmprunt> echsPeriode = null;

                if (predicateWhere != null)
                {
                    echsPeriode = echeances.Where(predicateWhere);
                }
                else
                {
                    echsPeriode = echeances;
                }

                // Runs the deferred Where once to test for emptiness; OrderBy then enumerates it
                // again.
                if (echsPeriode.EstListeValide())
                {
                    echeancesPeriode = echsPeriode.OrderBy(ech => ech, new EcheancesPourCapitalDebutComparer()).ToList();
                }
            }

            return echeancesPeriode;
        }

        /// <summary>
        /// Takes the last element of the list as given. With a list from
        /// DetermineEcheancesPeriodeX, that is the last instalment in comparer order. Returns null
        /// for a null or empty list.
        /// </summary>
        public static EcheanceEmprunt DetermineDerniereEcheancePeriode(List<EcheanceEmprunt> echeancesPeriode)
        {
            EcheanceEmprunt derniereEcheancePeriode = null;
            if (echeancesPeriode.EstListeValide())
            {
                derniereEcheancePeriode = echeancesPeriode.Last();
            }
            return derniereEcheancePeriode;
        }

        /// <summary>
        /// First element of the list of later instalments, so it relies on the caller's ordering.
        /// Returns null when there are no later instalments.
        /// </summary>
        public static EcheanceEmprunt DetermineProchaineEcheance(List<EcheanceEmprunt> echeancesPosterieures)
        {
            EcheanceEmprunt prochaineEcheance = null;
            if (echeancesPosterieures.EstListeValide())
            {
                prochaineEcheance = echeancesPosterieures.First();
            }
            return prochaineEcheance;
        }

        /// <summary>
        /// Capital releases dated between dateDebut and dateFin, both included, sorted by release
        /// date.
        /// </summary>
        public static List<DeblocageCapitalEmprunt> DetermineDeblocagesPeriode(DateTime dateDebut, DateTime dateFin, Emprunt emprunt)
        {
            return DetermineDeblocagesX(emprunt, deb => Lanlavik.DateHelper.IsGreaterThanOrEqualTo(deb.DeblocageCapitalComptable.Date, dateDebut) && Lanlavik.DateHelper.IsLessThanOrEqualTo(deb.DeblocageCapitalComptable.Date, dateFin));
        }

        /// <summary>
        /// Releases dated strictly before dateDebut. CalculMontantCapitalDebut sums these for a
        /// tranche-released loan.
        /// </summary>
        public static List<DeblocageCapitalEmprunt> DetermineDeblocagesAnterieursPeriode(DateTime dateDebut, Emprunt emprunt)
        {
            return DetermineDeblocagesX(emprunt, deb => Lanlavik.DateHelper.IsLessThan(deb.DeblocageCapitalComptable.Date, dateDebut));
        }

        /// <summary>
        /// Releases dated strictly after dateFin.
        /// </summary>
        public static List<DeblocageCapitalEmprunt> DetermineDeblocagesPosterieursPeriode(DateTime dateFin, Emprunt emprunt)
        {
            return DetermineDeblocagesX(emprunt, deb => Lanlavik.DateHelper.IsGreaterThan(deb.DeblocageCapitalComptable.Date, dateFin));
        }

        /// <summary>
        /// Returns null unless the loan is released in tranches and at least one release passes the
        /// predicate. Otherwise it returns a new list ordered by DeblocageCapitalComptable.Date, so
        /// Last() on the result is the latest release.
        /// </summary>
        private static List<DeblocageCapitalEmprunt> DetermineDeblocagesX(Emprunt emprunt, Func<DeblocageCapitalEmprunt, bool> predicateWhere = null)
        {
            if (emprunt != null && EmpruntGereDeblocageParTranche(emprunt))
            {
                IEnumerable<DeblocageCapitalEmprunt> debs = null;

                if (predicateWhere != null)
                {
                    debs = emprunt.CriteresCalculEcheancier.DeblocagesCapital.Where(predicateWhere);
                }
                else
                {
                    debs = emprunt.CriteresCalculEcheancier.DeblocagesCapital;
                }

                if (debs.EstListeValide())
                {
                    return debs.OrderBy(deb => deb.DeblocageCapitalComptable.Date).ToList();
                }
            }
            return null;
        }

        /// <summary>
        /// Opening capital of the period. It is non-zero only when the loan was realised strictly
        /// before dateDebut; a loan realised in or after the period enters through
        /// CalculMontantNouveauxFinancements instead. emprunt and its CriteresCalculEcheancier are
        /// dereferenced without a null check.
        /// </summary>
        public static decimal CalculMontantCapitalDebut(DateTime dateDebut, DateTime dateFin, Emprunt emprunt,
                                                        List<EcheanceEmprunt> echeances, List<EcheanceEmprunt> echeancesPeriode,
                                                        List<EcheanceEmprunt> echeancesAnterieures, List<DeblocageCapitalEmprunt> deblocagesAnterieurs)
        {
            decimal montantCapitalDebut = new decimal();
            if (Lanlavik.DateHelper.IsLessThan(emprunt.CriteresCalculEcheancier.CriteresSimples.DateRealisation, dateDebut))
            {
                // First case: the period has instalments. The opening capital is then the initial
                // capital of the first of them in comparer order. The list is re-sorted locally,
                // and the caller's list is not reordered.
                if (echeancesPeriode.EstListeValide())
                {
                    echeancesPeriode = echeancesPeriode.OrderBy(ech => ech, new EcheancesPourCapitalDebutComparer()).ToList();
                    montantCapitalDebut = echeancesPeriode.First().EcheanceComptable.MontantCapitalInitial.GetValueOrDefault();
                }
                else if (echeancesAnterieures.EstListeValide())
                {
                    // Second case: no instalment in the period but some earlier ones. The latest
                    // earlier instalment under the comparer is taken. echeances must be non-empty
                    // here, because Last() throws on an empty list.
                    EcheanceEmprunt ech = echeancesAnterieures.OrderByDescending(e => e, new EcheancesPourCapitalDebutComparer()).First();
                    // If that latest earlier instalment is also the final instalment of the whole
                    // schedule, the loan had ended before the period, so the opening capital is
                    // zero.
                    if (Lanlavik.GuidHelper.IsEqual(ech.Id, echeances.Last().Id))
                    {
                        montantCapitalDebut = new decimal();
                    }
                    else
                    {
                        // Capital left after that instalment: initial plus capital paid in, minus
                        // capital repaid, plus interest capitalised. Example: 10000 + 0 - 800 + 0
                        // = 9200.
                        montantCapitalDebut = ech.EcheanceComptable.MontantCapitalInitial.GetValueOrDefault() + ech.EcheanceComptable.MontantCapitalVerse.GetValueOrDefault() - ech.EcheanceComptable.MontantCapital.GetValueOrDefault() + ech.EcheanceComptable.MontantInteretsCapitalises.GetValueOrDefault();
                    }
                }
                else if (EmpruntGereDeblocageParTranche(emprunt))
                {
                    if (deblocagesAnterieurs.EstListeValide())
                    {
                        // Third case: a tranche-released loan with no instalments yet. The opening
                        // capital is the sum of the releases made before the period. Null release
                        // amounts are skipped by Sum.
                        montantCapitalDebut = deblocagesAnterieurs.Sum(deb => deb.DeblocageCapitalComptable.Montant).GetValueOrDefault();
                    }
                    else
                    {
                        montantCapitalDebut = new decimal();
                    }
                }
                else
                {
                    // Last case: a loan released in one amount with no instalments on either side,
                    // so the whole borrowed amount is outstanding.
                    montantCapitalDebut = emprunt.CriteresCalculEcheancier.CriteresSimples.MontantEmprunte;
                }

            }
            return montantCapitalDebut;
        }

        /// <summary>
        /// Capital added during the period. It is zero when the loan is realised after dateFin. For
        /// a tranche-released loan it is the releases dated in the period. For a single-release
        /// loan it is the borrowed amount, but only if realisation falls inside the period.
        /// Example: a loan realised in the period for 50000 with 120 of capitalised interest gives
        /// 50120.
        /// </summary>
        public static decimal CalculMontantNouveauxFinancements(DateTime dateDebut, DateTime dateFin, Emprunt emprunt, List<DeblocageCapitalEmprunt> deblocagesPeriode,
                                                                List<EcheanceEmprunt> echeancesPeriode, List<EcheanceEmprunt> echeances)
        {
            decimal montantNouveauxFinancements = new decimal();
            if (Lanlavik.DateHelper.IsLessThanOrEqualTo(emprunt.CriteresCalculEcheancier.CriteresSimples.DateRealisation, dateFin))
            {
                if (EmpruntGereDeblocageParTranche(emprunt))
                {
                    if (deblocagesPeriode.EstListeValide())
                    {
                        montantNouveauxFinancements = deblocagesPeriode.Sum(deb => deb.DeblocageCapitalComptable.Montant).GetValueOrDefault();
                    }
                    else
                    {
                        montantNouveauxFinancements = new decimal();
                    }
                }
                else if (Lanlavik.DateHelper.IsGreaterThanOrEqualTo(emprunt.CriteresCalculEcheancier.CriteresSimples.DateRealisation, dateDebut))
                {
                    montantNouveauxFinancements = emprunt.CriteresCalculEcheancier.CriteresSimples.MontantEmprunte;
                }

                // Capitalised interest is added in both branches. This includes a single-release
                // loan realised before dateDebut, whose base amount stays zero.
                montantNouveauxFinancements = montantNouveauxFinancements + CalculMontantICPourNouveauFinancement(dateDebut, dateFin, emprunt, echeances, echeancesPeriode);
            }
            else
            {
                montantNouveauxFinancements = new decimal();
            }
            return montantNouveauxFinancements;
        }

        /// <summary>
        /// Capitalised interest to treat as new financing for the period. It is non-zero only when
        /// the period has instalments and the deferral type is DifferePartiel; a null TypeDiffere
        /// becomes the enum's default value before the comparison.
        /// </summary>
        private static decimal CalculMontantICPourNouveauFinancement(DateTime dateDebut, DateTime dateFin, Emprunt emprunt, List<EcheanceEmprunt> echeances, List<EcheanceEmprunt> echeancesPeriode)
        {
            decimal montantICPourNouveauFinancement = new decimal();
            if (echeancesPeriode.EstListeValide())
            {
                if (emprunt.CriteresCalculEcheancier.CriteresSimples.TypeDiffere.GetValueOrDefault() == EnumTypeDiffereEmprunt.DifferePartiel)
                {
                    // With capitalisation at the end of the deferral, all of it is booked in one
                    // period. It lands in the period holding an instalment with capitalised
                    // interest, provided no such instalment lies after dateFin. echeances must be
                    // non-null on this path.
                    if (emprunt.CriteresCalculEcheancier.CriteresSimples.CapitalisationFinDiffere)
                    {
                        // MontantInteretsCapitalises is nullable here. A lifted != against zero is
                        // true for null, so instalments with a null amount also pass, although Sum
                        // later adds nothing for them.
                        IEnumerable<EcheanceEmprunt> echsAvecIC = echeances.Where(ech => ech.EcheanceComptable.MontantInteretsCapitalises != new decimal());
                        IEnumerable<EcheanceEmprunt> echsPeriodeApre = echsAvecIC.Where(ech => Lanlavik.DateHelper.IsGreaterThan(ech.EcheanceComptable.DateOrigine, dateFin));
                        // The bounds are inclusive on both sides, so an instalment whose origin date
                        // falls exactly on dateDebut or dateFin is counted here.
                        IEnumerable<EcheanceEmprunt> echsPeriode = echsAvecIC.Where(ech => Lanlavik.DateHelper.IsGreaterThanOrEqualTo(ech.EcheanceComptable.DateOrigine, dateDebut) && Lanlavik.DateHelper.IsLessThanOrEqualTo(ech.EcheanceComptable.DateOrigine, dateFin));
                        if (!echsPeriodeApre.EstListeValide() && echsPeriode.EstListeValide())
                        {
                            // Sums over the whole schedule, not just the period. Example: 40
                            // capitalised on each of three instalments, the last one inside the
                            // period, gives 120 here and 0 in every earlier period.
                            montantICPourNouveauFinancement = echsAvecIC.Sum(ech => ech.EcheanceComptable.MontantInteretsCapitalises).GetValueOrDefault();
                        }
                    }
                    else
                    {
                        // Without end-of-deferral capitalisation, each period carries only the
                        // capitalised interest of its own instalments.
                        montantICPourNouveauFinancement = echeancesPeriode.Sum(ech => ech.EcheanceComptable.MontantInteretsCapitalises).GetValueOrDefault();
                    }
                }
            }
            return montantICPourNouveauFinancement;
        }

        /// <summary>
        /// Repayments count only period instalments whose status is Realisee, summing their capital
        /// part. Planned, postponed and late instalments repay nothing here.
        /// </summary>
        public static decimal CalculMontantRemboursements(List<EcheanceEmprunt> echeancesPeriode)
        {
            decimal montantRemboursements = new decimal();
            if (echeancesPeriode.EstListeValide())
            {
                IEnumerable<EcheanceEmprunt> echsPeriodeRealisees = echeancesPeriode.Where(ech => ech.ComplementsEcheances.Statut == EnumStatutEcheanceEmprunt.Realisee);
                if (echsPeriodeRealisees.EstListeValide())
                {
                    montantRemboursements = echsPeriodeRealisees.Sum(ech => ech.EcheanceComptable.MontantCapital).GetValueOrDefault();
                }
            }
            return montantRemboursements;

        }

        /// <summary>
        /// Closing capital from the three preceding figures. Example: 9200 opening + 0 new
        /// financing - 800 repaid = 8400.
        /// </summary>
        public static decimal CalculMontantCapitalFin(decimal montantCapitalDebut, decimal montantNouveauxFinancements, decimal montantRemboursements)
        {
            return montantCapitalDebut + montantNouveauxFinancements - montantRemboursements;
        }

        /// <summary>
        /// Last period instalment carrying a non-zero insurance amount, in the caller's list order.
        /// A null amount counts as zero.
        /// </summary>
        public static EcheanceEmprunt CalculDerniereEcheancePeriodeAssurances(List<EcheanceEmprunt> echeancesPeriode)
        {
            return CalculDerniereEcheanceX(echeancesPeriode, ech => ech.EcheanceComptable.MontantAssurance.GetValueOrDefault() != new decimal());
        }
        /// <summary>
        /// Last period instalment carrying a non-zero other-fees amount, with a null amount
        /// counting as zero.
        /// </summary>
        public static EcheanceEmprunt CalculDerniereEcheancePeriodeAutresFrais(List<EcheanceEmprunt> echeancesPeriode)
        {
            return CalculDerniereEcheanceX(echeancesPeriode, ech => ech.EcheanceComptable.MontantAutresFrais.GetValueOrDefault() != new decimal());
        }
        /// <summary>
        /// For interest, an instalment qualifies when ordinary interest plus capitalised interest
        /// is non-zero. An instalment that only capitalises interest therefore still counts.
        /// </summary>
        public static EcheanceEmprunt CalculDerniereEcheancePeriodeInterets(List<EcheanceEmprunt> echeancesPeriode)
        {
            return CalculDerniereEcheanceX(echeancesPeriode, ech => (ech.EcheanceComptable.MontantInterets.GetValueOrDefault() + ech.EcheanceComptable.MontantInteretsCapitalises.GetValueOrDefault()) != new decimal());
        }

        /// <summary>
        /// Null for a null or empty list, or when no element matches. Otherwise it returns the last
        /// match in list order, with no sorting.
        /// </summary>
        private static EcheanceEmprunt CalculDerniereEcheanceX(List<EcheanceEmprunt> echeances, Func<EcheanceEmprunt, bool> predicateWhere = null)
        {
            if (echeances.EstListeValide())
            {
                if (predicateWhere != null)
                {
                    return echeances.LastOrDefault(predicateWhere);
                }
                else
                {
                    return echeances.LastOrDefault();
                }
            }
            return null;
        }

        /// <summary>
        /// Picks the interest rate that applies at the period's last interest instalment. With that
        /// date known, it takes the latest rate dated on or before it. Otherwise, for a loan
        /// realised before dateDebut, it takes the latest rate dated strictly before dateDebut. For
        /// a loan realised in or after the period, it takes the earliest rate. The first two
        /// branches return null when no rate is early enough.
        /// </summary>
        public static TauxSimpleEmprunt CalculChangementTauxInteretsCourantPourDerniereEcheanceInteretsPeriode(List<TauxSimpleEmprunt> tauxInterets, DateTime? dateDerniereEcheanceInteretsPeriode, DateTime dateDebut, Emprunt emprunt)
        {
            TauxSimpleEmprunt taux = null;
            if (tauxInterets.EstListeValide())
            {
                if (dateDerniereEcheanceInteretsPeriode.HasValue)
                {
                    taux = CalculDernierTauxSimpleX(tauxInterets, tx => Lanlavik.DateHelper.IsLessThanOrEqualTo(tx.TauxSimpleComptable.Date, dateDerniereEcheanceInteretsPeriode));
                }
                else if (Lanlavik.DateHelper.IsLessThan(emprunt.CriteresCalculEcheancier.CriteresSimples.DateRealisation, dateDebut))
                {
                    taux = CalculDernierTauxSimpleX(tauxInterets, tx => Lanlavik.DateHelper.IsLessThan(tx.TauxSimpleComptable.Date, dateDebut));
                }
                else
                {
                    taux = tauxInterets.OrderBy(tx => tx.TauxSimpleComptable.Date).First();
                }
            }
            return taux;
        }

        /// <summary>
        /// Same three-way choice as the interest-rate variant, applied to extended insurance or fee
        /// rates dated by TauxComptable.Date.
        /// </summary>
        public static TauxEtenduEmprunt CalculChangementTauxAssurancesOuAutresFraisCourantPourDerniereEcheanceAssurancesOuAutresFraisPeriode(List<TauxEtenduEmprunt> taux, DateTime? dateDerniereEcheanceAssurancesOuAutresFraisPeriode, DateTime dateDebut, Emprunt emprunt)
        {
            TauxEtenduEmprunt tauxEtendu = null;
            if (taux.EstListeValide())
            {
                if (dateDerniereEcheanceAssurancesOuAutresFraisPeriode.HasValue)
                {
                    tauxEtendu = CalculDernierTauxEtenduX(taux, tx => Lanlavik.DateHelper.IsLessThanOrEqualTo(tx.TauxComptable.Date, dateDerniereEcheanceAssurancesOuAutresFraisPeriode));
                }
                else if (Lanlavik.DateHelper.IsLessThan(emprunt.CriteresCalculEcheancier.CriteresSimples.DateRealisation, dateDebut))
                {
                    tauxEtendu = CalculDernierTauxEtenduX(taux, tx => Lanlavik.DateHelper.IsLessThan(tx.TauxComptable.Date, dateDebut));
                }
                else
                {
                    tauxEtendu = taux.OrderBy(tx => tx.TauxComptable.Date).First();
                }
            }
            return tauxEtendu;
        }

        /// <summary>
        /// Latest rate among those passing the predicate, found by sorting on
        /// TauxSimpleComptable.Date and taking the last. OrderBy is stable, so among rates sharing
        /// a date the one appearing last in the input wins. Returns null when nothing qualifies.
        /// </summary>
        private static TauxSimpleEmprunt CalculDernierTauxSimpleX(List<TauxSimpleEmprunt> taux, Func<TauxSimpleEmprunt, bool> predicateWhere = null)
        {
            if (taux.EstListeValide())
            {
                IEnumerable<TauxSimpleEmprunt> echsTritees = null;

                if (predicateWhere != null)
                {
                    echsTritees = taux.Where(predicateWhere);
                }
                else
                {
                    echsTritees = taux;
                }

                if (echsTritees.EstListeValide())
                {
                    return echsTritees.OrderBy(tx => tx.TauxSimpleComptable.Date).Last();
                }
            }
            return null;
        }

        /// <summary>
        /// Extended-rate counterpart of CalculDernierTauxSimpleX, ordered on TauxComptable.Date
        /// with the same tie rule and null result.
        /// </summary>
        private static TauxEtenduEmprunt CalculDernierTauxEtenduX(List<TauxEtenduEmprunt> taux, Func<TauxEtenduEmprunt, bool> predicateWhere = null)
        {
            if (taux.EstListeValide())
            {
                IEnumerable<TauxEtenduEmprunt> echsTritees = null;

                if (predicateWhere != null)
                {
                    echsTritees = taux.Where(predicateWhere);
                }
                else
                {
                    echsTritees = taux;
                }

                if (echsTritees.EstListeValide())
                {
                    return echsTritees.OrderBy(tx => tx.TauxComptable.Date).Last();
                }
            }
            return null;
        }

        /// <summary>
        /// Nulls count as zero. Example: 10 + 5 + 30 + 200 = 245. Capitalised interest is not one
        /// of the parts.
        /// </summary>
        public static decimal CalculMontantTotalEcheance(decimal? montantAssurances, decimal? montantAutresFrais, decimal? montantInterets, decimal? montantCapital)
        {
            return montantAssurances.GetValueOrDefault() + montantAutresFrais.GetValueOrDefault() + montantInterets.GetValueOrDefault() + montantCapital.GetValueOrDefault();
        }

        /// <summary>
        /// First later instalment with a non-zero insurance amount, relying on the order of
        /// echeancesPosterieures.
        /// </summary>
        public static EcheanceEmprunt DetermineProchaineEcheanceAssurances(List<EcheanceEmprunt> echeancesPosterieures)
        {
            return DetermineProchaineEcheanceX(echeancesPosterieures, ech => ech.EcheanceComptable.MontantAssurance.GetValueOrDefault() != new decimal());
        }

        /// <summary>
        /// First later instalment with a non-zero other-fees amount.
        /// </summary>
        public static EcheanceEmprunt DetermineProchaineEcheanceAutresFrais(List<EcheanceEmprunt> echeancesPosterieures)
        {
            return DetermineProchaineEcheanceX(echeancesPosterieures, ech => ech.EcheanceComptable.MontantAutresFrais.GetValueOrDefault() != new decimal());
        }

        /// <summary>
        /// Unlike CalculDerniereEcheancePeriodeInterets, only MontantInterets is tested here. A
        /// later instalment whose sole interest is capitalised is skipped.
        /// </summary>
        public static EcheanceEmprunt DetermineProchaineEcheanceInterets(List<EcheanceEmprunt> echeancesPosterieures)
        {
            return DetermineProchaineEcheanceX(echeancesPosterieures, ech => ech.EcheanceComptable.MontantInterets.GetValueOrDefault() != new decimal());
        }

        /// <summary>
        /// Null for an empty list or when no element matches, because FirstOrDefault returns null.
        /// Without a predicate it takes the first element.
        /// </summary>
        private static EcheanceEmprunt DetermineProchaineEcheanceX(List<EcheanceEmprunt> echeancesPosterieures, Func<EcheanceEmprunt, bool> predicate = null)
        {
            if (echeancesPosterieures.EstListeValide())
            {
                EcheanceEmprunt echeance = null;

                if (predicate != null)
                {
                    echeance = echeancesPosterieures.FirstOrDefault(predicate);
                }
                else
                {
                    echeance = echeancesPosterieures.First();
                }

                return echeance;
            }
            return null;
        }

        /// <summary>
        /// Planned totals: every period instalment, whatever its status, added into
        /// echeancesPrevues.
        /// </summary>
        public static void CalculEcheancesPrevues(TotalEcheancesConsultationEmprunt echeancesPrevues, List<EcheanceEmprunt> echeancesPeriode)
        {
            CalculEcheancesX(echeancesPrevues, echeancesPeriode);
        }

        /// <summary>
        /// Adds only the period instalments whose status is Realisee.
        /// </summary>
        public static void CalculEcheancesRealisees(TotalEcheancesConsultationEmprunt echeancesRealisees, List<EcheanceEmprunt> echeancesPeriode)
        {
            CalculEcheancesX(echeancesRealisees, echeancesPeriode, ech => ech.ComplementsEcheances.Statut == EnumStatutEcheanceEmprunt.Realisee);
        }

        /// <summary>
        /// Adds only the period instalments whose status is Reportee.
        /// </summary>
        public static void CalculEcheancesReportees(TotalEcheancesConsultationEmprunt echeancesReportees, List<EcheanceEmprunt> echeancesPeriode)
        {
            CalculEcheancesX(echeancesReportees, echeancesPeriode, ech => ech.ComplementsEcheances.Statut == EnumStatutEcheanceEmprunt.Reportee);
        }

        /// <summary>
        /// Late totals combine two sources. The first is period instalments with status EnRetard.
        /// The second is every instalment with an origin date up to dateFin whose status is
        /// Reportee, so postponements from earlier periods are carried into the late figure. Each
        /// source is totalled in its own fresh object and then added field by field into
        /// echeancesRetard.
        /// </summary>
        public static void CalculEcheancesEnRetard(DateTime dateFin, TotalEcheancesConsultationEmprunt echeancesRetard, List<EcheanceEmprunt> echeancesPeriode, List<EcheanceEmprunt> echeances)
        {
            TotalEcheancesConsultationEmprunt totalInf = new TotalEcheancesConsultationEmprunt();
            CalculEcheancesX(totalInf, echeancesPeriode, ech => ech.ComplementsEcheances.Statut == EnumStatutEcheanceEmprunt.EnRetard);
            List<EcheanceEmprunt> echeancesAnterieures = DetermineEcheancesAnterieuresDateFinSurDateOrigine(dateFin, echeances);
            TotalEcheancesConsultationEmprunt totalSup = new TotalEcheancesConsultationEmprunt();
            if (echeancesAnterieures != null)
            {
                CalculEcheancesX(totalSup, echeancesAnterieures, ech => ech.ComplementsEcheances.Statut == EnumStatutEcheanceEmprunt.Reportee);
            }
            if (totalInf != null)
            {
                echeancesRetard.MontantAssurances = echeancesRetard.MontantAssurances + totalInf.MontantAssurances;
                echeancesRetard.MontantAutresFrais = echeancesRetard.MontantAutresFrais + totalInf.MontantAutresFrais;
                echeancesRetard.MontantCapital = echeancesRetard.MontantCapital + totalInf.MontantCapital;
                echeancesRetard.MontantInterets = echeancesRetard.MontantInterets + totalInf.MontantInterets;
                echeancesRetard.MontantInteretsCapitalises = echeancesRetard.MontantInteretsCapitalises + totalInf.MontantInteretsCapitalises;
                // MontantTotal is added as given, not recomputed, so echeancesRetard's total is
                // the sum of the two sub-totals and of any total it already held.
                echeancesRetard.MontantTotal = echeancesRetard.MontantTotal + totalInf.MontantTotal;
            }

            if (totalSup != null)
            {
                echeancesRetard.MontantAssurances = echeancesRetard.MontantAssurances + totalSup.MontantAssurances;
                echeancesRetard.MontantAutresFrais = echeancesRetard.MontantAutresFrais + totalSup.MontantAutresFrais;
                echeancesRetard.MontantCapital = echeancesRetard.MontantCapital + totalSup.MontantCapital;
                echeancesRetard.MontantInterets = echeancesRetard.MontantInterets + totalSup.MontantInterets;
                echeancesRetard.MontantInteretsCapitalises = echeancesRetard.MontantInteretsCapitalises + totalSup.MontantInteretsCapitalises;
                echeancesRetard.MontantTotal = echeancesRetard.MontantTotal + totalSup.MontantTotal;
            }
        }

        /// <summary>
        /// Adds each selected instalment's components into the totaliser without resetting it, so
        /// repeated calls on one object accumulate. MontantTotal is then overwritten from the
        /// accumulated components, excluding capitalised interest. Example: insurance 10, fees 0,
        /// interest 30, capital 200, capitalised 15 gives a total of 240. Nothing changes when the
        /// totaliser is null or nothing is selected.
        /// </summary>
        private static void CalculEcheancesX(TotalEcheancesConsultationEmprunt totalisateur, List<EcheanceEmprunt> echeances, Func<EcheanceEmprunt, bool> predicateWhere = null)
        {
            if (echeances.EstListeValide() && totalisateur != null)
            {
                IEnumerable<EcheanceEmprunt> echsTritees = null;

                if (predicateWhere != null)
                {
                    echsTritees = echeances.Where(predicateWhere);
                }
                else
                {
                    echsTritees = echeances;
                }

                if (echsTritees.EstListeValide())
                {
                    foreach (EcheanceEmprunt ech in echsTritees)
                    {
                        totalisateur.MontantAssurances += ech.EcheanceComptable.MontantAssurance.GetValueOrDefault();
                        totalisateur.MontantAutresFrais += ech.EcheanceComptable.MontantAutresFrais.GetValueOrDefault();
                        totalisateur.MontantInterets += ech.EcheanceComptable.MontantInterets.GetValueOrDefault();
                        totalisateur.MontantInteretsCapitalises += ech.EcheanceComptable.MontantInteretsCapitalises.GetValueOrDefault();
                        totalisateur.MontantCapital += ech.EcheanceComptable.MontantCapital.GetValueOrDefault();
                    }
                    totalisateur.MontantTotal = totalisateur.MontantAssurances + totalisateur.MontantAutresFrais + totalisateur.MontantInterets + totalisateur.MontantCapital;
                }
            }
        }

        /// <summary>
        /// Capital still owed at dateFin. It is zero when emprunt is null or the loan is realised
        /// after dateFin. emprunt.CriteresCalculEcheancier is dereferenced without a check.
        /// </summary>
        public static decimal CalculMontantCapitalRestantDu(DateTime dateDebut, DateTime dateFin, Emprunt emprunt, List<EcheanceEmprunt> echeancesPeriode, decimal capitalDebutPeriode)
        {
            decimal montantCapitalRestantDu = new decimal();
            if (emprunt != null)
            {
                if (Lanlavik.DateHelper.IsLessThanOrEqualTo(emprunt.CriteresCalculEcheancier.CriteresSimples.DateRealisation, dateFin))
                {
                    // When the period has instalments, the capital left after the last one is
                    // used. Example: 10000 initial - 800 repaid + 0 paid in + 0 capitalised =
                    // 9200.
                    if (echeancesPeriode.EstListeValide())
                    {
                        EcheanceEmprunt lastEcheance = echeancesPeriode.Last();
                        montantCapitalRestantDu = lastEcheance.EcheanceComptable.MontantCapitalInitial.GetValueOrDefault() - lastEcheance.EcheanceComptable.MontantCapital.GetValueOrDefault() + lastEcheance.EcheanceComptable.MontantCapitalVerse.GetValueOrDefault() + lastEcheance.EcheanceComptable.MontantInteretsCapitalises.GetValueOrDefault();
                    }
                    else if (EmpruntGereDeblocageParTranche(emprunt))
                    {
                        // No instalment in the period for a tranche-released loan, so the
                        // outstanding capital comes from releases.
                        IEnumerable<DeblocageCapitalEmprunt> debsPeriode = DetermineDeblocagesPeriode(dateDebut, dateFin, emprunt);
                        // Realised in or after dateDebut: the outstanding capital is the period's
                        // releases alone. capitalDebutPeriode is used only when there are no
                        // releases, and it is zero for such a loan when computed by
                        // CalculMontantCapitalDebut.
                        if (Lanlavik.DateHelper.IsGreaterThanOrEqualTo(emprunt.CriteresCalculEcheancier.CriteresSimples.DateRealisation, dateDebut))
                        {
                            if (debsPeriode.EstListeValide())
                            {
                                montantCapitalRestantDu = debsPeriode.Sum(deb => deb.DeblocageCapitalComptable.Montant).GetValueOrDefault();
                            }
                            else
                            {
                                montantCapitalRestantDu = capitalDebutPeriode;
                            }
                        }
                        else
                        {
                            if (debsPeriode.EstListeValide())
                            {
                                // Realised before the period: the opening capital plus any
                                // releases made during it.
                                montantCapitalRestantDu = capitalDebutPeriode + debsPeriode.Sum(deb => deb.DeblocageCapitalComptable.Montant).GetValueOrDefault();
                            }
                            else
                            {
                                montantCapitalRestantDu = capitalDebutPeriode;
                            }
                        }

                    }
                    else if (Lanlavik.DateHelper.IsGreaterThanOrEqualTo(emprunt.CriteresCalculEcheancier.CriteresSimples.DateRealisation, dateDebut))
                    {
                        // A single-release loan realised inside the period with no instalment yet
                        // still owes the whole borrowed amount.
                        montantCapitalRestantDu = emprunt.CriteresCalculEcheancier.CriteresSimples.MontantEmprunte;
                    }
                    else
                    {
                        montantCapitalRestantDu = capitalDebutPeriode;
                    }
                }
            }
            return montantCapitalRestantDu;
        }

        /// <summary>
        /// Due date of the list's last element, which may itself be null. Returns null for a null
        /// or empty list.
        /// </summary>
        public static DateTime? CalculDateDerniereEcheance(List<EcheanceEmprunt> echeances)
        {
            DateTime? dateDerniereEcheance = null;
            if (echeances.EstListeValide())
            {
                dateDerniereEcheance = echeances.Last().ComplementsEcheances.DateEcheance;
            }
            return dateDerniereEcheance;
        }

        /// <summary>
        /// Amount of the last release in the list, the latest one when the list comes from
        /// DetermineDeblocagesX. It can be null if that release has no amount.
        /// </summary>
        public static decimal? CalculMontantDernierDeblocageCapitalPeriode(List<DeblocageCapitalEmprunt> deblocagesPeriode)
        {
            decimal? montantDernierDeblocageCapitalPeriode = null;
            if (deblocagesPeriode.EstListeValide())
            {
                montantDernierDeblocageCapitalPeriode = deblocagesPeriode.Last().DeblocageCapitalComptable.Montant;
            }
            return montantDernierDeblocageCapitalPeriode;
        }

        /// <summary>
        /// Constant payment amount of the last period instalment. Returns null when the list is
        /// null or empty, or when that field is unset.
        /// </summary>
        public static decimal? CalculMontantVersementConstant(List<EcheanceEmprunt> echeancesPeriode)
        {
            decimal? montantVersementConstant = null;
            if (echeancesPeriode != null
                && echeancesPeriode.Count > 0)
            {
                montantVersementConstant = echeancesPeriode.Last().EcheanceComptable.MontantVersementConstant;
            }
            return montantVersementConstant;
        }

        /// <summary>
        /// Capital due within one year: due dates after dateFin and up to dateFin plus one year,
        /// inclusive. An instalment due exactly one year after dateFin lands in this band, not in
        /// the next. The three bands do not overlap.
        /// </summary>
        public static decimal CalculMontantCapitalMoins1An(List<EcheanceEmprunt> echeancesPosterieures, DateTime dateFin)
        {
            return CalculMontantCapitalX(echeancesPosterieures, ech => Lanlavik.DateHelper.IsGreaterThan(ech.ComplementsEcheances.DateEcheance, dateFin) && Lanlavik.DateHelper.IsLessThanOrEqualTo(ech.ComplementsEcheances.DateEcheance, dateFin.AddYears(1)));
        }

        /// <summary>
        /// Capital due after one year and up to five years after dateFin, inclusive of the
        /// five-year date.
        /// </summary>
        public static decimal CalculMontantCapital1A5Ans(List<EcheanceEmprunt> echeancesPosterieures, DateTime dateFin)
        {
            return CalculMontantCapitalX(echeancesPosterieures, ech => Lanlavik.DateHelper.IsGreaterThan(ech.ComplementsEcheances.DateEcheance, dateFin.AddYears(1)) && Lanlavik.DateHelper.IsLessThanOrEqualTo(ech.ComplementsEcheances.DateEcheance, dateFin.AddYears(5)));
        }

        /// <summary>
        /// Capital due strictly more than five years after dateFin.
        /// </summary>
        public static decimal CalculMontantCapitalPlus5Ans(List<EcheanceEmprunt> echeancesPosterieures, DateTime dateFin)
        {
            return CalculMontantCapitalX(echeancesPosterieures, ech => Lanlavik.DateHelper.IsGreaterThan(ech.ComplementsEcheances.DateEcheance, dateFin.AddYears(5)));
        }

        /// <summary>
        /// Sum of MontantCapital over the matching instalments, with null amounts skipped. Returns
        /// zero when the list is null or empty or nothing matches.
        /// </summary>
        private static decimal CalculMontantCapitalX(List<EcheanceEmprunt> echeances, Func<EcheanceEmprunt, bool> predicateWhere = null)
        {
            if (echeances.EstListeValide())
            {
                IEnumerable<EcheanceEmprunt> echsTritees = null;

                if (predicateWhere != null)
                {
                    echsTritees = echeances.Where(predicateWhere);
                }
                else
                {
                    echsTritees = echeances;
                }

                if (echsTritees.EstListeValide())
                {
                    return echsTritees.Sum(ech => ech.EcheanceComptable.MontantCapital).GetValueOrDefault();
                }
            }

            return new decimal();
        }

        /// <summary>
        /// Remaining term as formatted by FormatsHelper: the whole days between dateFin and the
        /// last instalment's due date. Example: 400 days when the last instalment falls 400 days
        /// after dateFin. Otherwise the empty short format is kept.
        /// </summary>
        public static string CalculDureeRestante(DateTime dateFin, List<EcheanceEmprunt> echeances)
        {
            string dureeRestante = FormatsHelper.DureeRestanteVideFormatCourt;
            if (echeances.EstListeValide())
            {
                EcheanceEmprunt lastEcheance = echeances.Last();

                // A null due date becomes DateTime.MinValue here, so the comparison fails for any
                // later dateFin and the empty format is returned.
                if (dateFin < lastEcheance.ComplementsEcheances.DateEcheance.GetValueOrDefault())
                {
                    if (lastEcheance.ComplementsEcheances.DateEcheance.HasValue)
                    {
                        // TimeSpan.Days keeps only whole days; hours left over from time-of-day
                        // components are dropped.
                        dureeRestante = FormatsHelper.DureeRestanteFormatCourt((decimal)(lastEcheance.ComplementsEcheances.DateEcheance.GetValueOrDefault() - dateFin).Days);
                    }
                }
            }

            return dureeRestante;
        }

        /// <summary>
        /// Origin date of the last earlier instalment with non-zero interest, or null. Capitalised
        /// interest is not considered.
        /// </summary>
        public static DateTime? CalculDerniereEcheanceAvantPeriodeInterets(List<EcheanceEmprunt> echeancesAnterieures)
        {
            return CalculDerniereEcheanceAvantPeriodeX(echeancesAnterieures, ech => ech.EcheanceComptable.MontantInterets.GetValueOrDefault() != new decimal());
        }

        /// <summary>
        /// Origin date of the last earlier instalment with a non-zero insurance amount.
        /// </summary>
        public static DateTime? CalculDerniereEcheanceAvantPeriodeAssurances(List<EcheanceEmprunt> echeancesAnterieures)
        {
            return CalculDerniereEcheanceAvantPeriodeX(echeancesAnterieures, ech => ech.EcheanceComptable.MontantAssurance.GetValueOrDefault() != new decimal());
        }

        /// <summary>
        /// Origin date of the last earlier instalment with non-zero other fees.
        /// </summary>
        public static DateTime? CalculDerniereEcheanceAvantPeriodeAutresFrais(List<EcheanceEmprunt> echeancesAnterieures)
        {
            return CalculDerniereEcheanceAvantPeriodeX(echeancesAnterieures, ech => ech.EcheanceComptable.MontantAutresFrais.GetValueOrDefault() != new decimal());
        }

        /// <summary>
        /// Reads from the list in its given order through CalculDerniereEcheanceX and returns that
        /// instalment's DateOrigine. Returns null when no instalment matches or the list is null or
        /// empty.
        /// </summary>
        public static DateTime? CalculDerniereEcheanceAvantPeriodeX(List<EcheanceEmprunt> echeancesAnterieures, Func<EcheanceEmprunt, bool> predicateWhere = null)
        {
            EcheanceEmprunt ech = CalculDerniereEcheanceX(echeancesAnterieures, predicateWhere);

            if (ech != null)
            {
                return ech.EcheanceComptable.DateOrigine;
            }

            return null;
        }
        
    }
}
