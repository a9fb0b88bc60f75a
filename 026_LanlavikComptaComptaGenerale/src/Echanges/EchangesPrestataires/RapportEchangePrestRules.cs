using System;
using System.Globalization;
using System.Text;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    /// <summary>
    /// Classe statique dediée à la fabrication du résultat de traitement dans le cas d'un envoi/réception logiciel compta(sage)
    /// </summary>
    public static class RapportEchangePrestRules
    {
        /// <summary>
        /// Décale le texte donné du nombre d'espace indiqué en début de chaine
        /// </summary>
        public static string MettreTexteEnRetrait(string texte, int retrait)
        {
            if (!string.IsNullOrWhiteSpace(texte) && retrait > 0)
            {
                // The total width is the length plus the indent. For example, "abc" with an indent
                // of 8 gives 11 characters, with 8 leading spaces. Null, empty or whitespace text,
                // and an indent of zero or less, return the text unchanged.
                return texte.PadLeft(texte.Length + retrait);
            }
            else
                return texte;
        }

        /// <summary>
        /// Construit le message de retour en affichant les fichiers traités
        /// </summary>
        public static string ConstruireMessageAvecResultatExtractions(string titre, bool estEnvoi2ExosDemande, string resultatExtractionExo1, string resultatExtractionExo2)
        {
            StringBuilder contenuMessage = new StringBuilder();

            contenuMessage.AppendLine(titre);

            if (estEnvoi2ExosDemande)
            {
                contenuMessage.AppendLine(DonnerMessageSectionExercice1());
            }

            // Append is used, not AppendLine, because each extracted line already ends with a
            // newline. The year heading above uses AppendLine to sit on its own line.
            contenuMessage.Append(ConstruireMessageAvecResultatExtraction(resultatExtractionExo1));

            if (estEnvoi2ExosDemande)
            {
                contenuMessage.AppendLine(DonnerMessageSectionExercice2());
                // The second year's result is only written when two years are requested. Otherwise
                // resultatExtractionExo2 is ignored.
                contenuMessage.Append(ConstruireMessageAvecResultatExtraction(resultatExtractionExo2));

            }


            return contenuMessage.ToString();
        }

        private static string ConstruireMessageAvecResultatExtraction(string resultat)
        {
            StringBuilder contenuMessage = new StringBuilder();

            if (!string.IsNullOrWhiteSpace(resultat))
            {
                // The split uses Environment.NewLine only, so a different line separator in
                // resultat leaves the text as a single line. Empty entries are dropped, but lines
                // of spaces are kept and returned without indentation.
                string[] fichiersAEmettre = resultat.Split(new[] { Environment.NewLine },
                                   StringSplitOptions.RemoveEmptyEntries);  // On splite le bilan par le multi-ligne

                foreach (string fichier in fichiersAEmettre)
                {
                    contenuMessage.AppendLine(MettreTexteEnRetrait(fichier, 8));
                }
            }

            return contenuMessage.ToString();
        }

        /// <summary>
        /// Construit le message de retour display pour l'intégration
        /// </summary>
        public static string ConstruireMessageIntegration(string titre, string resultatIntegration)
        {
            StringBuilder contenuMessage = new StringBuilder();

            contenuMessage.AppendLine(titre);
            // Append is used because the integration lines already end with a newline. An empty or
            // whitespace result leaves only the title line.
            contenuMessage.Append(ConstruireMessageAvecResultatIntegration(resultatIntegration));

            return contenuMessage.ToString();
        }

        private static string ConstruireMessageAvecResultatIntegration(string resultat)
        {
            StringBuilder contenuMessage = new StringBuilder();

            if (!string.IsNullOrWhiteSpace(resultat))
            {
                string[] resultatsTraites = resultat.Split(new[] { Environment.NewLine },
                                       StringSplitOptions.RemoveEmptyEntries);  // On splite le bilan par le multi-ligne

                foreach (string resultatString in resultatsTraites)
                {
                    // A line containing a hyphen anywhere is dropped from the integration report.
                    if (!resultatString.Contains("-"))
                    {
                        contenuMessage.AppendLine(MettreTexteEnRetrait(resultatString, 8));
                    }
                }
            }

            return contenuMessage.ToString();
        }

        /// <summary>
        /// Récupère le message exercice1
        /// </summary>
        public static string DonnerMessageSectionExercice1()
        {
            // Year headings are indented by 2 and file lines by 8, so files appear nested under
            // their year.
            return MettreTexteEnRetrait(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.Exercice1", CultureInfo.CurrentUICulture), 2);
        }

        /// <summary>
        /// Récupère le message exercice2
        /// </summary>
        public static string DonnerMessageSectionExercice2()
        {
            return MettreTexteEnRetrait(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.Exercice2", CultureInfo.CurrentUICulture), 2);
        }

        /// <summary>
        /// Récupère le message documents associés
        /// </summary>
        public static string DonnerTitreDocumentsAssocies()
        {
            return ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.TraitementDocumentsAssocies", CultureInfo.CurrentUICulture);
        }
    }
}
