/*
 * Copies a document's stream to a file at the given path, creating the parent folder if it is
 * missing, and reports any failure as an error violation on the returned result instead of
 * throwing. Each exception type maps to an error kind, and the catch order matters because the
 * more specific types derive from the general ones below them.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Documents;
using Lanlavik.Progiciel.Data.Documents.Entities;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.PFD
{
    /// <summary>
    /// Copieur de documents en ligne
    /// </summary>
    public class CopieurDocumentEnLigne : ICopieurDocument
    {
        #region Méthodes Public/Interne

        /// <summary>
        /// Méthode de copie de documents
        /// </summary>
        /// <param name="document">Le contenu du document à copier</param>
        /// <param name="chemin">Le chemin sur lequel copier le document</param>
        /// <returns>Le résultat de l'opération</returns>
        public BusinessResult CopierDocument(DocumentContent document, string chemin)
        {
            BusinessResult resultat = new BusinessResult();
            try
            {
                // Disposing this reader also closes document.Stream, so the caller cannot reuse
                // the content afterwards.
                using (StreamReader streamToRead = new StreamReader(document.Stream))
                {
                    // A bare file name gives an empty folder, which CreateDirectory rejects with
                    // an ArgumentException, reported below as incorrect data.
                    string cheminDossier = Path.GetDirectoryName(chemin);
                    if (!Directory.Exists(cheminDossier))
                    {
                        Directory.CreateDirectory(cheminDossier);
                    }

                    // File.Create replaces any file already at this path.
                    using (FileStream streamDestination = File.Create(chemin))
                    {
                        // Copies raw bytes from the stream's current position; the reader decodes
                        // no text.
                        streamToRead.BaseStream.CopyTo(streamDestination);
                    }
                }
            }
            catch (DirectoryNotFoundException exception)
            {
                resultat.Violations.Add(BusinessErrorKindsCompta.Common.DonneeIntrouvable, BusinessViolationLevel.Error, exception.Message);
            }
            catch (ArgumentNullException exception)
            {
                // Must stay before the ArgumentException catch, since ArgumentNullException
                // derives from it.
                resultat.Violations.Add(BusinessErrorKindsCompta.Common.DonneeIncorrecte, BusinessViolationLevel.Error, exception.Message);
            }
            catch (ArgumentException exception)
            {
                resultat.Violations.Add(BusinessErrorKindsCompta.Common.DonneeIncorrecte, BusinessViolationLevel.Error, exception.Message);
            }
            catch (PathTooLongException exception)
            {
                resultat.Violations.Add(BusinessErrorKindsCompta.Common.DonneeIncorrecte, BusinessViolationLevel.Error, exception.Message);
            }
            catch (IOException exception)
            {
                // DirectoryNotFoundException and PathTooLongException derive from IOException, so
                // they are caught above it.
                resultat.Violations.Add(BusinessErrorKindsCompta.Common.IOFichierErreur, BusinessViolationLevel.Error, exception.Message);
            }
            catch (Exception exception)
            {
                resultat.Violations.Add(BusinessErrorKindsCompta.Common.ErreurInattendue, BusinessViolationLevel.Error, exception.Message);
            }

            return resultat;
        }

        #endregion
    }
}
