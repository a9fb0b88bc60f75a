using System.Globalization;

using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Data;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.Import
{
    /// <summary>
    /// Fabrique.
    /// </summary>
    public sealed class FabriqueClipboardCompte : FabriqueImportClipboardHarmo<CorrespondanceComptes>
    {
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="FabriqueClipboardCompte"/>.
        /// </summary>
        public FabriqueClipboardCompte()
        {
            // Padding defaults come from the file-level rules; the caller can override them
            // through the properties below before import so they match the target file.
            this.TailleNumeroCompte = (short)DossierRules.LongueurCompteParDefaut;
            this.TailleRadicalTiersForce = (short)DossierRules.TailleRadicalTiersParDefaut;
            this.CodeRadicalClientParDefaut = DossierRules.CodeRadicalClientParDefaut;
            this.CodeRadicalFournisseurParDefaut = DossierRules.CodeRadicalFournisseurParDefaut;
        }

        /// <summary>
        /// Obtient ou définit la taille des numéros de compte.
        /// </summary>
        public short TailleNumeroCompte { get; set; }

        /// <summary>
        /// Obtient ou définit la taille du radical auxiliaire forcé.
        /// </summary>
        public short TailleRadicalTiersForce { get; set; }

        /// <summary>
        /// Obtient ou définit le code radical client par défaut.
        /// </summary>
        public string CodeRadicalClientParDefaut { get; set; }

        /// <summary>
        /// Obtient ou définit le code radical fournisseur par défaut.
        /// </summary>
        public string CodeRadicalFournisseurParDefaut { get; set; }

        /// <summary>
        /// Construire l'objet de sortie.
        /// </summary>
        /// <param name="champs">Champs de la ligne courante.</param>
        /// <returns>La sortie.</returns>
        protected override BusinessResult<CorrespondanceComptes> Construire(string[] champs)
        {
            BusinessResult<CorrespondanceComptes> resultatConstruction = base.Construire(champs);

            if (resultatConstruction.IsSuccess)
            {
                CorrespondanceComptes entiteSortie = resultatConstruction.Value;

                ScenarioHarmonisationRules.InitialiserNouvelleCorrespondanceComptes(entiteSortie);

                // Pasted row layout after the two codes: delete-old-code, reverse-quantities,
                // carry analytics to the chart of accounts, then process auxiliary accounts. A
                // blank cell keeps the default, and a malformed cell adds an error without
                // stopping the other columns.
                BusinessResult<bool?> valeurBooleenne = ObtenirValeurSuivante<bool>();
                resultatConstruction.Merge(valeurBooleenne);
                if (valeurBooleenne.IsSuccess)
                {
                    if (valeurBooleenne.Value != null)
                    {
                        entiteSortie.EstSupprimerAncienCode = (bool)valeurBooleenne.Value;
                    }
                }

                valeurBooleenne = ObtenirValeurSuivante<bool>();
                resultatConstruction.Merge(valeurBooleenne);
                if (valeurBooleenne.IsSuccess)
                {
                    if (valeurBooleenne.Value != null)
                    {
                        entiteSortie.EstInverserQuantites = (bool)valeurBooleenne.Value;
                    }
                }

                valeurBooleenne = ObtenirValeurSuivante<bool>();
                resultatConstruction.Merge(valeurBooleenne);
                if (valeurBooleenne.IsSuccess)
                {
                    if (valeurBooleenne.Value != null)
                    {
                        entiteSortie.EstReportAnaPlanComptable = (bool)valeurBooleenne.Value;
                    }
                }

                valeurBooleenne = ObtenirValeurSuivante<bool>();
                resultatConstruction.Merge(valeurBooleenne);
                if (valeurBooleenne.IsSuccess)
                {
                    if (valeurBooleenne.Value != null)
                    {
                        entiteSortie.EstTraitementCptAuxiliaires = (bool)valeurBooleenne.Value;
                    }
                }
            }

            return resultatConstruction;
        }

        /// <summary>
        /// Controle les rêgles métier après avoir créé l'instance de l'objet de sortie.
        /// </summary>
        /// <param name="entiteSortie">Les propriétés de l'objet de sortie.</param>
        /// <param name="listeEntiteSortie">La liste courante.</param>
        /// <returns>Résultat du contrôle.</returns>
        public override BusinessResult Interagir(CorrespondanceComptes entiteSortie, System.Collections.Generic.IEnumerable<CorrespondanceComptes> listeEntiteSortie)
        {
            BusinessResult resultatInteragir = base.Interagir(entiteSortie, listeEntiteSortie);

            if (resultatInteragir.IsSuccess)
            {
                // On effectue les vérifications métier avant de valider l'entité
                resultatInteragir.Merge(ScenarioHarmonisationRules.ValiderCorrespondanceCompte(entiteSortie));
            }

            // Padding runs after validation, so the rules see the code as it was typed. The old
            // code is then replaced by its padded form, even when padding reports an error.
            if (resultatInteragir.IsSuccess)
            {
                BusinessResult<string> resultatVerificationCompteComplet = this.VerifierCodeCompte(entiteSortie.AncienCode);
                resultatInteragir.Merge(resultatVerificationCompteComplet);
                entiteSortie.AncienCode = resultatVerificationCompteComplet.Value;
            }

            // An empty new code is allowed and left as it is, so it is not padded or checked.
            if (resultatInteragir.IsSuccess && !string.IsNullOrEmpty(entiteSortie.NouveauCode))
            {
                BusinessResult<string> resultatVerificationCompteComplet = this.VerifierCodeCompte(entiteSortie.NouveauCode);
                resultatInteragir.Merge(resultatVerificationCompteComplet);
                entiteSortie.NouveauCode = resultatVerificationCompteComplet.Value;
            }

            return resultatInteragir;
        }

        /// <summary>
        /// Vérifier que le compte est complété sur les tailles spécifiés.
        /// </summary>
        /// <param name="codeCompte">Code compte.</param>
        /// <returns>Compte complété sur les tailles spécifiés.</returns>
        private BusinessResult<string> VerifierCodeCompte(string codeCompte)
        {
            BusinessResult<string> resultat = new BusinessResult<string>();
            resultat.Value = codeCompte;

            // A code whose leading part, over the forced auxiliary root length, is not numeric is
            // rejected and returned unchanged; the length and the code go into the error message.
            if (!CompteRules.EstDebutCompteNumerique(codeCompte, this.TailleRadicalTiersForce))
            {
                resultat.AddError<string>(() => codeCompte, COBusinessErrorKinds.DonneeIncorrecte, this.TailleRadicalTiersForce.ToString(CultureInfo.CurrentCulture), codeCompte);
            }
            else
            {
                // Otherwise the code is completed to the configured account length using the
                // client and supplier default roots; the completed value is returned even when the
                // check adds errors.
                BusinessResult<string> resultatVerifCode = CompteRules.VerifierCompleterTailleCodeCompte(codeCompte, this.TailleNumeroCompte, this.TailleRadicalTiersForce, this.CodeRadicalClientParDefaut, this.CodeRadicalFournisseurParDefaut);
                resultat.Value = resultatVerifCode.Value;
                resultat.Merge(resultatVerifCode);
            }

            return resultat;
        }
    }
}
