using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RechercheEcritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Définit un composant de type Extracteur grand livre.
    /// </summary>
    public class ExtracteurGrandLivreTemplate : ExtracteurComptableTemplate
    {
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="ExtracteurGrandLivreTemplate"/>.
        /// </summary>
        public ExtracteurGrandLivreTemplate()
        {
            // Each entry adds one segment to the command parameter, in insertion order after the
            // three common entries, so the order here is part of the format the command parses.
            DicoPropType.Add(PamlDescription.ExtracteurGrandLivre.Lettrage, typeof(ExportEtatLettrage));
            DicoPropType.Add(PamlDescription.ExtracteurGrandLivre.Pointage, typeof(ExportEtatPointage));
            DicoPropType.Add(PamlDescription.ExtracteurGrandLivre.Mouvement, typeof(QualifiantMouvement));
            // Devise is copied as raw text.
            DicoPropType.Add(PamlDescription.ExtracteurGrandLivre.Devise, typeof(string));
        }

        /// <summary>
        /// Nom de la commande. 
        /// </summary>
        protected override string NomCommande
        {
            get
            {
                return PamlDescription.ExtracteurGrandLivre.NomCommande;
            }
        }

        /// <summary>
        /// Retourne true si le nom est identique à celui de l'ExtracteurGrandLivre.
        /// </summary>
        /// <param name="nom">Nom à vérifier.</param>
        /// <returns>Résultat du test.</returns>
        protected override bool VerifierEstExtracteurComptable(string nom)
        {
            // Ordinal comparison: the element name must match exactly, case included.
            return string.Equals(nom, PamlDescription.ExtracteurGrandLivre.NomComposant, System.StringComparison.Ordinal);
        }
    }
}
