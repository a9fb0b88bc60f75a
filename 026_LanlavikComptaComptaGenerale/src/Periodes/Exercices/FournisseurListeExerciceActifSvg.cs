/*
 * Reads the active exercices out of a backup file. First the container holding the exercice table
 * is extracted from the backup's file set into the backup's own folder. That extracted file is
 * then read row by row, keeping only rows whose EtatExoId is 0 and copying their start and end
 * dates. The extraction has to run before the read, because the read opens the extracted file.
 * FournirListeExercice enforces that order and reports an error when the backup holds no such
 * container.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using Lanlavik.IO;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    public class FournisseurListeExerciceActifSvg : IFournisseurListeExercice
    {
        #region Attributes

        /// <summary>
        /// File name given to the extracted container, next to the backup.
        /// </summary>
        private const string _nomContainerExercice = "CO.Exercice.idc";
        /// <summary>
        /// Path of the container inside the backup's file set.
        /// </summary>
        private const string _idContainerExercice = "CO.Exercice/0/CO.Exercice.idc";

        private readonly string _fichierSauvegarde;
        private readonly string _fichierContainerDecompresse;

        #endregion

        #region Ctor

        public FournisseurListeExerciceActifSvg(string fichierSauvegarde)
        {
            // A null or empty path and a missing file are both rejected here, so later calls can
            // rely on the backup existing.
            Lanlavik.Requires.NotNullOrEmpty(fichierSauvegarde, nameof(fichierSauvegarde));
            if (!File.Exists(fichierSauvegarde))
            {
                throw new InvalidOperationException("le fichier " + fichierSauvegarde + " est introuvable.");
            }

            _fichierSauvegarde = fichierSauvegarde;
            // For example, a backup at dir\a.svg gives dir\CO.Exercice.idc as the extraction
            // target.
            _fichierContainerDecompresse = Path.Combine(Path.GetDirectoryName(fichierSauvegarde), _nomContainerExercice);
        }

        #endregion

        #region Methods

        private List<Exercice> ObtenirListeExerciceActifDepuisContainer()
        {
            var liste_exercice = new List<Exercice>();

            // FileMode.Open throws if DecompresserContainer has not written this file first.
            using (var fs = new FileStream(_fichierContainerDecompresse, FileMode.Open))
            {
                using (var reader = new DataContainerReader(fs))
                {
                    while (reader.Read())
                    {
                        // Rows with any EtatExoId other than 0 are skipped; only DtDeb and DtFin
                        // are filled on each Exercice.
                        if (reader.GetInt16(reader.GetOrdinal("EtatExoId")) != 0) { continue; }

                        liste_exercice.Add(new Exercice() { DtDeb = reader.GetDateTime(reader.GetOrdinal("DtDeb")), DtFin = reader.GetDateTime(reader.GetOrdinal("DtFin")) });
                    }
                }
            }

            return liste_exercice;
        }

        private bool DecompresserContainer()
        {
            using (IFileSetReader reader = FileSetHelper.CreateFileSetReader(_fichierSauvegarde))
            {
                if (reader.ContainsFile(_idContainerExercice))
                {
                    // Writes the container to the path that
                    // ObtenirListeExerciceActifDepuisContainer later opens.
                    reader.GetFile(_idContainerExercice, _fichierContainerDecompresse);
                    return true;
                }
            }

            return false;
        }

        #endregion

        #region IFournisseurListeExercice Membres

        public BusinessResult<List<Exercice>> FournirListeExercice()
        {
            var result = new BusinessResult<List<Exercice>>();

            if (DecompresserContainer())
            {
                result.Value = ObtenirListeExerciceActifDepuisContainer();
            }
            else
            {
                // No Value is set here; the caller only gets the error.
                result.AddError(COBusinessErrorKinds.DonneeIntrouvable, "ComptaGenerale.Periodes.Exercices.Erreurs.ObtentionExercicesDepuisSvgImpossible");
            }

            return result;
        }

        #endregion
    }
}
