/*
 * Base class for integrators that process every file with a given extension found under a context
 * folder, subfolders included. IntegrerParametrage lists the files and IntegrerFichiers hands each
 * one to the subclass's IntegrerFichier, merging all results into one. A file that integrates
 * successfully is added to the history store when one was supplied, and an exception from one file
 * becomes an IOFichierErreur error without stopping the others.
 */
using System;
using System.Collections.Generic;

using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportTraitementsMAJ;
using Lanlavik.Data;
using Lanlavik.Diagnostics;
using Lanlavik.IO;

using Trace = Lanlavik.Diagnostics.Trace;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Parametrages
{
    public abstract class IntegrateurDepuisRepertoire<TContexte>
        : IIntegrateurParametrage where TContexte : IFournisseurRepertoireParametrages
    {
        /// <summary>
        /// May be null through the one-argument constructor; history is then not kept and no error
        /// is raised.
        /// </summary>
        private readonly IEntrepotHistoriqueIntegrationFichier _entrepotHistoriqueIntegrationFichier;
        /// <summary>
        /// Extension des fichiers gérés par l'intégrateur.
        /// </summary>
        protected abstract string Extension { get; }

        protected TContexte Contexte { get; }

        public IntegrateurDepuisRepertoire(TContexte contexte, IEntrepotHistoriqueIntegrationFichier entrepotHistoriqueIntegrationFichier)
        {
            Contexte = contexte;
            _entrepotHistoriqueIntegrationFichier = entrepotHistoriqueIntegrationFichier;
        }

        public IntegrateurDepuisRepertoire(TContexte contexte) : this(contexte, null)
        {
        }

        /// <summary>
        /// The history entry is built before IntegrerFichier runs and only for a file that still
        /// exists, otherwise null, which AjouterFichierPourHistorisation ignores.
        /// </summary>
        private FichierTraitementMaj ObtenirFichierPourHistorisation(string fichier)
        {
            if (System.IO.File.Exists(fichier))
            {
                return IntegrationParametrageRules.ObtenirFichierTraitementMaj(fichier);
            }
            return null;
        }

        private void AjouterFichierPourHistorisation(FichierTraitementMaj fichierTraitementMaj)
        {
            if (_entrepotHistoriqueIntegrationFichier != null && fichierTraitementMaj != null)
            {
                _entrepotHistoriqueIntegrationFichier.FichiersIntegres.Add(fichierTraitementMaj);
            }
        }

        private IEnumerable<string> ObtenirListeFichiers()
        {
            if (System.IO.Directory.Exists(Contexte.Repertoire))
            {
                // Extension is given without a dot, so "zip" becomes the pattern *.zip; a missing
                // folder yields null, which IntegrerFichiers turns into an empty result.
                return System.IO.Directory.EnumerateFiles(Contexte.Repertoire, $"*.{Extension}",
                                                          System.IO.SearchOption.AllDirectories);
            }
            return null;
        }

        /// <summary>
        /// Intégration d'un fichier donnée.
        /// </summary>
        /// <param name="fichier">Fichier à intégrer.</param>
        /// <returns>Résultat du traitement.</returns>
        protected abstract BusinessResult IntegrerFichier(string fichier);

        protected BusinessResult IntegrerFichiers(IEnumerable<string> fichiers)
        {
            var resultat = new BusinessResult();

            if (fichiers == null)
            {
                return resultat;
            }

            foreach (string fichier in fichiers)
            {
                try
                {
                    FichierTraitementMaj fichierTraitementMaj = ObtenirFichierPourHistorisation(fichier);
                    var result = IntegrerFichier(fichier);
                    // Each file is traced with the folder and its outcome before its result is
                    // merged.
                    Trace.WriteLine($@"[INTEGRATEUR PARAMETRAGE] Repertoire : {Contexte.Repertoire} |  Fichier : {fichier} | Succes : {result.IsSuccess}");
                    resultat.Merge(result);
                    if (result.IsSuccess)
                    {
                        AjouterFichierPourHistorisation(fichierTraitementMaj);
                    }
                }
                catch (Exception ex)
                {
                    string message = Lanlavik.ApplicationResources.Instance.GetString(
                        "ComptaGenerale.Echanges.Parametrages.Messages.ErreurIntegrationFichier", fichier);
                    resultat.AddError(BusinessErrorKindsCompta.Common.IOFichierErreur, message);
                    Trace.Write(ex, "[INTEGRATEUR PARAMETRAGE] | " + message);
                }
            }
            return resultat;
        }

        public BusinessResult IntegrerParametrage()
        {
            return IntegrerFichiers(ObtenirListeFichiers());
        }
    }
}
