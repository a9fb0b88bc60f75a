/*
 * Splits one imported text line into raw column values and ties each value to its configured
 * column. IdentifierColonne picks the split by the file structure: by separator characters,
 * optionally merging pieces held between a text delimiter, or by fixed end positions. Both paths
 * then pass through RealiseCorrespondanceAvecColonneParametrees, which numbers the values and
 * attaches the Colonne whose OrdreBrut equals that number. Other helpers rebuild the single
 * configured segment from the folder's own column settings, and detect whether the file has entry
 * segments.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Collaboratif;
    using Collaboratif.Enumerations;
    using Enumerations;
    using Data;

    /// <summary>Gestion du fonctionnement des imports paramétrables</summary>
    public class IdentifierColonnesRules : IIdentifierColonnesRules
    {
        /// <summary>Premier index de numérotation de colonne</summary>
        public static readonly int PremierIndexNumerotationColonneLargeurFixe = 0;

        /// <summary>Premier index de numérotation de colonne</summary>
        public static readonly int PremierIndexNumerotationColonneDelemite = 1;

        /// <summary>Premier index de numérotation de ligne</summary>
        public static readonly int PremierIndexNumerotationLigne = 1;

        /// <summary>Identifie les colonnes</summary>
        /// <param name="interfaceDossier"></param>
        /// <param name="importLigne"></param>
        /// <param name="estFichierSegmente"></param>
        /// <returns></returns>
        public List<ImportValeurChamps> IdentifierColonne(InterfaceDossier interfaceDossier, ImportLigne importLigne, bool estFichierSegmente)
        {
            List<ImportValeurChamps> listeColonneValChamps;
            // Any structure other than Delimitee or LargeurFixe gives an empty list, so the line
            // produces no columns and no mapping.
            switch (interfaceDossier.InterfaceParametrage.IpaStructureFichier)
            {
                case StructureFichier.Delimitee:
                    listeColonneValChamps = DecouperAvecDelimiteurs(interfaceDossier, importLigne, estFichierSegmente);
                    break;
                case StructureFichier.LargeurFixe:
                    listeColonneValChamps = DecouperAvecLargeurFixe(interfaceDossier, importLigne, estFichierSegmente);
                    break;
                default:
                    listeColonneValChamps = new List<ImportValeurChamps>();
                    break;
            }

            return listeColonneValChamps;
        }

        /// <summary>Decouper les colonnes à partir des délimiteurs</summary>
        /// <param name="interfaceDossier"></param>
        /// <param name="importLigne"></param>
        /// <param name="estFichierSegmente"></param>
        /// <returns></returns>
        public List<ImportValeurChamps> DecouperAvecDelimiteurs(InterfaceDossier interfaceDossier, ImportLigne importLigne, bool estFichierSegmente)
        {
            List<ImportValeurChamps> colonnes =new List<ImportValeurChamps>();
            // The separators come from the line's own segment flags, so importLigne.Segment must
            // be set here.
            List<char> listeSeparateur = ObtenirListeSeparateur(importLigne.Segment);
            string[] listeValeurCol;

            // With no separator flag set, the whole line becomes one value, which the mapping step
            // numbers 1.
            if (listeSeparateur.Count == 0)
            {
                // Stocker la ligne dans une seule colonne
                listeValeurCol = new List<string> { importLigne.Ligne }.ToArray();
            }
            else
            {
                // Split keeps empty entries and treats every listed character as a separator. For
                // example, "A;;B" split on ';' gives "A", "", "B".
                listeValeurCol = importLigne.Ligne.Split(listeSeparateur.ToArray());
                if (importLigne != null)
                {
                    // The delimiter correction runs only when TexteDelimiteur still has characters
                    // after trimming.
                    if (importLigne.Segment?.TexteDelimiteur != null && importLigne.Segment.TexteDelimiteur.Trim().IsNotNullOrEmpty())
                    {
                        // Split does not report which separator it consumed, so the characters are
                        // recovered here. The correction step needs them to rejoin pieces that
                        // belong inside delimited text.
                        var listeSeparateurLigne = ExtraireSeparateurColonne(listeValeurCol, importLigne.Ligne);
                        listeValeurCol = CorrigerDecoupageSelonDelimiteur(listeValeurCol, importLigne.Segment.TexteDelimiteur, listeSeparateurLigne);
                    }
                }
            }

            AjouterNouvellesColonnes(colonnes, listeValeurCol);

            colonnes = RealiseCorrespondanceAvecColonneParametrees(interfaceDossier, colonnes, importLigne, estFichierSegmente);

            return colonnes;
        }

        /// <summary>Extraire les séparateurs entre les colonnes</summary>
        /// <param name="colonnes"></param>
        /// <param name="ligne"></param>
        /// <returns></returns>
        private List<string> ExtraireSeparateurColonne(string[] colonnes, string ligne)
        {
            var listeSeparateurLigne = new List<string>();
            int longueurCols = 0;

            // Each separator consumed by Split is exactly one character, so the separator after
            // piece i sits at the sum of earlier piece lengths plus one per earlier separator. For
            // "A;B,C" the offsets 1, 3 and 5 give ';', ',' and "" (end of line), one entry per
            // piece.
            for (int index = 0; index < colonnes.Length; index++)
            {
                longueurCols += colonnes[index].Length;
                if (ligne.Length > longueurCols)
                {
                    listeSeparateurLigne.Add(ligne.Substring(longueurCols, 1));
                    longueurCols++;
                }
                else
                {
                    listeSeparateurLigne.Add(string.Empty);
                }
            }

            return listeSeparateurLigne;
        }

        /// <summary>Rempli une liste des séparateurs du segment</summary>
        /// <param name="segment"></param>
        /// <returns></returns>
        private List<char> ObtenirListeSeparateur(Collaboratif.Segment segment)
        {
            var listeSeparateur = new List<char>();

            // Split does not depend on the order of separators, so the sequence in which the flags
            // are checked has no effect.
            if (segment.EstSeparateurEspace)
            {
                listeSeparateur.Add(' ');
            }

            if (segment.EstSeparateurPointVirgule)
            {
                listeSeparateur.Add(';');
            }

            if (segment.EstSeparateurTabulation)
            {
                listeSeparateur.Add('\t');
            }

            if (segment.EstSeparateurVirgule)
            {
                listeSeparateur.Add(',');
            }

            // Every character of ListeSeparateurAutre becomes its own separator, but only when
            // EstSeparateurAutre is also set.
            if (segment.EstSeparateurAutre && segment.ListeSeparateurAutre.IsNotNullOrEmpty())
            {
                listeSeparateur.AddRange(segment.ListeSeparateurAutre.ToCharArray());
            }

            return listeSeparateur;
        }

        /// <summary>Corriger le découpage de ligne selon les délimiteurs</summary>
        /// <param name="colonnes"></param>
        /// <param name="texteDelimiteur">Symbole à supprimer de la ligne quand il se trouve en début et en fin de colonne</param>
        /// <param name="listeSeparateurLigne"></param>
        /// <remarks>
        /// Exemple de situation entraînant une erreur avec <see cref="string.Split(char[])"/> suivant la configuration du séparateur (ici " "):
        /// '&A AE  CH'
        /// Dans le cas où '&' est le texte délimiteur, ce qui se situe entre '&' '&' doit être conservé.
        /// Le résultat est
        /// '&A AE ' '' 'CH'
        /// L'objectif de cette méthode est d'avoir à la place
        /// '&A AE ' ' CH'
        /// </remarks>
        /// <returns></returns>
        private string[] CorrigerDecoupageSelonDelimiteur(string[] colonnes, string texteDelimiteur, List<string> listeSeparateurLigne)
        {
            var listeCols = new List<string>();
            var isDebutTexteDelimite = false;
            var colDataBuilder = new System.Text.StringBuilder();
            // This is a two-state scan: outside delimited text, each piece is kept or opens a run;
            // inside a run, pieces are appended until the closing delimiter appears. For example,
            // "&A B& C" split on ' ' gives "&A", "B&", "C". The first piece opens a run with "A".
            // The second piece appends " B&", the '&' is removed, and "A B" is emitted. Finally
            // "C" is kept.
            for (int index = 0; index < colonnes.Length; index++)
            {
                var colData = colonnes[index];
                if (isDebutTexteDelimite)
                {
                    // index - 1 is valid because a run can only be open after an earlier piece.
                    // The separator that Split removed is put back between the joined pieces.
                    colDataBuilder.AppendFormat("{0}{1}", listeSeparateurLigne[index - 1], colData);

                    // The opening delimiter was stripped when the run started, so the first match
                    // in the builder is the closing one. Text after it in the same piece stays in
                    // the column.
                    var indexFin = colDataBuilder.ToString().IndexOf(texteDelimiteur, StringComparison.InvariantCulture);
                    // Si on trouve la fin du texte délimité, on l'ajoute
                    if (indexFin >= 0)
                    {
                        // One character is removed at the match position.
                        colDataBuilder = colDataBuilder.Remove(indexFin, 1);

                        // Fin du texte délimité, on ajoute la colonne
                        listeCols.Add(colDataBuilder.ToString());
                        isDebutTexteDelimite = false;
                    }
                }
                else
                {
                    // A one-character prefix can equal only a delimiter that is exactly one
                    // character long. Empty pieces never open a run.
                    if (colData.Length > 0 && colData.Substring(0, 1).Equals(texteDelimiteur))
                    {
                       var indexFinTexteDelimite = colData.IndexOf(texteDelimiteur, 1, StringComparison.InvariantCulture);
                       // The opening and closing delimiter are in the same piece, e.g. "&AB&"
                       // becomes "AB". Any text after the closing delimiter is kept, e.g. "&A&x"
                       // becomes "Ax".
                       if (colData.Length > 1 && indexFinTexteDelimite >= 0)
                        {
                            colData = colData.Remove(indexFinTexteDelimite, 1);
                            // Texte délimité avec texteDelimiteur sur le début et la fin
                            listeCols.Add(colData.Substring(1));
                        }
                        else
                        {
                            // Début du texte délimité
                            isDebutTexteDelimite = true;
                            colDataBuilder.Clear();
                            colDataBuilder.Append(colData.Substring(1));
                        }
                    }
                    else
                    {
                        // Texte non délimité
                        listeCols.Add(colData);
                    }
                }
            }

            // Traitement dans le cas où il n'y a pas de texteDelimiteur en fin
            if (isDebutTexteDelimite)
            {
                // A run that never closes becomes the last column: everything after the opening
                // delimiter to the end of the line, with its separators restored.
                listeCols.Add(colDataBuilder.ToString());
            }

            return listeCols.ToArray();
        }

        /// <summary>Decouper les colonnes à partir de la largeur fixe</summary>
        /// <param name="interfaceDossier"></param>
        /// <param name="importLigne"></param>
        /// <param name="estFichierSegmente"></param>
        /// <returns></returns>
        public List<ImportValeurChamps> DecouperAvecLargeurFixe(InterfaceDossier interfaceDossier, ImportLigne importLigne, bool estFichierSegmente)
        {
            List<ImportValeurChamps> colonnes;
            int indexDeb;
            List<int> listeIndexLongueur;

            String ligne = importLigne.Ligne;

            colonnes = new List<ImportValeurChamps>();

            indexDeb = 0;

            // The Index values are exclusive end positions of each column, taken in list order.
            // They must not decrease, or Substring gets a negative length.
            listeIndexLongueur = importLigne.Segment.ListeColonneFin.Select(p => p.Index).ToList();
            // Text beyond the last end position becomes an extra column. For example, ends 3 and 5
            // on "ABCDEFG" become 3, 5, 7, giving "ABC", "DE", "FG".
            if (listeIndexLongueur.Count == 0
                || ligne.Length > listeIndexLongueur[listeIndexLongueur.Count - 1])
            {
                listeIndexLongueur.Add(ligne.Length);
            }

            // An empty line yields no values, so the mapping returns an empty list.
            if (!importLigne.Ligne.IsNullOrEmpty())
            {
                foreach (int indexLongueur in listeIndexLongueur)
                {
                    int indexFin = indexLongueur;

                    // End positions past a short line are clipped. With ends 3 and 5 on "ABCD",
                    // the values are "ABC" and "D". Further ends would produce empty strings.
                    if (indexFin > ligne.Length)
                    {
                        indexFin = ligne.Length;
                    }

                    colonnes.Add(new ImportValeurChamps { ValeurBrute = ligne.Substring(indexDeb, indexFin - indexDeb) });

                    indexDeb = indexFin;
                }
            }

            colonnes = RealiseCorrespondanceAvecColonneParametrees(interfaceDossier, colonnes, importLigne, estFichierSegmente);

            return colonnes;
        }

        /// <summary>Réalise la correspondance entre les colonnes et les colonnes parametree</summary>
        /// <param name="interfaceDossier"></param>
        /// <param name="listeColonneValChamps"></param>
        /// <param name="importLigne"></param>
        /// <param name="estFichierSegmente"></param>
        /// <returns></returns>
        public List<ImportValeurChamps> RealiseCorrespondanceAvecColonneParametrees(InterfaceDossier interfaceDossier, List<ImportValeurChamps> listeColonneValChamps, ImportLigne importLigne, bool estFichierSegmente)
        {
            var listeNumeroColonne = new Dictionary<int, Collaboratif.Colonne>();

            List<ImportValeurChamps> listeColonResult = new List<ImportValeurChamps>();

            // The columns are read from the configured segment whose CaractereDebut equals the
            // line segment's, compared ordinally. The first match wins. With no match, values are
            // numbered but none gets a ColAssociee.
            Collaboratif.Segment segment = interfaceDossier.InterfaceParametrage.ListeSegment.FirstOrDefault(p => string.Equals(p.CaractereDebut, importLigne.Segment.CaractereDebut, StringComparison.Ordinal));

            if (segment != null)
            {
                foreach (Collaboratif.Colonne col in segment.ListeColonne)
                {
                    // If two columns share an OrdreBrut, the later one replaces the earlier in the
                    // lookup.
                    listeNumeroColonne[col.OrdreBrut] = col;
                }
            }

            int indexColonne;

            // Numbering starts at 0 for fixed width and at 1 for delimited files. So the first
            // delimited value matches a column with OrdreBrut 1, and the first fixed-width value
            // matches OrdreBrut 0.
            if (interfaceDossier.InterfaceParametrage.IpaStructureFichier == StructureFichier.LargeurFixe)
            {
                indexColonne = PremierIndexNumerotationColonneLargeurFixe;
            }
            else
            {
                indexColonne = PremierIndexNumerotationColonneDelemite;
            }

            foreach (var col in listeColonneValChamps)
            {
                // A new object is built for each value, and only ValeurBrute is carried over from
                // the input.
                var colonneValeurCharge = new ImportValeurChamps { ValeurBrute = col.ValeurBrute };
                colonneValeurCharge.NumeroColonne = indexColonne;
                // For segmented files NumeroColonneApresSegments is left at its default here.
                if (!estFichierSegmente)
                {
                    colonneValeurCharge.NumeroColonneApresSegments = colonneValeurCharge.NumeroColonne;
                }

                if (listeNumeroColonne.ContainsKey(indexColonne))
                {
                    Collaboratif.Colonne colonneParametre = listeNumeroColonne[indexColonne];
                    colonneValeurCharge.ColAssociee = colonneParametre;
                }

                listeColonResult.Add(colonneValeurCharge);

                indexColonne++;
            }

            return listeColonResult;
        }

        /// <summary>Transforme <see cref="InterfaceDossierColonne"/> en un <see cref="Segment"/></summary>
        /// <param name="interfaceDossier"></param>
        /// <returns></returns>
        public Collaboratif.Segment TransformerListeInterfaceDossierColonneEnSegment(InterfaceDossier interfaceDossier)
        {
            var colonnePrarametree = new List<Collaboratif.Colonne>();
            Collaboratif.Segment segment = null;

            // A segment is returned only when there is exactly one configured segment, runtime
            // typing is allowed and the folder has its own columns; otherwise the result is null.
            if (interfaceDossier.InterfaceParametrage.ListeSegment.Count == 1)
            {
                var segmentIPA = interfaceDossier.InterfaceParametrage.ListeSegment[0];

                // The configured columns are copied first, because the next step replaces
                // ListeColonne on that same segment object, which stays in InterfaceParametrage.
                colonnePrarametree.AddRange(segmentIPA.ListeColonne);
                if (interfaceDossier.InterfaceParametrage.EstTypageColPossibleEnExec
                    && interfaceDossier.ListeInterfaceDossierColonne.IsNotNullOrEmpty())
                {
                    segment = segmentIPA;
                    segment.ListeColonne = new List<Collaboratif.Colonne>();

                    foreach (InterfaceDossierColonne colonneParametree in interfaceDossier.ListeInterfaceDossierColonne)
                    {
                        // Configured columns are matched to folder columns by column type enum.
                        // Matched Colonne objects are changed in place, and folder columns with no
                        // match are skipped. If two folder entries share a type, the same Colonne
                        // is updated again and added twice, keeping the later values.
                        Collaboratif.Colonne colTemp = colonnePrarametree.FirstOrDefault(p => p.TypeCol.EnumColonne == colonneParametree.TypeCol.EnumColonne);
                        if (colTemp != null)
                        {
                            // The folder number is shifted by one to fit the 1-based delimited
                            // numbering. For example, NumeroColonne 2 gives OrdreBrut 3.
                            colTemp.OrdreBrut = colonneParametree.NumeroColonne + 1;
                            colTemp.FormatDate = colonneParametree.FormatDate;
                            colTemp.TypeCol = colonneParametree.TypeCol;
                            segment.ListeColonne.Add(colTemp);
                        }
                    }
                }
            }

            return segment;
        }

        /// <summary>
        /// Ajoute de nouvelles colonnes
        /// </summary>
        /// <param name="listeColonne"></param>
        /// <param name="listeValeur"></param>
        private static void AjouterNouvellesColonnes(IList<ImportValeurChamps> listeColonne, IEnumerable<string> listeValeur)
        {
            // Each string becomes one value in the same order, with NumeroColonne and ColAssociee
            // left for the mapping step.
            foreach (string value in listeValeur)
            {
                listeColonne.Add(new ImportValeurChamps { ValeurBrute = value });
            }
        }

        /// <summary>Indique si le fichier importé est segmenté ou non</summary>
        /// <param name="interfaceDossier"></param>
        /// <returns></returns>
        public static bool EstFichierSegmente(InterfaceDossier interfaceDossier)
        {
            var result = false;
            // The scan stops at the first EcritureDebut or Ecriture segment. An empty segment list
            // gives false.
            foreach (var seg in interfaceDossier.InterfaceParametrage.ListeSegment)
            {
                // Faire boucle vu qu'il y'a plusieurs segments
                if (TypeSegment.EcritureDebut == seg.TypeSegment || TypeSegment.Ecriture == seg.TypeSegment)
                {
                    result = true;
                    break;
                }
            }

            return result;
        }
    }
}
