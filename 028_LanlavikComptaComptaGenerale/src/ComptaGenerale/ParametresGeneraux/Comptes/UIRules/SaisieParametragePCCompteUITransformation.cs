/*
 * Converts account entries to and from the screen model used for chart-of-accounts setup, and
 * builds the rows that link bank statement accounts. On the way to the screen, the five
 * extra-accounting values (number, two dates, two quantities) are deep-copied from the account,
 * and any that are missing are created blank with new ids. The analytic assignment settings are
 * then built from the axes. On the way back, the five screen values replace the entries of the
 * same kind in the account's list, and the analytic settings are converted back. The SaisieCompte
 * object is not copied: both directions work on and return the same instance.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.UIRules;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.UIRules
{
    /// <remarks>
    /// "thematique" : Comptes,
    /// "description" : Regles de transformations.
    /// </remarks>
    public static class SaisieParametragePCCompteUITransformation
    {
        /// <summary>
        /// Transforme en entite saisie extra comptable UI.
        /// </summary>
        /// <param name="listeAxes">Liste des axes à utiliser pour compléter la saisie de l'analytique</param>
        /// <remarks>Existence de liste déclarée car besoin serveur/client pas exclusif</remarks>
        public static BusinessResult<List<SaisieParametragePCCompteUI>> SaisieCompteVersSaisieParametragePCCompteUI(List<SaisieCompte> listeSaisieCompte, bool estDossierEtalon, IEnumerable<Axe> listeAxes)
        {
            // Nothing in this method adds an error. The value holds one screen entry per input
            // entry, in input order.
            var br = new BusinessResult<List<SaisieParametragePCCompteUI>>();
            br.Value = new List<SaisieParametragePCCompteUI>();
            
            foreach (var saisieCompte in listeSaisieCompte)
            {
                var saisieUi = SaisieCompteVersSaisieParametragePCCompteUI(saisieCompte, estDossierEtalon, listeAxes);

                br.Value.Add(saisieUi);
            }

            return br;
        }

        /// <summary>
        /// Transforme en entite saisie extra comptable UI.
        /// </summary>
        /// <param name="listeAxes">Liste des axes à utiliser pour compléter la saisie de l'analytique</param>
        public static SaisieParametragePCCompteUI SaisieCompteVersSaisieParametragePCCompteUI(SaisieCompte saisieCompte, bool estDossierEtalon, IEnumerable<Axe> listeAxes)
        {
            var saisieUI = new SaisieParametragePCCompteUI();

            // When estDossierEtalon is set, a missing InfosEtalon is created with empty lists so
            // the screen has something to bind to. This changes the caller's SaisieCompte in
            // place.
            if (estDossierEtalon && saisieCompte.InfosEtalon == null)
            {
                saisieCompte.InfosEtalon = new CompteInfosEtalon()
                {
                    ListeTypeJnlAutorises = new List<TypeJournal>(),
                    ListeCompteInfosEtalonAna = new List<LigneCtrlCptAnaActi>()
                };
            }

            saisieUI.SaisieCompte = saisieCompte;

            // Order matters: stored values are copied first, and only the slots that are still
            // null are then filled with blanks, so no stored value is overwritten.
            CreerEntitesExtraComptableDepuisExistantes(saisieUI);
            CreerEntitesExtraComptableInexistantes(saisieUI);

            // With null axes the analytic settings stay unset. Converting back then leaves the
            // account's ListeParamSaisieAffectation untouched.
            if (listeAxes != null)
            {
                CompleterSaisieAnalytique(saisieUI, saisieCompte.Compte, listeAxes);
            }

            return saisieUI;
        }

        /// <summary>
        /// Creer une entite SaisieParametragePCCompteUI, a partir d'entites existantes du Compte.
        /// </summary>
        private static void CreerEntitesExtraComptableDepuisExistantes(SaisieParametragePCCompteUI saisieParametragePCCompteUI)
        {
            if (saisieParametragePCCompteUI.SaisieCompte.Compte.ListeDonneeExtraCompta != null)
            {
                // If the list holds two entries of the same kind, the last one wins, and kinds
                // other than these five are ignored. The deep copies keep screen edits away from
                // the account until it is converted back.
                foreach (var donneeExtraCompta in saisieParametragePCCompteUI.SaisieCompte.Compte.ListeDonneeExtraCompta)
                {
                    switch (donneeExtraCompta.TypeAutreDonneeCpt)
                    {
                        case TypeAutreDonneeCpt.Numero:
                            {
                                saisieParametragePCCompteUI.Numero = donneeExtraCompta.DeepCopy();
                                break;
                            }
                        case TypeAutreDonneeCpt.Date1:
                            {
                                saisieParametragePCCompteUI.Date1 = donneeExtraCompta.DeepCopy();
                                break;
                            }
                        case TypeAutreDonneeCpt.Date2:
                            {
                                saisieParametragePCCompteUI.Date2 = donneeExtraCompta.DeepCopy();
                                break;
                            }
                        case TypeAutreDonneeCpt.Quantite1:
                            {
                                saisieParametragePCCompteUI.Quantite1 = donneeExtraCompta.DeepCopy();
                                break;
                            }
                        case TypeAutreDonneeCpt.Quantite2:
                            {
                                saisieParametragePCCompteUI.Quantite2 = donneeExtraCompta.DeepCopy();
                                break;
                            }
                    }
                }
            }
        }

        /// <summary>
        /// Creer une entite SaisieParametragePCCompteUI, a pour les lignes manquantes pour affichage flux UI.
        /// </summary>
        private static void CreerEntitesExtraComptableInexistantes(SaisieParametragePCCompteUI saisieParametragePCCompteUI)
        {
            // Each blank gets a new Guid and its kind only. It joins the account's list only when
            // the entry is converted back.
            if (saisieParametragePCCompteUI.Numero == null)
            {
                saisieParametragePCCompteUI.Numero = new CompteDonneeExtraCompta()
                {
                    Id = Guid.NewGuid(),
                    TypeAutreDonneeCpt = TypeAutreDonneeCpt.Numero,
                };
            }

            if (saisieParametragePCCompteUI.Date1 == null)
            {
                saisieParametragePCCompteUI.Date1 = new CompteDonneeExtraCompta()
                {
                    Id = Guid.NewGuid(),
                    TypeAutreDonneeCpt = TypeAutreDonneeCpt.Date1,
                };
            }

            if (saisieParametragePCCompteUI.Date2 == null)
            {
                saisieParametragePCCompteUI.Date2 = new CompteDonneeExtraCompta()
                {
                    Id = Guid.NewGuid(),
                    TypeAutreDonneeCpt = TypeAutreDonneeCpt.Date2,
                };
            }

            if (saisieParametragePCCompteUI.Quantite1 == null)
            {
                saisieParametragePCCompteUI.Quantite1 = new CompteDonneeExtraCompta()
                {
                    Id = Guid.NewGuid(),
                    TypeAutreDonneeCpt = TypeAutreDonneeCpt.Quantite1,
                };
            }

            if (saisieParametragePCCompteUI.Quantite2 == null)
            {
                saisieParametragePCCompteUI.Quantite2 = new CompteDonneeExtraCompta()
                {
                    Id = Guid.NewGuid(),
                    TypeAutreDonneeCpt = TypeAutreDonneeCpt.Quantite2,
                };
            }
        }

        public static void CompleterSaisieAnalytique(
            SaisieParametragePCCompteUI saisieUI,
            Compte compte,
            IEnumerable<Axe> listeAxes)
        {
            // Replaces any earlier analytic settings on the screen object with ones built from the
            // account's dossier, exercise and account ids, its stored settings and the axes.
            saisieUI.ParamSaisieAffectationUI = ParamSaisieAffectationUITransformation.Transformer(compte.DossierId, compte.ExerciceId, compte.Id, compte.ListeParamSaisieAffectation,listeAxes);
        }

        public static List<SaisieCompte> SaisieParametragePCCompteUIVersSaisieCompte(List<SaisieParametragePCCompteUI> listeSaisieParametragePCCompteUI)
        {
            var list = new List<SaisieCompte>();

            foreach (var compteUI in listeSaisieParametragePCCompteUI)
            {
                list.Add(SaisieParametragePCCompteUIVersSaisieCompte(compteUI));
            }

            return list;
        }

        public static SaisieCompte SaisieParametragePCCompteUIVersSaisieCompte(SaisieParametragePCCompteUI saisieParametragePCCompteUI)
        {
            // Must run before SaisieCompte is read, because it writes the five screen values into
            // the account's list.
            DefinirEntitesExtraComptableDepuisUI(saisieParametragePCCompteUI);

            var saisieCompte = saisieParametragePCCompteUI.SaisieCompte;

            // The account's analytic settings are replaced only when the screen holds some;
            // otherwise they are left as they were.
            if (saisieParametragePCCompteUI.ParamSaisieAffectationUI != null)
            {
                saisieCompte.Compte.ListeParamSaisieAffectation = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.UIRules.ParamSaisieAffectationUITransformation.Transformer(saisieParametragePCCompteUI.ParamSaisieAffectationUI, saisieCompte.Compte.Id);
            }

            return saisieCompte;
        }

        private static void DefinirEntitesExtraComptableDepuisUI(SaisieParametragePCCompteUI entiteUI)
        {
            if (entiteUI.SaisieCompte.Compte.ListeDonneeExtraCompta == null)
            {
                // The list is created on demand, so the five values below always have a target.
                entiteUI.SaisieCompte.Compte.ListeDonneeExtraCompta = new List<CompteDonneeExtraCompta>();
            }

            // Each call removes the old entry of its kind and appends a copy, so the five kinds
            // end up last, in this call order. Example: [Numero, Date1, Other] becomes [Other,
            // Quantite1, Quantite2, Date1, Date2, Numero].
            CompleterListeEntitesExtraComptable(entiteUI.Quantite1, entiteUI.SaisieCompte.Compte.ListeDonneeExtraCompta);
            CompleterListeEntitesExtraComptable(entiteUI.Quantite2, entiteUI.SaisieCompte.Compte.ListeDonneeExtraCompta);
            CompleterListeEntitesExtraComptable(entiteUI.Date1, entiteUI.SaisieCompte.Compte.ListeDonneeExtraCompta);
            CompleterListeEntitesExtraComptable(entiteUI.Date2, entiteUI.SaisieCompte.Compte.ListeDonneeExtraCompta);
            CompleterListeEntitesExtraComptable(entiteUI.Numero, entiteUI.SaisieCompte.Compte.ListeDonneeExtraCompta);
        }

        private static void CompleterListeEntitesExtraComptable(CompteDonneeExtraCompta donnee, List<CompteDonneeExtraCompta> donnees)
        {
            // Only the first entry of the same kind is removed, so a duplicate already in the list
            // survives. A copy is added, so later screen edits do not reach the account.
            int index = donnees.FindIndex(e => e.TypeAutreDonneeCpt == donnee.TypeAutreDonneeCpt);

            if (index >= 0)
            {
                donnees.RemoveAt(index);
            }

            donnees.Add(donnee.DeepCopy());
        }

        public static List<LienCptReleveBancaireCptUI> ListeCptReleveBancaireVersListeLienCptReleveBancaireCptUI(List<CptReleveBancaire> listeCptReleveBancaire, IEnumerable<CompteBancaire> collectionComptesBancaires)
        {
            var listeLienCptReleveBancaireCptUI = new List<LienCptReleveBancaireCptUI>();

            // Checked once for the whole loop; with no bank accounts every row falls back to the
            // statement account's label.
            bool comptesBancairesRenseignes = collectionComptesBancaires.IsNotNullOrEmpty();

            foreach (var cptReleveBancaire in listeCptReleveBancaire)
            {
                string identifiant = String.Empty;

                // The identifier is built from the bank and branch codes and account number only
                // when the link has a bank account id that is found in the collection. If it is
                // not found, or the built label is empty, the statement account's own label is
                // used.
                if (comptesBancairesRenseignes && !cptReleveBancaire.CompteBancaireId.IsNullOrEmpty())
                {
                    var compteBancaire = collectionComptesBancaires.FirstOrDefault(cptB => cptB.Id.IsEqual(cptReleveBancaire.CompteBancaireId));

                    if (compteBancaire != null)
                    {
                        identifiant = LienCptReleveBancaireCptUIRules.DeterminerLibelleIdentifiantCompteBancaire(compteBancaire.CodeBanque, compteBancaire.CodeGuichet, compteBancaire.NumeroCompte);
                    }
                }

                if (string.IsNullOrEmpty(identifiant))
                {
                    identifiant = cptReleveBancaire.LibelleCompte;
                }

                // ScrappingEBicsiril gets a dedicated resource string, and every other source uses
                // its enum's resource string.
                listeLienCptReleveBancaireCptUI.Add(new LienCptReleveBancaireCptUI()
                {
                    Identifiant = identifiant,
                    ModeRecuperation = cptReleveBancaire.ProvenanceReleveBancaire == ProvenanceReleveBancaire.ScrappingEBicsiril ? Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePCForm.Scrapping") : cptReleveBancaire.ProvenanceReleveBancaire.GetResourceString()
                });
            }

            return listeLienCptReleveBancaireCptUI;
        }
    }
}
