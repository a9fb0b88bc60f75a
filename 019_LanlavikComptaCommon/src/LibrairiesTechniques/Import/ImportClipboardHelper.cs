using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.LibrairiesTechniques.Import
{
    /// <summary>
    /// Splits pasted text into lines and fields and builds one entity per non-blank line through a
    /// factory.
    /// </summary>
    public class ImportClipboardHelper
    {
        private const string SeparateurLigneDefaut = "\r\n";
        private const string SeparateurChampDefaut = "\t";

        /// <summary>
        /// Valeur du cararactère à utiliser pour séparer les lignes d'un flux.
        /// </summary>
        public string SeparateurLigne { get; private set; }
        /// <summary>
        /// Valeur du cararactère à utiliser pour séparer les champs d'une ligne de flux.
        /// </summary>
        public string SeparateurChamp { get; private set; }

        #region Constructeur

        /// <summary>
        /// Cette méthode initialise le caractère de séparation des lignes par \r\n et celui de séparation des champs par \t
        /// </summary>
        public ImportClipboardHelper()
        {
            this.SeparateurLigne = SeparateurLigneDefaut;
            this.SeparateurChamp = SeparateurChampDefaut;
        }

        /// <summary>
        /// Cette méthode initialise le caractère de séparation des lignes à utiliser et celui de séparation des champs à utiliser.
        /// </summary>
        /// <param name="separateurLigne">Le caractère de sépration des lignes.</param>
        /// <param name="separateurChamp">Le caractère de sépration des champs.</param>
        public ImportClipboardHelper(string separateurLigne, string separateurChamp)
        {
            // The separators are passed to Regex.Split, so they are regular expressions:
            // characters such as "|" or "." must be escaped.
            this.SeparateurLigne = separateurLigne;
            this.SeparateurChamp = separateurChamp;
        }

        #endregion

        /// <summary>
        /// Méthode permettant de construire une liste d'objet <typeparam name="TEntiteSortie"/> à partir
        /// d'un flux de type clipboard.
        /// </summary>
        /// <typeparam name="TEntiteSortie">Type de sortie</typeparam>
        /// <param name="fabrique">Delegation de construction d'entité</param>
        /// <param name="flux">Fichier au format avec separateur de champ et de ligne spécifié</param>
        /// <param name="separateurLigne">Le caractère utilisé pour délimiter les lignes du flux.</param>
        /// <param name="separateurChamp">Le caractère utilisé pour délimiter les champs d'une ligne du flux.</param>
        /// <returns>Collection du type d'entité sortie demandée.</returns>
        private static BusinessResult<IEnumerable<TEntiteSortie>> Construire<TEntiteSortie>(FabriqueClipboardBase<TEntiteSortie> fabrique, string flux, string separateurLigne, string separateurChamp)
            where TEntiteSortie : new()
        {
            // Violations from every line are merged into one result, so one bad line does not stop
            // the import of the others.
            BusinessResult<IEnumerable<TEntiteSortie>> brResult = new BusinessResult<IEnumerable<TEntiteSortie>>();
            List<TEntiteSortie> resultList = new List<TEntiteSortie>();
            // découpage en lignes
            BusinessResult<string[]> brEclatementLigne = DecouperLignes(flux, separateurLigne);
            brResult.Merge(brEclatementLigne);
            if (brEclatementLigne.IsSuccess)
            {
                foreach (string ligneCourante in brEclatementLigne.Value)
                {
                    // découpage en champs
                    BusinessResult<string[]> brEclatementChamp = DecouperChamps(ligneCourante, separateurChamp);
                    brResult.Merge(brEclatementChamp);
                    if (brEclatementChamp.IsSuccess)
                    {
                        // resultList is passed so the factory can compare the current line with
                        // entities already accepted.
                        BusinessResult<TEntiteSortie> br = fabrique.Construire(brEclatementChamp.Value, resultList);
                        brResult.Merge(br);

                        if (br.IsSuccess)
                        {
                            // A successful line with a null value is skipped, letting a factory
                            // ignore a line without raising a violation.
                            if (br.Value != null)
                            {
                                resultList.Add(br.Value);
                            }
                        }
                    }
                }
            }

            // The value is always set, even on failure: the caller gets the entities built so far
            // alongside the violations.
            brResult.Value = resultList;

            return brResult;
        }

        /// <summary>
        /// Cette méthode permet de découper un texte en fonction du carcaterère de sépartion de lignes.
        /// </summary>
        /// <param name="flux">Le texte à analyser.</param>
        /// <param name="separateurLigne">Le caractère de séparations à appliquer.</param>
        /// <returns>Le résultat de l'analyse.</returns>
        private static BusinessResult<string[]> DecouperLignes(string flux, string separateurLigne)
        {
            BusinessResult<string[]> brResultat = new BusinessResult<string[]>();

            if (flux == null)
            {
                // A null flux is treated as empty and yields an empty list instead of an
                // exception.
                flux = string.Empty;
            }

            // The timeout bounds the time spent on a costly separator pattern; exceeding it throws
            // rather than returning a violation.
            string[] ligneTemp = Regex.Split(flux, separateurLigne, RegexOptions.None, Constants.RegexDefaultMatchTimeout);
            // Blank or whitespace-only lines are dropped, e.g. "a\r\n\r\nb\r\n" gives two lines,
            // not four.
            ligneTemp = ligneTemp.Where(line => !string.IsNullOrWhiteSpace(line)).ToArray();
            brResultat.Value = ligneTemp;
            
            return brResultat;
        }

        /// <summary>
        /// Cette méthode permet de découper le texte d'une ligne en fonction du séparateur fourni.
        /// </summary>
        /// <param name="ligne">La ligne à analyser.</param>
        /// <param name="separateurChamp">Le caractère de séparation à utiliser.</param>
        /// <returns>La liste des champs identifiés dans la ligne.</returns>
        private static BusinessResult<string[]> DecouperChamps(string ligne, string separateurChamp)
        {
            BusinessResult<string[]> brResultat = new BusinessResult<string[]>();

            // Empty fields are kept, so "a\t\tb" gives three fields and column positions stay
            // stable.
            string[] champTemp = Regex.Split(ligne, separateurChamp, RegexOptions.None, Constants.RegexDefaultMatchTimeout);
            brResultat.Value = champTemp;

            return brResultat;
        }

        #region API

        /// <summary>
        /// Cette méthode permet de construire une liste d'objet <typeparamref name="TEntiteSortie"/> à partir d'un flux de données.
        /// </summary>
        /// <typeparam name="TEntiteSortie">Le type de l'entité à construire à partir des données du flux.</typeparam>
        /// <param name="flux">Les données à importer. Elles doivent être constiutées de lignes et de champs.
        /// Les champs au sein d'une ligne sont obligatoirements séparé par le caractère retourné par la propriété <strong>SeparateurChamp</strong>.</param>
        /// <returns>Une liste d'entité <typeparamref name="TEntiteSortie"/> construites à partir des données du flux fournit en paramètre.</returns>
        public BusinessResult<IEnumerable<TEntiteSortie>> Importer<TEntiteSortie>(string flux, Func<string[], BusinessResult<TEntiteSortie>> delegateConstruire)
            where TEntiteSortie : new()
        {
            return Construire<TEntiteSortie>(new FabriqueClipboardDelegate<TEntiteSortie>(delegateConstruire), flux, this.SeparateurLigne, this.SeparateurChamp);
        }

        /// <summary>
        /// Cette méthode permet de construire une liste d'objet <typeparamref name="TEntiteSortie"/> à partir d'un flux de données.
        /// </summary>
        /// <typeparam name="TEntiteSortie">Le type de l'entité à construire à partir des données du flux.</typeparam>
        /// <param name="fabrique">La classe avec laquelle construire une liste d'objet <typeparamref name="TEntiteSortie"/></param>
        /// <param name="flux">Les données à importer. Elles doivent être constiutées de lignes et de champs.</param>
        /// <returns>Une liste d'entité <typeparamref name="TEntiteSortie"/> construites à partir des données du flux fournit en paramètre.</returns>
        public BusinessResult<IEnumerable<TEntiteSortie>> Importer<TEntiteSortie>(FabriqueClipboardBase<TEntiteSortie> fabrique, string flux)
            where TEntiteSortie : new()
        {
            return Construire<TEntiteSortie>(fabrique, flux, this.SeparateurLigne, this.SeparateurChamp);
        }

        /// <summary>
        /// Cette méthode permet de construire une liste d'objet <typeparamref name="TEntiteSortie"/> à partir d'un flux de données.
        /// </summary>
        /// <typeparam name="TEntiteSortie">Le type de l'entité à construire à partir des données du flux.</typeparam>
        /// <param name="fabrique">La classe avec laquelle construire une liste d'objet <typeparamref name="TEntiteSortie"/></param>
        /// <param name="flux">Les données à importer. Elles doivent être constiutées de lignes et de champs.</param>
        /// <param name="separateurLigne">Le caractère utilisé pour délimiter les lignes du flux.</param>
        /// <param name="separateurChamp">Le caractère utilisé pour délimiter les champs d'une ligne du flux.</param>
        /// <returns>Une liste d'entité <typeparamref name="TEntiteSortie"/> construites à partir des données du flux fournit en paramètre.</returns>
        public static BusinessResult<IEnumerable<TEntiteSortie>> Importer<TEntiteSortie>(FabriqueClipboardBase<TEntiteSortie> fabrique, string flux, string separateurLigne, string separateurChamp) where TEntiteSortie : new()
        {
            // A throwaway helper carries the given separators; the instance properties cannot be
            // changed after construction.
            return new ImportClipboardHelper(separateurLigne, separateurChamp).Importer<TEntiteSortie>(fabrique, flux);
        }

        /// <summary>
        /// Cette méthode permet de construire une liste d'objet <typeparamref name="TEntiteSortie"/> à partir d'un flux de données.
        /// </summary>
        /// <typeparam name="TEntiteSortie">Le type de l'entité à construire à partir des données du flux.</typeparam>
        /// <param name="flux">Les données à importer. Elles doivent être constiutées de lignes et de champs.
        /// Les champs au sein d'une ligne sont obligatoirements séparé par le caractère retourné par la propriété <strong>SeparateurChamp</strong>.</param>
        /// <param name="separateurLigne">Le caractère utilisé pour délimiter les lignes du flux.</param>
        /// <param name="separateurChamp">Le caractère utilisé pour délimiter les champs d'une ligne du flux.</param>
        /// <returns>Une liste d'entité <typeparamref name="TEntiteSortie"/> construites à partir des données du flux fournit en paramètre.</returns>
        public static BusinessResult<IEnumerable<TEntiteSortie>> Importer<TEntiteSortie>(string flux, string separateurLigne, string separateurChamp, Func<string[], BusinessResult<TEntiteSortie>> delegateConstruire)
            where TEntiteSortie : new()
        {
            return new ImportClipboardHelper(separateurLigne, separateurChamp).Importer(flux, delegateConstruire);
        }

        #endregion
    }
}
