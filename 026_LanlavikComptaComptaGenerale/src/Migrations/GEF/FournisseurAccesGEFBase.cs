using Lanlavik.Compta.ComptaGenerale.Common.GED;
using Lanlavik.Compta.ComptaGenerale.Common.GEF;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.GestionDocument;
using Lanlavik.Data;
using System;
using System.IO;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.GEF
{

    /// <summary>
    /// Fournisseur d'information permettant d'accéder aux documents GEF
    /// </summary>
    public abstract class FournisseurAccesGEFBase : IFournisseurAccesGEF
    {
        #region Champs

        /// <summary>
        /// Paramétrage des documents GED utilisé pour la migration
        /// </summary>
        private ParamDocumentGed _paramDocumentGed;

        /// <summary>
        /// _paramDocumentGed above is cached after the first successful load and is shared by every
        /// document handled by this instance.
        /// </summary>
        private readonly IFournisseurParametrageGED _fournisseurParametrageGED;

        #endregion Champs

        #region Constructeurs

        /// <summary>
        /// Constructeur de la classe <see cref="FournisseurAccesGEFBase"/>
        /// </summary>
        /// <param name="fournisseurParametrageGED">Permet d'envoyer des requêtes à la GEF pour le paramétrage de la GED</param>
        protected FournisseurAccesGEFBase(IFournisseurParametrageGED fournisseurParametrageGED)
        {
            Requires.NotNull(fournisseurParametrageGED, nameof(fournisseurParametrageGED));
            _fournisseurParametrageGED = fournisseurParametrageGED;
        }

        #endregion Constructeurs

        #region Methodes protegees

        /// <summary>
        /// Fournir un fournisseur de données pour le paramétrage de la GED dont les libellés doivent être interprétés
        /// </summary>
        /// <param name="idDossier">Identifant du dossier</param>
        /// <param name="idExercice">Identifant de l'exercice</param>
        /// <returns>Fournisseur de données pour le paramétrage de la GED dont les libellés doivent être interprétés</returns>
        protected abstract IFournisseurDonneesInterpreteurParamGed DonnerFournisseurDonneesInterpreteurParamGed(Guid idDossier, Guid idExercice);

        #endregion Methodes protegees

        #region Methodes privees

        /// <summary>
        /// Donner le paramétrage du fournisseur pour le communs
        /// </summary>
        /// <returns>Un business result contenant le paramétrage ou les violations</returns>
        private BusinessResult<ParamDocumentGed> DonnerParametrageGEFCommun()
        {
            var brResultat = new BusinessResult<ParamDocumentGed>();

            // A failed load leaves the cache null, so the next call retries. A successful load
            // that returns null also retries on every call.
            if (_paramDocumentGed == null)
            {
                brResultat.Merge(ChargerParametrageGEFCommun());
            }

            // The current cache value is returned even when loading failed. In that case it is
            // null and the result carries the violation.
            brResultat.Value = _paramDocumentGed;

            return brResultat;
        }

        private BusinessResult ChargerParametrageGEFCommun()
        {
            var brResultat = new BusinessResult();
            var brValeurProprieteGEF = _fournisseurParametrageGED.ObtenirParamDocumentGed();
            brResultat.Merge(brValeurProprieteGEF);
            if (brResultat.IsSuccess)
            {
                _paramDocumentGed = brValeurProprieteGEF.Value;
            }
            return brResultat;
        }

        /// <summary>
        /// Permet de donner le chemin vers le document en fonction du type d'emplacement du document et des informations d'emplacements
        /// </summary>
        /// <param name="infosEmplacementDocumentsGed">Informations sur les emplacements de document</param>
        /// <param name="documentMigrationGEF">document sur lequel les informations d'emplacement sont demandées</param>
        /// <returns>chemin d'accès au document GEF archivé</returns>
        private static string FournirCheminCompletFichier(InfosEmplacementDocumentsGed infosEmplacementDocumentsGed, IDocumentMigration documentMigrationGEF)
        {
            // A location type without a case keeps an empty folder, so Path.Combine returns the
            // bare file name and the file is looked up relative to the working directory.
            var cheminEmplacement = string.Empty;
            switch (documentMigrationGEF.TypeEmplacement)
            {
                case EnumTypeEmplacement.CompteComptable:
                    cheminEmplacement = infosEmplacementDocumentsGed.CheminEmplacementComptaGenerale;
                    break;

                case EnumTypeEmplacement.Revision:
                    cheminEmplacement = infosEmplacementDocumentsGed.CheminEmplacementRevision;
                    break;

                case EnumTypeEmplacement.Immo:
                    cheminEmplacement = infosEmplacementDocumentsGed.CheminEmplacementImmo;
                    break;

                case EnumTypeEmplacement.ContratEmprunt:
                    cheminEmplacement = infosEmplacementDocumentsGed.CheminEmplacementContratEmprunt;
                    break;
            }

            // Path.Combine returns NomFichier alone if it is an absolute path, so the configured
            // folder is then ignored.
            return Path.Combine(cheminEmplacement, documentMigrationGEF.NomFichier);
        }

        #endregion Methodes privees

        #region Methodes publiques

        /// <summary>
        /// Fournir le chemin complet du fichier dans le système GEF
        /// </summary>
        /// <param name="documentMigrationGEF">document dont on souhaite avoir le chemin d'archivage GEF</param>
        /// <returns>business result contenant le chemin d'accès au document archivé dans le GEF ou les éventuelles violations</returns>
        public BusinessResult<string> FournirCheminCompletFichier(IDocumentMigration documentMigrationGEF)
        {
            Requires.NotNull(documentMigrationGEF, nameof(documentMigrationGEF));
            var brCheminCompletFichier = new BusinessResult<string>();
            var brParametrageGed = DonnerParametrageGEFCommun();
            brCheminCompletFichier.Merge(brParametrageGed);

            if (brCheminCompletFichier.IsSuccess)
            {
                // When the settings are absent without any violation, the result succeeds with a
                // null path. ControlerFichier then reports that null path as an invalid file name.
                if (brParametrageGed.Value != null)
                {
                    // The interpreter is given the folder and fiscal year of each document, so the
                    // resolved locations can differ between documents even though the settings are
                    // shared.
                    var fournisseurDonneesInterpreteurParamGed = DonnerFournisseurDonneesInterpreteurParamGed(documentMigrationGEF.IdDossier, documentMigrationGEF.IdExercice);

                    var brInformationEmplacementDocument = new InterpreteurParamDocumentGed(brParametrageGed.Value, fournisseurDonneesInterpreteurParamGed).ObtenirInfosEmplacementDocumentsGed();
                    brCheminCompletFichier.Merge(brInformationEmplacementDocument);

                    if (brCheminCompletFichier.IsSuccess)
                    {
                        brCheminCompletFichier.Value = FournirCheminCompletFichier(brInformationEmplacementDocument.Value, documentMigrationGEF);
                    }
                }
            }

            return brCheminCompletFichier;
        }

        #endregion Methodes publiques
    }
}
