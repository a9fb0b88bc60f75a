/*
 * Builds the navigation tree for the harmonisation scenario screen, picks an icon for each node
 * type, and filters the source dossier's accounts offered for import. ConstruireArbreHarmonisation
 * creates nodes whose TypeNoeud values are later passed to DonnerIconeNoeudHarmonisation and to
 * the two EstImport… checks. Node labels come from resource keys built from the RESX prefix.
 * InitialiserCompteImportDossier produces the starting FiltreCompteImportDossier, and
 * FiltrerCompteImportDossier applies it, so the initial filter returns the general accounts with
 * no range bound. The class holds no state apart from the resource prefix constant.
 */
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.UIRules
{
    public static class ScenarioHarmonisationUIRules
    {
        /// <summary>
        /// Resource key prefix; each node label is looked up as this prefix followed by ".Noeud…",
        /// so every label key used below must exist under it.
        /// </summary>
        private const string RESX =
            "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieScenarioHarmonisationForm";

        /// <summary>
        /// Returns the root nodes in display order: Caracteristiques, then TablesCorrespondances,
        /// then DossiersATraiter only when estDossierEtalon is true, so the list always holds two
        /// or three roots. Each right flag set to true adds exactly one child under
        /// TablesCorrespondances.
        /// </summary>
        public static List<NoeudArbreHarmonisationUI> ConstruireArbreHarmonisation(bool droitCorrespondanceComptes,
            bool droitCorrespondanceJournaux, bool droitCorrespondanceCodesTVA, bool droitCorrespondanceActivitesAna,
            bool droitCorrespondanceQuantitesAna, bool estDossierEtalon)
        {
            var listeNoeud = new List<NoeudArbreHarmonisationUI>();

            var noeudCaracteristiques = new NoeudArbreHarmonisationUI
            {
                TypeNoeud = TypeNoeudArbreHarmonisation.Caracteristiques,
                Libelle = ApplicationResources.Instance.GetString($"{RESX}.NoeudCaracteristiques"),
                ListeNoeudEnfant = new List<NoeudArbreHarmonisationUI>()
            };
            // The characteristics node has no condition, so it is always the first root.
            listeNoeud.Add(noeudCaracteristiques);

            var noeudTablesCorrespondances = new NoeudArbreHarmonisationUI
            {
                TypeNoeud = TypeNoeudArbreHarmonisation.TablesCorrespondances,
                Libelle = ApplicationResources.Instance.GetString($"{RESX}.NoeudTablesCorrespondances"),
                ListeNoeudEnfant = new List<NoeudArbreHarmonisationUI>()
            };

            // Children are appended in the order comptes, journaux, codes TVA, quantités ana,
            // activités ana. Quantities come before activities here, unlike the parameter order,
            // and the tree shows them in this order.
            if (droitCorrespondanceComptes)
            {
                var noeudComptes = new NoeudArbreHarmonisationUI
                {
                    TypeNoeud = TypeNoeudArbreHarmonisation.CorrespondancesCompte,
                    Libelle = ApplicationResources.Instance.GetString($"{RESX}.NoeudCorrespondancesComptes"),
                    ListeNoeudEnfant = new List<NoeudArbreHarmonisationUI>()
                };
                noeudTablesCorrespondances.ListeNoeudEnfant.Add(noeudComptes);
            }

            if (droitCorrespondanceJournaux)
            {
                var noeudJournaux = new NoeudArbreHarmonisationUI
                {
                    TypeNoeud = TypeNoeudArbreHarmonisation.CorrespondancesJournaux,
                    Libelle = ApplicationResources.Instance.GetString($"{RESX}.NoeudCorrespondancesJournaux"),
                    ListeNoeudEnfant = new List<NoeudArbreHarmonisationUI>()
                };
                noeudTablesCorrespondances.ListeNoeudEnfant.Add(noeudJournaux);
            }

            if (droitCorrespondanceCodesTVA)
            {
                var noeudCodesTVA = new NoeudArbreHarmonisationUI
                {
                    TypeNoeud = TypeNoeudArbreHarmonisation.CorrespondancesCodesTVA,
                    Libelle = ApplicationResources.Instance.GetString($"{RESX}.NoeudCorrespondancesCodesTVA"),
                    ListeNoeudEnfant = new List<NoeudArbreHarmonisationUI>()
                };
                noeudTablesCorrespondances.ListeNoeudEnfant.Add(noeudCodesTVA);
            }

            if (droitCorrespondanceQuantitesAna)
            {
                var noeudQuantitesAna = new NoeudArbreHarmonisationUI
                {
                    TypeNoeud = TypeNoeudArbreHarmonisation.CorrespondancesQuantitesAna,
                    Libelle = ApplicationResources.Instance.GetString($"{RESX}.NoeudCorrespondancesQuantitesAna"),
                    ListeNoeudEnfant = new List<NoeudArbreHarmonisationUI>()
                };
                noeudTablesCorrespondances.ListeNoeudEnfant.Add(noeudQuantitesAna);
            }
            if (droitCorrespondanceActivitesAna)
            {
                var noeudActivitesAna = new NoeudArbreHarmonisationUI
                {
                    TypeNoeud = TypeNoeudArbreHarmonisation.CorrespondancesActivtesAna,
                    Libelle = ApplicationResources.Instance.GetString($"{RESX}.NoeudCorrespondancesActivitesAna"),
                    ListeNoeudEnfant = new List<NoeudArbreHarmonisationUI>()
                };
                noeudTablesCorrespondances.ListeNoeudEnfant.Add(noeudActivitesAna);
            }

            // TablesCorrespondances is added even when every right is false, in which case its
            // child list is empty.
            listeNoeud.Add(noeudTablesCorrespondances);

            // Built unconditionally but only added to the roots below; with estDossierEtalon false
            // it is discarded.
            var noeudDossiersTraiter = new NoeudArbreHarmonisationUI
            {
                TypeNoeud = TypeNoeudArbreHarmonisation.DossiersATraiter,
                Libelle = ApplicationResources.Instance.GetString($"{RESX}.NoeudDossiersATraiter"),
                ListeNoeudEnfant = new List<NoeudArbreHarmonisationUI>()
            };

            if (estDossierEtalon)
            {
                listeNoeud.Add(noeudDossiersTraiter);
            }

            return listeNoeud;
        }

        /// <summary>
        /// Retourne l'id de l'icone associée au type du noeud renseigné
        /// </summary>
        /// <param name="typeNoeud">le type du noeud</param>
        /// <returns>l'id de l'icone</returns>
        public static string DonnerIconeNoeudHarmonisation(TypeNoeudArbreHarmonisation typeNoeud)
        {
            // Fallback value returned for any enum value without a case in the switch.
            string icone = "IconeDossier";
            switch (typeNoeud)
            {
                case TypeNoeudArbreHarmonisation.Caracteristiques:
                    icone = "IconeHarmonisationComptable";
                    break;
                case TypeNoeudArbreHarmonisation.TablesCorrespondances:
                    icone = "IconeTableau";
                    break;
                case TypeNoeudArbreHarmonisation.CorrespondancesCompte:
                    icone = "IconeParametragePlanComptable";
                    break;
                case TypeNoeudArbreHarmonisation.CorrespondancesJournaux:
                    icone = "IconeParametresJournaux";
                    break;
                case TypeNoeudArbreHarmonisation.CorrespondancesCodesTVA:
                    icone = "IconeParametresCodesTVA";
                    break;
                case TypeNoeudArbreHarmonisation.CorrespondancesActivtesAna:
                    icone = "IconeParametragesActivites";
                    break;
                case TypeNoeudArbreHarmonisation.CorrespondancesQuantitesAna:
                    icone = "IconeParamQuantitesAna";
                    break;
                case TypeNoeudArbreHarmonisation.DossiersATraiter:
                    icone = "IconeDossierCompta";
                    break;
                default:
                    break;
            }

            return icone;
        }

        /// <summary>
        /// Méthode permettant de filtrer les comptes à importer provenant du Dossier Source lors de l'harmonisation comptable
        /// </summary>
        /// <param name="filtreCompteImportDossier">Le filtre à appliquer pour afficher les comptes du dossier source</param>
        /// <param name="listeCompte">La liste de tous les comptes du dossier source</param>
        /// <returns>La liste des comptes filtré du dossier source</returns>
        public static IEnumerable<Compte> FiltrerCompteImportDossier(FiltreCompteImportDossier filtreCompteImportDossier,
            IEnumerable<Compte> listeCompte)
        {
            // The query stays deferred. The range filters below are chained onto it and evaluated
            // only when the type filters enumerate it, once for each enabled type.
            IEnumerable<Compte> listeCompteTemp = listeCompte;
            List<Compte> compteDossierImport = new List<Compte>();

            // Filtrage Compte Debut
            if (!string.IsNullOrEmpty(filtreCompteImportDossier.CptDebut))
            {
                // The lower bound is inclusive and uses an ordinal, case-insensitive string
                // comparison, not a numeric one. With CptDebut "401", account "4010000" passes,
                // while "40" fails because it is a shorter prefix of the bound. An empty or null
                // bound skips this filter.
                listeCompteTemp = listeCompteTemp.Where(c =>
                    string.Compare(c.CompteInfosBase.Compte, filtreCompteImportDossier.CptDebut,
                        System.StringComparison.OrdinalIgnoreCase) >= 0);
            }

            // Filtrage Compte Fin
            if (!string.IsNullOrEmpty(filtreCompteImportDossier.CptFin))
            {
                // The upper bound is also inclusive and lexical, so a longer code that starts with
                // the bound is excluded. With CptFin "411", account "411" passes, but "4110000"
                // compares greater and is dropped.
                listeCompteTemp = listeCompteTemp.Where(c =>
                    string.Compare(c.CompteInfosBase.Compte, filtreCompteImportDossier.CptFin,
                        System.StringComparison.OrdinalIgnoreCase) <= 0);
            }

            // Filtrage Type Compte
            if (filtreCompteImportDossier.AvecCptCentralisateurs)
            {
                // The result is built by type group: centralisateurs first, then auxiliaires, then
                // généraux. Source order is kept only inside each group, and when no type flag is
                // set the returned list is empty.
                compteDossierImport.AddRange(listeCompteTemp.Where(c =>
                    c.CompteInfosBase.TypeCompte == Comptes.Enumerations.TypeCompte.Centralisateur));
            }

            if (filtreCompteImportDossier.AvecCptAuxilliaires)
            {
                compteDossierImport.AddRange(listeCompteTemp.Where(c =>
                    c.CompteInfosBase.TypeCompte == Comptes.Enumerations.TypeCompte.Auxiliaire));
            }

            if (filtreCompteImportDossier.AvecCptGeneraux)
            {
                compteDossierImport.AddRange(listeCompteTemp.Where(c =>
                    c.CompteInfosBase.TypeCompte == Comptes.Enumerations.TypeCompte.General));
            }

            // Returned as a materialised List even though the return type is IEnumerable, so later
            // changes to the filter do not affect it.
            return compteDossierImport;
        }

        /// <summary>
        /// Méthode permettant d'initialiser les filtre des comptes d'un dossier pour l'harmonisation comptable
        /// </summary>
        /// <param name="domaineId">id du domaine</param>
        /// <param name="dossierId">id du dossier</param>
        /// <param name="exerciceId">id de l'exercice</param>
        /// <returns>Le filtre à utiliser pour afficher les comptes du dossier</returns>
        public static FiltreCompteImportDossier InitialiserCompteImportDossier(int domaineId,
            System.Guid dossierId, System.Guid exerciceId)
        {
            // Empty bounds mean no range filtering in FiltrerCompteImportDossier, and only
            // AvecCptGeneraux is true, so this default filter yields every general account of the
            // given list.
            return new FiltreCompteImportDossier
            {
                DomaineId = domaineId,
                DossierId = dossierId,
                ExerciceId = exerciceId,
                CptDebut = string.Empty,
                CptFin = string.Empty,
                AvecCptCentralisateurs = false,
                AvecCptAuxilliaires = false,
                AvecCptGeneraux = true
            };
        }

        /// <summary>
        /// Méthode permettant de vérifier si on peut faire un collage d'élément dans le presse papier du noeud sélectionné
        /// </summary>
        /// <param name="action">Le noeud sélectionné a vérifier</param>
        /// <returns>Vrai si on peut mettre les éléments du préssepapier, Faux sinon</returns>
        public static bool EstImportPressePapierPossible(TypeNoeudArbreHarmonisation? action)
        {
            // Paste is allowed on every node where import is allowed, plus DossiersATraiter. A
            // null node gives false, because lifted comparisons with null are false.
            return EstImportDossierPossible(action) || action ==
                   TypeNoeudArbreHarmonisation.DossiersATraiter;
        }

        /// <summary>
        /// Méthode permettant de vérifier si on peut faire un import d'élément dans le noeud sélectionné
        /// </summary>
        /// <param name="action">Le noeud sélectionné a vérifier</param>
        /// <returns>Vrai si on peut faire un import d'élément, Faux sinon</returns>
        public static bool EstImportDossierPossible(TypeNoeudArbreHarmonisation? action)
        {
            // True only for the five correspondence child nodes. Caracteristiques,
            // TablesCorrespondances, DossiersATraiter and null all give false.
            return action == TypeNoeudArbreHarmonisation.CorrespondancesCompte ||
                   action == TypeNoeudArbreHarmonisation.CorrespondancesJournaux ||
                   action == TypeNoeudArbreHarmonisation.CorrespondancesCodesTVA ||
                   action == TypeNoeudArbreHarmonisation.CorrespondancesQuantitesAna ||
                   action == TypeNoeudArbreHarmonisation.CorrespondancesActivtesAna;
        }
    }
}
