/*
 * Converts loans between the screen entities (EmpruntSaisieVisuel and its row types) and the
 * business entities exchanged with the loan and visa services, and wraps those service calls.
 * Every mapping takes an EnumCriteresEtendueEmprunt flag set, and a sub-part is copied only when
 * its flag is present. The sub-parts are description, repayment criteria, schedule criteria,
 * insurance, other fees, rates, releases, steps, schedule and analytics. Loading goes service,
 * then business entity, then ValoriserEmpruntVisuelAPartirEmpruntMetier, then visa dates and the
 * last closed exercise end. Saving goes back through ValoriserEmpruntMetierAPartirEmpruntVisuel,
 * then clears related caches. Dossier, domain and collaborator come from the shared
 * UIContextBase<EntreeComptaUIContext>.DefaultContext, and failures return in BusinessResult
 * values with null or Guid.Empty as the result.
 */
using System;
using System.Collections.Generic;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Common.DataProviders;
using Lanlavik.Compta.ComptaGenerale.Common.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Common.Liste;
using Lanlavik.Compta.ComptaGenerale.Common.Visa;
using Lanlavik.Compta.ComptaGenerale.Emprunt.DataProviders;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Liste;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Preference;
using Lanlavik.Compta.ComptaGenerale.Emprunt.RulesVisuel;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.MoteurComptable.Emprunt;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.Windows;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Adaptateurs
{
    /// <summary>
    /// Adaptateur des emprunts
    /// </summary>
    public class EmpruntAdaptateur : Adaptateur<EmpruntAdaptateur>
    {
        /// <summary>
        /// Proprieté dataProvider des exercices
        /// </summary>
        public ExerciceDataProvider ExerciceDataProvider
        {
            // Resolved through InstanceFor on every read, keyed by
            // ExerciceDataProvider.Description; the adapter itself stores nothing for it.
            get
            {
                return InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description);
            }
        }

        #region Méthodes d'assistance aux méthodes de valorisation

        #region Valorisation EntiteMetier depuis EntiteVisuel

        /// <summary>
        /// TauxSimple : VisuelToMetier
        /// </summary>
        /// <param name="tauxMetier"></param>
        /// <param name="tauxVisuel"></param>
        private static void ValoriserTauxSimpleMetierAPartirTauxSimpleVisuel(ref Lanlavik.Compta.ComptaGenerale.Emprunt.TauxSimpleEmprunt tauxMetier, TauxSaisieVisuel tauxVisuel)
        {
            // Through ref, a null argument is replaced by a new object that the caller receives.
            // The nested TauxSimpleComptable is created the same way, so the three assignments
            // below never dereference null.
            if (tauxMetier == null)
            {
                tauxMetier = new TauxSimpleEmprunt();
            }

            if (tauxMetier.TauxSimpleComptable == null)
            {
                tauxMetier.TauxSimpleComptable = new TauxSimpleEmpruntComptable();
            }

            // Only id, date and rate are carried, and the screen Id is copied as is, Guid.Empty
            // included, since no new id is generated in this direction.
            tauxMetier.Id = tauxVisuel.Id;
            tauxMetier.TauxSimpleComptable.Date = tauxVisuel.Date;
            tauxMetier.TauxSimpleComptable.Taux = tauxVisuel.Taux;
        }

        /// <summary>
        /// Déblocage capital : VisuelToMetier
        /// </summary>
        /// <param name="deblocageMetier"></param>
        /// <param name="deblocageVisuel"></param>
        private static void ValoriserDeblocageCapitalMetierAPartirDeblocageCapitalVisuel(ref Lanlavik.Compta.ComptaGenerale.Emprunt.DeblocageCapitalEmprunt deblocageMetier, DeblocageCapitalSaisieVisuel deblocageVisuel)
        {
            // Same create-if-null pattern as the simple rate: the outer entity through ref, then
            // its DeblocageCapitalComptable, before id, date and amount are copied unchanged.
            if (deblocageMetier == null)
            {
                deblocageMetier = new DeblocageCapitalEmprunt();
            }

            if (deblocageMetier.DeblocageCapitalComptable == null)
            {
                deblocageMetier.DeblocageCapitalComptable = new DeblocageCapitalEmpruntComptable();
            }

            deblocageMetier.Id = deblocageVisuel.Id;
            deblocageMetier.DeblocageCapitalComptable.Date = deblocageVisuel.Date;
            deblocageMetier.DeblocageCapitalComptable.Montant = deblocageVisuel.Montant;
        }

        /// <summary>
        /// Paliers : VisuelToMetier
        /// </summary>
        /// <param name="palierMetier"></param>
        /// <param name="palierVisuel"></param>
        private static void ValoriserPalierMetierAPartirPalierVisuel(ref Lanlavik.Compta.ComptaGenerale.Emprunt.PalierEmprunt palierMetier, PalierSaisieVisuel palierVisuel)
        {
            // Same create-if-null pattern for a step: the outer PalierEmprunt through ref, then
            // PalierComptable, then id, date and amount.
            if (palierMetier == null)
            {
                palierMetier = new PalierEmprunt();
            }

            if (palierMetier.PalierComptable == null)
            {
                palierMetier.PalierComptable = new PalierEmpruntComptable();
            }

            palierMetier.Id = palierVisuel.Id;
            palierMetier.PalierComptable.Date = palierVisuel.Date;
            palierMetier.PalierComptable.Montant = palierVisuel.Montant;
        }

        /// <summary>
        /// TauxEtendu : VisuelToMetier
        /// </summary>
        /// <param name="tauxMetier"></param>
        /// <param name="tauxVisuel"></param>
        private static void ValoriserTauxEtenduMetierAPartirTauxEtenduVisuel(ref Lanlavik.Compta.ComptaGenerale.Emprunt.TauxEtenduEmprunt tauxMetier, TauxEtenduSaisieVisuel tauxVisuel)
        {
            // Unlike the simple rate, both Taux and Montant are copied as they stand, null
            // included, so whichever of the two the screen row holds reaches the business entity
            // unchanged.
            if (tauxMetier == null)
            {
                tauxMetier = new TauxEtenduEmprunt();
            }

            if (tauxMetier.TauxComptable == null)
            {
                tauxMetier.TauxComptable = new TauxEtenduEmpruntComptable();
            }

            tauxMetier.Id = tauxVisuel.Id;
            tauxMetier.TauxComptable.Date = tauxVisuel.Date;
            tauxMetier.TauxComptable.Taux = tauxVisuel.Taux;
            tauxMetier.TauxComptable.Montant = tauxVisuel.Montant;
        }

        /// <summary>
        /// Valorisation du métier à partir de la représentation VISUELLE de l'échéance
        /// </summary>
        /// <param name="echeanceMetier"></param>
        /// <param name="echeanceVisuel"></param>
        /// <param name="sousEntites"></param>
        public static void ValoriserEcheanceMetierAPartirEcheanceVisuel(EcheanceEmprunt echeanceMetier, EcheanceSaisieVisuel echeanceVisuel, EnumCriteresEtendueEmprunt sousEntites)
        {
            if (echeanceMetier == null)
            {
                echeanceMetier = new EcheanceEmprunt();
            }

            // The id is copied whatever the flags. The two flag tests below are independent, so a
            // caller can fill the comptable figures, the complements, both or neither.
            echeanceMetier.Id = echeanceVisuel.Id;

            // Each flag is tested by a bitwise AND against that single flag, so any combination
            // containing the bit, TousCriteres included, enables the block.
            if ((sousEntites & EnumCriteresEtendueEmprunt.EcheanceEmpruntComptable) == EnumCriteresEtendueEmprunt.EcheanceEmpruntComptable)
            {
                if (echeanceMetier.EcheanceComptable == null)
                {
                    echeanceMetier.EcheanceComptable = new EcheanceEmpruntComptable();
                }
                EcheanceEmpruntComptable echeanceComptable = echeanceMetier.EcheanceComptable;
                // DateOrigine falls back to DateEcheance when the screen row has none. A row with
                // no origin and a due date on the fifteenth gets the fifteenth as origin. A row
                // that already has an origin keeps it even if its due date was moved since.
                if (!echeanceVisuel.DateOrigine.HasValue)
                {
                    echeanceComptable.DateOrigine = echeanceVisuel.DateEcheance;
                }
                else
                {
                    echeanceComptable.DateOrigine = echeanceVisuel.DateOrigine;
                }
                // The amounts below are copied unchanged; nothing in this mapping recomputes or
                // rounds them.
                echeanceComptable.NumeroOrdre = echeanceVisuel.NumeroOrdre;
                echeanceComptable.Taux = echeanceVisuel.Taux;
                echeanceComptable.MontantCapitalVerse = echeanceVisuel.MontantCapitalVerse;
                echeanceComptable.MontantCapitalInitial = echeanceVisuel.MontantCapitalInitial;
                echeanceComptable.MontantVersementConstant = echeanceVisuel.MontantVersementConstant;
                echeanceComptable.MontantCapital = echeanceVisuel.MontantCapital;
                echeanceComptable.MontantInterets = echeanceVisuel.MontantInterets;
                echeanceComptable.MontantAssurance = echeanceVisuel.MontantAssurance;
                echeanceComptable.MontantAutresFrais = echeanceVisuel.MontantAutresFrais;
                echeanceComptable.MontantInteretsCapitalises = echeanceVisuel.MontantInteretsCapitalises;
            }
            if ((sousEntites & EnumCriteresEtendueEmprunt.ComplementsEcheances) == EnumCriteresEtendueEmprunt.ComplementsEcheances)
            {
                if (echeanceMetier.ComplementsEcheances == null)
                {
                    echeanceMetier.ComplementsEcheances = new ComplementsEcheanceEmprunt();
                }
                // DateEcheance and Statut live on the complements, not on the comptable part, so a
                // caller that sets only EcheanceEmpruntComptable does not carry an edited due date
                // or status.
                ComplementsEcheanceEmprunt complementsEcheanceVisuel = echeanceMetier.ComplementsEcheances;

                complementsEcheanceVisuel.DateEcheance = echeanceVisuel.DateEcheance;
                complementsEcheanceVisuel.Statut = echeanceVisuel.Statut;
            }
        }

        /// <summary>
        /// Valorisation du métier à partir de la représentation VISUELLE de l'emprunt
        /// </summary>
        /// <param name="empruntMetier"></param>
        /// <param name="empruntVisuel"></param>
        /// <param name="sousEntites"></param>
        public static void ValoriserEmpruntMetierAPartirEmpruntVisuel(Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt empruntMetier, EmpruntSaisieVisuel empruntVisuel, EnumCriteresEtendueEmprunt sousEntites = EnumCriteresEtendueEmprunt.TousCriteres)
        {
            // The target must already exist, so callers create an empty Emprunt first. They also
            // set DossierId and DomaineId beforehand, because the account lookup in the repayment
            // block reads both. A null empruntVisuel is accepted and leaves the target untouched.
            if (empruntMetier == null)
            {
                throw new ArgumentException("empruntMetier");
            }

            if (empruntVisuel != null)
            {
                empruntMetier.Id = empruntVisuel.Id;
                empruntMetier.ExerciceId = empruntVisuel.ExerciceId;
                empruntMetier.Provenance = empruntVisuel.Provenance;
                // Missing modification dates become DateTime.MinValue, so the business entity
                // always holds a concrete date for each of the three.
                empruntMetier.DateModifCriteresEcheancier = !empruntVisuel.DateModifCriteresEcheancier.HasValue ? DateTime.MinValue : empruntVisuel.DateModifCriteresEcheancier.Value;
                empruntMetier.DateModifDescription = !empruntVisuel.DateModifDescription.HasValue ? DateTime.MinValue : empruntVisuel.DateModifDescription.Value;
                empruntMetier.DateModifEcheancier = !empruntVisuel.DateModifEcheancier.HasValue ? DateTime.MinValue : empruntVisuel.DateModifEcheancier.Value;

                if ((sousEntites & EnumCriteresEtendueEmprunt.DescriptionEmprunt) == EnumCriteresEtendueEmprunt.DescriptionEmprunt)
                {
                    if (empruntMetier.Description == null)
                    {
                        empruntMetier.Description = new DescriptionEmprunt();
                    }
                    DescriptionEmprunt description = empruntMetier.Description;
                    description.Libelle = empruntVisuel.Libelle;
                    // An empty account choice is stored as Guid.Empty rather than left at its
                    // previous value, so clearing the account on screen also clears it in the
                    // business entity.
                    if (empruntVisuel.Compte.HasValue)
                    {
                        description.CompteEmpruntId = empruntVisuel.Compte.Value;
                    }
                    else
                    {
                        description.CompteEmpruntId = Guid.Empty;
                    }
                    description.Groupe = empruntVisuel.Groupe;
                    description.Numero = empruntVisuel.Numero;
                    description.NumeroOrdre = empruntVisuel.NumeroOrdre;
                    description.OrganismePreteur = empruntVisuel.OrganismePreteur;
                    description.Categorie = empruntVisuel.Categorie;
                    description.Commentaire = empruntVisuel.Commentaires;
                    description.FraisDossier = empruntVisuel.FraisDossier;
                    description.GestionEngagements = empruntVisuel.GestionEngagements;
                    description.InteretsFiscalementNonDeductibles = empruntVisuel.InteretsNonDeductibles;
                    description.ObjetId = empruntVisuel.Objet;
                    description.PourcentageDeductibilite = empruntVisuel.PourcentageDeductibilite;
                    description.Simulation = empruntVisuel.Simulation;
                    description.TypeAutresFrais = empruntVisuel.TypeAutresFrais;
                    description.TypeTaux = empruntVisuel.TypeTaux;
                }

                if ((sousEntites & EnumCriteresEtendueEmprunt.CriteresRemboursement) == EnumCriteresEtendueEmprunt.CriteresRemboursement)
                {
                    if (empruntMetier.CriteresRemboursement == null)
                    {
                        empruntMetier.CriteresRemboursement = new CriteresRemboursementEmprunt();
                    }
                    // Account numbers go into a HashSet so the lookup service is called once for
                    // both accounts. When the waiting and bank accounts share a number, it is
                    // queried once and both ids below are read from the same dictionary entry.
                    BusinessResult brComptes = new BusinessResult();
                    Dictionary<string, Guid> idsComptes;
                    HashSet<string> numerosComptes = new HashSet<string>();
                    CriteresRemboursementEmprunt criteresRemboursement = empruntMetier.CriteresRemboursement;
                    if (empruntVisuel.CptAttente != null && !string.IsNullOrEmpty(empruntVisuel.CptAttente.Cpt))
                    {
                        numerosComptes.Add(empruntVisuel.CptAttente.Cpt);
                    }
                    if (empruntVisuel.CptBanque != null && !string.IsNullOrEmpty(empruntVisuel.CptBanque.Cpt))
                    {
                        numerosComptes.Add(empruntVisuel.CptBanque.Cpt);
                    }
                    // The lookup is keyed by dossier and domain read from empruntMetier, which is
                    // why callers must set those before this method runs. The returned dictionary
                    // maps each account number sent to its id.
                    idsComptes = ServiceProviderHelper<ICompteGeneralService>.Instance.RecupererIdComptesDepuisNumerosComptesSansConnexion(numerosComptes, empruntMetier.DossierId, empruntMetier.DomaineId, ref brComptes);
                    // The same null-or-empty tests are repeated so only numbers that were sent to
                    // the lookup are read back. A screen account without a number leaves the
                    // corresponding business id as it was.
                    if (empruntVisuel.CptAttente != null && !string.IsNullOrEmpty(empruntVisuel.CptAttente.Cpt))
                    {
                        criteresRemboursement.CompteAttenteId = idsComptes[empruntVisuel.CptAttente.Cpt];
                    }
                    if (empruntVisuel.CptBanque != null && !string.IsNullOrEmpty(empruntVisuel.CptBanque.Cpt))
                    {
                        criteresRemboursement.CompteBanqueId = idsComptes[empruntVisuel.CptBanque.Cpt];
                    }
                    criteresRemboursement.CompteAttenteIndividualise = empruntVisuel.CompteAttenteIndividualise;
                    criteresRemboursement.ModeRemboursement = empruntVisuel.ModeRemboursement;
                }

                // Schedule criteria: the container and its CriteresSimples are created on demand,
                // then flags and simple figures are copied. Nullable screen values are unwrapped
                // only when set: MontantEmprunte, DateRealisation, Periodicite, the first due
                // dates and NombrePeriodes. An empty field therefore keeps what the business
                // entity already holds instead of writing a default.
                if ((sousEntites & EnumCriteresEtendueEmprunt.CriteresCalculEcheancier) == EnumCriteresEtendueEmprunt.CriteresCalculEcheancier)
                {
                    if (empruntMetier.CriteresCalculEcheancier == null)
                    {
                        empruntMetier.CriteresCalculEcheancier = new CriteresCalculEcheancierEmprunt();
                    }
                    if (empruntMetier.CriteresCalculEcheancier.CriteresSimples == null)
                    {
                        empruntMetier.CriteresCalculEcheancier.CriteresSimples = new CriteresSimplesCalculEcheancierComptable();
                    }
                    CriteresCalculEcheancierEmprunt criteresCalculEcheancier = empruntMetier.CriteresCalculEcheancier;
                    criteresCalculEcheancier.GestionAssurances = empruntVisuel.GestionAssurances;
                    criteresCalculEcheancier.GestionAutresFrais = empruntVisuel.GestionAutresFrais;
                    criteresCalculEcheancier.GestionDetailsInterets = empruntVisuel.GestionDetailsInterets;
                    criteresCalculEcheancier.GestionDiffere = empruntVisuel.GestionDiffere;
                    criteresCalculEcheancier.GestionInteretsMultiples = empruntVisuel.GestionInteretsMultiples;
                    criteresCalculEcheancier.GestionPaliers = empruntVisuel.GestionPaliers;
                    criteresCalculEcheancier.NombrePeriodesDiffere = empruntVisuel.NombrePeriodesDiffere;

                    if (empruntVisuel.MontantEmprunte != null)
                    {
                        criteresCalculEcheancier.CriteresSimples.MontantEmprunte = (decimal)empruntVisuel.MontantEmprunte;
                    }
                    if (empruntVisuel.DateRealisation != null)
                    {
                        criteresCalculEcheancier.CriteresSimples.DateRealisation = (DateTime)empruntVisuel.DateRealisation;
                    }
                    criteresCalculEcheancier.CriteresSimples.ModeAmortissement = empruntVisuel.ModeAmortissement;
                    if (empruntVisuel.Periodicite != null)
                    {
                        criteresCalculEcheancier.CriteresSimples.PeriodiciteCapital = (EnumPeriodiciteEmprunt)empruntVisuel.Periodicite;
                    }
                    if (empruntVisuel.Date1ereEcheanceCapital != null)
                    {
                        criteresCalculEcheancier.CriteresSimples.DatePremiereEcheanceCapital = (DateTime)empruntVisuel.Date1ereEcheanceCapital;
                    }
                    if (empruntVisuel.Date1ereEcheanceInterets != null)
                    {
                        criteresCalculEcheancier.CriteresSimples.DatePremiereEcheanceInterets = (DateTime)empruntVisuel.Date1ereEcheanceInterets;
                    }
                    criteresCalculEcheancier.CriteresSimples.TypePaiementInterets = empruntVisuel.TypePaiementInterets;
                    criteresCalculEcheancier.CriteresSimples.PaiementDernierJourMois = empruntVisuel.PaiementFinMois;
                    criteresCalculEcheancier.CriteresSimples.TypeDiffere = empruntVisuel.TypeDiffere;
                    criteresCalculEcheancier.CriteresSimples.CapitalisationFinDiffere = empruntVisuel.CapitalisationFinDiffere;
                    if (empruntVisuel.NombrePeriodes != null)
                    {
                        criteresCalculEcheancier.CriteresSimples.NombrePeriodes = (int)empruntVisuel.NombrePeriodes;
                    }
                    criteresCalculEcheancier.CriteresSimples.GestionDeblocages = empruntVisuel.GestionDeblocagesCapital;
                    // VersementForce sits on the criteria container while MontantVersementForce
                    // sits on CriteresSimples; both are copied without a null test.
                    criteresCalculEcheancier.VersementForce = empruntVisuel.VersementForce;
                    criteresCalculEcheancier.CriteresSimples.MontantVersementForce = empruntVisuel.MontantVersementForce;

                    // The insurance and other-fees blocks are nested under the schedule-criteria
                    // flag. Setting AssuranceEmprunt without CriteresCalculEcheancier therefore
                    // copies nothing, which is why EnregistrerEmprunt adds both together.
                    if ((sousEntites & EnumCriteresEtendueEmprunt.AssuranceEmprunt) == EnumCriteresEtendueEmprunt.AssuranceEmprunt)
                    {
                        if (criteresCalculEcheancier.Assurance == null)
                        {
                            criteresCalculEcheancier.Assurance = new AssuranceEmprunt();
                        }
                        if (criteresCalculEcheancier.Assurance.CriteresSimples == null)
                        {
                            criteresCalculEcheancier.Assurance.CriteresSimples = new CriteresSimplesAssuranceEmpruntComptable();
                        }
                        // An empty Taux list is created up front, so the business insurance always
                        // has a list even when the screen has no rates or TauxAssuranceEmprunt is
                        // off.
                        if (criteresCalculEcheancier.Assurance.Taux == null)
                        {
                            criteresCalculEcheancier.Assurance.Taux = new List<TauxEtenduEmprunt>();
                        }
                        AssuranceEmprunt assurance = criteresCalculEcheancier.Assurance;
                        assurance.CriteresSimples.TypePaiement = empruntVisuel.TypePaiementAssurance;
                        // Insurance periodicity falls back to the capital periodicity. With
                        // PeriodiciteAssurance empty and Periodicite holding some value P, the
                        // insurance is stored with P. EnregistrerEmprunt empties
                        // PeriodiciteAssurance when insurance is not managed, so that path takes
                        // the capital value whenever this block is mapped.
                        if (empruntVisuel.PeriodiciteAssurance != null)
                        {
                            assurance.CriteresSimples.Periodicite = empruntVisuel.PeriodiciteAssurance;
                        }
                        else
                        {
                            assurance.CriteresSimples.Periodicite = empruntVisuel.Periodicite;
                        }
                        assurance.CriteresSimples.InclusionVersementConstant = empruntVisuel.InclusionAssuranceVersementConstant;
                        assurance.CriteresSimples.DatePremiereEcheance = empruntVisuel.Date1ereEcheanceAssurance;
                        assurance.CriteresSimples.JourPaiement = empruntVisuel.JourPaiementAssurance;
                        assurance.CriteresSimples.BaseCalcul = empruntVisuel.BaseCalculAssurance;
                        if ((sousEntites & EnumCriteresEtendueEmprunt.TauxAssuranceEmprunt) == EnumCriteresEtendueEmprunt.TauxAssuranceEmprunt)
                        {
                            // The rate list is rebuilt only when the screen has at least one rate.
                            // A null or empty screen list keeps the existing business list, which
                            // for a new Emprunt is the empty list created above. Each row goes
                            // through the extended-rate helper. The list is then ordered with
                            // TauxEtenduEmpruntComparer, so later code sees the comparer's order
                            // whatever the grid order was.
                            if (empruntVisuel.TauxAssurances != null && empruntVisuel.TauxAssurances.Count > 0)
                            {
                                assurance.Taux = new List<TauxEtenduEmprunt>();
                                foreach (var tauxVisuel in empruntVisuel.TauxAssurances)
                                {
                                    TauxEtenduEmprunt tauxEtenduMetier = new TauxEtenduEmprunt();
                                    ValoriserTauxEtenduMetierAPartirTauxEtenduVisuel(ref tauxEtenduMetier, tauxVisuel);
                                    assurance.Taux.Add(tauxEtenduMetier);
                                }
                                assurance.Taux.Sort(new TauxEtenduEmpruntComparer());
                            }
                        }
                    }
                    if ((sousEntites & EnumCriteresEtendueEmprunt.AutresFraisEmprunt) == EnumCriteresEtendueEmprunt.AutresFraisEmprunt)
                    {
                        if (criteresCalculEcheancier.AutresFrais == null)
                        {
                            criteresCalculEcheancier.AutresFrais = new AutresFraisEmprunt();
                        }
                        if (criteresCalculEcheancier.AutresFrais.CriteresSimples == null)
                        {
                            criteresCalculEcheancier.AutresFrais.CriteresSimples = new CriteresSimplesAutresFraisEmpruntComptable();
                        }
                        if (criteresCalculEcheancier.AutresFrais.Taux == null)
                        {
                            criteresCalculEcheancier.AutresFrais.Taux = new List<TauxEtenduEmprunt>();
                        }
                        AutresFraisEmprunt autresFrais = criteresCalculEcheancier.AutresFrais;
                        autresFrais.CriteresSimples.TypePaiement = empruntVisuel.TypePaiementAutresFrais;
                        // Same fallback as for insurance: an empty PeriodiciteAutresFrais takes
                        // the capital Periodicite.
                        if (empruntVisuel.PeriodiciteAutresFrais != null)
                        {

                            autresFrais.CriteresSimples.Periodicite = empruntVisuel.PeriodiciteAutresFrais;
                        }
                        else
                        {
                            autresFrais.CriteresSimples.Periodicite = empruntVisuel.Periodicite;
                        }
                        autresFrais.CriteresSimples.InclusionVersementConstant = empruntVisuel.InclusionAutresFraisVersementConstant;
                        autresFrais.CriteresSimples.DatePremiereEcheance = empruntVisuel.Date1ereEcheanceAutresFrais;
                        autresFrais.CriteresSimples.JourPaiement = empruntVisuel.JourPaiementAutresFrais;
                        autresFrais.CriteresSimples.BaseCalcul = empruntVisuel.BaseCalculAutresFrais;
                        if ((sousEntites & EnumCriteresEtendueEmprunt.TauxAutresFraisEmprunt) == EnumCriteresEtendueEmprunt.TauxAutresFraisEmprunt)
                        {
                            // Same rebuild-and-sort rule as the insurance rates, applied to the
                            // other-fees rates with the same comparer.
                            if (empruntVisuel.TauxAutresFrais != null && empruntVisuel.TauxAutresFrais.Count > 0)
                            {
                                autresFrais.Taux = new List<TauxEtenduEmprunt>();
                                foreach (var tauxVisuel in empruntVisuel.TauxAutresFrais)
                                {
                                    TauxEtenduEmprunt tauxEtenduMetier = new TauxEtenduEmprunt();
                                    ValoriserTauxEtenduMetierAPartirTauxEtenduVisuel(ref tauxEtenduMetier, tauxVisuel);
                                    autresFrais.Taux.Add(tauxEtenduMetier);
                                }
                                autresFrais.Taux.Sort(new TauxEtenduEmpruntComparer());
                            }
                        }
                    }
                    // Interest rates follow the same rule but use the simple-rate helper and
                    // TauxSimpleEmpruntComparer. No empty list is preset here, so an empty screen
                    // list leaves TauxInterets as the business entity had it.
                    if ((sousEntites & EnumCriteresEtendueEmprunt.TauxInteretEmprunt) == EnumCriteresEtendueEmprunt.TauxInteretEmprunt)
                    {
                        if (empruntVisuel.TauxInterets != null && empruntVisuel.TauxInterets.Count > 0)
                        {
                            criteresCalculEcheancier.TauxInterets = new List<TauxSimpleEmprunt>();
                            foreach (var tauxVisuel in empruntVisuel.TauxInterets)
                            {
                                TauxSimpleEmprunt tauxSimpleMetier = new TauxSimpleEmprunt();
                                ValoriserTauxSimpleMetierAPartirTauxSimpleVisuel(ref tauxSimpleMetier, tauxVisuel);
                                criteresCalculEcheancier.TauxInterets.Add(tauxSimpleMetier);
                            }
                            criteresCalculEcheancier.TauxInterets.Sort(new TauxSimpleEmpruntComparer());
                        }
                    }
                    if ((sousEntites & EnumCriteresEtendueEmprunt.DeblocagesCapitalEmprunt) == EnumCriteresEtendueEmprunt.DeblocagesCapitalEmprunt)
                    {
                        // Releases are always replaced when their flag is set, because
                        // ObtenirListeDeblocagesCapital returns an empty list for a null or empty
                        // screen list. Unlike rates and steps, removing every release on screen
                        // does clear them in the business entity.
                        criteresCalculEcheancier.DeblocagesCapital = ObtenirListeDeblocagesCapital(empruntVisuel.DeblocagesCapital);
                    }
                    if ((sousEntites & EnumCriteresEtendueEmprunt.PalierEmprunt) == EnumCriteresEtendueEmprunt.PalierEmprunt)
                    {
                        // Steps are rebuilt and sorted with PalierEmpruntComparer only when the
                        // screen has some; an empty screen list keeps the previous business steps.
                        if (empruntVisuel.Paliers != null && empruntVisuel.Paliers.Count > 0)
                        {
                            criteresCalculEcheancier.Paliers = new List<PalierEmprunt>();
                            foreach (var palierVisuel in empruntVisuel.Paliers)
                            {
                                PalierEmprunt palierMetier = new PalierEmprunt();
                                ValoriserPalierMetierAPartirPalierVisuel(ref palierMetier, palierVisuel);
                                criteresCalculEcheancier.Paliers.Add(palierMetier);
                            }
                            criteresCalculEcheancier.Paliers.Sort(new PalierEmpruntComparer());
                        }
                    }
                }


                // The schedule sits outside the criteria block, keyed on its own flag, and is
                // replaced only when the screen has at least one row. The same flag set is passed
                // down, so each row's comptable and complement parts follow the caller's choice.
                if ((sousEntites & EnumCriteresEtendueEmprunt.Echeancier) == EnumCriteresEtendueEmprunt.Echeancier)
                {
                    if (empruntVisuel.Echeancier != null && empruntVisuel.Echeancier.Count > 0)
                    {
                        List<EcheanceEmprunt> listeEcheanceEmprunt;
                        ValoriserEcheancierMetierAPartirEcheancierVisuel(out listeEcheanceEmprunt, empruntVisuel.Echeancier, sousEntites);
                        empruntMetier.Echeancier = listeEcheanceEmprunt;
                    }
                }
                // The analytics object receives the screen Affectations list reference itself, so
                // later changes to that list are visible through the business entity too.
                if ((sousEntites & EnumCriteresEtendueEmprunt.Analytique) == EnumCriteresEtendueEmprunt.Analytique)
                {
                    if (empruntMetier.Analytique == null)
                    {
                        empruntMetier.Analytique = new AnalytiqueEmprunt();
                    }
                    empruntMetier.Analytique.EmpruntId = empruntVisuel.Id;
                    empruntMetier.Analytique.Affectations = empruntVisuel.Affectations;
                }
            }
        }

        /// <summary>
        /// Valorisation du métier à partir de la représentation VISUELLE de l'échéance
        /// </summary>
        /// <param name="echeancierMetier"></param>
        /// <param name="echeancierVisuel"></param>
        /// <param name="sousEntites"></param>
        public static void ValoriserEcheancierMetierAPartirEcheancierVisuel(out List<EcheanceEmprunt> echeancierMetier, List<EcheanceSaisieVisuel> echeancierVisuel, EnumCriteresEtendueEmprunt sousEntites = EnumCriteresEtendueEmprunt.TousCriteres)
        {
            // A new list is always produced, one business row per screen row in the same order;
            // echeancierVisuel must not be null since it is enumerated directly.
            echeancierMetier = new List<EcheanceEmprunt>();

            foreach (EcheanceSaisieVisuel echVisu in echeancierVisuel)
            {
                EcheanceEmprunt echMet = new EcheanceEmprunt();
                ValoriserEcheanceMetierAPartirEcheanceVisuel(echMet, echVisu, sousEntites);
                echeancierMetier.Add(echMet);
            }

            // Renumbering runs once every row is built, so it sees the whole list rather than
            // partial state. Before the mapping that leads here, EnregistrerEmprunt passes the
            // screen rows through EcheancierEmpruntRulesVisuel.TrierEcheancierVisuel.
            EcheancierComptaRules.RenumeroterEcheancier(echeancierMetier);
        }

        /// <summary>
        /// Remplit l'entite métier à partir des informations de la vue
        /// </summary>
        /// <remarks>Pour la pose et l'annulation de visa</remarks>
        private static Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt ValoriserEntiteMetierAPartirEntiteVisuelPourVisa(Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt empruntMetier, EmpruntSaisieVisuel empruntVisuel)
        {
            // Builds the minimal business entity the visa service receives: id, domain, dossier,
            // exercise, origin and the four modification dates. A null screen entity throws
            // ArgumentNullException. An empty Id or ExerciceId throws ArgumentException naming
            // empruntVisuel.
            if (empruntVisuel == null)
            {
                throw new ArgumentNullException("empruntVisuel");
            }
            if (empruntVisuel.Id.Equals(Guid.Empty))
            {
                throw new ArgumentException("empruntVisuel.Id = null", "empruntVisuel");
            }
            if (empruntVisuel.ExerciceId.Equals(Guid.Empty))
            {
                throw new ArgumentException("empruntVisuel.ExerciceId = empty", "empruntVisuel");
            }

            if (empruntMetier == null)
            {
                empruntMetier = new Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt();
            }
            empruntMetier.Id = empruntVisuel.Id;
            empruntMetier.DomaineId = UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine;
            empruntMetier.DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;
            empruntMetier.ExerciceId = empruntVisuel.ExerciceId;
            empruntMetier.Provenance = empruntVisuel.Provenance;
            // Unlike the main mapping, which turns missing dates into DateTime.MinValue, a missing
            // modification date here leaves the field at its value on the target entity. Each of
            // the four dates is tested and copied independently.
            if (empruntVisuel.DateModifDescription != null)
            {
                empruntMetier.DateModifDescription = (DateTime)(empruntVisuel.DateModifDescription);
            }
            if (empruntVisuel.DateModifAnalytique != null)
            {
                empruntMetier.DateModifAnalytique = (DateTime)(empruntVisuel.DateModifAnalytique);
            }
            if (empruntVisuel.DateModifCriteresEcheancier != null)
            {
                empruntMetier.DateModifCriteresEcheancier = (DateTime)(empruntVisuel.DateModifCriteresEcheancier);
            }
            if (empruntVisuel.DateModifEcheancier != null)
            {
                empruntMetier.DateModifEcheancier = (DateTime)(empruntVisuel.DateModifEcheancier);
            }

            return empruntMetier;
        }
        /// <summary>
        /// Valorisation du visa à partir de la représentation VISUELLE de l'emprunt
        /// </summary>
        /// <param name="visa"></param>
        /// <param name="empruntVisuel"></param>
        /// <param name="exercicePose"></param>
        /// <remarks>Pour la pose de visa</remarks>
        private static VisaEntite ValoriserVisaAPartirEntiteVisuelPourPose(VisaEntite visa, EmpruntSaisieVisuel empruntVisuel, Exercice exercicePose)
        {
            // Pose and annulation build the visa the same way and differ only in Vise, which date
            // is stamped and which collaborator field is filled. The reference date is the chosen
            // exercise's DtFin, so posing on an exercise ending on the last day of the year
            // records that day. DatePoseVisa takes the machine's local time.
            if (empruntVisuel == null)
            {
                throw new ArgumentNullException("empruntVisuel");
            }
            if (exercicePose == null)
            {
                throw new ArgumentNullException("exercicePose");
            }

            if (visa == null)
            {
                visa = new VisaEntite();
            }
            visa.Vise = true;
            visa.DomaineId = UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine;
            visa.DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;
            visa.DatePoseVisa = DateTime.Now;
            visa.DateReference = exercicePose.DtFin;
            visa.CollaborateurPoseVisa = UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeCollaborateur;
            return visa;
        }

        /// <summary>
        /// Valorisation du visa à partir de la représentation VISUELLE de l'emprunt
        /// </summary>
        /// <param name="visa"></param>
        /// <param name="empruntVisuel"></param>
        /// <param name="exercicePose"></param>
        /// <returns></returns>
        /// <remarks>Pour l'annulation de visa</remarks>
        private static VisaEntite ValoriserVisaAPartirEntiteVisuelPourAnnulationVisa(VisaEntite visa, EmpruntSaisieVisuel empruntVisuel, Exercice exercicePose)
        {
            if (empruntVisuel == null)
            {
                throw new ArgumentNullException("empruntVisuel");
            }
            if (exercicePose == null)
            {
                throw new ArgumentNullException("exercicePose");
            }

            if (visa == null)
            {
                visa = new VisaEntite();
            }
            // Annulation sets Vise to false and stamps DateRetraitVisa and
            // CollaborateurRetraitVisa. Pose fields already present on a visa passed in are left
            // as they are, while DateReference is overwritten with the end of the given exercise.
            visa.Vise = false;
            visa.DomaineId = UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine;
            visa.DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;
            visa.DateRetraitVisa = DateTime.Now;
            visa.DateReference = exercicePose.DtFin;
            visa.CollaborateurRetraitVisa = UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeCollaborateur;

            return visa;
        }
        /// <summary>
        /// Rafraichi les informations de la vue a partir du visa de l'emprunt
        /// </summary>
        /// <param name="empruntVisuel"></param>
        /// <param name="visaEmpruntMetier"></param>
        /// <remarks>Méthode couramment utilisée pour mettre à jour les infos de visa après une pose ou une annulation</remarks>
        private static void ValoriserEmpruntVisuelAPartirVisaEmpruntMetier(ref EmpruntSaisieVisuel empruntVisuel, VisaEntite visaEmpruntMetier)
        {
            // A missing visa sets the screen date to null, so no stale reference date stays on the
            // screen entity after a pose or annulation.
            if (visaEmpruntMetier != null)
            {
                empruntVisuel.DateReferenceVisaEmprunt = visaEmpruntMetier.DateReference;
            }
            else
            {
                empruntVisuel.DateReferenceVisaEmprunt = null;
            }
        }
        /// <summary>
        /// Rafraichi les informations de la vue a partir du visa de l'emprunt
        /// </summary>
        /// <param name="empruntVisuel"></param>
        /// <param name="visaModuleEmpruntMetier"></param>
        /// <remarks>Méthode couramment utilisée pour mettre à jour les infos de visa après une pose ou une annulation</remarks>
        private static void ValoriserEmpruntVisuelAPartirModuleVisaEmpruntMetier(ref EmpruntSaisieVisuel empruntVisuel, VisaModule visaModuleEmpruntMetier)
        {
            // Same rule for the module-level visa: no visa means a null reference date on screen.
            if (visaModuleEmpruntMetier != null)
            {
                empruntVisuel.DateReferenceVisaModuleEmprunt = visaModuleEmpruntMetier.DateReference;
            }
            else
            {
                empruntVisuel.DateReferenceVisaModuleEmprunt = null;
            }
        }
        /// <summary>
        /// Valorise date de fin du dernier exercice clos 
        /// </summary>
        /// <param name="empruntVisuel"></param>
        /// <param name="br"></param>
        private void ValoriserEmpruntVisuelAPartirDateFinDerniereClotureExercice(ref EmpruntSaisieVisuel empruntVisuel, out BusinessResult br)
        {
            // The last closed exercise is looked up for the dossier of the UI context, with this
            // adapter passed as provider. A failure and the absence of any closed exercise both
            // yield DateTime.MinValue. The screen field is therefore always set after this call,
            // and the two cases can only be told apart through br.
            BusinessResult<DateTime?> brDateFinDernierExerciceClos = EmpruntRulesVisuel.ObtenirDateFinDernierExerciceClos(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, this);
            br = new BusinessResult();
            br.Merge(brDateFinDernierExerciceClos);
            if (br.IsSuccess && brDateFinDernierExerciceClos.Value.HasValue)
            {
                empruntVisuel.DateFinDernierExerciceClos = brDateFinDernierExerciceClos.Value;
            }
            else
            {
                empruntVisuel.DateFinDernierExerciceClos = DateTime.MinValue;
            }
        }

        #endregion

        #region Valorisation EntiteVisuel depuis EntiteMetier

        /// <summary>
        /// TauxSimple à partir métier
        /// </summary>
        /// <param name="tauxVisuel"></param>
        /// <param name="tauxMetier"></param>
        private static void ValoriserTauxSimpleVisuelAPartirTauxSimpleMetier(TauxSaisieVisuel tauxVisuel, TauxSimpleEmprunt tauxMetier)
        {
            // In this direction an empty business id is replaced by a new Guid, so every screen
            // row carries a non-empty id. tauxMetier and its TauxSimpleComptable are read without
            // checks and must be non-null.
            if (tauxVisuel == null)
            {
                throw new ArgumentNullException("tauxVisuel", "EmpruntAdaptateur.ValoriserTauxSimpleVisuelAPartirTauxSimpleMetier : tauxVisuel");
            }

            if (GuidHelper.IsNullOrEmpty(tauxMetier.Id))
            {
                tauxVisuel.Id = Guid.NewGuid();
            }
            else
            {
                tauxVisuel.Id = tauxMetier.Id;
            }
            tauxVisuel.Date = tauxMetier.TauxSimpleComptable.Date;
            tauxVisuel.Taux = tauxMetier.TauxSimpleComptable.Taux;
        }

        /// <summary>
        /// Déblocage à partir métier
        /// </summary>
        /// <param name="deblocageVisuel"></param>
        /// <param name="deblocageMetier"></param>
        private static void ValoriserDeblocageCapitalVisuelAPartirDeblocageCapitalMetier(DeblocageCapitalSaisieVisuel deblocageVisuel, DeblocageCapitalEmprunt deblocageMetier)
        {
            // Same id rule as the rates: a business release without id gets a fresh Guid on
            // screen; DeblocageCapitalComptable must exist.
            if (deblocageVisuel == null)
            {
                throw new ArgumentNullException("deblocageVisuel", "EmpruntAdaptateur.ValoriserDeblocageCapitalVisuelAPartirDeblocageCapitalMetier : deblocageVisuel");
            }

            if (GuidHelper.IsNullOrEmpty(deblocageMetier.Id))
            {
                deblocageVisuel.Id = Guid.NewGuid();
            }
            else
            {
                deblocageVisuel.Id = deblocageMetier.Id;
            }
            deblocageVisuel.Date = deblocageMetier.DeblocageCapitalComptable.Date;
            deblocageVisuel.Montant = deblocageMetier.DeblocageCapitalComptable.Montant;
        }


        /// <summary>
        /// Valorise une liste de déblocages métier à partir des déblocages visuels
        /// </summary>
        /// <param name="listeDeblocageVisuel"></param>
        /// <returns></returns>
        public static List<DeblocageCapitalEmprunt> ObtenirListeDeblocagesCapital(IEnumerable<DeblocageCapitalSaisieVisuel> listeDeblocageVisuel)
        {
            // Always returns a list, empty for null or empty input, with one business release per
            // screen row in input order. Unlike rates and steps, no sorting is applied.
            List<DeblocageCapitalEmprunt> listeDeblocageMetier = new List<DeblocageCapitalEmprunt>();
            if (EnumerableHelper.IsNotNullOrEmpty(listeDeblocageVisuel))
            {
                foreach (var deblocageVisu in listeDeblocageVisuel)
                {
                    DeblocageCapitalEmprunt deblocageMetier = new DeblocageCapitalEmprunt();
                    ValoriserDeblocageCapitalMetierAPartirDeblocageCapitalVisuel(ref deblocageMetier, deblocageVisu);
                    listeDeblocageMetier.Add(deblocageMetier);
                }
            }
            return listeDeblocageMetier;
        }

        /// <summary>
        /// Palier à partir métier
        /// </summary>
        /// <param name="palierVisuel"></param>
        /// <param name="palierMetier"></param>
        private static void ValoriserPalierVisuelAPartirPalierMetier(PalierSaisieVisuel palierVisuel, Lanlavik.Compta.ComptaGenerale.Emprunt.PalierEmprunt palierMetier)
        {
            if (palierVisuel == null)
            {
                throw new ArgumentNullException("palierVisuel", "EmpruntAdaptateur.ValoriserPalierVisuelAPartirPalierMetier : palierVisuel");
            }

            // Same id rule as the other rows; PalierComptable must be present on the business step
            // since its date and amount are read directly.
            if (GuidHelper.IsNullOrEmpty(palierMetier.Id))
            {
                palierVisuel.Id = Guid.NewGuid();
            }
            else
            {
                palierVisuel.Id = palierMetier.Id;
            }
            palierVisuel.Date = palierMetier.PalierComptable.Date;
            palierVisuel.Montant = palierMetier.PalierComptable.Montant;
        }

        /// <summary>
        /// TauxEtendu à partir métier
        /// </summary>
        /// <param name="tauxVisuel"></param>
        /// <param name="tauxMetier"></param>
        private static void ValoriserTauxEtenduVisuelAPartirTauxEtenduMetier(TauxEtenduSaisieVisuel tauxVisuel, TauxEtenduEmprunt tauxMetier)
        {
            if (tauxVisuel == null)
            {
                throw new ArgumentNullException("tauxVisuel", "EmpruntAdaptateur.ValoriserTauxEtenduVisuelAPartirTauxEtenduMetier : tauxVisuel");
            }

            // Taux and Montant are nullable on the business side and are copied only when set, so
            // a missing value leaves the new screen row at its initial state.
            // VerifEtCorrListeTauxEtendu later normalises each pair.
            if (GuidHelper.IsNullOrEmpty(tauxMetier.Id))
            {
                tauxVisuel.Id = Guid.NewGuid();
            }
            else
            {
                tauxVisuel.Id = tauxMetier.Id;
            }
            tauxVisuel.Date = tauxMetier.TauxComptable.Date;
            if (tauxMetier.TauxComptable.Taux != null)
            {
                tauxVisuel.Taux = (decimal)tauxMetier.TauxComptable.Taux;
            }
            if (tauxMetier.TauxComptable.Montant != null)
            {
                tauxVisuel.Montant = (decimal)tauxMetier.TauxComptable.Montant;
            }
        }


        /// <summary>
        /// Valorisation de la représentation VISUELLE de l'échéance à partir du métier
        /// </summary>
        /// <param name="echeanceVisuel"></param>
        /// <param name="echeanceMetier"></param>
        /// <param name="sousEntites"></param>
        public static void ValoriserEcheanceVisuelAPartirEcheanceMetier(EcheanceSaisieVisuel echeanceVisuel, EcheanceEmprunt echeanceMetier, EnumCriteresEtendueEmprunt sousEntites)
        {
            if (echeanceVisuel == null)
            {
                throw new ArgumentNullException("echeanceVisuel", "EmpruntAdaptateur.ValoriserEcheanceVisuelAPartirEcheanceMetier : echeanceVisuel");
            }

            // The comptable and complement parts are copied only when their flag is set and the
            // business part exists. A null part leaves the screen row's fields at their initial
            // values instead of throwing.
            if (GuidHelper.IsNullOrEmpty(echeanceMetier.Id))
            {
                echeanceVisuel.Id = Guid.NewGuid();
            }
            else
            {
                echeanceVisuel.Id = echeanceMetier.Id;
            }

            if ((sousEntites & EnumCriteresEtendueEmprunt.EcheanceEmpruntComptable) == EnumCriteresEtendueEmprunt.EcheanceEmpruntComptable
                && echeanceMetier.EcheanceComptable != null)
            {
                EcheanceEmpruntComptable echeanceComptable = echeanceMetier.EcheanceComptable;
                echeanceVisuel.DateOrigine = echeanceComptable.DateOrigine;
                echeanceVisuel.NumeroOrdre = echeanceComptable.NumeroOrdre;
                echeanceVisuel.Taux = echeanceComptable.Taux;
                echeanceVisuel.MontantCapitalVerse = echeanceComptable.MontantCapitalVerse;
                echeanceVisuel.MontantCapitalInitial = echeanceComptable.MontantCapitalInitial;
                echeanceVisuel.MontantVersementConstant = echeanceComptable.MontantVersementConstant;
                echeanceVisuel.MontantCapital = echeanceComptable.MontantCapital;
                echeanceVisuel.MontantInterets = echeanceComptable.MontantInterets;
                echeanceVisuel.MontantAssurance = echeanceComptable.MontantAssurance;
                echeanceVisuel.MontantAutresFrais = echeanceComptable.MontantAutresFrais;
                echeanceVisuel.MontantInteretsCapitalises = echeanceComptable.MontantInteretsCapitalises;
            }
            if ((sousEntites & EnumCriteresEtendueEmprunt.ComplementsEcheances) == EnumCriteresEtendueEmprunt.ComplementsEcheances
                && echeanceMetier.ComplementsEcheances != null)
            {
                ComplementsEcheanceEmprunt complementsEcheanceVisuel = echeanceMetier.ComplementsEcheances;
                echeanceVisuel.DateEcheance = complementsEcheanceVisuel.DateEcheance;
                echeanceVisuel.Statut = complementsEcheanceVisuel.Statut;
            }
        }
        /// <summary>
        /// Met a jours l'emprunt visuel a partir du metier apres l'enregistrement en base
        /// </summary>
        /// <param name="empruntVisuel"></param>
        /// <param name="empruntMetier"></param>
        private static void MiseAJourEmpruntVisuelAPartirEmpruntMetierApresEnregistrementEnBase(EmpruntSaisieVisuel empruntVisuel, Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt empruntMetier)
        {
            // After a save, only the id and the four modification dates flow back to the screen
            // entity; everything else stays as the user entered it. A business id still empty
            // after the save yields a fresh Guid.
            if (GuidHelper.IsNullOrEmpty(empruntMetier.Id))
            {
                empruntVisuel.Id = Guid.NewGuid();
            }
            else
            {
                empruntVisuel.Id = empruntMetier.Id;
            }
            empruntVisuel.DateModifDescription = empruntMetier.DateModifDescription;
            empruntVisuel.DateModifAnalytique = empruntMetier.DateModifAnalytique;
            empruntVisuel.DateModifCriteresEcheancier = empruntMetier.DateModifCriteresEcheancier;
            empruntVisuel.DateModifEcheancier = empruntMetier.DateModifEcheancier;
        }
        /// <summary>
        /// Valorisation de l'entité VISUELLE a partir de l'entité METIER
        /// </summary>
        /// <param name="empruntVisuel"></param>
        /// <param name="empruntMetier"></param>
        /// <param name="idExercice"></param>
        /// <param name="sousEntites"></param>
        /// <param name="contexte"></param>
        /// <param name="br"></param>
        protected static void ValoriserEmpruntVisuelAPartirEmpruntMetier(EmpruntSaisieVisuel empruntVisuel, Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt empruntMetier, Guid? idExercice, EnumCriteresEtendueEmprunt sousEntites, IObjectProvider contexte, out BusinessResult br)
        {
            // Header fields are always copied, then each sub-part is filled by its own helper
            // under the same flag set: description, repayment criteria, schedule criteria,
            // schedule, analytics. Only the repayment step can fail, through its account lookups.
            // It merges into br and returns early, but the later steps still run, so callers
            // inspect br once at the end.
            br = new BusinessResult();
            if (empruntVisuel == null)
            {
                throw new ArgumentNullException("empruntVisuel", "EmpruntAdaptateur.ValoriserEmpruntVisuelAPartirEmpruntMetier : empruntVisuel");
            }

            // An emprunt with an empty id gets a new Guid here, so the screen entity always
            // carries a non-empty id that later flows back on save.
            if (GuidHelper.IsNullOrEmpty(empruntMetier.Id))
            {
                empruntVisuel.Id = Guid.NewGuid();
            }
            else
            {
                empruntVisuel.Id = empruntMetier.Id;
            }
            empruntVisuel.ExerciceId = empruntMetier.ExerciceId;
            empruntVisuel.Provenance = empruntMetier.Provenance;
            empruntVisuel.DateModifDescription = empruntMetier.DateModifDescription;
            empruntVisuel.DateModifAnalytique = empruntMetier.DateModifAnalytique;
            empruntVisuel.DateModifCriteresEcheancier = empruntMetier.DateModifCriteresEcheancier;
            empruntVisuel.DateModifEcheancier = empruntMetier.DateModifEcheancier;

            ValoriserEmpruntVisuelAPartirEmpruntMetierDescriptionEmprunt(empruntVisuel, empruntMetier, sousEntites);

            // The account lookup results computed in this call are merged into the caller's br.
            ValoriserEmpruntVisuelAPartirEmpruntMetierCriteresRemboursement(empruntVisuel, empruntMetier, idExercice, sousEntites, contexte, br);

            ValoriserEmpruntVisuelAPartirEmpruntMetierCriteresCalculEcheancier(empruntVisuel, empruntMetier, sousEntites);

            ValoriserEmpruntVisuelAPartirEmpruntMetierEcheancier(empruntVisuel, empruntMetier, sousEntites);

            // With the flag set, Affectations is first reset to a new empty list, so a missing
            // business analytics part never leaves earlier lines on screen. When present, the
            // business list itself is then shared with the screen entity.
            if ((sousEntites & EnumCriteresEtendueEmprunt.Analytique) == EnumCriteresEtendueEmprunt.Analytique)
            {
                empruntVisuel.Affectations = new List<LigneAffectationAnalytique>();
                if (empruntMetier.Analytique != null && empruntMetier.Analytique.Affectations != null)
                {
                    empruntVisuel.Affectations = empruntMetier.Analytique.Affectations;
                }
            }
        }
        /// <summary>
        /// Valorise l'échéancier de l'emprunt visuel à partir de l'échéancier de l'emprunt métier
        /// </summary>
        /// <param name="empruntVisuel"></param>
        /// <param name="empruntMetier"></param>
        /// <param name="sousEntites"></param>
        private static void ValoriserEmpruntVisuelAPartirEmpruntMetierEcheancier(EmpruntSaisieVisuel empruntVisuel, Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt empruntMetier, EnumCriteresEtendueEmprunt sousEntites)
        {
            // The screen schedule is replaced only when the business entity has one; otherwise
            // rows already on the screen entity remain.
            if ((sousEntites & EnumCriteresEtendueEmprunt.Echeancier) == EnumCriteresEtendueEmprunt.Echeancier
                && empruntMetier.Echeancier != null)
            {
                List<EcheanceSaisieVisuel> echVis;
                ValoriserEcheancierVisuelAPartirEcheancierMetier(out echVis, empruntMetier.Echeancier, sousEntites);
                empruntVisuel.Echeancier = echVis;
            }
        }
        /// <summary>
        /// Valorise la description de l'emprunt visuel a partir de la description de l'emprunt métier 
        /// </summary>
        /// <param name="empruntVisuel"></param>
        /// <param name="empruntMetier"></param>
        /// <param name="sousEntites"></param>
        private static void ValoriserEmpruntVisuelAPartirEmpruntMetierDescriptionEmprunt(EmpruntSaisieVisuel empruntVisuel, Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt empruntMetier, EnumCriteresEtendueEmprunt sousEntites)
        {
            // Nullable business values (Categorie, GestionEngagements,
            // InteretsFiscalementNonDeductibles, Simulation, TypeTaux) are cast and copied only
            // when set, so a null keeps the screen value. The other fields are copied as they are.
            if ((sousEntites & EnumCriteresEtendueEmprunt.DescriptionEmprunt) == EnumCriteresEtendueEmprunt.DescriptionEmprunt
                && empruntMetier.Description != null)
            {
                DescriptionEmprunt descriptionEmprunt = empruntMetier.Description;
                empruntVisuel.Libelle = descriptionEmprunt.Libelle;
                // CompteEmpruntId goes into the nullable screen Compte unchanged, so the
                // Guid.Empty the forward mapping stores for no account comes back as Guid.Empty,
                // not null.
                empruntVisuel.Compte = descriptionEmprunt.CompteEmpruntId;
                empruntVisuel.Groupe = descriptionEmprunt.Groupe;
                empruntVisuel.Numero = descriptionEmprunt.Numero;
                empruntVisuel.NumeroOrdre = descriptionEmprunt.NumeroOrdre;
                empruntVisuel.OrganismePreteur = descriptionEmprunt.OrganismePreteur;
                if (descriptionEmprunt.Categorie != null)
                {
                    empruntVisuel.Categorie = (EnumCategorieEmprunt)(descriptionEmprunt.Categorie);
                }
                empruntVisuel.Commentaires = descriptionEmprunt.Commentaire;
                empruntVisuel.FraisDossier = descriptionEmprunt.FraisDossier;
                if (descriptionEmprunt.GestionEngagements != null)
                {
                    empruntVisuel.GestionEngagements = (bool)(descriptionEmprunt.GestionEngagements);
                }
                if (descriptionEmprunt.InteretsFiscalementNonDeductibles != null)
                {
                    empruntVisuel.InteretsNonDeductibles = (bool)(descriptionEmprunt.InteretsFiscalementNonDeductibles);
                }
                empruntVisuel.Objet = descriptionEmprunt.ObjetId;
                empruntVisuel.PourcentageDeductibilite = descriptionEmprunt.PourcentageDeductibilite;
                if (descriptionEmprunt.Simulation != null)
                {
                    empruntVisuel.Simulation = (bool)(descriptionEmprunt.Simulation);
                }
                empruntVisuel.TypeAutresFrais = descriptionEmprunt.TypeAutresFrais;
                if (descriptionEmprunt.TypeTaux != null)
                {
                    empruntVisuel.TypeTaux = (EnumTypeTauxEmprunt)(descriptionEmprunt.TypeTaux);
                }
            }
        }
        /// <summary>
        /// Valorise les critères de remboursement de l'emprunt visuel a partir des critères de remboursement de l'emprunt métier
        /// </summary>
        /// <param name="empruntVisuel"></param>
        /// <param name="empruntMetier"></param>
        /// <param name="idExercice"></param>
        /// <param name="sousEntites"></param>
        /// <param name="contexte"></param>
        /// <param name="br"></param>
        private static void ValoriserEmpruntVisuelAPartirEmpruntMetierCriteresRemboursement(EmpruntSaisieVisuel empruntVisuel, Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt empruntMetier, Guid? idExercice, EnumCriteresEtendueEmprunt sousEntites, IObjectProvider contexte, BusinessResult br)
        {
            // Each account id is resolved against idExercice when given, else against the
            // emprunt's own exercise. A failed account load merges its violations into br and
            // returns. A failing waiting account therefore also skips the bank account,
            // CompteAttenteIndividualise stays as set, and ModeRemboursement is not copied.
            if ((sousEntites & EnumCriteresEtendueEmprunt.CriteresRemboursement) == EnumCriteresEtendueEmprunt.CriteresRemboursement
                && empruntMetier.CriteresRemboursement != null)
            {
                CriteresRemboursementEmprunt criteresRemboursement = empruntMetier.CriteresRemboursement;
                if (criteresRemboursement.CompteAttenteId != null)
                {
                    if (empruntVisuel.CptAttente == null)
                    {
                        empruntVisuel.CptAttente = new CptGeneralVisuel();
                    }
                    BusinessResult brAttente = ValoriserCompteGeneralVisuelAPartirCompteGeneralMetier(empruntVisuel.CptAttente, (Guid)criteresRemboursement.CompteAttenteId, idExercice != null ? (Guid)idExercice : empruntMetier.ExerciceId, contexte);
                    br.Merge(brAttente);
                    if (!brAttente.IsSuccess)
                    {
                        return;
                    }
                }
                else
                {
                    // No waiting account yields a fresh empty CptGeneralVisuel, replacing any
                    // account shown before; the bank account below follows the same rule.
                    empruntVisuel.CptAttente = new CptGeneralVisuel();
                }
                if (criteresRemboursement.CompteAttenteIndividualise != null)
                {
                    empruntVisuel.CompteAttenteIndividualise = (bool)(criteresRemboursement.CompteAttenteIndividualise);
                }
                if (criteresRemboursement.CompteBanqueId != null)
                {
                    if (empruntVisuel.CptBanque == null)
                    {
                        empruntVisuel.CptBanque = new CptGeneralVisuel();
                    }
                    BusinessResult brBanque = ValoriserCompteGeneralVisuelAPartirCompteGeneralMetier(empruntVisuel.CptBanque, (Guid)criteresRemboursement.CompteBanqueId, idExercice != null ? (Guid)idExercice : empruntMetier.ExerciceId, contexte);
                    br.Merge(brBanque);
                    if (!brBanque.IsSuccess)
                    {
                        return;
                    }
                }
                else
                {
                    empruntVisuel.CptBanque = new CptGeneralVisuel();
                }
                empruntVisuel.ModeRemboursement = criteresRemboursement.ModeRemboursement;
            }
        }

        /// <summary>
        /// Valorise les critères de calcul de l'échéancier de l'emprunt visuel a partir des critères de calcul de l'échéancier de l'emprunt métier
        /// </summary>
        /// <param name="empruntVisuel"></param>
        /// <param name="empruntMetier"></param>
        /// <param name="sousEntites"></param>
        protected static void ValoriserEmpruntVisuelAPartirEmpruntMetierCriteresCalculEcheancier(EmpruntSaisieVisuel empruntVisuel, Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt empruntMetier, EnumCriteresEtendueEmprunt sousEntites)
        {
            // CriteresSimples is read without a null check, so a business entity passing the flag
            // test must carry it. Nullable flags are copied only when set. Dates still at
            // DateTime.MinValue, the value of a DateTime never assigned, are compared on the date
            // part and skipped. The screen field then keeps its previous value instead of showing
            // that sentinel.
            if ((sousEntites & EnumCriteresEtendueEmprunt.CriteresCalculEcheancier) == EnumCriteresEtendueEmprunt.CriteresCalculEcheancier
                && empruntMetier.CriteresCalculEcheancier != null)
            {
                CriteresCalculEcheancierEmprunt criteresCalculEcheancier = empruntMetier.CriteresCalculEcheancier;
                if (criteresCalculEcheancier.VersementForce != null)
                {
                    empruntVisuel.VersementForce = (bool)(criteresCalculEcheancier.VersementForce);
                }
                if (criteresCalculEcheancier.CriteresSimples.MontantVersementForce != null)
                {
                    empruntVisuel.MontantVersementForce = (decimal)(criteresCalculEcheancier.CriteresSimples.MontantVersementForce);
                }
                if (criteresCalculEcheancier.GestionAssurances != null)
                {
                    empruntVisuel.GestionAssurances = (bool)(criteresCalculEcheancier.GestionAssurances);
                }
                if (criteresCalculEcheancier.GestionAutresFrais != null)
                {
                    empruntVisuel.GestionAutresFrais = (bool)(criteresCalculEcheancier.GestionAutresFrais);
                }
                if (criteresCalculEcheancier.GestionDetailsInterets != null)
                {
                    empruntVisuel.GestionDetailsInterets = (bool)(criteresCalculEcheancier.GestionDetailsInterets);
                }
                if (criteresCalculEcheancier.GestionDiffere != null)
                {
                    empruntVisuel.GestionDiffere = (bool)(criteresCalculEcheancier.GestionDiffere);
                }
                if (criteresCalculEcheancier.GestionInteretsMultiples != null)
                {
                    empruntVisuel.GestionInteretsMultiples = (bool)(criteresCalculEcheancier.GestionInteretsMultiples);
                }
                if (criteresCalculEcheancier.GestionPaliers != null)
                {
                    empruntVisuel.GestionPaliers = (bool)(criteresCalculEcheancier.GestionPaliers);
                }
                empruntVisuel.NombrePeriodesDiffere = criteresCalculEcheancier.NombrePeriodesDiffere;
                empruntVisuel.MontantEmprunte = criteresCalculEcheancier.CriteresSimples.MontantEmprunte;
                if (!DateHelper.IsEqualTo(criteresCalculEcheancier.CriteresSimples.DateRealisation, DateTime.MinValue, DateComparisonType.DateOnly))
                {
                    empruntVisuel.DateRealisation = (DateTime?)criteresCalculEcheancier.CriteresSimples.DateRealisation;
                }
                empruntVisuel.ModeAmortissement = criteresCalculEcheancier.CriteresSimples.ModeAmortissement;
                empruntVisuel.Periodicite = (EnumPeriodiciteEmprunt?)criteresCalculEcheancier.CriteresSimples.PeriodiciteCapital;
                if (!DateHelper.IsEqualTo(criteresCalculEcheancier.CriteresSimples.DatePremiereEcheanceCapital, DateTime.MinValue, DateComparisonType.DateOnly))
                {
                    empruntVisuel.Date1ereEcheanceCapital = (DateTime?)criteresCalculEcheancier.CriteresSimples.DatePremiereEcheanceCapital;
                }
                if (!DateHelper.IsEqualTo(criteresCalculEcheancier.CriteresSimples.DatePremiereEcheanceInterets, DateTime.MinValue, DateComparisonType.DateOnly))
                {
                    empruntVisuel.Date1ereEcheanceInterets = (DateTime?)criteresCalculEcheancier.CriteresSimples.DatePremiereEcheanceInterets;
                }
                empruntVisuel.TypePaiementInterets = criteresCalculEcheancier.CriteresSimples.TypePaiementInterets;
                if (criteresCalculEcheancier.CriteresSimples.PaiementDernierJourMois != null)
                {
                    empruntVisuel.PaiementFinMois = (bool)(criteresCalculEcheancier.CriteresSimples.PaiementDernierJourMois);
                }
                if (criteresCalculEcheancier.CriteresSimples.TypeDiffere != null)
                {
                    empruntVisuel.TypeDiffere = (EnumTypeDiffereEmprunt)(criteresCalculEcheancier.CriteresSimples.TypeDiffere);
                }
                if (criteresCalculEcheancier.CriteresSimples.CapitalisationFinDiffere != null)
                {
                    empruntVisuel.CapitalisationFinDiffere = (bool)(criteresCalculEcheancier.CriteresSimples.CapitalisationFinDiffere);
                }
                empruntVisuel.NombrePeriodes = (int?)criteresCalculEcheancier.CriteresSimples.NombrePeriodes;
                if (criteresCalculEcheancier.CriteresSimples.GestionDeblocages != null)
                {
                    empruntVisuel.GestionDeblocagesCapital = (bool)(criteresCalculEcheancier.CriteresSimples.GestionDeblocages);
                }
                // Insurance and other fees are mapped only with their flag and an existing
                // business part. CriteresSimples is again read without a check. Their rate lists
                // are converted row by row, then VerifEtCorrListeTauxEtendu normalises each
                // Taux/Montant pair.
                if ((sousEntites & EnumCriteresEtendueEmprunt.AssuranceEmprunt) == EnumCriteresEtendueEmprunt.AssuranceEmprunt
                    && criteresCalculEcheancier.Assurance != null)
                {
                    AssuranceEmprunt assurance = criteresCalculEcheancier.Assurance;
                    if (assurance.CriteresSimples.TypePaiement != null)
                    {
                        empruntVisuel.TypePaiementAssurance = (EnumTypePaiementEmprunt)(assurance.CriteresSimples.TypePaiement);
                    }
                    // PeriodiciteAssurance is copied even when null, and the save-side fallback is
                    // not undone here. A value stored from the capital periodicity therefore
                    // reappears on screen as an explicit insurance periodicity.
                    empruntVisuel.PeriodiciteAssurance = (EnumPeriodiciteEmprunt?)assurance.CriteresSimples.Periodicite;
                    if (assurance.CriteresSimples.InclusionVersementConstant != null)
                    {
                        empruntVisuel.InclusionAssuranceVersementConstant = (bool)(assurance.CriteresSimples.InclusionVersementConstant);
                    }
                    empruntVisuel.Date1ereEcheanceAssurance = assurance.CriteresSimples.DatePremiereEcheance;
                    empruntVisuel.JourPaiementAssurance = assurance.CriteresSimples.JourPaiement;
                    if (assurance.CriteresSimples.BaseCalcul != null)
                    {
                        empruntVisuel.BaseCalculAssurance = (EnumBaseCalculEmprunt)(assurance.CriteresSimples.BaseCalcul);
                    }
                    if ((sousEntites & EnumCriteresEtendueEmprunt.TauxAssuranceEmprunt) == EnumCriteresEtendueEmprunt.TauxAssuranceEmprunt
                        && assurance.Taux != null)
                    {
                        // A new screen list is built on every call, so rates from an earlier load
                        // are discarded rather than merged.
                        empruntVisuel.TauxAssurances = new List<TauxEtenduSaisieVisuel>();
                        foreach (var taux in assurance.Taux)
                        {
                            TauxEtenduSaisieVisuel tauxSaisieVisuel = new TauxEtenduSaisieVisuel();
                            ValoriserTauxEtenduVisuelAPartirTauxEtenduMetier(tauxSaisieVisuel, taux);
                            empruntVisuel.TauxAssurances.Add(tauxSaisieVisuel);
                        }

                        VerifEtCorrListeTauxEtendu(empruntVisuel.TauxAssurances);
                    }
                }
                if ((sousEntites & EnumCriteresEtendueEmprunt.AutresFraisEmprunt) == EnumCriteresEtendueEmprunt.AutresFraisEmprunt
                    && criteresCalculEcheancier.AutresFrais != null)
                {
                    AutresFraisEmprunt autresfraisEmprunt = criteresCalculEcheancier.AutresFrais;
                    if (autresfraisEmprunt.CriteresSimples.TypePaiement != null)
                    {
                        empruntVisuel.TypePaiementAutresFrais = (EnumTypePaiementEmprunt)(autresfraisEmprunt.CriteresSimples.TypePaiement);
                    }
                    empruntVisuel.PeriodiciteAutresFrais = autresfraisEmprunt.CriteresSimples.Periodicite;
                    if (autresfraisEmprunt.CriteresSimples.InclusionVersementConstant != null)
                    {
                        empruntVisuel.InclusionAutresFraisVersementConstant = (bool)(autresfraisEmprunt.CriteresSimples.InclusionVersementConstant);
                    }
                    empruntVisuel.Date1ereEcheanceAutresFrais = autresfraisEmprunt.CriteresSimples.DatePremiereEcheance;
                    empruntVisuel.JourPaiementAutresFrais = autresfraisEmprunt.CriteresSimples.JourPaiement;
                    if (autresfraisEmprunt.CriteresSimples.BaseCalcul != null)
                    {
                        empruntVisuel.BaseCalculAutresFrais = (EnumBaseCalculEmprunt)(autresfraisEmprunt.CriteresSimples.BaseCalcul);
                    }
                    if ((sousEntites & EnumCriteresEtendueEmprunt.TauxAutresFraisEmprunt) == EnumCriteresEtendueEmprunt.TauxAutresFraisEmprunt
                        && autresfraisEmprunt.Taux != null)
                    {
                        empruntVisuel.TauxAutresFrais = new List<TauxEtenduSaisieVisuel>();
                        foreach (var taux in autresfraisEmprunt.Taux)
                        {
                            TauxEtenduSaisieVisuel tauxSaisieVisuel = new TauxEtenduSaisieVisuel();
                            ValoriserTauxEtenduVisuelAPartirTauxEtenduMetier(tauxSaisieVisuel, taux);
                            empruntVisuel.TauxAutresFrais.Add(tauxSaisieVisuel);
                        }

                        VerifEtCorrListeTauxEtendu(empruntVisuel.TauxAutresFrais);
                    }
                }
                // Interest rates, releases and steps are converted without sorting or correction
                // and keep the business order; each screen list is replaced only when its business
                // list exists.
                if ((sousEntites & EnumCriteresEtendueEmprunt.TauxInteretEmprunt) == EnumCriteresEtendueEmprunt.TauxInteretEmprunt
                    && criteresCalculEcheancier.TauxInterets != null)
                {
                    empruntVisuel.TauxInterets = new List<TauxSaisieVisuel>();
                    foreach (var taux in criteresCalculEcheancier.TauxInterets)
                    {
                        TauxSaisieVisuel tauxSaisie = new TauxSaisieVisuel();
                        ValoriserTauxSimpleVisuelAPartirTauxSimpleMetier(tauxSaisie, taux);
                        empruntVisuel.TauxInterets.Add(tauxSaisie);
                    }
                }
                if ((sousEntites & EnumCriteresEtendueEmprunt.DeblocagesCapitalEmprunt) == EnumCriteresEtendueEmprunt.DeblocagesCapitalEmprunt
                    && criteresCalculEcheancier.DeblocagesCapital != null)
                {
                    empruntVisuel.DeblocagesCapital = new List<DeblocageCapitalSaisieVisuel>();
                    foreach (var deblocage in criteresCalculEcheancier.DeblocagesCapital)
                    {
                        DeblocageCapitalSaisieVisuel deblocageSaisie = new DeblocageCapitalSaisieVisuel();
                        ValoriserDeblocageCapitalVisuelAPartirDeblocageCapitalMetier(deblocageSaisie, deblocage);
                        empruntVisuel.DeblocagesCapital.Add(deblocageSaisie);
                    }
                }
                if ((sousEntites & EnumCriteresEtendueEmprunt.PalierEmprunt) == EnumCriteresEtendueEmprunt.PalierEmprunt
                    && criteresCalculEcheancier.Paliers != null)
                {
                    empruntVisuel.Paliers = new List<PalierSaisieVisuel>();
                    foreach (var palier in criteresCalculEcheancier.Paliers)
                    {
                        PalierSaisieVisuel palierSaisie = new PalierSaisieVisuel();
                        ValoriserPalierVisuelAPartirPalierMetier(palierSaisie, palier);
                        empruntVisuel.Paliers.Add(palierSaisie);
                    }
                }
            }
        }

        /// <summary>
        /// Vérifie que les taux d'une liste de taux etendus sont correctes
        /// - Si les 2 taux sont remplis : problème on efface le montant (ou le taux selon où l'utilisateur à saisie)
        /// - Si aucun des taux est rempli on met à 0 le montant et on efface le taux
        /// 
        /// Pour chaque ligne si il y a un souci on remplit tous les taux de 0 sauf celui de la ligne problématique
        /// </summary>
        /// <param name="listeTaux"></param>
        private static void VerifEtCorrListeTauxEtendu(List<TauxEtenduSaisieVisuel> listeTaux)
        {
            // First pass: a row with both values zero or both null is an error row recorded in
            // listeIndiceATraiter. A row with both set but one at zero keeps only the non-zero
            // one. A row with both non-zero stays as is. tauxOuMontant remembers, from the last
            // row holding exactly one value, whether that value is a rate.
            List<int> listeIndiceATraiter = new List<int>();
            bool? tauxOuMontant = null;

            bool ligneEnErreur = false;
            for (int i = 0; i < listeTaux.Count; i++)
            {
                ligneEnErreur = false;
                if (listeTaux[i].Taux != null && listeTaux[i].Montant != null)
                {
                    if (listeTaux[i].Taux == 0 && listeTaux[i].Montant == 0)
                    {
                        listeIndiceATraiter.Add(i);
                        ligneEnErreur = true;
                    }
                    else if (listeTaux[i].Taux == 0)
                    {
                        listeTaux[i].Taux = null;
                    }
                    else if (listeTaux[i].Montant == 0)
                    {
                        listeTaux[i].Montant = null;
                    }
                }
                else if (listeTaux[i].Taux == null && listeTaux[i].Montant == null)
                {
                    listeIndiceATraiter.Add(i);
                    ligneEnErreur = true;
                }

                // Error rows always reach one of these two continue branches, so they never set
                // tauxOuMontant themselves. Example: rows (Taux 2.5, Montant 0), (null, null) and
                // (0, 0). The first becomes (2.5, null) and sets tauxOuMontant to true, and the
                // other two end as (0, null). With rows (null, 300) and (null, null), the second
                // ends as (null, 0).
                if (listeTaux[i].Taux != null && listeTaux[i].Montant != null)
                {
                    continue;
                }
                else if (listeTaux[i].Taux == null && listeTaux[i].Montant == null)
                {
                    continue;
                }
                else if (!ligneEnErreur)
                {
                    tauxOuMontant = listeTaux[i].Taux != null;
                }
            }

            // When every row has both values or none, no kind can be inferred and the error rows
            // are left unchanged.
            if (tauxOuMontant != null)
            {
                foreach (int ligneATraiter in listeIndiceATraiter)
                {
                    if ((bool)tauxOuMontant)
                    {
                        listeTaux[ligneATraiter].Taux = 0;
                        listeTaux[ligneATraiter].Montant = null;
                    }
                    else
                    {
                        listeTaux[ligneATraiter].Taux = null;
                        listeTaux[ligneATraiter].Montant = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Valorise l'échéancier de l'emprunt VISUEL à partir de l'échéancier de l'emprunt MÉTIER
        /// </summary>
        /// <param name="echeancierVisuel"></param>
        /// <param name="echeancierMetier"></param>
        /// <param name="sousEntites"></param>
        public static void ValoriserEcheancierVisuelAPartirEcheancierMetier(out List<EcheanceSaisieVisuel> echeancierVisuel, List<EcheanceEmprunt> echeancierMetier, EnumCriteresEtendueEmprunt sousEntites)
        {
            // One screen row per business row, in the same order and with the same flag set;
            // echeancierMetier must not be null.
            echeancierVisuel = new List<EcheanceSaisieVisuel>();

            foreach (EcheanceEmprunt echMet in echeancierMetier)
            {
                EcheanceSaisieVisuel echVis = new EcheanceSaisieVisuel();
                ValoriserEcheanceVisuelAPartirEcheanceMetier(echVis, echMet, sousEntites);
                echeancierVisuel.Add(echVis);
            }
        }

        /// <summary>
        /// Valorise un compte général visuel à partir d'un compte général métier
        /// </summary>
        /// <param name="compteGeneralVisuel">compte général visuel à valoriser (in,out)</param>
        /// <param name="compteId">identifiant du compte général métier</param>
        /// <param name="exerciceId">identifiant de l'exercice du compte général métier</param>
        /// <param name="contexte"></param>
        private static BusinessResult ValoriserCompteGeneralVisuelAPartirCompteGeneralMetier(CptGeneralVisuel compteGeneralVisuel, Guid compteId, Guid exerciceId, IObjectProvider contexte)
        {
            // The screen account's Id is set before loading, so it holds compteId even when the
            // load fails. Number and label are filled only on success with a result, and a null
            // label becomes an empty string. The dossier comes from ContextDossierCourant in
            // contexte, not from the UI context used elsewhere in this class.
            BusinessResult br = new BusinessResult();
            compteGeneralVisuel.Id = compteId;
            BusinessResult<Compte> brVal = contexte.InstanceFor<CompteDataProvider>(CompteDataProvider.Description).ChargerCompteParId(contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id, exerciceId, compteId);
            br.Merge(brVal);
            if (brVal.IsSuccess && (brVal.Value != null))
            {
                compteGeneralVisuel.Cpt = brVal.Value.CompteInfosBase.Compte;
                compteGeneralVisuel.Libelle = brVal.Value.CompteInfosExercice.Libelle ?? string.Empty;
            }
            return br;
        }

        #endregion

        #endregion

        #region Méthodes d'appel aux services de persistance des emprunts



        /// <summary>
        /// Méthode de nettoyage des caches des données connexes à l'emprunt
        /// </summary>
        private void InvaliderCachesEmprunt()
        {
            // Clears the group, object and lending-organisation list caches and the emprunt data
            // provider's cache, so lists read afterwards reflect the change. Both callers run it
            // only when the service reported no violations.
            CacheHelper.ClearAllCache(GroupeDataProviderCommon<GroupeEmpruntDataProvider>.GroupePourListeCacheDescription);
            CacheHelper.ClearAllCache(ObjetEmpruntDataProvider.ObjetEmpruntCacheDescription);
            CacheHelper.ClearAllCache(OrganismePreteurDataProviderCommon<OrganismePreteurEmpruntDataProvider>.OrganismePreteurPourListeCacheDescription);
            InstanceFor<EmpruntDataProvider>(EmpruntDataProvider.Description).ClearCache();
        }




        /// <summary>
        /// Charger si présent l'emprunt demandé en entree avec tous ses attributs remplis à sa valeur par défaut
        /// </summary>
        /// <param name="contenuEmprunt"></param>
        /// <param name="contexte"></param>
        /// <param name="br"></param>
        /// <returns>L'emprunt visuel qui correspond à l'emprunt par défaut.</returns>
        public EmpruntSaisieVisuel ObtenirEmpruntParDefaut(EnumCriteresEtendueEmprunt contenuEmprunt, IObjectProvider contexte, out BusinessResult br)
        {
            // Defaults come from CaracteristiquesEmpruntRules.InitialiserEmprunt for the requested
            // flags and go through the normal business-to-screen mapping. Account lookups use the
            // default emprunt's own exercise, and violations there return null.
            EmpruntSaisieVisuel empruntVisuelParDefaut = new EmpruntSaisieVisuel();

            Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt empruntMetierParDefaut;
            CaracteristiquesEmpruntRules.InitialiserEmprunt(out empruntMetierParDefaut, contenuEmprunt);

            ValoriserEmpruntVisuelAPartirEmpruntMetier(empruntVisuelParDefaut, empruntMetierParDefaut, empruntMetierParDefaut.ExerciceId, contenuEmprunt, contexte, out br);
            if (BusinessResultHelperCompta.HasViolations(br))
            {
                return null;
            }

            // Amount, realisation date and periodicity are blanked after mapping, so the new-loan
            // screen starts with these fields empty rather than showing the business defaults.
            empruntVisuelParDefaut.MontantEmprunte = null;
            empruntVisuelParDefaut.DateRealisation = null;
            empruntVisuelParDefaut.Periodicite = null;
            ValoriserEmpruntVisuelAPartirDateFinDerniereClotureExercice(ref empruntVisuelParDefaut, out br);
            // A non-empty ChoixListeGere without Aucun selects Court when present, else Long when
            // present, else keeps the mapped category. A null or empty list, or one containing
            // Aucun, forces Aucun. For [Long] the result is Long, for [Court, Long] Court, for
            // [Aucun, Court] Aucun.
            if (!EnumerableHelper.IsNullOrEmpty(ManagerPreferenceEmprunt.Instance.EntitePreference.ChoixListeGere)
                && ManagerPreferenceEmprunt.Instance.EntitePreference.ChoixListeGere.IndexOf(EnumCategorieEmprunt.Aucun) < 0)
            {
                if (ManagerPreferenceEmprunt.Instance.EntitePreference.ChoixListeGere.IndexOf(EnumCategorieEmprunt.Court) >= 0)
                {
                    empruntVisuelParDefaut.Categorie = EnumCategorieEmprunt.Court;
                }
                else if (ManagerPreferenceEmprunt.Instance.EntitePreference.ChoixListeGere.IndexOf(EnumCategorieEmprunt.Long) >= 0)
                {
                    empruntVisuelParDefaut.Categorie = EnumCategorieEmprunt.Long;
                }
            }
            else
            {
                empruntVisuelParDefaut.Categorie = EnumCategorieEmprunt.Aucun;
            }
            return empruntVisuelParDefaut;
        }

        /// <summary>
        /// Charger si présent l'emprunt demandé en entree avec la totalité de ses attributs remplis et le visa montré en param
        /// </summary>
        /// <param name="idEmprunt"></param>
        /// <param name="dossierId">Id du dossier courant</param>
        /// <param name="idExercice"></param>
        /// <param name="visaEmprunt"></param>
        /// <param name="visaModule"></param>
        /// <param name="contexte"></param>
        /// <param name="br"></param>
        /// <returns>L'emprunt visuel s'il existe, null sinon.</returns>
        public EmpruntSaisieVisuel ChargerEmpruntEtVisas(Guid idEmprunt, Guid dossierId, Guid? idExercice, out VisaEntite visaEmprunt, out VisaModule visaModule, IObjectProvider contexte, out BusinessResult br)
        {
            // The out visas are set to null first, so they are assigned even on the early returns.
            // The service then loads the emprunt with every sub-part and both visas. A violation
            // or a missing emprunt returns null.
            visaEmprunt = null;
            visaModule = null;
            Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt emprunt;
            ServiceProviderHelper<IEmpruntService>.Instance.ChargerEmpruntEtVisas(idEmprunt, dossierId, idExercice, EnumCriteresEtendueEmprunt.TousCriteres, out emprunt, out visaEmprunt, out visaModule, out br);
            if (BusinessResultHelperCompta.HasViolations(br))
            {
                return null;
            }
            if (emprunt == null)
            {
                return null;
            }
            return ValoriserEmpruntsEtVisas(emprunt, idExercice, visaEmprunt, visaModule, contexte, out br);
        }

        /// <summary>
        /// Valorise un emprunt visuel depuis un emprunt métier et ses deux visas.
        /// </summary>
        /// <param name="empruntMetier"></param>
        /// <param name="idExercice"></param>
        /// <param name="visaEmprunt"></param>
        /// <param name="visaModule"></param>
        /// <param name="contexte"></param>
        /// <param name="br"></param>
        /// <returns></returns>
        public EmpruntSaisieVisuel ValoriserEmpruntsEtVisas(Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt empruntMetier, Guid? idExercice, VisaEntite visaEmprunt, VisaModule visaModule, IObjectProvider contexte, out BusinessResult br)
        {
            // Fills the screen entity with every sub-part, then the two visa reference dates, then
            // the last closed exercise end; violations in either lookup return null. When given,
            // idExercice overrides the emprunt's exercise for the account lookups.
            EmpruntSaisieVisuel empruntVisuel = new EmpruntSaisieVisuel();

            ValoriserEmpruntVisuelAPartirEmpruntMetier(empruntVisuel, empruntMetier, idExercice, EnumCriteresEtendueEmprunt.TousCriteres, contexte, out br);
            if (BusinessResultHelperCompta.HasViolations(br))
            {
                return null;
            }

            ValoriserEmpruntVisuelAPartirVisaEmpruntMetier(ref empruntVisuel, visaEmprunt);
            ValoriserEmpruntVisuelAPartirModuleVisaEmpruntMetier(ref empruntVisuel, visaModule);
            ValoriserEmpruntVisuelAPartirDateFinDerniereClotureExercice(ref empruntVisuel, out br);
            if (BusinessResultHelperCompta.HasViolations(br))
            {
                return null;
            }
            return empruntVisuel;
        }

        /// <summary>
        /// Enregistre l'emprunt en provenance de la vue
        /// </summary>
        /// <param name="empruntVisuel">Emprunt à enregistrer</param>
        /// <param name="idExercice"></param>
        /// <param name="objetEmpruntDataProvider">L'objet Data Provider spécifiquement utilisé pour renvoyer l'objet emprunt associé à l'objet emprunt renseigné </param>
        /// <param name="br">Chargement des informations utiles</param>
        /// <returns>Guid de l'emprunt de la vue après enregistrement en base</returns>
        public Guid EnregistrerEmprunt(EmpruntSaisieVisuel empruntVisuel, Guid idExercice, ObjetEmpruntDataProvider objetEmpruntDataProvider, out BusinessResult br)
        {
            if (empruntVisuel == null)
            {
                throw new ArgumentNullException("empruntVisuel");
            }
            if (objetEmpruntDataProvider == null)
            {
                throw new ArgumentNullException("objetEmpruntDataProvider");
            }
            // The screen schedule goes through the sort helper before mapping, so the business
            // schedule and its renumbering follow that order.
            EcheancierEmpruntRulesVisuel.TrierEcheancierVisuel(empruntVisuel.Echeancier);

            Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt empruntMetier = new Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt();
            // The flag set starts from TousCriteres and is also passed to the service call. Each
            // option managed on screen ORs in its flags, so mapping and service receive the same
            // set.
            EnumCriteresEtendueEmprunt contenuEmprunt = EnumCriteresEtendueEmprunt.TousCriteres;
            if (empruntVisuel.GestionAssurances)
            {
                // Each option also adds CriteresCalculEcheancier, because its block is nested
                // inside the schedule-criteria block of the mapping and would otherwise be
                // skipped.
                contenuEmprunt = contenuEmprunt | (EnumCriteresEtendueEmprunt.CriteresCalculEcheancier | EnumCriteresEtendueEmprunt.AssuranceEmprunt | EnumCriteresEtendueEmprunt.TauxAssuranceEmprunt);
            }
            if (empruntVisuel.GestionAutresFrais)
            {
                contenuEmprunt = contenuEmprunt | (EnumCriteresEtendueEmprunt.CriteresCalculEcheancier | EnumCriteresEtendueEmprunt.AutresFraisEmprunt | EnumCriteresEtendueEmprunt.TauxAutresFraisEmprunt);
            }
            if (empruntVisuel.GestionDeblocagesCapital)
            {
                contenuEmprunt = contenuEmprunt | (EnumCriteresEtendueEmprunt.CriteresCalculEcheancier | EnumCriteresEtendueEmprunt.DeblocagesCapitalEmprunt);
            }
            if (empruntVisuel.GestionPaliers)
            {
                contenuEmprunt = contenuEmprunt | (EnumCriteresEtendueEmprunt.CriteresCalculEcheancier | EnumCriteresEtendueEmprunt.PalierEmprunt);
            }



            // Dossier and domain must be set before ValoriserEmpruntMetierAPartirEmpruntVisuel,
            // because its account-number lookup reads them from this entity.
            empruntMetier.DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;
            empruntMetier.DomaineId = UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine;
            //Met à null les périodicité si elles sont cachées
            if (!empruntVisuel.GestionAssurances)
            {
                // With the field empty, the mapping of the insurance or other-fees block takes the
                // capital periodicity instead of a value the user can no longer see.
                empruntVisuel.PeriodiciteAssurance = null;
            }
            if (!empruntVisuel.GestionAutresFrais)
            {
                empruntVisuel.PeriodiciteAutresFrais = null;
            }
            ValoriserEmpruntMetierAPartirEmpruntVisuel(empruntMetier, empruntVisuel, contenuEmprunt);

            //Récupération de l'objet à partir de la vue
            ObjetEmprunt objetEmp = null;
            // When the selected object's key does not resolve through the data provider, the
            // screen's EntiteObjet is sent with the save for the service to handle. A resolvable
            // key sends null, and only the ObjetId copied into the description travels.
            if (empruntVisuel.Objet != null)
            {
                if (objetEmpruntDataProvider.KeyToEntity((Guid)empruntVisuel.Objet, out br) == null)
                {
                    objetEmp = empruntVisuel.EntiteObjet; //objet qui n'a pas encore été enregistré && saisie manuelle
                }
            }





            // DateRealisation is cast to DateTime, so it must be set on screen before saving. A
            // violation returns Guid.Empty before caches are cleared and before the screen id and
            // dates are synchronised.
            empruntMetier = ServiceProviderHelper<IEmpruntService>.Instance.EnregistrerEmpruntAvecObjet(empruntMetier, idExercice, objetEmp, (DateTime)empruntVisuel.DateRealisation, contenuEmprunt, out br);
            if (BusinessResultHelperCompta.HasViolations(br))
            {
                return Guid.Empty; //Erreur d'enregistrement de l'emprunt
            }
            //Invalidation des caches
            InvaliderCachesEmprunt();




            //Update Emprunt Visuel pour synchro
            MiseAJourEmpruntVisuelAPartirEmpruntMetierApresEnregistrementEnBase(empruntVisuel, empruntMetier);

            //On réupdate l'entite visuelle pour que ces propriétés soit toujours remplies
            if (empruntVisuel.Objet != null)
            {
                // The object entity is reread so EntiteObjet matches what is stored. A key missing
                // from the provider's current data triggers one cache clear and a second lookup.
                empruntVisuel.EntiteObjet = objetEmpruntDataProvider.KeyToEntity((Guid)empruntVisuel.Objet, out br);
                if (empruntVisuel.EntiteObjet == null)
                {
                    objetEmpruntDataProvider.ClearCache();
                    empruntVisuel.EntiteObjet = objetEmpruntDataProvider.KeyToEntity((Guid)empruntVisuel.Objet, out br);
                }
            }
            // The id returned is the one synchronised from the saved business entity, or a fresh
            // Guid if that came back empty.
            return empruntVisuel.Id;
        }

        #region Partie recalcul de l'échéancier



        /// <summary>
        /// Rappel la méthode de recalcul dans le métier puis à rempli la liste de l'échéancier visuel avec le résultat,
        /// en faisant attention de bien remettre l'ancien statut quand il n'y a pas de changement dommageable du recalcul.
        /// </summary>
        /// <param name="empruntVisuel"></param>
        /// <param name="vueEmprunt"></param>
        /// <param name="dateRecalcul"></param>
        /// <param name="numeroOrdre"></param>
        /// <param name="contexte"></param>
        public static void ReCalculerEtRemplirEcheancier(EmpruntSaisieVisuel empruntVisuel, EmpruntSaisieVisuelView vueEmprunt, DateTime dateRecalcul, int numeroOrdre, IObjectProvider contexte)
        {
            // The previous rows are copied into a separate list first, so their dates, statuses
            // and ids stay reachable after the view's schedule is emptied and refilled below. The
            // copy holds the same row objects, not clones.
            Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt empruntMetier = new Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt();

            List<EcheanceSaisieVisuel> listeEcheancierAvantRecalcul = new List<EcheanceSaisieVisuel>(empruntVisuel.Echeancier);
            // Recalculation needs the criteria, interest rates and schedule with both row parts.
            // Insurance and other fees are added only when both the preference and the emprunt
            // enable them, releases and steps whenever the emprunt manages them. GestionAss and
            // GestionFrais are read through .Value, so those preferences must hold a value.
            EnumCriteresEtendueEmprunt contenuEmprunt = EnumCriteresEtendueEmprunt.CriteresCalculEcheancier | EnumCriteresEtendueEmprunt.TauxInteretEmprunt | EnumCriteresEtendueEmprunt.Echeancier | EnumCriteresEtendueEmprunt.EcheanceEmpruntComptable | EnumCriteresEtendueEmprunt.ComplementsEcheances;
            if (ManagerPreferenceEmprunt.Instance.EntitePreference.GestionAss.Value && empruntVisuel.GestionAssurances)
            {
                contenuEmprunt = contenuEmprunt | (EnumCriteresEtendueEmprunt.AssuranceEmprunt | EnumCriteresEtendueEmprunt.TauxAssuranceEmprunt);
            }
            if (ManagerPreferenceEmprunt.Instance.EntitePreference.GestionFrais.Value && empruntVisuel.GestionAutresFrais)
            {
                contenuEmprunt = contenuEmprunt | (EnumCriteresEtendueEmprunt.AutresFraisEmprunt | EnumCriteresEtendueEmprunt.TauxAutresFraisEmprunt);
            }
            if (empruntVisuel.GestionDeblocagesCapital)
            {
                contenuEmprunt = contenuEmprunt | EnumCriteresEtendueEmprunt.DeblocagesCapitalEmprunt;
            }
            if (empruntVisuel.GestionPaliers)
            {
                contenuEmprunt = contenuEmprunt | EnumCriteresEtendueEmprunt.PalierEmprunt;
            }

            ValoriserEmpruntMetierAPartirEmpruntVisuel(empruntMetier, empruntVisuel, contenuEmprunt);

            // The rounding precision for amounts comes from the current dossier's context.
            // RecalculEcheancier receives it with the criteria converted by
            // ValoriserEmpruntComptable, the current business schedule, the recalculation date and
            // numeroOrdre.
            int decimalesArrondiMontant = (int)contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant;
            List<EcheanceEmprunt> resultatRecalcul = EcheancierComptaRules.RecalculEcheancier(new ValoriserEmpruntComptable().ValoriserCriteresCalculEcheancierEmpruntComptable(empruntMetier.CriteresCalculEcheancier), empruntMetier.Echeancier, dateRecalcul, numeroOrdre, decimalesArrondiMontant);

            //Ici on remet les échéances déjà remboursées à l'état Remboursées.
            if (vueEmprunt.DateFinDernierExerciceClos != null)
            {
                EcheancierComptaRules.RembourserEcheancesAvantDate(resultatRecalcul, (DateTime)vueEmprunt.DateFinDernierExerciceClos);
            }

            // The view's schedule is emptied with the view's module cast by as, which yields null
            // when the module is not a SaisieEmpruntModule. The recalculated rows are then
            // appended one by one to empruntVisuel.Echeancier.
            EcheancierEmpruntRulesVisuel.ViderEcheancier(vueEmprunt.Echeancier, vueEmprunt.Module as SaisieEmpruntModule);
            foreach (EcheanceEmprunt ech in resultatRecalcul)
            {
                EcheanceSaisieVisuel echVisu = new EcheanceSaisieVisuel();
                // The business id is saved before mapping, because mapping replaces an empty id
                // with a new Guid; matching against the previous rows uses this original id.
                Guid idEcheanceTempo = ech.Id;
                ValoriserEcheanceVisuelAPartirEcheanceMetier(echVisu, ech, EnumCriteresEtendueEmprunt.Echeancier | EnumCriteresEtendueEmprunt.EcheanceEmpruntComptable | EnumCriteresEtendueEmprunt.ComplementsEcheances);

                // remet a leur place les dates et statuts des echeances modifies avant la date du recalcul
                if (DateHelper.IsLessThan(ech.EcheanceComptable.DateOrigine, dateRecalcul, DateComparisonType.DateOnly))
                {
                    // Rows whose origin precedes the recalculation date, compared on the date
                    // part, get back the due date, status and id they had on screen. A row already
                    // moved to a later day and marked paid keeps that day and status. Rows on or
                    // after that date, or without a matching id, keep the recalculated values.
                    EcheanceSaisieVisuel eVisu = listeEcheancierAvantRecalcul.Find((echAvant) => GuidHelper.IsEqual(echAvant.Id, idEcheanceTempo));
                    if (eVisu != null)
                    {
                        echVisu.DateEcheance = eVisu.DateEcheance;
                        echVisu.Statut = eVisu.Statut;
                        echVisu.Id = eVisu.Id;
                    }
                }

                empruntVisuel.Echeancier.Add(echVisu);
            }
        }

        #endregion
        #region Suppression





        /// <summary>
        /// méthode de suppression de l'emprunt
        ///</summary>
        public void SupprimerEmprunt(Guid empruntId, out BusinessResult br)
        {
            // Deletes within the dossier of the UI context; caches are cleared only when the
            // service reports no violations.
            ServiceProviderHelper<IEmpruntService>.Instance.SupprimerEmprunt(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, empruntId, out br);
            if (BusinessResultHelperCompta.HasViolations(br))
            {
                return;
            }
            //Invalidation des caches
            InvaliderCachesEmprunt();
        }
        #endregion

        /// <summary>
        /// Méthode d'appel au service de persistance pour obtenir le dernier numéro d'ordre des emprunts
        /// </summary>
        /// <param name="br"></param>
        /// <returns></returns>
        public static int ObtenirDernierNumeroOrdreEmprunt(out BusinessResult br)
        {
            // Uses the dossier of the UI context; the number and br come straight from the
            // service.
            return ServiceProviderHelper<IEmpruntService>.Instance.ObtenirDernierNumeroOrdreEmprunt(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, out br);
        }

        /// <summary>
        /// Methode d'appel au service de persistance
        /// </summary>
        /// <param name="compteComptaGenerale"></param>
        /// <param name="br"></param>
        /// <returns></returns>
        public static Guid ObtenirIdCompteEmpruntAPartirCompteComptaGenerale(string compteComptaGenerale, out BusinessResult br)
        {
            // The dossier comes from the UI context, and br ends up as whatever the service
            // returns through its out parameter.
            br = new BusinessResult();
            var dossierCourantId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;
            return ServiceProviderHelper<IEmpruntService>.Instance.ObtenirIdCompteEmpruntAPartirCompteComptaGenerale(dossierCourantId, compteComptaGenerale, out br);
        }

        #endregion
        #region Partie visa
        /// <summary>
        /// Méthode d'appel au service de persistance pour poser une famille de visa à un emprunt
        /// </summary>
        /// <param name="emprunt"></param>
        /// <param name="exercicePose"></param>
        /// <param name="br"></param>
        /// <returns></returns>
        public static VisaEntite PoserVisa(EmpruntSaisieVisuel emprunt, Exercice exercicePose, out BusinessResult br)
        {
            // A light business entity and a new visa are built from the screen entity and
            // exercise, then saved together by the visa service. Its result is merged into br and
            // the saved VisaEntite is returned. Argument checks in the two builders throw before
            // any service call.
            Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt empruntMetier = null;
            VisaEntite visaEmpruntMetier = null;
            empruntMetier = ValoriserEntiteMetierAPartirEntiteVisuelPourVisa(empruntMetier, emprunt);
            visaEmpruntMetier = ValoriserVisaAPartirEntiteVisuelPourPose(visaEmpruntMetier, emprunt, exercicePose);
            br = new BusinessResult();
            BusinessResult<EnregistrementVisaEntite> brVisaEch = ServiceProviderHelper<IVisaEmpruntService>.Instance.EnregistrerVisaEmprunt(empruntMetier, visaEmpruntMetier);
            br.Merge(brVisaEch);

            return brVisaEch.Value.VisaEntite;
        }

        /// <summary>
        /// Méthode d'appel au service de persistance pour annuler une famille de visa d'un emprunt
        /// </summary>
        /// <param name="emprunt"></param>
        /// <param name="exerciceAnnulationVisa"></param>
        /// <param name="br"></param>
        /// <returns></returns>
        public static VisaEntite AnnulerVisa(EmpruntSaisieVisuel emprunt, Exercice exerciceAnnulationVisa, out BusinessResult br)
        {
            // Same flow as PoserVisa with an annulation visa: Vise false and the withdrawal date
            // and collaborator stamped.
            Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt empruntMetier = null;
            VisaEntite visaEmpruntMetier = null;
            empruntMetier = ValoriserEntiteMetierAPartirEntiteVisuelPourVisa(empruntMetier, emprunt);
            visaEmpruntMetier = ValoriserVisaAPartirEntiteVisuelPourAnnulationVisa(visaEmpruntMetier, emprunt, exerciceAnnulationVisa);
            br = new BusinessResult();
            BusinessResult<EnregistrementVisaEntite> brVisaEch = ServiceProviderHelper<IVisaEmpruntService>.Instance.EnregistrerVisaEmprunt(empruntMetier, visaEmpruntMetier);
            br.Merge(brVisaEch);

            return brVisaEch.Value.VisaEntite;
        }

        /// <summary>
        /// Méthode d'appel au service de persistance pour charger les derniers visas de l'emprunt
        /// </summary>
        /// <param name="empruntId"></param>
        /// <param name="br"></param>
        /// <returns></returns>
        public static VisaEntite ChargerDernierVisa(Guid empruntId, out BusinessResult br)
        {
            // Visa lookups use the dossier of the UI context; the module-level lookup below needs
            // no emprunt id.
            return ServiceProviderHelper<IVisaEmpruntService>.Instance.ChargerDernierVisaEmprunt(empruntId, UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, out br);
        }

        /// <summary>
        /// Méthode d'appel au service de persistance pour charger les derniers visas du module emprunt
        /// </summary>
        /// <param name="br"></param>
        /// <returns></returns>
        public static VisaModule ChargerDernierVisaModule(out BusinessResult br)
        {
            return ServiceProviderHelper<IVisaEmpruntService>.Instance.ChargerDernierVisaModule(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, out br);
        }
        #endregion

        #region Partie liste

        /// <summary>
        ///  Valorisation de l'entité Visuel à partir des entité(s) Métier
        /// </summary>
        /// <param name="emprunts"></param>
        /// <param name="comptes"></param>
        /// <param name="br"></param>
        public static List<EmpruntPourListeVisuel> ObtenirEmpruntsPourListeVisuel(IEnumerable<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt> emprunts, CompteEmpruntDataProvider comptes, out BusinessResult br)
        {
            // Each emprunt's account is fetched by Description.CompteEmpruntId. The first failure
            // returns null with br holding that failure; otherwise br holds the last lookup's
            // result. Empty input yields an empty list with a fresh br.
            br = new BusinessResult();
            List<EmpruntPourListeVisuel> listeEmpPourListeVisu = new List<EmpruntPourListeVisuel>();
            foreach (Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt emp in emprunts)
            {
                EmpruntPourListeVisuel empPourListeVisu = ObtenirEmpruntPourListeVisuel(emp, comptes.GetCompteEmprunt(emp.Description.CompteEmpruntId, out br));
                if (BusinessResultHelperCompta.IsSuccess(br))
                {
                    listeEmpPourListeVisu.Add(empPourListeVisu);
                }
                else
                {
                    return null;
                }
            }

            return listeEmpPourListeVisu;
        }

        /// <summary>
        ///  Valorisation de l'entité Visuel à partir de l'entité Métier
        /// </summary>
        /// <param name="emprunt"></param>
        /// <param name="compteEmprunt"></param>
        public static EmpruntPourListeVisuel ObtenirEmpruntPourListeVisuel(Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt emprunt, CompteEmprunt compteEmprunt)
        {
            // Description and CriteresCalculEcheancier.CriteresSimples must be set on the emprunt;
            // a missing organisation or account gives an empty string rather than null.
            return new EmpruntPourListeVisuel
            {
                Id = emprunt.Id,
                Numero = emprunt.Description.Numero,
                NumeroOrdre = emprunt.Description.NumeroOrdre,
                Libelle = emprunt.Description.Libelle,
                MontantCapitalOrigine = emprunt.CriteresCalculEcheancier.CriteresSimples.MontantEmprunte,
                DateRealisation = emprunt.CriteresCalculEcheancier.CriteresSimples.DateRealisation,
                OrganismePreteur = emprunt.Description.OrganismePreteur == null ? string.Empty : emprunt.Description.OrganismePreteur.ToString(),
                Cpt = compteEmprunt == null ? string.Empty : compteEmprunt.CaracteristiqueCompteEmprunt.Compte
            };
        }

        /// <summary>
        /// Asks the loan service whether the given loan account id is tied to an emprunt; br is
        /// replaced by the service's result.
        /// </summary>
        public static bool EstCompteEmpruntLieAEmprunt(Guid idCompteEmprunt, out BusinessResult br)
        {
            br = new BusinessResult();
            return ServiceProviderHelper<IEmpruntService>.Instance.EstCompteEmpruntLieAEmprunt(idCompteEmprunt, out br);
        }

        #endregion
    }
}
