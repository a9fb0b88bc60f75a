using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Lanlavik.Compta.Common;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.PublicationFichier
{
    /// <summary>
    /// Règles métiers associées au paramétrage de la ged
    /// </summary>
    public static class ParametrageGedRules
    {
        #region Constantes

        private const string PARGED = "parged.xml"; // fichier de paramétrage de la ged
        private const string ACLASSER = "A_CLASSER"; // annexes              
        private const string CPTAGENE = "CPTA_GENE"; // plan comptable
        private const string IMMO = "IMMO"; // immo              
        private const string EMPRUNT = "EMPRUNT"; // emprunt
        private const string REVISION = "REVISION"; // révision               
        private const string PDF = "PDF"; // éditions

        private const string DEPLACEDOC = "DeplaceDoc"; // doit déplacer les documents ?
        private const string CHEMINPERE = "CheminPere"; // chemin racine des documents

        private const string CODECLASSEMENT = "Code_classement"; // code de classement du noeud

        #endregion

        /// <summary>
        /// Transforme le nom d'une base logique en le nom de la base logique système
        /// </summary>
        /// <param name="nomBaseLogique"> Le nom de la base </param>
        /// <param name="estIndiv">Indique si le dossier est individuel</param>
        /// <param name="estGc">Indique si le dossier est un dossier gc</param>
        /// <returns> le nom de la base logique transformé </returns>
        private static string TransformerBaseLogiqueEnCommune(string nomBaseLogique, bool estIndiv, bool estGc)
        {
            // The letter goes right after the last backslash, at the start of the last path
            // segment: individual non-GC folders get "C", all others "B". With no backslash it
            // goes at index 0. Example: "D:\Base\ABC" with estIndiv true and estGc false becomes
            // "D:\Base\CABCW".
            nomBaseLogique = nomBaseLogique.Insert(nomBaseLogique.LastIndexOf('\\') + 1, estIndiv && !estGc ? "C" : "B");
            // Trailing spaces are removed before "W" is appended, while leading ones are kept.
            return nomBaseLogique.TrimEnd() + "W";
        }

        /// <summary>
        /// Récupère le paramétrage de la Ged
        /// </summary>
        /// <param name="nomBaseLogique"> le nom de la base </param>
        /// <param name="estIndiv">Indique si le dossier est individuel</param>
        /// <param name="estGc">Indique si le dossier est un dossier gc</param>
        /// <returns> le résultat du contrôle </returns>
        public static BusinessResult<ParametrageGed> ObtenirParametrageGed(string nomBaseLogique, bool estIndiv, bool estGc)
        {
            // Value is always filled, so callers receive an empty ParametrageGed even when an
            // error is added.
            var result = new BusinessResult<ParametrageGed> {Value = new ParametrageGed()};
            var nomTransform = TransformerBaseLogiqueEnCommune(nomBaseLogique, estIndiv, estGc);
            var fileLoc = Path.Combine(nomTransform, PARGED);
            if (File.Exists(fileLoc))
            {
                var xmlDoc = new XmlDocument();
                // Clearing the resolver stops Load from fetching external DTDs or entities named
                // in the file.
                xmlDoc.XmlResolver = null;
                try
                {
                    xmlDoc.Load(fileLoc);

                    result.Value.CheminPere = xmlDoc.SelectSingleNode("//Parametre[@Nom='" + CHEMINPERE + "']")?.Attributes?.GetNamedItem("Valeur")?.Value;

                    if (string.IsNullOrEmpty(result.Value.CheminPere))
                    {
                        // With no configured root, the GED folder sits beside the original base:
                        // "D:\Base\ABC" gives "D:\Base\GED\". A name without a backslash makes
                        // Remove throw, which lands in the catch below.
                        result.Value.CheminPere = nomBaseLogique.Remove(nomBaseLogique.LastIndexOf('\\')) + "\\GED\\";
                    }

                    // No error has been added before this point, so the check always passes here.
                    if (result.IsSuccess)
                    {
                        // DeplaceDoc and the CPTA_GENE node are mandatory: a missing node or
                        // attribute throws and is reported as a faulty file.
                        result.Value.DeplaceDoc = xmlDoc.SelectSingleNode("//Parametre[@Nom='" + DEPLACEDOC + "']").Attributes.GetNamedItem("Valeur").Value;
                        result.Value.Cpta_gene = xmlDoc.SelectSingleNode("//Noeud[@Code_classement='" + CPTAGENE + "']").Attributes.GetNamedItem("Chemin").Value;

                        // Each node must carry Code_classement, and the comparison is
                        // case-sensitive; unknown codes are ignored.
                        foreach (XmlNode item in xmlDoc.SelectNodes("//Noeud"))
                        {
                            var code = item.Attributes.GetNamedItem(CODECLASSEMENT).Value;

                            if (code.Equals(ACLASSER))
                            {
                                // The value comes from the first node with this code, so duplicate
                                // codes keep the first path.
                                result.Value.AClasser = xmlDoc.SelectSingleNode("//Noeud[@Code_classement='" + ACLASSER + "']").Attributes.GetNamedItem("Chemin").Value;
                            }
                            else if (code.Equals(IMMO))
                            {
                                result.Value.Immo = xmlDoc.SelectSingleNode("//Noeud[@Code_classement='" + IMMO + "']").Attributes.GetNamedItem("Chemin").Value;
                            }
                            else if (code.Equals(EMPRUNT))
                            {
                                result.Value.Emprunt = xmlDoc.SelectSingleNode("//Noeud[@Code_classement='" + EMPRUNT + "']").Attributes.GetNamedItem("Chemin").Value;
                            }
                            else if (code.Equals(REVISION))
                            {
                                result.Value.Revision = xmlDoc.SelectSingleNode("//Noeud[@Code_classement='" + REVISION + "']").Attributes.GetNamedItem("Chemin").Value;
                            }
                            else if (code.Equals(PDF))
                            {
                                result.Value.Pdf = xmlDoc.SelectSingleNode("//Noeud[@Code_classement='" + PDF + "']").Attributes.GetNamedItem("Chemin").Value;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // Any load or read error, including a missing node, becomes one faulty-file
                    // error with fields read so far kept.
                    result.AddError(COBusinessErrorKinds.ErreurInattendue, "ComptaGenerale.Echanges.PublicationFichier.ParametrageGED.FichierErrone");
                }
            }
            else
            {
                // A missing file is reported as an empty-file error.
                result.AddError(COBusinessErrorKinds.FichierVide, "ComptaGenerale.Echanges.PublicationFichier.ParametrageGED.FichierNonTrouve");
            }
            return result;
        }
    }
}
