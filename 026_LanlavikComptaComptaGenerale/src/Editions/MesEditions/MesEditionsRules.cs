/*
 * Converts saved edition criteria between the shape the screens edit and the shape that gets
 * serialized, and also builds a new favourite chapter and picks the default customization target.
 * The two public criteria methods branch on TypeEtat to a private pair of methods per report
 * family: one runs just before CriteresEditionRules.SerialiserCriteres and one just after
 * CriteresEditionRules.DeserialiserCriteres. Before serialization, the first account interval (or,
 * for dashboards, the top-level CompteDebut/CompteFin) is copied into a single
 * CriteresEditionsSelectionCpt range and the source is cleared. After deserialization, that range
 * is turned back into a one-entry interval list (or top-level accounts) and
 * CriteresEditionsSelectionCpt is set to null. The criteria object is changed in place in both
 * directions.
 */
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.Editions.Analytiques;
using Lanlavik.Compta.ComptaGenerale.Editions.Balances;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres;
using Lanlavik.Compta.ComptaGenerale.Editions.Journaux;
using Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.SuiviDesTiers;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Editions.MesEditions
{
    /// <summary>
    /// 251672 - Regroupement des fonctions spécifiques aux Mes editions qui sont uniquement liées a des manipulations techniques sur les criteres
    /// </summary>
    public static class MesEditionsRules
    {
        #region Methodes statiques

        /// <summary>
        /// Initialiser le chapitre favori pour l'utiliser dans la couche Vue lors de la création d'un chapitre favori
        /// </summary>
        /// <returns>Le nouveau chapitre</returns>
        public static MesEditionsChapitre InitialiserChapitreFavori()
        {
            // Each call creates a new Guid, so chapters built here never share an Id; NoOrdre is
            // int.MaxValue, so no other chapter number can be greater, and ListeEtat starts empty
            // so the view can add states to it directly.
            return new MesEditionsChapitre
            {
                Id = System.Guid.NewGuid(),
                Libelle = ApplicationResources.Instance.GetString("ComptaGenerale.Editions.MesEditions.MesEditionsForm.LibelleChapitreFavori"),
                NoOrdre = int.MaxValue,
                EstFavoriDossier = true,
                EstRepriseParamEtalon = false,
                ListeEtat = new List<MesEditionsEtat>()
            };
        }

        /// <summary>
        /// Obtenir la cible des mes editions par défaut depuis la valeur du champ DIR_MODE_FCT de la colonne Dossier de la table Installation
        /// </summary>
        /// <param name="modeFonctionnement"> le mode fonctionnement </param>
        /// <param name="estUtilisateurInterne"> userTypeAdmin de l'utilisateur</param>
        public static TypePersonnalisation ObtenirCibleDepuisInstallation(ModeFonctionnementApplication modeFonctionnement, bool estUtilisateurInterne)
        {
            // Both conditions are required: for example, Collaboratif with an external user, or
            // any other mode with an internal user, both fall through to Local.
            if (modeFonctionnement == ModeFonctionnementApplication.Collaboratif && estUtilisateurInterne)
            {
                return TypePersonnalisation.LocalInterne;
            }
            return TypePersonnalisation.Local;
        }

        /// <summary>
        /// Méthode permettant de mettre à jour et sérialiser les critères choisis par l'utilisateur.
        /// </summary>
        /// <param name="criteres">Les critères choisis par l'utilisateur.</param>
        /// <param name="typeEtat">le <see cref="TypeEtat"/></param>
        public static string MettreAJourEtSerialiserCriteres(CriteresEditionBase criteres, TypeEtat typeEtat)
        {
            // The conversion must run before serialization, because the serializer stores whatever
            // shape the object has at that moment. Types with no case here, such as
            // GrandLivreAnalytiqueDetaille, are serialized unchanged.
            switch (typeEtat)
            {
                case TypeEtat.BalanceAnalytique:
                    MettreAJourCriteresEditionBalanceAnalytiquePourSerialisation(criteres);
                    break;
                case TypeEtat.CompteExploitationAnalytique:
                    MettreAJourCriteresEditionCompteExploitationAnalytiquePourSerialisation(criteres);
                    break;
                case TypeEtat.GrandLivreAnalytique:
                    MettreAJourCriteresEditionGrandLivreAnalytiquePourSerialisation(criteres);
                    break;
                case TypeEtat.Balance:
                    MettreAJourCriteresEditionBalancePourSerialisation(criteres);
                    break;
                case TypeEtat.Journal:
                    MettreAJourCriteresEditionJournauxPourSerialisation(criteres);
                    break;
                case TypeEtat.GrandLivre:
                    MettreAJourCriteresEditionGrandLivrePourSerialisation(criteres);
                    break;
                case TypeEtat.TableauDeBordSimple:
                case TypeEtat.TableauDeBordDetaille:
                    MettreAJourCriteresEditionTableauDeBordPourSerialisation(criteres);
                    break;
            }
            // The criteres instance passed in is left in its stored shape after this call:
            // intervals set to null, or dashboard accounts emptied. A caller that keeps using it
            // sees those changes.
            return CriteresEditionRules.SerialiserCriteres(criteres);
        }

        /// <summary>
        /// Méthode permettant de déserialiser les critères choisis par l'utilisateur.
        /// </summary>
        /// <param name="criteresSeserialise">Les critères sérialisés.</param>
        /// <param name="typeEtat">le <see cref="TypeEtat"/></param>
        public static CriteresEditionBase DeserialiserCriteresEtMettreAJour(string criteresSeserialise, TypeEtat typeEtat)
        {
            // Deserialization is typed by typeEtat, so the concrete class cast in each branch
            // below depends on passing the same typeEtat that was used when saving.
            CriteresEditionBase criteres = CriteresEditionRules.DeserialiserCriteres(criteresSeserialise, typeEtat);
            // Each branch reverses the matching step in MettreAJourEtSerialiserCriteres. A type
            // without a case here, or with an empty case, is returned exactly as deserialized.
            switch (typeEtat)
            {
                case TypeEtat.BalanceAnalytique:
                    MettreAJourCriteresEditionBalanceAnalytiqueApresDeserialisation(criteres);
                    break;
                case TypeEtat.CompteExploitationAnalytique:
                    MettreAJourCriteresEditionCompteExploitationAnalytiqueApresDeserialisation(criteres);
                    break;
                case TypeEtat.GrandLivreAnalytique:
                    MettreAJourCriteresEditionGrandLivreAnalytiqueApresDeserialisation(criteres);
                    break;
                case TypeEtat.Balance:
                    MettreAJourCriteresEditionBalanceApresDeserialisation(criteres);
                    break;
                case TypeEtat.GrandLivre:
                    MettreAJourCriteresEditionGrandLivreApresDeserialisation(criteres);
                    break;
                case TypeEtat.Journal:
                    // The journal step only filled CodeJournalDebut, CodeJournalFin and
                    // TypeSelectionJournaux, so there is nothing to move back after reading.
                    break;
                case TypeEtat.GrandLivreAnalytiqueDetaille:
                    break;
                case TypeEtat.TableauDeBordSimple:
                case TypeEtat.TableauDeBordDetaille:
                    MettreAJourCriteresEditionTableauDeBordApresDeserialisation(criteres);
                    break;
            }
            // The returned object is the one built by the deserializer, updated in place by the
            // branch above.
            return criteres;
        }

        #region Méthode privée

        /// <summary>
        /// Collapses the balance analytique interval list into the single range that is stored in
        /// serialized form.
        /// </summary>
        private static void MettreAJourCriteresEditionBalanceAnalytiquePourSerialisation(CriteresEditionBase criteresEditionBase)
        {
            // criteres must be a SaisieCriteresEditionBalanceAnalytique, and both
            // CriteresEditionSelectionIntervallesCpt and its IntervallesDetail must be non-null.
            // Otherwise the `as` cast or the member access yields null and the next access throws.
            List<IntervalleDetail> intervallesDetailCpt = (criteresEditionBase as SaisieCriteresEditionBalanceAnalytique).CriteresEditionSelectionIntervallesCpt.IntervallesDetail;
            // With an empty list nothing changes and the interval object is kept. Only the first
            // interval is carried over: for intervals [401–409, 411–419], the range becomes
            // 401–409 with TypeSelection CompteDonnee, and the interval object is set to null.
            if (intervallesDetailCpt.Count > 0)
            {
                // An existing range object is reused, so any of its properties not set below keep
                // their previous values.
                if ((criteresEditionBase as SaisieCriteresEditionBalanceAnalytique).CriteresEditionsSelectionCpt == null)
                {
                    (criteresEditionBase as SaisieCriteresEditionBalanceAnalytique).CriteresEditionsSelectionCpt = new CriteresEditionSelectionComptes();
                }
                (criteresEditionBase as SaisieCriteresEditionBalanceAnalytique).CriteresEditionsSelectionCpt.CompteDebut = intervallesDetailCpt[0].CompteDebut;
                (criteresEditionBase as SaisieCriteresEditionBalanceAnalytique).CriteresEditionsSelectionCpt.CompteFin = intervallesDetailCpt[0].CompteFin;
                (criteresEditionBase as SaisieCriteresEditionBalanceAnalytique).CriteresEditionsSelectionCpt.TypeSelection = CriteresEditionTypeSelection.CompteDonnee;
                (criteresEditionBase as SaisieCriteresEditionBalanceAnalytique).CriteresEditionSelectionIntervallesCpt = null;
            }
        }

        /// <summary>
        /// Rebuilds the interval list from the stored range. This is the inverse of the method
        /// above for balance analytique.
        /// </summary>
        private static void MettreAJourCriteresEditionBalanceAnalytiqueApresDeserialisation(CriteresEditionBase criteresEditionBase)
        {
            // Runs only when a stored range exists. A new interval object always replaces any
            // existing one, so the result holds exactly one interval, for example 401–409, and the
            // single range is then set to null.
            if ((criteresEditionBase as SaisieCriteresEditionBalanceAnalytique).CriteresEditionsSelectionCpt != null)
            {
                (criteresEditionBase as SaisieCriteresEditionBalanceAnalytique).CriteresEditionSelectionIntervallesCpt = new CriteresEditionSelectionIntervallesComptes();
                (criteresEditionBase as SaisieCriteresEditionBalanceAnalytique).CriteresEditionSelectionIntervallesCpt.IntervallesDetail = new List<IntervalleDetail>();
                (criteresEditionBase as SaisieCriteresEditionBalanceAnalytique).CriteresEditionSelectionIntervallesCpt.IntervallesDetail.Add(new IntervalleDetail()
                {
                    CompteDebut = (criteresEditionBase as SaisieCriteresEditionBalanceAnalytique).CriteresEditionsSelectionCpt.CompteDebut,
                    CompteFin = (criteresEditionBase as SaisieCriteresEditionBalanceAnalytique).CriteresEditionsSelectionCpt.CompteFin
                });
                (criteresEditionBase as SaisieCriteresEditionBalanceAnalytique).CriteresEditionsSelectionCpt = null;
            }
        }

        /// <summary>
        /// Same conversion as for balance analytique, applied to
        /// SaisieCriteresEditionCompteExploitationAnalytique. It has the same non-null
        /// preconditions and the same rule that only the first interval is kept.
        /// </summary>
        private static void MettreAJourCriteresEditionCompteExploitationAnalytiquePourSerialisation(CriteresEditionBase criteres)
        {
            List<IntervalleDetail> intervallesDetailCpt = (criteres as SaisieCriteresEditionCompteExploitationAnalytique).CriteresEditionSelectionIntervallesCpt.IntervallesDetail;
            if (intervallesDetailCpt.Count > 0)
            {
                if ((criteres as SaisieCriteresEditionCompteExploitationAnalytique).CriteresEditionsSelectionCpt == null)
                {
                    (criteres as SaisieCriteresEditionCompteExploitationAnalytique).CriteresEditionsSelectionCpt = new CriteresEditionSelectionComptes();
                }
                (criteres as SaisieCriteresEditionCompteExploitationAnalytique).CriteresEditionsSelectionCpt.CompteDebut = intervallesDetailCpt[0].CompteDebut;
                (criteres as SaisieCriteresEditionCompteExploitationAnalytique).CriteresEditionsSelectionCpt.CompteFin = intervallesDetailCpt[0].CompteFin;
                (criteres as SaisieCriteresEditionCompteExploitationAnalytique).CriteresEditionsSelectionCpt.TypeSelection = CriteresEditionTypeSelection.CompteDonnee;
                (criteres as SaisieCriteresEditionCompteExploitationAnalytique).CriteresEditionSelectionIntervallesCpt = null;
            }
        }

        /// <summary>
        /// Inverse step for compte d'exploitation analytique. Unlike the balance variants, it keeps
        /// an existing interval object instead of replacing it.
        /// </summary>
        private static void MettreAJourCriteresEditionCompteExploitationAnalytiqueApresDeserialisation(CriteresEditionBase criteres)
        {
            if ((criteres as SaisieCriteresEditionCompteExploitationAnalytique).CriteresEditionsSelectionCpt != null)
            {
                // A new interval object and list are created only when none exists. If one is
                // present, the rebuilt interval is appended to its current entries; for example,
                // one existing entry plus the stored range gives two entries.
                if ((criteres as SaisieCriteresEditionCompteExploitationAnalytique).CriteresEditionSelectionIntervallesCpt == null)
                {
                    (criteres as SaisieCriteresEditionCompteExploitationAnalytique).CriteresEditionSelectionIntervallesCpt = new CriteresEditionSelectionIntervallesComptes();
                    (criteres as SaisieCriteresEditionCompteExploitationAnalytique).CriteresEditionSelectionIntervallesCpt.IntervallesDetail = new List<IntervalleDetail>();
                }
                (criteres as SaisieCriteresEditionCompteExploitationAnalytique).CriteresEditionSelectionIntervallesCpt.IntervallesDetail.Add(new IntervalleDetail()
                {
                    CompteDebut = (criteres as SaisieCriteresEditionCompteExploitationAnalytique).CriteresEditionsSelectionCpt.CompteDebut,
                    CompteFin = (criteres as SaisieCriteresEditionCompteExploitationAnalytique).CriteresEditionsSelectionCpt.CompteFin
                });
                (criteres as SaisieCriteresEditionCompteExploitationAnalytique).CriteresEditionsSelectionCpt = null;
            }
        }

        /// <summary>
        /// Collapses the grand livre analytique interval list to its first interval before saving;
        /// with an empty list the criteria are left untouched.
        /// </summary>
        private static void MettreAJourCriteresEditionGrandLivreAnalytiquePourSerialisation(CriteresEditionBase criteres)
        {
            // Requires a SaisieCriteresEditionGrandLivreAnalytique whose interval object and
            // IntervallesDetail list are non-null.
            List<IntervalleDetail> intervallesDetailCpt = (criteres as SaisieCriteresEditionGrandLivreAnalytique).CriteresEditionSelectionIntervallesCpt.IntervallesDetail;
            if (intervallesDetailCpt.Count > 0)
            {
                if ((criteres as SaisieCriteresEditionGrandLivreAnalytique).CriteresEditionsSelectionCpt == null)
                {
                    (criteres as SaisieCriteresEditionGrandLivreAnalytique).CriteresEditionsSelectionCpt = new CriteresEditionSelectionComptes();
                }
                (criteres as SaisieCriteresEditionGrandLivreAnalytique).CriteresEditionsSelectionCpt.CompteDebut = intervallesDetailCpt[0].CompteDebut;
                (criteres as SaisieCriteresEditionGrandLivreAnalytique).CriteresEditionsSelectionCpt.CompteFin = intervallesDetailCpt[0].CompteFin;
                (criteres as SaisieCriteresEditionGrandLivreAnalytique).CriteresEditionsSelectionCpt.TypeSelection = CriteresEditionTypeSelection.CompteDonnee;
                (criteres as SaisieCriteresEditionGrandLivreAnalytique).CriteresEditionSelectionIntervallesCpt = null;
            }
        }

        /// <summary>
        /// Restores the grand livre analytique interval from the stored range, then sets the range
        /// to null so only the interval form remains.
        /// </summary>
        private static void MettreAJourCriteresEditionGrandLivreAnalytiqueApresDeserialisation(CriteresEditionBase criteres)
        {
            if ((criteres as SaisieCriteresEditionGrandLivreAnalytique).CriteresEditionsSelectionCpt != null)
            {
                // As for compte d'exploitation, an existing interval object is kept and the
                // rebuilt interval is added after its current entries.
                if ((criteres as SaisieCriteresEditionGrandLivreAnalytique).CriteresEditionSelectionIntervallesCpt == null)
                {
                    (criteres as SaisieCriteresEditionGrandLivreAnalytique).CriteresEditionSelectionIntervallesCpt = new CriteresEditionSelectionIntervallesComptes();
                    (criteres as SaisieCriteresEditionGrandLivreAnalytique).CriteresEditionSelectionIntervallesCpt.IntervallesDetail = new List<IntervalleDetail>();
                }
                (criteres as SaisieCriteresEditionGrandLivreAnalytique).CriteresEditionSelectionIntervallesCpt.IntervallesDetail.Add(new IntervalleDetail()
                {
                    CompteDebut = (criteres as SaisieCriteresEditionGrandLivreAnalytique).CriteresEditionsSelectionCpt.CompteDebut,
                    CompteFin = (criteres as SaisieCriteresEditionGrandLivreAnalytique).CriteresEditionsSelectionCpt.CompteFin
                });
                (criteres as SaisieCriteresEditionGrandLivreAnalytique).CriteresEditionsSelectionCpt = null;
            }
        }

        /// <summary>
        /// Collapses the general balance interval list in the same way as the analytic variants,
        /// keeping only the first interval as CompteDonnee.
        /// </summary>
        private static void MettreAJourCriteresEditionBalancePourSerialisation(CriteresEditionBase criteres)
        {
            // Requires a CriteresEditionBalance whose CriteresEditionSelectionIntervallesCpt and
            // IntervallesDetail are non-null.
            List<IntervalleDetail> intervallesDetailCpt = (criteres as CriteresEditionBalance).CriteresEditionSelectionIntervallesCpt.IntervallesDetail;
            if (intervallesDetailCpt.Count > 0)
            {
                if ((criteres as CriteresEditionBalance).CriteresEditionsSelectionCpt == null)
                {
                    (criteres as CriteresEditionBalance).CriteresEditionsSelectionCpt = new CriteresEditionSelectionComptes();
                }
                (criteres as CriteresEditionBalance).CriteresEditionsSelectionCpt.CompteDebut = intervallesDetailCpt[0].CompteDebut;
                (criteres as CriteresEditionBalance).CriteresEditionsSelectionCpt.CompteFin = intervallesDetailCpt[0].CompteFin;
                (criteres as CriteresEditionBalance).CriteresEditionsSelectionCpt.TypeSelection = CriteresEditionTypeSelection.CompteDonnee;
                (criteres as CriteresEditionBalance).CriteresEditionSelectionIntervallesCpt = null;
            }
        }

        /// <summary>
        /// Restores the general balance intervals. The interval object is always recreated, so the
        /// result has exactly one interval built from the stored range.
        /// </summary>
        private static void MettreAJourCriteresEditionBalanceApresDeserialisation(CriteresEditionBase criteres)
        {
            if ((criteres as CriteresEditionBalance).CriteresEditionsSelectionCpt != null)
            {
                (criteres as CriteresEditionBalance).CriteresEditionSelectionIntervallesCpt = new CriteresEditionSelectionIntervallesComptes();
                (criteres as CriteresEditionBalance).CriteresEditionSelectionIntervallesCpt.IntervallesDetail = new List<IntervalleDetail>();
                (criteres as CriteresEditionBalance).CriteresEditionSelectionIntervallesCpt.IntervallesDetail.Add(new IntervalleDetail()
                {
                    CompteDebut = (criteres as CriteresEditionBalance).CriteresEditionsSelectionCpt.CompteDebut,
                    CompteFin = (criteres as CriteresEditionBalance).CriteresEditionsSelectionCpt.CompteFin,
                });
                (criteres as CriteresEditionBalance).CriteresEditionsSelectionCpt = null;
            }
        }

        /// <summary>
        /// Stores the journal selection as a first-to-last range. For Journaux ["AC", "VT", "OD"],
        /// CodeJournalDebut becomes "AC", CodeJournalFin becomes "OD", and TypeSelectionJournaux
        /// becomes Intervalle.
        /// </summary>
        private static void MettreAJourCriteresEditionJournauxPourSerialisation(CriteresEditionBase criteres)
        {
            // Requires a CriteresEditionJournaux with a non-null Journaux list. The list itself is
            // not cleared, so it is serialized alongside the range.
            List<string> journaux = (criteres as CriteresEditionJournaux).Journaux;
            // The bounds are taken by position in the list, not by sorting, so the range follows
            // the order the codes were added.
            if (journaux.Count > 0)
            {
                (criteres as CriteresEditionJournaux).CodeJournalDebut = journaux[0];
                (criteres as CriteresEditionJournaux).CodeJournalFin = journaux[journaux.Count - 1];
                (criteres as CriteresEditionJournaux).TypeSelectionJournaux = CriteresEditionTypeSelectionJx.Intervalle;
            }
        }

        /// <summary>
        /// Collapses the grand livre interval list to its first interval as a CompteDonnee range
        /// before saving.
        /// </summary>
        private static void MettreAJourCriteresEditionGrandLivrePourSerialisation(CriteresEditionBase criteres)
        {
            // Requires a CriteresEditionGrandLivre whose interval object and IntervallesDetail
            // list are non-null.
            List<IntervalleDetail> intervallesDetailCpt = (criteres as CriteresEditionGrandLivre).CriteresEditionSelectionIntervallesCpt.IntervallesDetail;
            if (intervallesDetailCpt.Count > 0)
            {
                if ((criteres as CriteresEditionGrandLivre).CriteresEditionsSelectionCpt == null)
                {
                    (criteres as CriteresEditionGrandLivre).CriteresEditionsSelectionCpt = new CriteresEditionSelectionComptes();
                }
                (criteres as CriteresEditionGrandLivre).CriteresEditionsSelectionCpt.CompteDebut = intervallesDetailCpt[0].CompteDebut;
                (criteres as CriteresEditionGrandLivre).CriteresEditionsSelectionCpt.CompteFin = intervallesDetailCpt[0].CompteFin;
                (criteres as CriteresEditionGrandLivre).CriteresEditionsSelectionCpt.TypeSelection = CriteresEditionTypeSelection.CompteDonnee;
                (criteres as CriteresEditionGrandLivre).CriteresEditionSelectionIntervallesCpt = null;
            }
        }

        /// <summary>
        /// Restores the grand livre interval from the stored range and then sets the range to null.
        /// </summary>
        private static void MettreAJourCriteresEditionGrandLivreApresDeserialisation(CriteresEditionBase criteres)
        {
            if ((criteres as CriteresEditionGrandLivre).CriteresEditionsSelectionCpt != null)
            {
                // An existing interval object is reused, and the restored interval is appended to
                // whatever it already holds.
                if ((criteres as CriteresEditionGrandLivre).CriteresEditionSelectionIntervallesCpt == null)
                {
                    (criteres as CriteresEditionGrandLivre).CriteresEditionSelectionIntervallesCpt = new CriteresEditionSelectionIntervallesComptes();
                    (criteres as CriteresEditionGrandLivre).CriteresEditionSelectionIntervallesCpt.IntervallesDetail = new List<IntervalleDetail>();
                }
                (criteres as CriteresEditionGrandLivre).CriteresEditionSelectionIntervallesCpt.IntervallesDetail.Add(new IntervalleDetail() 
                { 
                    CompteDebut = (criteres as CriteresEditionGrandLivre).CriteresEditionsSelectionCpt.CompteDebut, 
                    CompteFin = (criteres as CriteresEditionGrandLivre).CriteresEditionsSelectionCpt.CompteFin 
                });
                (criteres as CriteresEditionGrandLivre).CriteresEditionsSelectionCpt = null;
            }
        }

        /// <summary>
        /// Shared by both dashboard types. The criteria must be a CriteresEditionSuiviDesTiers.
        /// Unlike the interval-based methods, it runs with no emptiness check, so even empty
        /// account bounds are moved into the range.
        /// </summary>
        private static void MettreAJourCriteresEditionTableauDeBordPourSerialisation(CriteresEditionBase criteres)
        {
            // For example, CompteDebut "401" and CompteFin "409" end up in
            // CriteresEditionsSelectionCpt with TypeSelection CompteDonnee, and both top-level
            // fields are set to string.Empty.
            if ((criteres as CriteresEditionSuiviDesTiers).CriteresEditionsSelectionCpt == null)
            {
                (criteres as CriteresEditionSuiviDesTiers).CriteresEditionsSelectionCpt = new CriteresEditionSelectionComptes();
            }
            (criteres as CriteresEditionSuiviDesTiers).CriteresEditionsSelectionCpt.CompteDebut = (criteres as CriteresEditionSuiviDesTiers).CompteDebut;
            (criteres as CriteresEditionSuiviDesTiers).CriteresEditionsSelectionCpt.CompteFin = (criteres as CriteresEditionSuiviDesTiers).CompteFin;
            (criteres as CriteresEditionSuiviDesTiers).CriteresEditionsSelectionCpt.TypeSelection = CriteresEditionTypeSelection.CompteDonnee;
            (criteres as CriteresEditionSuiviDesTiers).CompteDebut = string.Empty;
            (criteres as CriteresEditionSuiviDesTiers).CompteFin = string.Empty;
        }

        /// <summary>
        /// Inverse of the dashboard step: it moves the range bounds back to the top-level
        /// CompteDebut and CompteFin.
        /// </summary>
        private static void MettreAJourCriteresEditionTableauDeBordApresDeserialisation(CriteresEditionBase criteres)
        {
            // When no range was stored, the top-level accounts keep the values they were
            // deserialized with.
            if ((criteres as CriteresEditionSuiviDesTiers).CriteresEditionsSelectionCpt != null)
            {
                (criteres as CriteresEditionSuiviDesTiers).CompteDebut = (criteres as CriteresEditionSuiviDesTiers).CriteresEditionsSelectionCpt.CompteDebut;
                (criteres as CriteresEditionSuiviDesTiers).CompteFin = (criteres as CriteresEditionSuiviDesTiers).CriteresEditionsSelectionCpt.CompteFin;
                (criteres as CriteresEditionSuiviDesTiers).CriteresEditionsSelectionCpt = null;
            }
        }

        #endregion Méthode privée

        #endregion Methodes statiques
    }
}
