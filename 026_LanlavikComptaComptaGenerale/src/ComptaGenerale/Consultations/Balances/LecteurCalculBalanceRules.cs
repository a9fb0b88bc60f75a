using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Constantes;
using Lanlavik.Data;
using Lanlavik.IO;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Lecteur du résultat brut du calcul de la balance : le flux du résultat est un ensemble de fichiers
    /// portant le flux de la balance et ceux des commentaires, des visas et des pièces jointes
    /// (<see cref="IdentifiantFluxResultat"/>). Chaque appel à <see cref="LireLigneBalance"/> avance d'une ligne
    /// de balance et rend son traducteur, qui rattache à la ligne les commentaires, visas et pièces jointes de son compte.
    /// </summary>
    public sealed class LecteurCalculBalanceRules : IDisposable
    {
        #region Attributs

        /// <summary>
        /// Compteur utilisé pour la construction des noms de fichiers temporaires
        /// </summary>
        [ThreadStatic]
        private static int _cptFileName;

        private readonly List<Stream> _fichiersTemporaires = new List<Stream>();
        private readonly string _nomFichierResultat;

        private DataContainerReader _lecteurBalance;
        private DataContainerReader _lecteurCommentaire;
        private DataContainerReader _lecteurVisa;
        private DataContainerReader _lecteurDocument;

        private readonly Dictionary<string, int> _listeChampsTableBalance = new Dictionary<string, int>();
        private readonly Dictionary<Guid, Guid> _dicoBalanceCompteId = new Dictionary<Guid, Guid>();

        private bool _finFichierCommentaire = true;
        private bool _finFichierVisa = true;
        private bool _finFichierDocument = true;

        #endregion

        #region Constructeur

        /// <summary>
        /// Ouvre les flux du résultat du calcul de la balance et place les lecteurs des commentaires, des visas
        /// et des pièces jointes sur leur première ligne.
        /// </summary>
        /// <param name="resultatCalculBalance">Résultat brut du calcul de la balance</param>
        public LecteurCalculBalanceRules(ResultatCalculBalance resultatCalculBalance)
        {
            if (resultatCalculBalance == null || resultatCalculBalance.Stream == null)
            {
                return;
            }

            // L'ensemble de fichiers se lit depuis un fichier : le flux reçu y est d'abord recopié.
            _nomFichierResultat = GetNomFichierUnique();
            using (FileStream sortieFlux = new FileStream(_nomFichierResultat, FileMode.Create))
            {
                StreamHelper.CopyStream(resultatCalculBalance.Stream, sortieFlux);
            }

            using (IFileSetReader fileSetReader = FileSetHelper.CreateFileSetReader(_nomFichierResultat))
            {
                _lecteurBalance = this.OuvrirFlux(fileSetReader, IdentifiantFluxResultat.Balance);
                _lecteurCommentaire = this.OuvrirFlux(fileSetReader, IdentifiantFluxResultat.Commentaire);
                _lecteurVisa = this.OuvrirFlux(fileSetReader, IdentifiantFluxResultat.Visas);
                _lecteurDocument = this.OuvrirFlux(fileSetReader, IdentifiantFluxResultat.PieceJointe);
            }

            if (_lecteurBalance != null)
            {
                for (int i = 0; i < _lecteurBalance.FieldCount; i++)
                {
                    _listeChampsTableBalance[_lecteurBalance.GetName(i)] = i;
                }

                this.ConstruireDicoBalanceCompteId();
            }

            if (_lecteurCommentaire != null)
            {
                _finFichierCommentaire = !_lecteurCommentaire.Read();
            }

            if (_lecteurVisa != null)
            {
                _finFichierVisa = !_lecteurVisa.Read();
            }

            if (_lecteurDocument != null)
            {
                _finFichierDocument = !_lecteurDocument.Read();
            }
        }

        #endregion

        #region Méthodes

        /// <summary>
        /// Avance d'une ligne dans la balance
        /// </summary>
        /// <returns>Le traducteur de la ligne lue, null en fin de balance</returns>
        public TraducteurLigneCalculBalanceRules LireLigneBalance()
        {
            if (_lecteurBalance == null || !_lecteurBalance.Read())
            {
                return null;
            }

            TraducteurLigneCalculBalanceRules ligne = new TraducteurLigneCalculBalanceRules(
                _lecteurBalance,
                _listeChampsTableBalance,
                _dicoBalanceCompteId,
                _lecteurDocument,
                _finFichierDocument,
                _lecteurVisa,
                _finFichierVisa,
                _lecteurCommentaire,
                _finFichierCommentaire);

            // Le traducteur a fait avancer les lecteurs annexes : la ligne suivante repart de leur position.
            _finFichierDocument = ligne.FinFichierDocumentActuel;
            _finFichierVisa = ligne.FinFichierVisaActuel;
            _finFichierCommentaire = ligne.FinFichierCommentaireActuel;

            return ligne;
        }

        /// <summary>
        /// Libère les lecteurs et supprime les fichiers temporaires
        /// </summary>
        public void Dispose()
        {
            foreach (DataContainerReader lecteur in new[] { _lecteurBalance, _lecteurCommentaire, _lecteurVisa, _lecteurDocument })
            {
                if (lecteur != null)
                {
                    lecteur.Dispose();
                }
            }

            _lecteurBalance = null;
            _lecteurCommentaire = null;
            _lecteurVisa = null;
            _lecteurDocument = null;

            foreach (Stream fichier in _fichiersTemporaires)
            {
                fichier.Dispose();
            }

            _fichiersTemporaires.Clear();

            if (_nomFichierResultat != null && File.Exists(_nomFichierResultat))
            {
                File.Delete(_nomFichierResultat);
            }
        }

        /// <summary>
        /// Ouvre le lecteur d'un flux de l'ensemble de fichiers, dans un fichier temporaire supprimé à sa fermeture
        /// </summary>
        /// <returns>Le lecteur du flux, null si le résultat ne porte pas ce flux</returns>
        private DataContainerReader OuvrirFlux(IFileSetReader fileSetReader, string identifiantFlux)
        {
            if (!fileSetReader.ContainsFile(identifiantFlux))
            {
                return null;
            }

            FileStream sortieFlux = new FileStream(GetNomFichierUnique(), FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite, 1024, FileOptions.DeleteOnClose);
            _fichiersTemporaires.Add(sortieFlux);
            fileSetReader.GetFileStream(identifiantFlux, sortieFlux);
            return new DataContainerReader(sortieFlux, true);
        }

        /// <summary>
        /// Relève les comptes présents dans la balance par une première lecture de son flux, puis replace le lecteur au début
        /// </summary>
        private void ConstruireDicoBalanceCompteId()
        {
            int colonneCompteId;
            if (!_listeChampsTableBalance.TryGetValue(NomChampCalculBalance.CompteId, out colonneCompteId))
            {
                return;
            }

            Stream fluxBalance = _fichiersTemporaires[0];
            using (DataContainerReader lecteurComptes = new DataContainerReader(fluxBalance, true))
            {
                while (lecteurComptes.Read())
                {
                    if (!lecteurComptes.IsDBNull(colonneCompteId))
                    {
                        Guid compteId = (Guid)lecteurComptes[colonneCompteId];
                        _dicoBalanceCompteId[compteId] = compteId;
                    }
                }
            }

            _lecteurBalance.Dispose();
            _lecteurBalance = new DataContainerReader(fluxBalance, true);
        }

        /// <summary>
        /// Nom de fichier temporaire propre au thread courant
        /// </summary>
        private static string GetNomFichierUnique()
        {
            return Path.Combine(
                Path.GetTempPath(),
                "LecteurCalculBalanceRules" + Thread.CurrentThread.ManagedThreadId.ToString(CultureInfo.InvariantCulture) + "_" + (++_cptFileName).ToString(CultureInfo.InvariantCulture));
        }

        #endregion
    }
}
