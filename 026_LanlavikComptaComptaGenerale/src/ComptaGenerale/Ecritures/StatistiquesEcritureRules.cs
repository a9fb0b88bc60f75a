/*
 * Writes accounting-entry statistics as SYLK (.slk) spreadsheet text, appending one batch per call
 * so that many dossiers can end up in a single sheet. CreerFichierSLK appends the general file's
 * text, built by ContenuFichierGeneral, and then the same kind of text for a second file whose
 * name gets a resource suffix, built from the electronic-exchange statistics. Header records and
 * column titles are written only on a first batch, and the closing "E" record only on a last
 * batch. Each cell is built by the small Donner* helpers as a "C;Y<row>;X<col>;K<value>" record.
 * Row numbers come from the caller, because each batch starts counting from the value it is given.
 * DecouperEnSousListe separately splits a dossier list into fixed-size chunks.
 */
using Lanlavik;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>Règles de CRUD ou autres sur les StatistiquesEcriture</summary>
    public static class StatistiquesEcritureRules
    {
        private const string StatistiquesEcritureResx = "ComptaGenerale.ComptaGenerale.Ecritures.StatistiquesEcriture"; // Ne pas localiser
        private const string NbEcriEmetteur = "NbEcriEmetteur";// Ne pas localiser


        /// <summary>
        /// Verification de l'extension du fichier.
        /// </summary>
        /// <param name="fichierPath">Fichier path.</param>
        public static string VerifierExtension(string fichierPath)
        {
            // ajout de l'extension si elle n'est pas renseignée ou différente
            var extension = Path.GetExtension(fichierPath);
            // The comparison ignores case under the current culture, so "stats.SLK" is kept as it
            // is. Any other extension is not replaced but extended: "stats.txt" becomes
            // "stats.txt.slk", and "stats" becomes "stats.slk".
            if (String.IsNullOrWhiteSpace(extension) || !String.Equals(extension, ".slk", StringComparison.CurrentCultureIgnoreCase))
            {
                fichierPath += ".slk";
            }
            return fichierPath;
        }


        /// <summary>DonnerAliasProvenanceEcriture</summary>
        public static string DonnerAliasProvenanceEcriture(ProvenanceEcriture provenance)
        {
            // Builds the alias by joining the NbEcriEmetteur prefix to the resource identifier
            // that EnumHelper returns for the provenance.
            return NbEcriEmetteur + EnumHelper.GetResourceId<ProvenanceEcriture>(provenance);
        }


        /// <summary>Donne les valeurs d'une enumeration </summary>
        public static IEnumerable<T> DonnerCollectionValeurEnum<T>() where T : struct
        {
            // This is a lazy iterator that yields values in the order Enum.GetValues returns them.
            // The general file's header and its data rows both take their provenance column order
            // from this sequence, which keeps each cell under its title.
            foreach (var valeur in Enum.GetValues(typeof(T)))
            {
                yield return (T)valeur;
            }
        }


        /// <summary>CreerFichierSLK</summary>
        public static void CreerFichierSLK(string fichierPath, StatistiqueEcriture donnees, int nbLigneExo, int nbLigneAgroedi, bool estDebutFichier, bool estFinFichier)
        {
            // The general file is always appended to, and an existing file is never truncated. A
            // caller that starts a new export with estDebutFichier set must therefore make sure
            // the path does not already hold older content.
            File.AppendAllText(fichierPath, ContenuFichierGeneral(donnees, nbLigneExo, estDebutFichier, estFinFichier), Encoding.Default);
            // The second file shares the directory and extension of the first one, with the
            // resource suffix inserted before the extension. The parameter is reused from here on,
            // so every later use refers to that second file.
            fichierPath = Path.GetDirectoryName(fichierPath) + "/" + Path.GetFileNameWithoutExtension(fichierPath) + ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.StatistiquesEcriture.SuffixeFichierAgroEdi") + Path.GetExtension(fichierPath);
            var estFichierAgroEdiExistant = File.Exists(fichierPath);
            // The electronic exchange file is created only when a batch has such entries; its
            // header is written when it is created, and the final call closes it if it exists.
            if (donnees.StatistiquesEcritureAgroedi.Count != 0 || (estFinFichier && estFichierAgroEdiExistant))
            {
                // The header is written when this is the first batch or when the file does not yet
                // exist. A file that is first created on a later batch therefore still opens with
                // its ID and column records.
                File.AppendAllText(fichierPath, ContenuFichierAgroEdi(donnees, nbLigneAgroedi, estDebutFichier || !estFichierAgroEdiExistant, estFinFichier), Encoding.Default);
            }
        }


        /// <summary>
        /// nbPassage is the last row already used. The data rows start at nbPassage + 1, and the
        /// number reached is not returned, so the caller has to track it between batches.
        /// </summary>
        private static string ContenuFichierGeneral(StatistiqueEcriture donnees, int nbPassage, bool estDebutFichier, bool estFinFichier)
        {
            var listeProvenance = DonnerCollectionValeurEnum<ProvenanceEcriture>().ToList();

            var contenuFichier = new StringBuilder();
            if (estDebutFichier)
            {
                // "ID" opens a SYLK file, and it must come before any cell record. That is why it
                // is emitted only when estDebutFichier is set.
                contenuFichier.AppendLine("ID;P");
                contenuFichier.AppendLine("F;DG0L10");
                contenuFichier.Append(DefinirColonneFichierGeneral(listeProvenance));
            }
            contenuFichier.Append(ValoriserDonneesFichierGeneral(donnees, listeProvenance, nbPassage));
            if (estFinFichier)
            {
                // "E" ends the SYLK file. It is appended without a line break, so only the final
                // batch may set estFinFichier; content appended after it would follow the end
                // record.
                contenuFichier.Append("E");
            }
            return contenuFichier.ToString();
        }


        #region Méthodes de remplissage du fichier slk commune
        private static string DonnerEnteteColonne()
        {
            return "C";
        }


        private static string DonnerColonne(int numColonne)
        {
            return ";X" + numColonne.ToString();
        }


        private static string DonnerLigne(int numLigne)
        {
            return ";Y" + numLigne.ToString();
        }


        /// <summary>
        /// The value is wrapped in double quotes, which marks the cell as text. A null value
        /// concatenates as an empty string, which gives ;K"".
        /// </summary>
        private static string DonnerDonnéeTypeText(string valeur)
        {
            return ";K\"" + valeur + "\"";
        }


        /// <summary>
        /// Writes the value unquoted, so it is read as a number. The caller is responsible for the
        /// number's textual format.
        /// </summary>
        private static string DonnerDonnéeTypeNombre(string valeur)
        {
            return ";K" + valeur;
        }
        #endregion


        #region Gestion du fichier général
        private static string DefinirColonneFichierGeneral(List<ProvenanceEcriture> listeProvenance)
        {
            var numColonne = 0;
            var colonneDefinie = new StringBuilder();
            // The eleven fixed title cells all sit on row 1, columns 1 to 11. The numbered data
            // rows written by ValoriserDonneesFichierGeneral use the same columns.
            colonneDefinie.AppendLine(DonnerEnteteColonne() + DonnerLigne(1) + DonnerColonne(1) + DonnerDonnéeTypeText(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.StatistiquesEcriture.ColonneCodeDossier")));
            colonneDefinie.AppendLine(DonnerEnteteColonne() + DonnerLigne(1) + DonnerColonne(2) + DonnerDonnéeTypeText(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.StatistiquesEcriture.ColonneLibDossier")));
            colonneDefinie.AppendLine(DonnerEnteteColonne() + DonnerLigne(1) + DonnerColonne(3) + DonnerDonnéeTypeText(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.StatistiquesEcriture.ColonneColla")));
            colonneDefinie.AppendLine(DonnerEnteteColonne() + DonnerLigne(1) + DonnerColonne(4) + DonnerDonnéeTypeText(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.StatistiquesEcriture.ColonneDtFinExo")));
            colonneDefinie.AppendLine(DonnerEnteteColonne() + DonnerLigne(1) + DonnerColonne(5) + DonnerDonnéeTypeText(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.StatistiquesEcriture.ColonneNbJoursExo")));
            colonneDefinie.AppendLine(DonnerEnteteColonne() + DonnerLigne(1) + DonnerColonne(6) + DonnerDonnéeTypeText(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.StatistiquesEcriture.ColonneExocClos")));
            colonneDefinie.AppendLine(DonnerEnteteColonne() + DonnerLigne(1) + DonnerColonne(7) + DonnerDonnéeTypeText(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.StatistiquesEcriture.ColonneNbEcri")));
            colonneDefinie.AppendLine(DonnerEnteteColonne() + DonnerLigne(1) + DonnerColonne(8) + DonnerDonnéeTypeText(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.StatistiquesEcriture.ColonneNbMvt")));
            colonneDefinie.AppendLine(DonnerEnteteColonne() + DonnerLigne(1) + DonnerColonne(9) + DonnerDonnéeTypeText(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.StatistiquesEcriture.ColonneMoyenneMvt")));
            colonneDefinie.AppendLine(DonnerEnteteColonne() + DonnerLigne(1) + DonnerColonne(10) + DonnerDonnéeTypeText(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.StatistiquesEcriture.ColonneEcriAuto")));
            colonneDefinie.AppendLine(DonnerEnteteColonne() + DonnerLigne(1) + DonnerColonne(11) + DonnerDonnéeTypeText(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.StatistiquesEcriture.ColonneTauxRecoAutoGlobal")));

            // Each provenance column is numbered by the value's position in the list plus 12, not
            // by a running count. Skipping "Quelconque" therefore leaves its column number unused
            // instead of shifting later titles. The data loop uses the same formula.
            for (numColonne = 0; numColonne < listeProvenance.Count; numColonne++)
            {
                // The value is excluded by comparing its ToString name ordinally, so the match
                // depends on the exact, case-sensitive enum member name.
                if (!String.Equals(listeProvenance[numColonne].ToString(), "Quelconque", StringComparison.Ordinal))
                {
                    colonneDefinie.AppendLine(DonnerEnteteColonne() + DonnerLigne(1) + DonnerColonne(numColonne + 12) + DonnerDonnéeTypeText(EnumHelper.GetResourceString<ProvenanceEcriture>(listeProvenance[numColonne])));
                }
            }
            // After the loop, numColonne equals listeProvenance.Count. The two closing titles
            // therefore go to columns Count + 11 and Count + 12; with 5 provenances, that is
            // columns 16 and 17.
            colonneDefinie.AppendLine(DonnerEnteteColonne() + DonnerLigne(1) + DonnerColonne(numColonne + 11) + DonnerDonnéeTypeText(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.StatistiquesEcriture.ColonneOpValidees")));
            colonneDefinie.AppendLine(DonnerEnteteColonne() + DonnerLigne(1) + DonnerColonne(numColonne + 12) + DonnerDonnéeTypeText(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.StatistiquesEcriture.ColonneOpNonValidees")));
            return colonneDefinie.ToString();
        }


        /// <summary>
        /// numDeLigne is increased before each statistic is written. Passing 1 after the header row
        /// puts the first dossier on Y2, the next on Y3, and so on.
        /// </summary>
        private static string ValoriserDonneesFichierGeneral(StatistiqueEcriture donnees, List<ProvenanceEcriture> listeProvenance, int numDeLigne)
        {
            var ligneDonnees = new StringBuilder();
            var numColonne = 0;
            // Each exercise statistic takes up exactly one sheet row. An empty collection produces
            // no text, so such a batch adds only a header or end record when those flags are set.
            foreach (var statistique in donnees.StatistiquesEcritureExo)
            {
                numDeLigne++;
                ligneDonnees.AppendLine(DonnerEnteteColonne() + DonnerLigne(numDeLigne) + DonnerColonne(1) + DonnerDonnéeTypeText(statistique.CodeDossier.ToString(CultureInfo.CurrentCulture)));
                ligneDonnees.AppendLine(DonnerEnteteColonne() + DonnerLigne(numDeLigne) + DonnerColonne(2) + DonnerDonnéeTypeText(statistique.LibelleDossier != null ? statistique.LibelleDossier.ToString(CultureInfo.CurrentCulture) : ""));
                ligneDonnees.AppendLine(DonnerEnteteColonne() + DonnerLigne(numDeLigne) + DonnerColonne(3) + DonnerDonnéeTypeText(statistique.CollaResponsable));
                ligneDonnees.AppendLine(DonnerEnteteColonne() + DonnerLigne(numDeLigne) + DonnerColonne(4) + DonnerDonnéeTypeText(statistique.DateFinExo.ToShortDateString()));
                ligneDonnees.AppendLine(DonnerEnteteColonne() + DonnerLigne(numDeLigne) + DonnerColonne(5) + DonnerDonnéeTypeNombre(statistique.NbJoursExo.ToString(CultureInfo.InvariantCulture)));
                // The closed-exercise flag is written as the number 1 or 0.
                ligneDonnees.AppendLine(DonnerEnteteColonne() + DonnerLigne(numDeLigne) + DonnerColonne(6) + DonnerDonnéeTypeNombre(statistique.EstExoClos ? "1" : "0"));
                ligneDonnees.AppendLine(DonnerEnteteColonne() + DonnerLigne(numDeLigne) + DonnerColonne(7) + DonnerDonnéeTypeNombre(statistique.NbEcri.ToString(CultureInfo.CurrentCulture)));
                ligneDonnees.AppendLine(DonnerEnteteColonne() + DonnerLigne(numDeLigne) + DonnerColonne(8) + DonnerDonnéeTypeNombre(statistique.NbMvt.ToString(CultureInfo.InvariantCulture)));
                // InvariantCulture writes decimals with a point whatever the user's locale; for
                // example 12.5 stays "12.5" and not "12,5".
                ligneDonnees.AppendLine(DonnerEnteteColonne() + DonnerLigne(numDeLigne) + DonnerColonne(9) + DonnerDonnéeTypeNombre(statistique.NbMvtMoyen.ToString(CultureInfo.InvariantCulture)));
                ligneDonnees.AppendLine(DonnerEnteteColonne() + DonnerLigne(numDeLigne) + DonnerColonne(10) + DonnerDonnéeTypeNombre(statistique.PrcEcriAuto.ToString(CultureInfo.InvariantCulture)));
                ligneDonnees.AppendLine(DonnerEnteteColonne() + DonnerLigne(numDeLigne) + DonnerColonne(11) + DonnerDonnéeTypeNombre(statistique.TauxRecoRelBanAuto.ToString(CultureInfo.InvariantCulture)));

                for (numColonne = 0; numColonne < listeProvenance.Count; numColonne++)
                {
                    if (!String.Equals(listeProvenance[numColonne].ToString(), "Quelconque", StringComparison.Ordinal))
                    {
                        // Reads this statistic's count for the current provenance, using the enum
                        // value as the key, so that it lands in the column with the matching
                        // title.
                        var provenanceEcrituresValeur = statistique.ProvenancesEcritures[listeProvenance[numColonne]];
                        ligneDonnees.AppendLine(DonnerEnteteColonne() + DonnerLigne(numDeLigne) + DonnerColonne(numColonne + 12) + DonnerDonnéeTypeNombre(provenanceEcrituresValeur.ToString(CultureInfo.CurrentCulture)));
                    }
                }
                // These two cells reuse the closing column numbers from
                // DefinirColonneFichierGeneral, Count + 11 and Count + 12, once the inner loop has
                // left numColonne at Count.
                ligneDonnees.AppendLine(DonnerEnteteColonne() + DonnerLigne(numDeLigne) + DonnerColonne(numColonne + 11) + DonnerDonnéeTypeNombre(statistique.NbLigneRelBanValide.ToString(CultureInfo.InvariantCulture)));
                ligneDonnees.AppendLine(DonnerEnteteColonne() + DonnerLigne(numDeLigne) + DonnerColonne(numColonne + 12) + DonnerDonnéeTypeNombre(statistique.NbLigneRelBanNonValide.ToString(CultureInfo.InvariantCulture)));
            }

            return ligneDonnees.ToString();
        }
        #endregion


        #region Gestion du fichier AgroEdi
        /// <summary>
        /// Same layout as ContenuFichierGeneral, but with a fixed eight-column header. The data for
        /// this file comes from StatistiquesEcritureAgroedi and not from the exercise statistics.
        /// </summary>
        private static string ContenuFichierAgroEdi(StatistiqueEcriture donnees, int nbLigneAgroedi, bool estDebutFichier, bool estFinFichier)
        {
            var contenuFichier = new StringBuilder();
            if (estDebutFichier)
            {
                contenuFichier.AppendLine("ID;P");
                contenuFichier.AppendLine("F;DG0L10");
                contenuFichier.Append(DefinirColonneFichierAgroEdi());
            }
            contenuFichier.Append(ValoriserDonneesFichierAgroEdi(donnees, nbLigneAgroedi));
            if (estFinFichier)
            {
                contenuFichier.Append("E");
            }
            return contenuFichier.ToString();
        }


        /// <summary>
        /// Columns 1 to 4 repeat the general file's dossier and exercise titles. Column 5 is the
        /// entry label, and columns 6 to 8 are counts.
        /// </summary>
        private static string DefinirColonneFichierAgroEdi()
        {
            var colonneDefinie = new StringBuilder();
            colonneDefinie.AppendLine(DonnerEnteteColonne() + DonnerLigne(1) + DonnerColonne(1) + DonnerDonnéeTypeText(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.StatistiquesEcriture.ColonneCodeDossier")));
            colonneDefinie.AppendLine(DonnerEnteteColonne() + DonnerLigne(1) + DonnerColonne(2) + DonnerDonnéeTypeText(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.StatistiquesEcriture.ColonneLibDossier")));
            colonneDefinie.AppendLine(DonnerEnteteColonne() + DonnerLigne(1) + DonnerColonne(3) + DonnerDonnéeTypeText(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.StatistiquesEcriture.ColonneColla")));
            colonneDefinie.AppendLine(DonnerEnteteColonne() + DonnerLigne(1) + DonnerColonne(4) + DonnerDonnéeTypeText(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.StatistiquesEcriture.ColonneDtFinExo")));
            colonneDefinie.AppendLine(DonnerEnteteColonne() + DonnerLigne(1) + DonnerColonne(5) + DonnerDonnéeTypeText(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.StatistiquesEcriture.ColonneLibEcri")));
            colonneDefinie.AppendLine(DonnerEnteteColonne() + DonnerLigne(1) + DonnerColonne(6) + DonnerDonnéeTypeText(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.StatistiquesEcriture.ColonneNbEcri")));
            colonneDefinie.AppendLine(DonnerEnteteColonne() + DonnerLigne(1) + DonnerColonne(7) + DonnerDonnéeTypeText(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.StatistiquesEcriture.ColonneNbMvt")));
            colonneDefinie.AppendLine(DonnerEnteteColonne() + DonnerLigne(1) + DonnerColonne(8) + DonnerDonnéeTypeText(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.StatistiquesEcriture.ColonneMoyenneMvt")));
            return colonneDefinie.ToString();
        }


        /// <summary>
        /// nbDeLigne works like numDeLigne in the general file. It is the last row already written,
        /// and each statistic increases it before its cells are built.
        /// </summary>
        private static string ValoriserDonneesFichierAgroEdi(StatistiqueEcriture donnees, int nbDeLigne)
        {
            var ligneDonnees = new StringBuilder();
            foreach (var statistique in donnees.StatistiquesEcritureAgroedi)
            {
                nbDeLigne++;
                ligneDonnees.AppendLine(DonnerEnteteColonne() + DonnerLigne(nbDeLigne) + DonnerColonne(1) + DonnerDonnéeTypeText(statistique.CodeDossier.ToString(CultureInfo.CurrentCulture)));
                ligneDonnees.AppendLine(DonnerEnteteColonne() + DonnerLigne(nbDeLigne) + DonnerColonne(2) + DonnerDonnéeTypeText(statistique.LibelleDossier));
                ligneDonnees.AppendLine(DonnerEnteteColonne() + DonnerLigne(nbDeLigne) + DonnerColonne(3) + DonnerDonnéeTypeText(statistique.CollaResponsable));
                ligneDonnees.AppendLine(DonnerEnteteColonne() + DonnerLigne(nbDeLigne) + DonnerColonne(4) + DonnerDonnéeTypeText(statistique.DateFinExo.ToShortDateString()));
                ligneDonnees.AppendLine(DonnerEnteteColonne() + DonnerLigne(nbDeLigne) + DonnerColonne(5) + DonnerDonnéeTypeText(statistique.LibelleEcri));
                ligneDonnees.AppendLine(DonnerEnteteColonne() + DonnerLigne(nbDeLigne) + DonnerColonne(6) + DonnerDonnéeTypeNombre(statistique.NbEcri.ToString(CultureInfo.InvariantCulture)));
                ligneDonnees.AppendLine(DonnerEnteteColonne() + DonnerLigne(nbDeLigne) + DonnerColonne(7) + DonnerDonnéeTypeNombre(statistique.NbMvt.ToString(CultureInfo.InvariantCulture)));
                // The average is rounded to two places through the RoundOff kind before being
                // formatted with InvariantCulture.
                ligneDonnees.AppendLine(DonnerEnteteColonne() + DonnerLigne(nbDeLigne) + DonnerColonne(8) + DonnerDonnéeTypeNombre(Math.Round(Math.RoundKind.RoundOff, statistique.NbMvtMoyen, 2).ToString(CultureInfo.InvariantCulture)));
            }
            return ligneDonnees.ToString();
        }

        #endregion
        #region Méthodes AVP
        /// <summary>Découpe une liste de dossiers en sous-listes d'au plus seuil dossiers</summary>
        public static List<List<Dossier>> DecouperEnSousListe(List<Dossier> listeDossier, int seuil)
        {
            // A null list or a threshold of zero or less returns null instead of an empty list.
            // Callers must tell that case apart from an empty input list, which returns an empty
            // result.
            var resultat = (listeDossier != null) && (seuil > 0) ? new List<List<Dossier>>() : null;
            if (resultat != null)
            {
                // Integer division counts the full chunks. For example, 7 dossiers with a
                // threshold of 3 give 2 full chunks, covering indexes 0–2 and 3–5.
                int nbListe = listeDossier.Count / seuil;
                for (int cpt = 0; cpt < nbListe; cpt++)
                {
                    // GetRange returns a new list holding the same Dossier references, so chunks
                    // can be changed in size without touching listeDossier. The dossier objects
                    // themselves are still shared.
                    resultat.Add(listeDossier.GetRange(cpt * seuil, seuil));
                }
                if (listeDossier.Count % seuil != 0)
                {
                    // Only a non-zero remainder adds a last, shorter chunk. In the example of 7
                    // and 3, this is index 6 alone; when the count is an exact multiple, no empty
                    // chunk is added.
                    resultat.Add(listeDossier.GetRange(nbListe * seuil, listeDossier.Count - (nbListe * seuil)));
                }
            }
            return resultat;
        }
        #endregion
    }
}
