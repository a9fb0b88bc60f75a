/*
 * Copies the loan schedule criteria into a parallel set of engine objects from the
 * MoteurComptable.Emprunt namespace, building new instances at every level.
 * ValoriserCriteresCalculEcheancierEmpruntComptable is the entry point: it copies the simple
 * criteria field by field and delegates the insurance, other fees, capital releases, tiers and
 * interest rate to the other methods of the class. Those in turn use the list mappers, which call
 * the single-item mappers once per element. A null input gives a null output at every level
 * instead of an exception, and no method keeps state, so calls can be made in any order.
 */
using Lanlavik.Compta.MoteurComptable.Emprunt;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Holds no fields, so one instance can be reused for any number of conversions.
    /// </summary>
    public class ValoriserEmpruntComptable
    {
        /// <summary>
        /// Valorise des critères de calculs pour le calcul d'échancier en objet afin de les lires par le moteur
        /// </summary>
        /// <param name="source">Critères à valoriser</param>
        /// <returns></returns>
        public CriteresCalculEcheancierEmpruntComptable ValoriserCriteresCalculEcheancierEmpruntComptable(CriteresCalculEcheancierEmprunt source)
        {
            // A null criteria object yields null instead of an empty engine object, so the caller
            // can tell "no criteria" apart from "criteria with no values".
            if (source != null)
            {
                // Only the top-level null is tested; source.CriteresSimples is read below without
                // a check, so the caller must supply it whenever source is set.
                CriteresCalculEcheancierEmpruntComptable criteresCalculEcheancierEmpruntComptable = new CriteresCalculEcheancierEmpruntComptable();

                criteresCalculEcheancierEmpruntComptable.Assurance = ValoriserAssuranceEmpruntComptable(source.Assurance);
                criteresCalculEcheancierEmpruntComptable.AutresFrais = ValoriserAutresFraisEmpruntComptable(source.AutresFrais);
                // A new CriteresSimplesCalculEcheancierComptable is created rather than sharing
                // the source's criteria object, and each of the fifteen fields below is assigned
                // one by one; a field added to both types must also be added here or the engine
                // will see its default value.
                criteresCalculEcheancierEmpruntComptable.CriteresSimples = new CriteresSimplesCalculEcheancierComptable();
                criteresCalculEcheancierEmpruntComptable.CriteresSimples.CapitalisationFinDiffere = source.CriteresSimples.CapitalisationFinDiffere;
                criteresCalculEcheancierEmpruntComptable.CriteresSimples.DatePremiereEcheanceCapital = source.CriteresSimples.DatePremiereEcheanceCapital;
                criteresCalculEcheancierEmpruntComptable.CriteresSimples.DatePremiereEcheanceInterets = source.CriteresSimples.DatePremiereEcheanceInterets;
                criteresCalculEcheancierEmpruntComptable.CriteresSimples.DateRealisation = source.CriteresSimples.DateRealisation;
                criteresCalculEcheancierEmpruntComptable.CriteresSimples.GestionDeblocages = source.CriteresSimples.GestionDeblocages;
                criteresCalculEcheancierEmpruntComptable.CriteresSimples.ModeAmortissement = source.CriteresSimples.ModeAmortissement;
                criteresCalculEcheancierEmpruntComptable.CriteresSimples.MontantEmprunte = source.CriteresSimples.MontantEmprunte;
                criteresCalculEcheancierEmpruntComptable.CriteresSimples.MontantVersementForce = source.CriteresSimples.MontantVersementForce;
                criteresCalculEcheancierEmpruntComptable.CriteresSimples.NombreJours = source.CriteresSimples.NombreJours;
                criteresCalculEcheancierEmpruntComptable.CriteresSimples.NombrePeriodes = source.CriteresSimples.NombrePeriodes;
                criteresCalculEcheancierEmpruntComptable.CriteresSimples.PaiementDernierJourMois = source.CriteresSimples.PaiementDernierJourMois;
                criteresCalculEcheancierEmpruntComptable.CriteresSimples.PeriodiciteCapital = source.CriteresSimples.PeriodiciteCapital;
                criteresCalculEcheancierEmpruntComptable.CriteresSimples.TypeDiffere = source.CriteresSimples.TypeDiffere;
                criteresCalculEcheancierEmpruntComptable.CriteresSimples.TypePaiementInterets = source.CriteresSimples.TypePaiementInterets;

                // Each sub-mapper handles its own null, so a missing capital-release list, tier
                // list or rate simply leaves the matching property null while the rest of the
                // criteria is still filled.
                criteresCalculEcheancierEmpruntComptable.DeblocagesCapital = ValoriserListeTauxDeblocageCapitalEmpruntComptable(source.DeblocagesCapital);
                criteresCalculEcheancierEmpruntComptable.Paliers = ValoriserListePalierEmpruntComptable(source.Paliers);
                // The overload is picked at compile time from the declared type of
                // source.TauxInterets, either the single-rate mapper or the list mapper.
                criteresCalculEcheancierEmpruntComptable.TauxInterets = ValoriserTauxSimpleEmpruntComptable(source.TauxInterets);

                return criteresCalculEcheancierEmpruntComptable;
            }
            else
            {
                // Returning null here means every nested mapper is skipped.
                return null;
            }
            
        }

        /// <summary>
        /// Valorise une assurance d'emprunt en objet afin de les lires par le moteur
        /// </summary>
        /// <param name="source">Critères à valoriser</param>
        /// <returns></returns>
        public AssuranceEmpruntComptable ValoriserAssuranceEmpruntComptable(AssuranceEmprunt source)
        {
            // Absent insurance maps to null, which
            // ValoriserCriteresCalculEcheancierEmpruntComptable stores unchanged in Assurance.
            if (source != null)
            {
                var AssuranceEmpruntComptable = new AssuranceEmpruntComptable();

                // The rate list goes through the extended-rate mapper, so each rate keeps its
                // date, amount and percentage.
                AssuranceEmpruntComptable.Taux = ValoriserListeTauxEtenduEmpruntComptable(source.Taux);

                // As with the main criteria, source.CriteresSimples is read without a check, so a
                // non-null insurance must carry its simple criteria.
                AssuranceEmpruntComptable.CriteresSimples = new CriteresSimplesAssuranceEmpruntComptable();

                AssuranceEmpruntComptable.CriteresSimples.BaseCalcul = source.CriteresSimples.BaseCalcul;
                AssuranceEmpruntComptable.CriteresSimples.DatePremiereEcheance = source.CriteresSimples.DatePremiereEcheance;
                AssuranceEmpruntComptable.CriteresSimples.InclusionVersementConstant = source.CriteresSimples.InclusionVersementConstant;
                AssuranceEmpruntComptable.CriteresSimples.JourPaiement = source.CriteresSimples.JourPaiement;
                AssuranceEmpruntComptable.CriteresSimples.Periodicite = source.CriteresSimples.Periodicite;
                AssuranceEmpruntComptable.CriteresSimples.TypePaiement = source.CriteresSimples.TypePaiement;

                return AssuranceEmpruntComptable;
            }
            else
            {
                return null;
            }

        }

        /// <summary>
        /// Valorise les autres frais d'emprunt en objet afin de les lires par le moteur
        /// </summary>
        /// <param name="source">Critères à valoriser</param>
        /// <returns></returns>
        public AutresFraisEmpruntComptable ValoriserAutresFraisEmpruntComptable(AutresFraisEmprunt source)
        {
            // Follows the same shape as the insurance mapping: a rate list plus six simple
            // criteria, with null input giving null.
            if (source != null)
            {
                var AutresFraisEmpruntComptable = new AutresFraisEmpruntComptable();

                // Other fees share the extended-rate list mapper with insurance, so both get
                // identical per-rate handling.
                AutresFraisEmpruntComptable.Taux = ValoriserListeTauxEtenduEmpruntComptable(source.Taux);

                AutresFraisEmpruntComptable.CriteresSimples = new CriteresSimplesAutresFraisEmpruntComptable();

                AutresFraisEmpruntComptable.CriteresSimples.BaseCalcul = source.CriteresSimples.BaseCalcul;
                AutresFraisEmpruntComptable.CriteresSimples.DatePremiereEcheance = source.CriteresSimples.DatePremiereEcheance;
                AutresFraisEmpruntComptable.CriteresSimples.InclusionVersementConstant = source.CriteresSimples.InclusionVersementConstant;
                AutresFraisEmpruntComptable.CriteresSimples.JourPaiement = source.CriteresSimples.JourPaiement;
                AutresFraisEmpruntComptable.CriteresSimples.Periodicite = source.CriteresSimples.Periodicite;
                AutresFraisEmpruntComptable.CriteresSimples.TypePaiement = source.CriteresSimples.TypePaiement;
                return AutresFraisEmpruntComptable;
            }
            else
            {
                return null;
            }
            
        }

        /// <summary>
        /// Valorise une liste de <see cref="DeblocageCapitalEmprunt"/> en une liste de <see cref="DeblocageCapitalEmpruntComptable"/>.
        /// </summary>
        /// <param name="source">Liste de déblocages de capital à valoriser.</param>
        /// <returns></returns>
        public List<DeblocageCapitalEmpruntComptable> ValoriserListeTauxDeblocageCapitalEmpruntComptable(List<DeblocageCapitalEmprunt> source)
        {
            // A null list gives null, while an empty list gives a new empty list; the two stay
            // distinct for the engine.
            if (source != null)
            {
                // Capacity is set to source.Count because exactly one output element is added per
                // input element.
                List<DeblocageCapitalEmpruntComptable> listeTauxComptable = new List<DeblocageCapitalEmpruntComptable>(source.Count);

                for (int i = 0; i < source.Count; i++)
                {
                    // Order and count are kept: for three releases where the second is null, the
                    // result has three entries with null at index 1, since the item mapper returns
                    // null rather than skipping it.
                    listeTauxComptable.Add(ValoriserDeblocageCapitalEmpruntComptable(source[i]));
                }
                return listeTauxComptable;
            }
            else
            {
                return null;
            }
            
        }

        /// <summary>
        /// Valorise une liste de <see cref="PalierEmprunt"/> en une liste de <see cref="PalierEmpruntComptable"/>.
        /// </summary>
        /// <param name="source">Liste de paliers à valoriser.</param>
        /// <returns></returns>
        public List<PalierEmpruntComptable> ValoriserListePalierEmpruntComptable(List<PalierEmprunt> source)
        {
            // Same null and empty-list rules as the capital-release list mapper.
            if (source != null)
            {
                List<PalierEmpruntComptable> listePalierComptable = new List<PalierEmpruntComptable>(source.Count);

                for (int i = 0; i < source.Count; i++)
                {
                    // A null tier, or a tier whose PalierComptable is null, becomes a null entry
                    // at the same index, so output positions match input positions.
                    listePalierComptable.Add(ValoriserPalierEmpruntComptable(source[i]));
                }
                return listePalierComptable;
            }
            else
            {
                return null;
            }

        }

        /// <summary>
        /// Valorise un taux d'emprunt simple en un taux comptable.
        /// </summary>
        /// <param name="source">Taux simple à valoriser.</param>
        /// <returns></returns>
        public TauxSimpleEmpruntComptable ValoriserTauxSimpleEmpruntComptable(TauxSimpleEmprunt source)
        {
            // Both the wrapper and its inner TauxSimpleComptable must be set; if either is null
            // the result is null, so no half-filled rate reaches the engine.
            if (source != null && source.TauxSimpleComptable != null)
            {
                // Only Date and Taux are copied; other members of TauxSimpleComptable are not
                // carried over.
                return new TauxSimpleEmpruntComptable()
                {
                    Date = source.TauxSimpleComptable.Date,
                    Taux = source.TauxSimpleComptable.Taux
                };
            }
            else
            {
                return null;
            }
            
        }

        /// <summary>
        /// Valorise une liste de <see cref="TauxSimpleEmprunt"/> en une liste de <see cref="TauxSimpleEmpruntComptable"/>.
        /// </summary>
        /// <param name="source">Liste de taux simple à valoriser.</param>
        /// <returns></returns>
        public List<TauxSimpleEmpruntComptable> ValoriserTauxSimpleEmpruntComptable(List<TauxSimpleEmprunt> source)
        {
            // A null list maps to null, and an empty list to a new empty list.
            if (source != null)
            {
                List<TauxSimpleEmpruntComptable> listeTauxComptable = new List<TauxSimpleEmpruntComptable>(source.Count);

                for (int i = 0; i < source.Count; i++)
                {
                    // Calls the single-rate overload, so null rates or rates without
                    // TauxSimpleComptable appear as null entries in place.
                    listeTauxComptable.Add(ValoriserTauxSimpleEmpruntComptable(source[i]));
                }
                return listeTauxComptable;
            }
            else
            {
                return null;
            }
            
        }

        /// <summary>
        /// Valorise une liste de <see cref="TauxEtenduEmprunt"/> en une liste de <see cref="TauxEtenduEmpruntComptable"/>.
        /// </summary>
        /// <param name="source">Liste de taux étendus à valoriser.</param>
        /// <returns></returns>
        public List<TauxEtenduEmpruntComptable> ValoriserListeTauxEtenduEmpruntComptable(List<TauxEtenduEmprunt> source)
        {
            // Shared by the insurance and other-fees mappings, so a change here affects both.
            if (source != null)
            {
                List<TauxEtenduEmpruntComptable> listeTauxComptable = new List<TauxEtenduEmpruntComptable>(source.Count);

                for (int i = 0; i < source.Count; i++)
                {
                    // A null element stays a null element at the same index rather than being
                    // dropped, so the list length always equals source.Count.
                    listeTauxComptable.Add(ValoriserTauxEtenduEmpruntComptable(source[i]));
                }
                return listeTauxComptable;
            }
            else
            {
                return null;
            }
            
        }

        /// <summary>
        /// Valorise un déblocage de capital d'emprunt en un déblocage de capital comptable.
        /// </summary>
        /// <param name="source">Déblocage de capital à valoriser.</param>
        /// <returns></returns>
        public DeblocageCapitalEmpruntComptable ValoriserDeblocageCapitalEmpruntComptable(DeblocageCapitalEmprunt source)
        {
            // Requires both the release and its DeblocageCapitalComptable; if either is missing
            // the result is null.
            if (source != null && source.DeblocageCapitalComptable != null)
            {
                return new DeblocageCapitalEmpruntComptable()
                {
                    Date = source.DeblocageCapitalComptable.Date,
                    Montant = source.DeblocageCapitalComptable.Montant
                };
            }
            else
            {
                return null;
            }
            
        }

        /// <summary>
        /// Valorise un palier d'emprunt en un palier comptable.
        /// </summary>
        /// <param name="source">Palier à valoriser.</param>
        /// <returns></returns>
        public PalierEmpruntComptable ValoriserPalierEmpruntComptable(PalierEmprunt source)
        {
            // Requires both the tier and its PalierComptable; if either is missing the result is
            // null.
            if (source != null && source.PalierComptable != null)
            {
                return new PalierEmpruntComptable()
                {
                    Date = source.PalierComptable.Date,
                    Montant = source.PalierComptable.Montant
                };
            }
            else
            {
                return null;
            }
            
        }

        /// <summary>
        /// Valorise un taux étendue emprunt en une taux étendue comptable.
        /// </summary>
        /// <param name="source">Taux étendu à valoriser.</param>
        /// <returns></returns>
        public TauxEtenduEmpruntComptable ValoriserTauxEtenduEmpruntComptable(TauxEtenduEmprunt source)
        {
            // Requires both the rate and its TauxComptable; if either is missing the result is
            // null.
            if (source != null && source.TauxComptable != null)
            {
                // Unlike the simple rate, an extended rate carries an amount as well, so Date,
                // Montant and Taux are all copied.
                return new TauxEtenduEmpruntComptable()
                {
                    Date = source.TauxComptable.Date,
                    Montant = source.TauxComptable.Montant,
                    Taux = source.TauxComptable.Taux
                };
            }
            else
            {
                return null;
            }
            
        }
    }
}
