namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.MisesANiveau
{
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
    using Lanlavik.Data;
    using Lanlavik.Data.Transfer;

    /// <summary>
    /// Objet de mise à niveau spécifique au format COFTW écriture pour la dématérialisation
    /// </summary>
    public class MiseANiveauDematEcriture : MiseANiveauFormatCOFTWEcriture
    {
        public MiseANiveauDematEcriture(IFournisseurDonneesEchangePrest fournisseur, DefinitionFormatCOFTWEchangePrest definition, EntrepotDonneesEchangePrest entrepotDonnees)
            : base(new RechercheEcritureRulesInstance(), fournisseur, definition, entrepotDonnees) { }

        /// <summary>
        /// Indique la provenance écriture à utiliser en cas où la chaîne est vide.
        /// </summary>
        protected override ProvenanceEcriture ProvenanceEcritureParDefaut { get { return ProvenanceEcriture.DematerialisationEchPrest; } }

        /// <summary>
        /// Réalise les alimentations spécifiques concernant le libellé de l'écriture.
        /// </summary>
        /// <param name="ligneEcriture">Ligne de conteneur.</param>
        /// <returns>Libellé de l'écriture</returns>
        protected override string AlimenterLibelleEcriture(IDataTransferContainerRow ligneEcriture)
        {
            // The base value may be null or empty; both are returned unchanged, and only a
            // non-empty label loses its leading and trailing whitespace.
            string result = base.AlimenterLibelleEcriture(ligneEcriture);
            if (!string.IsNullOrEmpty(result))
            {
                result = result.Trim();
            }
            
            return result;
        }

        /// <summary>
        /// Réalise les alimentations spécifiques concernant le libellé des mouvements.
        /// </summary>
        /// <param name="ligneMouvement">Ligne du mouvement.</param>
        /// <returns>Libellé du mouvement</returns>
        protected override string AlimenterLibelleMouvement(IDataTransferContainerRow ligneMouvement)
        {
            // Same rule as for the entry label: null or empty passes through untouched, anything
            // else is trimmed at both ends.
            string result = base.AlimenterLibelleMouvement(ligneMouvement);
            if (!string.IsNullOrEmpty(result))
            {
                result = result.Trim();
            }

            return result;
        }
    }
}
