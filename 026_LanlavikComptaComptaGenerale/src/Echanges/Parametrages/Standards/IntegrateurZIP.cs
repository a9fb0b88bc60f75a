/*
 * Unzips the zip files found under the standard-parameter folder whose name ValiderNomFichierBBS
 * accepts for the application version, all into the one working folder derived from the
 * integration id; other zips are skipped with an empty result.
 */
using System;

using Lanlavik.Compta.Common.LibrairiesTechniques.RapportTraitementsMAJ;
using Lanlavik.Data;
using Ionic.Zip;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Parametrages.Standards
{
    public class IntegrateurZIP : IntegrateurDepuisRepertoire<ContexteIntegrationParametragesStandards>
    {
        private readonly Guid _idIntegration;
        private readonly Version _versionApplication;

        /// <inheritdoc />
        protected override string Extension => "zip";

        /// <summary>
        /// Only the context is passed to the base constructor, so no history store exists and
        /// integrated zips are never recorded.
        /// </summary>
        public IntegrateurZIP(ContexteIntegrationParametragesStandards contexte, Guid idIntegration, Version versionApplication) : base(contexte)
        {            
            // An empty Guid is rejected with ArgumentNullException before the other arguments are
            // checked.
            if (idIntegration.IsNullOrEmpty())
            {
                throw new ArgumentNullException(nameof(idIntegration));
            }
            Requires.NotNull(contexte, nameof(contexte));            
            Requires.NotNull(versionApplication, nameof(versionApplication));
            _idIntegration = idIntegration;            
            _versionApplication = versionApplication;
        }

        private BusinessResult Dezipper(string fichier)
        {
            var resultat = new BusinessResult();
            using (var zip = new ZipFile(fichier))
            {
                // Every archive extracts into the same folder with overwrite, so a file of a later
                // archive replaces a same-named file from an earlier one.
                zip.ExtractAll(IntegrationParametrageRules.ObtenirRepertoireTravail(_idIntegration), ExtractExistingFileAction.OverwriteSilently);
            }
            return resultat;
        }

        protected override BusinessResult IntegrerFichier(string fichier)
        {
            if (IntegrationParametrageRules.ValiderNomFichierBBS(fichier, _versionApplication))
            {
                return Dezipper(fichier);
            }
            return new BusinessResult();
        }
    }
}
