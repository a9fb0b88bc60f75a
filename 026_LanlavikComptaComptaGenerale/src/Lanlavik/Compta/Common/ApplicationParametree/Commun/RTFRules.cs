/*
 * Concatenates two RTF documents with a separator by loading them into RTF trees and merging them
 * into a fixed template at two placeholders. Escape sequences typed in the separator become a
 * marker before the merge and RTF paragraph breaks after it. A colour table is added to the second
 * document when it has none.
 */
using System;
using System.Text.RegularExpressions;

using Lanlavik.Data.Internal.Core;
using Lanlavik;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    public static class RTFRules
    {
        public static string CaractereFinDeFormule { get; } = "35ad4639-37d3-4838-9991-3ebbdbd82deb";

        public static string CaractereDebutDeFormule { get; } = "1aa9951f-162a-4a33-91ea-c00682268f5b";

        public static string TagFinDeFormule { get; } = "|>";

        public static string TagDebutDeFormule { get; } = "<|";

        #region gestion des fonctions texte enrichi
        /// <summary>
        /// $doc1$ and $doc2$ receive the first and second documents, and the second follows an
        /// italic switch. The colour table here matches the one added by AjouterColortableSiAbsent.
        /// </summary>
        private static string _concatenationTemplateString = "{\\rtf1\\ansi\\ansicpg1252\\deff0\\nouicompat\\deflang1036{\\fonttbl{\\f0\\fnil\\fcharset0 Calibri;}}\r\n{\\colortbl;\\red0\\green0\\blue0;\\red255\\green255\\blue255;\\red255\\green0\\blue0;}\r\n{\\*\\generator Riched20 10.0.17134}\\viewkind4\\uc1 \r\n\\pard\\nowidctlpar\\sa200\\sl276\\slmult1\\highlight1\\f0\\fs22\\lang12 $doc1$\\cf2\\highlight0\\cf0\\highlight3\\i $doc2$\\highlight0\\i0\\par\\pard\\sa200\\sl276\\slmult1\\f1\\par}";

        private static string _signalFinDeLigne = "|8b70cd1-c0a2-410a-90c1-ab7ae274fecb|";

        private static string _finDeDoc = "}}";

        /// <summary>
        /// When there is no \colortbl group, inserts the colour table right after "}}". Replace
        /// acts on every occurrence, so each "}}" gets one. Null becomes empty, and text without
        /// "}}" is returned unchanged.
        /// </summary>
        private static string AjouterColortableSiAbsent(string rtf)
        {
            if (string.IsNullOrEmpty(rtf))
            {
                rtf = string.Empty;
            }

            string colorTable = "{\\colortbl;\\red0\\green0\\blue0;\\red255\\green255\\blue255;\\red255\\green0\\blue0;}";
            int indexFinDeDocument = rtf.IndexOf(_finDeDoc);
            if (!rtf.Contains("{\\colortbl") && indexFinDeDocument >= 0)
            {
                return rtf.Replace(
                    rtf.Substring(indexFinDeDocument, _finDeDoc.Length),
                    string.Format("{0}{1}", _finDeDoc, colorTable));
            }

            return rtf;
        }

        /// <summary>
        /// Returns rtf1 untouched when either document is null or empty. Example: a separator typed
        /// as x\n is appended to the first document's last paragraph and ends up as x\par in the
        /// result.
        /// </summary>
        public static string ConcatenerChainesTexteEnrichi(string rtf1, string rtf2, string separateur)
        {
            string rtf = rtf1;
            RtfMerger merger = new RtfMerger();

            RtfTree templateTree = new RtfTree();
            templateTree.LoadRtfText(_concatenationTemplateString);
            merger.Template = templateTree;
            if (!string.IsNullOrEmpty(rtf1) && !string.IsNullOrEmpty(rtf2))
            {
                separateur = TraiterSequencesDEchappement(separateur);
                RtfTree firstDoc = new RtfTree();

                // suppression du dernier \par pour que le séparateur soit sur la même ligne
                firstDoc.LoadRtfText(rtf1.ReplaceLast("\\par}", string.Format(" {0}", separateur) + "}"));

                RtfTree secondDoc = new RtfTree();
                secondDoc.LoadRtfText(AjouterColortableSiAbsent(rtf2));

                merger.AddPlaceHolder("$doc1$", firstDoc);
                merger.AddPlaceHolder("$doc2$", secondDoc);

                rtf = TraiterCaracteresSpeciaux(merger.Merge(true).Rtf);
            }

            return rtf;
        }

        private static string TraiterCaracteresSpeciaux(string rtf)
        {
            if (!string.IsNullOrEmpty(rtf))
            {
                rtf = rtf.Replace(_signalFinDeLigne, "\\par");
            }

            return rtf;
        }

        /// <summary>
        /// Turns the typed two-character sequences \r and \n into the line-break marker, and \t
        /// into the RTF \tab control word plus the space that ends it.
        /// </summary>
        private static string TraiterSequencesDEchappement(string separateur)
        {
            if (!string.IsNullOrEmpty(separateur))
            {
                separateur = separateur.Replace("\\r", _signalFinDeLigne); // Retour chariot
                separateur = separateur.Replace("\\n", _signalFinDeLigne); // Nouvelle ligne
                separateur = Regex.Replace(separateur, @"\\t", "\\tab ", RegexOptions.None, Constants.RegexDefaultMatchTimeout); // Tabulation
            }
            return separateur;
        }
        #endregion gestion des fonctions texte enrichi
    }
}
