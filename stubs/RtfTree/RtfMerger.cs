// Stand-in for the RTF tree library (NRtfTree: RtfTree, RtfMerger) that the suite carried under
// Lanlavik.Data.Internal.Core and that no package registry serves: puts RTF documents in the place of
// text markers of a template. Each document's body (its text without its header: font and colour
// tables, style sheet, information, generator) takes the marker's place in a group of its own; its
// fonts and colours are added to the template's tables, and the numbers its body gives them follow.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Data.Internal.Core
{
    public class RtfMerger
    {
        private static readonly string[] HeaderGroups = { "fonttbl", "colortbl", "stylesheet", "info", "listtable", "listoverridetable" };
        private static readonly string[] HeaderKeywords = { "rtf", "ansi", "mac", "pc", "pca", "ansicpg", "deff", "deflang", "deflangfe", "nouicompat" };
        private static readonly string[] ColorKeywords = { "cf", "cb", "highlight", "chcbpat", "chcfpat", "cbpat", "cfpat" };

        private readonly List<KeyValuePair<string, RtfTree>> _placeHolders = new List<KeyValuePair<string, RtfTree>>();

        /// <summary>
        /// Document qui porte les marqueurs.
        /// </summary>
        public RtfTree Template { get; set; }

        /// <summary>
        /// Le document <paramref name="docToInsert"/> prendra la place du texte <paramref name="placeHolder"/> du modèle.
        /// </summary>
        public void AddPlaceHolder(string placeHolder, RtfTree docToInsert)
        {
            if (string.IsNullOrEmpty(placeHolder))
            {
                throw new ArgumentNullException("placeHolder");
            }
            _placeHolders.Add(new KeyValuePair<string, RtfTree>(placeHolder, docToInsert));
        }

        /// <summary>
        /// Nouveau document : le modèle où chaque marqueur est remplacé par son document ; avec
        /// <paramref name="removeLastPar"/>, le dernier paragraphe de chaque document n'est pas fermé.
        /// </summary>
        public RtfTree Merge(bool removeLastPar)
        {
            if (Template == null)
            {
                throw new InvalidOperationException("Le modèle de la fusion n'est pas donné.");
            }
            List<RtfToken> result = Template.Tokens.Select(t => t.Clone()).ToList();
            foreach (KeyValuePair<string, RtfTree> placeHolder in _placeHolders)
            {
                List<RtfToken> body = Import(result, placeHolder.Value, removeLastPar);
                for (int i = 0; i < result.Count; i++)
                {
                    RtfToken token = result[i];
                    int position = token.Kind == RtfTokenKind.Text ? token.Name.IndexOf(placeHolder.Key, StringComparison.Ordinal) : -1;
                    if (position < 0)
                    {
                        continue;
                    }
                    List<RtfToken> replacement = new List<RtfToken>();
                    if (position > 0)
                    {
                        replacement.Add(new RtfToken { Kind = RtfTokenKind.Text, Name = token.Name.Substring(0, position) });
                    }
                    replacement.Add(new RtfToken { Kind = RtfTokenKind.GroupStart });
                    replacement.AddRange(body.Select(t => t.Clone()));
                    replacement.Add(new RtfToken { Kind = RtfTokenKind.GroupEnd });
                    string after = token.Name.Substring(position + placeHolder.Key.Length);
                    if (after.Length > 0)
                    {
                        replacement.Add(new RtfToken { Kind = RtfTokenKind.Text, Name = after });
                    }
                    result.RemoveAt(i);
                    result.InsertRange(i, replacement);
                    i += replacement.Count - 1;
                }
            }
            return new RtfTree { Tokens = result };
        }

        /// <summary>
        /// Corps du document, ses polices et couleurs ajoutées aux tables de <paramref name="target"/>.
        /// </summary>
        private static List<RtfToken> Import(List<RtfToken> target, RtfTree document, bool removeLastPar)
        {
            List<RtfToken> source = document == null ? new List<RtfToken>() : document.Tokens;
            Dictionary<int, int> fonts = MergeFonts(target, source);
            Dictionary<int, int> colors = MergeColors(target, source);

            List<RtfToken> body = new List<RtfToken>();
            int lastPar = -1;
            int end = source.Count > 0 && source[0].Kind == RtfTokenKind.GroupStart ? RtfToken.GroupEnd(source, 0) : source.Count;
            for (int i = source.Count > 0 && source[0].Kind == RtfTokenKind.GroupStart ? 1 : 0; i < end && i < source.Count; i++)
            {
                RtfToken token = source[i];
                if (token.Kind == RtfTokenKind.GroupStart && IsHeaderGroup(source, i))
                {
                    i = RtfToken.GroupEnd(source, i);
                    continue;
                }
                if (token.Kind == RtfTokenKind.Keyword && HeaderKeywords.Contains(token.Name))
                {
                    continue;
                }
                if (token.Kind == RtfTokenKind.GroupStart)
                {
                    int groupEnd = RtfToken.GroupEnd(source, i);
                    for (int j = i; j <= groupEnd; j++)
                    {
                        body.Add(Renumber(source[j], fonts, colors));
                    }
                    i = groupEnd;
                    continue;
                }
                if (token.IsKeyword("par"))
                {
                    lastPar = body.Count;
                }
                body.Add(Renumber(token, fonts, colors));
            }
            if (removeLastPar && lastPar >= 0)
            {
                body.RemoveAt(lastPar);
            }
            return body;
        }

        private static bool IsHeaderGroup(List<RtfToken> tokens, int start)
        {
            if (start + 1 >= tokens.Count)
            {
                return false;
            }
            RtfToken first = tokens[start + 1];
            return (first.Kind == RtfTokenKind.Keyword && HeaderGroups.Contains(first.Name))
                || (first.Kind == RtfTokenKind.Symbol && first.Name == "*");
        }

        private static RtfToken Renumber(RtfToken token, Dictionary<int, int> fonts, Dictionary<int, int> colors)
        {
            RtfToken copy = token.Clone();
            int number;
            if (copy.Kind == RtfTokenKind.Keyword && copy.HasParameter)
            {
                if (copy.Name == "f" && fonts.TryGetValue(copy.Parameter, out number))
                {
                    copy.Parameter = number;
                }
                else if (ColorKeywords.Contains(copy.Name) && colors.TryGetValue(copy.Parameter, out number))
                {
                    copy.Parameter = number;
                }
            }
            return copy;
        }

        /// <summary>
        /// Ajoute à la table des polices de <paramref name="target"/> celles de <paramref name="source"/> qu'elle n'a
        /// pas (même description) ; rend le numéro que chaque police de la source prend dans la cible.
        /// </summary>
        private static Dictionary<int, int> MergeFonts(List<RtfToken> target, List<RtfToken> source)
        {
            Dictionary<int, int> map = new Dictionary<int, int>();
            int targetTable = FindTable(target, "fonttbl");
            int sourceTable = FindTable(source, "fonttbl");
            if (targetTable < 0 || sourceTable < 0)
            {
                return map;
            }
            List<KeyValuePair<int, List<RtfToken>>> targetFonts = ReadFonts(target, targetTable);
            int next = targetFonts.Count == 0 ? 0 : targetFonts.Max(f => f.Key) + 1;
            foreach (KeyValuePair<int, List<RtfToken>> font in ReadFonts(source, sourceTable))
            {
                string description = FontDescription(font.Value);
                KeyValuePair<int, List<RtfToken>> same = targetFonts.FirstOrDefault(f => FontDescription(f.Value) == description);
                if (same.Value != null)
                {
                    map[font.Key] = same.Key;
                    continue;
                }
                List<RtfToken> entry = font.Value.Select(t => t.Clone()).ToList();
                entry.First(t => t.IsKeyword("f")).Parameter = next;
                target.InsertRange(RtfToken.GroupEnd(target, targetTable), entry);
                targetFonts.Add(new KeyValuePair<int, List<RtfToken>>(next, entry));
                map[font.Key] = next++;
            }
            return map;
        }

        private static List<KeyValuePair<int, List<RtfToken>>> ReadFonts(List<RtfToken> tokens, int table)
        {
            List<KeyValuePair<int, List<RtfToken>>> fonts = new List<KeyValuePair<int, List<RtfToken>>>();
            int end = RtfToken.GroupEnd(tokens, table);
            for (int i = table + 2; i < end; i++)
            {
                if (tokens[i].Kind != RtfTokenKind.GroupStart)
                {
                    continue;
                }
                int entryEnd = RtfToken.GroupEnd(tokens, i);
                List<RtfToken> entry = tokens.GetRange(i, entryEnd - i + 1);
                RtfToken number = entry.FirstOrDefault(t => t.IsKeyword("f") && t.HasParameter);
                if (number != null)
                {
                    fonts.Add(new KeyValuePair<int, List<RtfToken>>(number.Parameter, entry));
                }
                i = entryEnd;
            }
            return fonts;
        }

        private static string FontDescription(List<RtfToken> entry)
        {
            return RtfToken.Write(entry.Where(t => !t.IsKeyword("f")));
        }

        /// <summary>
        /// Ajoute à la table des couleurs de <paramref name="target"/> celles de <paramref name="source"/> qu'elle n'a
        /// pas ; rend l'indice que chaque couleur de la source prend dans la cible (0, la couleur automatique, reste 0).
        /// </summary>
        private static Dictionary<int, int> MergeColors(List<RtfToken> target, List<RtfToken> source)
        {
            Dictionary<int, int> map = new Dictionary<int, int> { { 0, 0 } };
            int targetTable = FindTable(target, "colortbl");
            int sourceTable = FindTable(source, "colortbl");
            if (sourceTable < 0 || targetTable < 0)
            {
                return map;
            }
            List<string> targetColors = ReadColors(target, targetTable);
            List<string> sourceColors = ReadColors(source, sourceTable);
            for (int index = 1; index < sourceColors.Count; index++)
            {
                int found = targetColors.IndexOf(sourceColors[index], 1);
                if (found < 0)
                {
                    List<RtfToken> entry = RtfToken.Parse(sourceColors[index]);
                    entry.Add(new RtfToken { Kind = RtfTokenKind.Text, Name = ";" });
                    target.InsertRange(RtfToken.GroupEnd(target, targetTable), entry);
                    targetColors.Add(sourceColors[index]);
                    found = targetColors.Count - 1;
                }
                map[index] = found;
            }
            return map;
        }

        /// <summary>
        /// Entrées de la table des couleurs (chacune écrite en RTF), la première étant la couleur automatique.
        /// </summary>
        private static List<string> ReadColors(List<RtfToken> tokens, int table)
        {
            List<string> colors = new List<string>();
            List<RtfToken> current = new List<RtfToken>();
            int end = RtfToken.GroupEnd(tokens, table);
            for (int i = table + 2; i < end; i++)
            {
                RtfToken token = tokens[i];
                if (token.Kind == RtfTokenKind.Text)
                {
                    for (int count = token.Name.Count(c => c == ';'); count > 0; count--)
                    {
                        colors.Add(RtfToken.Write(current));
                        current.Clear();
                    }
                }
                else if (token.Kind == RtfTokenKind.Keyword)
                {
                    current.Add(token);
                }
            }
            return colors;
        }

        private static int FindTable(List<RtfToken> tokens, string name)
        {
            for (int i = 0; i + 1 < tokens.Count; i++)
            {
                if (tokens[i].Kind == RtfTokenKind.GroupStart && tokens[i + 1].IsKeyword(name))
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
