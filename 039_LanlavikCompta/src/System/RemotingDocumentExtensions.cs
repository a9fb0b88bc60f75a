using System;

using Lanlavik.CFGIP.General.Tiers.GED;
using Lanlavik.Compta.ComptaGenerale.Transverses.GEDs;
using Lanlavik.GED.Remoting.V2_01;
using RemotingDocument_v2_20 = Lanlavik.GED.Remoting.V2_20.RemotingDocument;

namespace System
{
    /// <summary>
    /// Classe contenant des méthodes d'extension pour la classe RemotingDocument.
    /// </summary>
    public static class RemotingDocumentExtensions
    {
        /// <summary>
        /// Méthode d'extension permettant d'obenir le chemin complet du fichier à partir d'un RemotingDocument.
        /// Syntaxe <cheminSection>\<libelle document> <extensionFichier>
        /// </summary>
        /// <param name="remotingDocument">Le remoting document souhaité.</param>
        /// <returns>La chaine du remoting document sous forme de chemin complet.</returns>
        public static string CheminComplet(this RemotingDocument remotingDocument)
        {
            // Classement is required because the full path begins with its section path; without
            // it no path can be built, so the call fails instead of returning a partial name.
            if (remotingDocument.Classement == null)
            {
                throw new InvalidOperationException("remotingDocument.Classement");
            }

            // The result is the section path, the separator and then the label with its extension.
            // For example, section "Compta\Etats", label "Bilan" and extension ".pdf" give
            // "Compta\Etats" + separator + "Bilan.pdf".
            return remotingDocument.Classement.CheminSection + SectionGedRules.Separateur + LibelleWithExtension(remotingDocument);
        }

        /// <summary>
        /// Méthode d'extension permettant d'obenir le chemin complet du fichier à partir d'un RemotingDocument.
        /// Syntaxe <cheminSection>\<libelle document> <extensionFichier>
        /// </summary>
        /// <param name="remotingDocument">Le remoting document souhaité.</param>
        /// <returns>La chaine du remoting document sous forme de chemin complet.</returns>
        public static string CheminComplet(this RemotingDocument_v2_20 remotingDocument)
        {
            // This is the same rule as the other CheminComplet overload, applied to the 2.20
            // remoting document type. Keep the two overloads in step.
            if (remotingDocument.Classement == null)
            {
                throw new InvalidOperationException("remotingDocument.Classement");
            }

            return remotingDocument.Classement.CheminSection + SectionGedRules.Separateur + LibelleWithExtension(remotingDocument);
        }

        /// <summary>
        /// Méthode d'extension permettant d'obenir le libellé du document avec son extension à partir d'un RemotingDocument.
        /// Syntaxe <libelle document> <extensionFichier>
        /// </summary>
        /// <param name="remotingDocument">Le remoting document souhaité.</param>
        /// <returns>La chaine du remoting document sous forme de <libelle document> <extensionFichier>.</returns>
        public static string LibelleWithExtension(this RemotingDocument remotingDocument)
        {
            // Fichier carries the extension, so a document without it cannot produce a file name.
            if (remotingDocument.Fichier == null)
            {
                throw new InvalidOperationException("remotingDocument.Fichier");
            }

            // The extension is appended as is, with no dot added, so it must already include its
            // leading dot: "Bilan" + ".pdf" gives "Bilan.pdf".
            return remotingDocument.Libelle + remotingDocument.Fichier.Extension;
        }

        /// <summary>
        /// Méthode d'extension permettant d'obenir le libellé du document avec son extension à partir d'un RemotingDocument.
        /// Syntaxe <libelle document> <extensionFichier>
        /// </summary>
        /// <param name="remotingDocument">Le remoting document souhaité.</param>
        /// <returns>La chaine du remoting document sous forme de <libelle document> <extensionFichier>.</returns>
        public static string LibelleWithExtension(this RemotingDocument_v2_20 remotingDocument)
        {
            // This is the same rule as the other LibelleWithExtension overload, for the 2.20 type.
            if (remotingDocument.Fichier == null)
            {
                throw new InvalidOperationException("remotingDocument.Fichier");
            }

            return remotingDocument.Libelle + remotingDocument.Fichier.Extension;
        }
    }
}
