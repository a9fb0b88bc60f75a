/*
 * Serves contract accounts (CompteContrat) of the current dossier from a full cache keyed by Guid,
 * filled by one service call and sorted by account number. Lookups then read that cache: by Guid,
 * by account number right-padded to 12 characters, or by linked ledger number with trailing zeros
 * trimmed. InitialiserCompteContratAPartirNumero builds a new account from a number and the
 * standard radicals. It checks that the matching ledger account exists for the given exercise,
 * creates it silently or after a confirmation when missing, and completes the label, possibly
 * through a modal form. ObtenirNumeroCompteRattachement returns the stored ledger number or
 * derives one from the radicals.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.Contrat.SaisieModaleCompteContrat;
using Lanlavik.Compta.ComptaGenerale.Contrat.SaisieModaleCompteContrat.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using DialogResult = Lanlavik.Windows.DialogResult;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.DataProviders
{
    /// <summary>Data provider of entity CompteContrat.</summary>
    public class CompteContratDataProvider : FullCachedBusinessDataProviderBase<CompteContratDataProvider,
        System.Guid, CompteContrat>
    {
        /// <summary>Provides the cache description for the entity CompteContrat.</summary>
        /// <returns>The cache description of the entity.</returns>
        protected override CacheDescription<System.Guid, CompteContrat> GetCacheDescription()
        {
            // Returns the static description that InvaliderCache also passes to
            // CacheHelper.ClearAllCache, so clearing through that static method targets this
            // provider's cache.
            return CptContratCacheDescription;
        }

        /// <summary>Cache description for the entity CompteContrat.</summary>
        public static readonly CacheDescription<System.Guid, CompteContrat> CptContratCacheDescription =
            new CacheDescription<System.Guid, CompteContrat>();

        #region Public instances

        /// <summary>
        /// Resolved through InstanceFor on each read; ObtenirNumeroCompteRattachement uses it to
        /// derive a ledger number from the account's radical.
        /// </summary>
        public RadicalContratDataProvider RadicalContratDataProvider
        {
            get { return InstanceFor<RadicalContratDataProvider>(RadicalContratDataProvider.DefaultDescription); }
        }

        /// <summary>
        /// Its code-to-id dictionary of standard radicals feeds CompteContratRules when a new
        /// contract account is initialised.
        /// </summary>
        private RadicalContratStandardDataProvider RadicalContratStandardDataProvider
        {
            get
            {
                return InstanceFor<RadicalContratStandardDataProvider>(RadicalContratStandardDataProvider.Description);
            }
        }

        #endregion

        /// <summary>Provides the code that will load the entity CompteContrat.</summary>
        /// <returns>The list of all entities to be set into the cache.</returns>
        protected override IEnumerable<CompteContrat> LoadEntities(out BusinessResult br)
        {
            // The dossier context supplies the dossier id, the standard links, the dossier type
            // and the account number length for the load call.
            var dossierCourant = InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description);

            // The ids of the standard loan-contract domain and standard are both derived by
            // ContratRules from the dossier's ListeLienDossierEtalon list.
            var result = ServiceProviderHelper<ICompteContratService>.Instance.ChargerListeCompteContratComplet(
                EnumCriteresEtendueCompteContrat.Complete,
                dossierCourant.DossierCourant.Id,
                ContratRules.ObtenirDomaineEtalonEmpruntContratId(dossierCourant.DossierCourant.ListeLienDossierEtalon),
                ContratRules.ObtenirEtalonEmpruntContratId(dossierCourant.DossierCourant.ListeLienDossierEtalon),
                dossierCourant.TypeDossier, (int)dossierCourant.TailleNumeroCompte,
                out br);
            // Checked before ordering, because OrderBy on a null source throws
            // ArgumentNullException; the failure reaches the caller through br.
            if (result == null)
                return null;
            // Fills the cache in account-number order.
            return result.OrderBy(c => c.CaracteristiqueCompteContrat.Compte);
        }

        /// <summary>Look-up method to get a CompteContrat from its identifiers.</summary>
        /// <param name="key">Entity keys from which the entity to be selected are identified.</param>
        /// <param name="businessResult">The businessResult contains all messages and context of the service execution.
        /// Its property Completed indicate whether the load has succeeded or not.
        ///</param>
        /// <returns>The <see cref="CompteContrat"/> entity caracterized by the specified key.</returns>
        public CompteContrat GetCompteContrat(System.Guid? key, out BusinessResult businessResult)
        {
            // A null key returns null with a null result without reading the cache.
            if (key.HasValue)
            {
                return KeyToEntity(key.Value, out businessResult);
            }
            businessResult = null;
            return null;
        }

        /// <summary>
        /// Matches by number after right-padding both sides with '0' to 12 characters. Entries with
        /// no characteristic or an empty Compte are skipped, and the first match wins. A null
        /// number or a failed load returns null.
        /// </summary>
        public CompteContrat KeyToEntity(string numero, out BusinessResult businessResult)
        {
            businessResult = null;
            if (numero == null)
                return null;

            var customers = GetEntities(out businessResult);
            // For example, "401" becomes "401000000000" and matches a stored "4010"; a number
            // longer than 12 characters is left unchanged.
            numero = numero.PadRight(12, '0');
            // On a failed load the result carries the failure and the method returns null instead
            // of searching.
            if (BusinessResultHelperCompta.IsSuccess(businessResult))
                return customers.Where(c => c.CaracteristiqueCompteContrat != null && !string.IsNullOrEmpty(c.CaracteristiqueCompteContrat.Compte) && string.Equals(c.CaracteristiqueCompteContrat.Compte.PadRight(12, '0'), numero)).FirstOrDefault();

            return null;
        }

        /// <summary>
        /// Uses the same padded comparison as KeyToEntity(string) but only reports whether a match
        /// exists; it returns false on a null number or a failed load.
        /// </summary>
        public bool ExistsElement(string numero, out BusinessResult businessResult)
        {
            businessResult = null;
            if (numero == null)
                return false;

            var customers = GetEntities(out businessResult);
            numero = numero.PadRight(12, '0');
            if (BusinessResultHelperCompta.IsSuccess(businessResult))
                return customers.Where(c => c.CaracteristiqueCompteContrat != null && !string.IsNullOrEmpty(c.CaracteristiqueCompteContrat.Compte) && string.Equals(c.CaracteristiqueCompteContrat.Compte.PadRight(12, '0'), numero)).Any();

            return false;
        }

        /// <summary>
        /// Cherche et retourne le CompteContrat dont le CompteContratComptable est le numeroCompteComptable spécifié
        /// </summary>
        /// <param name="numeroCompteComptable">Le numéro du compte comptable utilisé par le CompteContrat</param>
        public CompteContrat GetCompteContratPourCompteComptable(string numeroCompteComptable, out BusinessResult businessResult)
        {
            // An empty number throws here, unlike the other lookups, which return null.
            if (string.IsNullOrEmpty(numeroCompteComptable))
                throw new ArgumentNullException("numeroCompteComptable");

            var compteContrats = GetEntities(out businessResult);
            // A null list or an unsuccessful result returns null and keeps the result for the
            // caller.
            if (compteContrats == null || (businessResult != null && !businessResult.IsSuccess))
                return null;

            // Cleared on success, so a found or missing account both come back with a null result.
            businessResult = null;

            // Trailing zeros are trimmed on both sides: "4011000" and "40110" both become "4011".
            // This also makes "4010" equal to "401".
            numeroCompteComptable = numeroCompteComptable.TrimEnd('0');
            return compteContrats.Where(c => c.CompteContratComptable != null && c.CompteContratComptable.TrimEnd('0').Equals(numeroCompteComptable)).FirstOrDefault();
        }

        /// <summary>
        /// Initialise le CompteContrat avec le numéro spécifié.
        /// Utilise les informations standard et vérifie les radicaux pour compléter les informations du CompteContrat
        /// </summary>
        /// <param name="numero">Numéro du CompteContrat</param>
        /// <param name="radicauxNonControles">Liste des radicaux des comptes dont la vérification est volontairement désactivée</param>
        /// <param name="idDomaine">Id du domaine du CompteContrat</param>
        /// <param name="dossierId">Id du dossier du CompteContrat</param>
        /// <param name="codeExercice">Le code de l'exercice sur lequel est le nouveau CompteContrat</param>
        /// <param name="tailleNumeroCompte">Taille du compte du plan comptable du dossier</param>
        /// <param name="br">Le résultat métier</param>
        /// <returns>null si une violation est survenue dans le calcul</returns>
        public CompteContrat InitialiserCompteContratAPartirNumero(string numero, int idDomaine, Guid dossierId, int codeExercice, int tailleNumeroCompte, string[] radicauxNonControles, ref BusinessResult br)
        {
            // Interactive form: no label is given and silent mode is off, so dialogs may be shown.
            return InitialiserCompteContratAPartirNumero(numero, null, idDomaine, dossierId, codeExercice,
                tailleNumeroCompte, radicauxNonControles, false, ref br);
        }

        /// <summary>
        /// Returns null when radicals or rules report violations, when the exercise load or ledger
        /// check fails, or when a dialog is declined.
        /// </summary>
        public CompteContrat InitialiserCompteContratAPartirNumero(string numero, string libelle, int idDomaine, Guid dossierId, int codeExercice, int tailleNumeroCompte, string[] radicauxNonControles, bool estModeSilencieux, ref BusinessResult br)
        {
            // Overwrites the incoming br with the result of loading the radicals.
            var dicoRadicauxStandard = RadicalContratStandardDataProvider.GetDicoCodeId(out br);

            if (BusinessResultHelperCompta.HasViolations(br))
                return null;

            // Reset so that the rule call below starts from an empty result.
            br = null;

            // May return null without violations, and in that case null is returned at the end.
            var nouveauCompteContrat = CompteContratRules.InitialiserCompteContratSuivantNumero(null, numero, dicoRadicauxStandard, tailleNumeroCompte, radicauxNonControles, ref br);

            if (BusinessResultHelperCompta.HasViolations(br))
                return null;

            if (nouveauCompteContrat != null)
            {
                //On récupère le numéro complet avec les zéros rajoutés pour le contrôle d'existence du compte
                numero = nouveauCompteContrat.CaracteristiqueCompteContrat.Compte;

                // Each initialised account gets a fresh Guid along with the caller's domain and
                // dossier.
                nouveauCompteContrat.Id = System.Guid.NewGuid();
                nouveauCompteContrat.IdDomaine = idDomaine;
                nouveauCompteContrat.DossierId = dossierId;

                // The exercise code is resolved to an exercise whose Id the ledger existence check
                // needs; a failed load stops with null.
                var resultExercice = InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParCode(dossierId, codeExercice);
                br.Merge(resultExercice);
                if (!br.IsSuccess)
                    return null;
                
                // A separate ObjectContext provides the parameter and standard-entry providers
                // that the existence check reads.
                var objContext = new ObjectContext();
                var dpParametres = objContext.InstanceFor<FournisseurDonneesParametresGeneraux>(FournisseurDonneesParametresGeneraux.Description);

                var dpEtalons = objContext.InstanceFor<FournisseurDonneesEcritureEtalons>(FournisseurDonneesEcritureEtalons.Description);

                // Checks for the ledger account matching the padded number in this exercise; a
                // successful result with a null Value means the account does not exist.
                var resultCompte = CompteRules.ControlerExistenceCompte(dossierId, resultExercice.Value.Id, numero, true, true, true, tailleNumeroCompte, dpParametres, dpEtalons);
                br.Merge(resultCompte);
                // In silent mode the ledger account is created through the service, and Value
                // stays null. Otherwise the user confirms and a modal form creates the account,
                // and Value stays null if the user declines.
                if (resultCompte.IsSuccess && resultCompte.Value == null)
                {
                    if (estModeSilencieux)
                    {
                        var brAjout = ServiceProviderHelper<ICompteService>.Instance.CreerNouveauCompte(dossierId, resultExercice.Value.Id, numero, false, (short)tailleNumeroCompte, (int)objContext.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleRadicalTiers, libelle, false);
                        // Cleared so the next read of ledger accounts reloads and includes the one
                        // just created.
                        InstanceFor<CompteDataProvider>(CompteDataProvider.Description).InvaliderCache();
                        br.Merge(brAjout);
                    }
                    else if (DialogBox.Confirm("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes.Lookups.QuestionCreationCompte", numero) == MessageBoxResult.OK)
                    {
                        resultCompte.Value = new SaisieParametragePCForm().CreerCompteModale(numero);
                    }
                }
                // Continues only if the check succeeded and either the mode is silent or a ledger
                // account exists; otherwise the new contract account is dropped.
                if (resultCompte.IsSuccess && (estModeSilencieux || resultCompte.Value != null))
                {
                    if (resultCompte.Value != null)
                    {
                        // Number and label are copied from the found or created ledger account.
                        nouveauCompteContrat.CaracteristiqueCompteContrat.Compte = resultCompte.Value.CompteInfosBase.Compte;
                        nouveauCompteContrat.CaracteristiqueCompteContrat.Libelle = resultCompte.Value.CompteInfosExercice.Libelle;
                    }
                    else
                    {
                        // Silent creation leaves Value null, so the caller's label is used.
                        nouveauCompteContrat.CaracteristiqueCompteContrat.Libelle = libelle;
                    }
                    // The link stores the padded number produced by the rules, not the caller's
                    // raw input.
                    nouveauCompteContrat.CompteContratComptable = numero;

                    // In interactive mode with an empty label, a given label is applied. Otherwise
                    // a modal asks for number and label, and any answer other than Yes cancels
                    // with null.
                    if (!estModeSilencieux && string.IsNullOrEmpty(nouveauCompteContrat.CaracteristiqueCompteContrat.Libelle))
                    {
                        if (libelle == null)
                        {
                            var saisieModaleCompteContratVisuel = new SaisieModaleCompteContratVisuel();
                            saisieModaleCompteContratVisuel.Numero = numero;

                            SaisieModaleCompteContratVisuel entiteResultat;
                            if (UIFormProxy<SaisieModaleCompteContratFormProxy>.Instance.ShowModal(saisieModaleCompteContratVisuel, out entiteResultat) == DialogResult.Yes)
                            {
                                nouveauCompteContrat.CaracteristiqueCompteContrat.Compte = entiteResultat.Numero;
                                nouveauCompteContrat.CaracteristiqueCompteContrat.Libelle = entiteResultat.Libelle;
                            }
                            else
                                nouveauCompteContrat = null;
                        }
                        else nouveauCompteContrat.CaracteristiqueCompteContrat.Libelle = libelle;
                    }
                }
                else
                    nouveauCompteContrat = null;
            }
            return nouveauCompteContrat;
        }

        /// <summary>
        /// Static, so it can be called without an instance; the next GetEntities reloads from the
        /// service.
        /// </summary>
        public static void InvaliderCache()
        {
            CacheHelper.ClearAllCache(CptContratCacheDescription);
        }

        /// <summary>
        /// Returns the stored ledger number if it is non-empty, otherwise the number derived from
        /// the account's radical. It returns null on violations, an unknown id or a failed
        /// derivation.
        /// </summary>
        public string ObtenirNumeroCompteRattachement(Guid compteContratId, int tailleNumeroCompte, out BusinessResult br)
        {
            br = null;
            // KeyToEntity can give null without violations for an unknown id, in which case null
            // is returned.
            var compteContrat = KeyToEntity(compteContratId, out br);

            if (br != null && br.HasViolations())
                return null;
            if (compteContrat == null)
                return null;
            var compteContratComptable = compteContrat.CompteContratComptable;

            if (!string.IsNullOrEmpty(compteContratComptable))
                return compteContratComptable;

            //Initisalisation à partir du radical si le champ CompteContratComptable est vide
            compteContratComptable = RadicalContratDataProvider.GetCompteContratComptable(compteContrat.CaracteristiqueCompteContrat.Compte, tailleNumeroCompte, out br);
            // A null result counts as success here, so the derived value is returned.
            if (br != null && !br.IsSuccess)
                return null;
            return compteContratComptable;
        }
    }
}
