/*
 * Reads the model id from an AutoInst.ini file. GetModelId loads the file through GetIniDocument,
 * then reads the model key from the model section. Parsed documents are cached per path for the
 * life of the provider. An empty or missing path yields null all the way through.
 */
#region usings

using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Lanlavik.Data.Deployment;
using Lanlavik.Diagnostics;
using Lanlavik.IO;

#endregion

namespace Lanlavik.Progiciel.Deployment
{
    internal class AutoInstProvider
    {
        #region methods

        /// <summary>
        /// Get AutoInst model id 
        /// </summary>
        /// <param name="autoInstPath">AutoInst.ini file path</param>
        /// <returns>AutoInst.ini model id</returns>
        public string GetModelId(string autoInstPath)
        {
            return GetModelIdFromIniDocument(GetIniDocument(autoInstPath));
        }

        /// <summary>
        /// Gets the initialization document.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <returns></returns>
        public IniDocument GetIniDocument(string path)
        {
            // A null, empty or nonexistent path returns null without touching the cache, so
            // GetModelId then returns null too.
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                return null;
            }

            // The lookup uses the exact path string, so two different spellings of the same file
            // get separate documents.
            if (!_iniDocumentByAutoInstPath.TryGetValue(path, out var iniDocument))
            {
                iniDocument = new IniDocument(path);
                _iniDocumentByAutoInstPath.Add(path, iniDocument);
            }

            return iniDocument;
        }

        private static string GetModelIdFromIniDocument(IniDocument ini)
        {
            // The null-conditional covers only a null document.
            return ini?.Sections[DeploymentConst.AutoInstModelSection].GetValue(DeploymentConst.AutoInstModelKey);
        }

        #endregion //methods

        #region members

        private readonly Dictionary<string, IniDocument> _iniDocumentByAutoInstPath = new Dictionary<string, IniDocument>();

        #endregion //memebers
    }
}
