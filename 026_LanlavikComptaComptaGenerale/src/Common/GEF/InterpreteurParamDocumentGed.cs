using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Common.GED;
using Lanlavik.Compta.ComptaGenerale.Echanges.GestionDocument;
using Lanlavik.Compta.ComptaGenerale.Transverses.GEDs;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Common.GEF
{
    /// <summary>
    /// Interpréteur du paramétrage des emplacements de documents de la GED : remplace les jokers
    /// (%DOSSIER%, %FIN_EXO%, %GROUPE%...) des chemins paramétrés par les valeurs du dossier et de
    /// l'exercice données par le fournisseur de données.
    /// </summary>
    public class InterpreteurParamDocumentGed
    {
        #region Champs

        /// <summary>
        /// Paramétrage des emplacements de documents à interpréter.
        /// </summary>
        private readonly ParamDocumentGed _paramDocumentGed;

        /// <summary>
        /// Fournisseur des valeurs des jokers.
        /// </summary>
        private readonly IFournisseurDonneesInterpreteurParamGed _fournisseurDonnees;

        /// <summary>
        /// Valeurs des jokers déjà obtenues, pour ne les demander qu'une fois au fournisseur.
        /// </summary>
        private readonly Dictionary<string, string> _valeursJokers = new Dictionary<string, string>();

        #endregion Champs

        #region Constructeur

        /// <summary>
        /// Construit l'interpréteur pour un paramétrage et un fournisseur de données.
        /// </summary>
        /// <param name="paramDocumentGed">Paramétrage des emplacements de documents.</param>
        /// <param name="fournisseurDonnees">Fournisseur des valeurs des jokers.</param>
        public InterpreteurParamDocumentGed(ParamDocumentGed paramDocumentGed, IFournisseurDonneesInterpreteurParamGed fournisseurDonnees)
        {
            if (paramDocumentGed == null)
            {
                throw new ArgumentNullException("paramDocumentGed");
            }

            if (fournisseurDonnees == null)
            {
                throw new ArgumentNullException("fournisseurDonnees");
            }

            _paramDocumentGed = paramDocumentGed;
            _fournisseurDonnees = fournisseurDonnees;
        }

        #endregion Constructeur

        #region Méthodes publiques

        /// <summary>
        /// Obtenir les emplacements des documents de la GED, jokers remplacés.
        /// </summary>
        /// <returns>Les emplacements des documents par module.</returns>
        public BusinessResult<InfosEmplacementDocumentsGed> ObtenirInfosEmplacementDocumentsGed()
        {
            var resultat = new BusinessResult<InfosEmplacementDocumentsGed>();

            var cheminComptaGenerale = InterpreterChemin(_paramDocumentGed.CheminEmplacementComptaGenerale);
            resultat.Merge(cheminComptaGenerale);

            var cheminRevision = InterpreterChemin(_paramDocumentGed.CheminEmplacementRevision);
            resultat.Merge(cheminRevision);

            var cheminImmo = InterpreterChemin(_paramDocumentGed.CheminEmplacementImmo);
            resultat.Merge(cheminImmo);

            if (resultat.IsSuccess)
            {
                resultat.Value = new InfosEmplacementDocumentsGed
                {
                    CheminEmplacementComptaGenerale = cheminComptaGenerale.Value,
                    CheminEmplacementRevision = cheminRevision.Value,
                    CheminEmplacementImmo = cheminImmo.Value,
                    // Le paramétrage n'a pas d'emplacement propre aux contrats et emprunts : leurs
                    // documents sont classés avec ceux des immobilisations.
                    CheminEmplacementContratEmprunt = cheminImmo.Value
                };
            }

            return resultat;
        }

        #endregion Méthodes publiques

        #region Méthodes privées

        /// <summary>
        /// Remplace les jokers d'un chemin paramétré par leurs valeurs.
        /// </summary>
        /// <param name="cheminParametre">Chemin paramétré (vide s'il n'est pas paramétré).</param>
        /// <returns>Le chemin interprété.</returns>
        private BusinessResult<string> InterpreterChemin(string cheminParametre)
        {
            var resultat = new BusinessResult<string>();

            if (string.IsNullOrEmpty(cheminParametre))
            {
                resultat.Value = cheminParametre;
                return resultat;
            }

            // Les jokers %GROUPE% et %SITE% sont demandés aussi : le fournisseur ne les renseigne
            // que dans les modes de fonctionnement qui gèrent des fiches clients.
            var valeurs = new Dictionary<string, string>();
            foreach (var joker in ParamGedRules.RecupererJokers(cheminParametre, false))
            {
                var valeur = DonnerValeurJoker(joker);
                resultat.Merge(valeur);
                if (!resultat.IsSuccess)
                {
                    return resultat;
                }

                valeurs.Add(joker, valeur.Value);
            }

            resultat.Value = ParamGedRules.RemplacerJokersParValeur(valeurs, cheminParametre);
            return resultat;
        }

        /// <summary>
        /// Donne la valeur d'un joker, en la demandant au fournisseur la première fois.
        /// </summary>
        /// <param name="joker">Le joker.</param>
        private BusinessResult<string> DonnerValeurJoker(string joker)
        {
            string valeurConnue;
            if (_valeursJokers.TryGetValue(joker, out valeurConnue))
            {
                return new BusinessResult<string> { Value = valeurConnue };
            }

            BusinessResult<string> resultat;
            switch (joker)
            {
                case "%DOSSIER%":
                    resultat = _fournisseurDonnees.DonnerCodeDossier();
                    break;
                case "%LIB_DOSSIER%":
                    resultat = _fournisseurDonnees.DonnerLibelleDossier();
                    break;
                case "%FIN_EXO%":
                    resultat = _fournisseurDonnees.DonnerDateFinExercice();
                    break;
                case "%FOJUR%":
                    resultat = _fournisseurDonnees.DonnerFormeJuridique();
                    break;
                case "%CATEG%":
                    resultat = _fournisseurDonnees.DonnerCategorieRevenu();
                    break;
                case "%JOUR_FIN_EXO%":
                    resultat = _fournisseurDonnees.DonnerJourFinExercice();
                    break;
                case "%MOIS_FIN_EXO%":
                    resultat = _fournisseurDonnees.DonnerMoisFinExercice();
                    break;
                case "%ANNEE_FIN_EXO%":
                    resultat = _fournisseurDonnees.DonnerAnneeFinExercice();
                    break;
                case "%JOUR_DEBUT_EXO%":
                    resultat = _fournisseurDonnees.DonnerJourDebutExercice();
                    break;
                case "%MOIS_DEBUT_EXO%":
                    resultat = _fournisseurDonnees.DonnerMoisDebutExercice();
                    break;
                case "%ANNEE_DEBUT_EXO%":
                    resultat = _fournisseurDonnees.DonnerAnneeDebutExercice();
                    break;
                case "%GROUPE%":
                    resultat = _fournisseurDonnees.DonnerGroupe();
                    break;
                case "%SITE%":
                    resultat = _fournisseurDonnees.DonnerSite();
                    break;
                default:
                    // Un joker inconnu est laissé tel quel dans le chemin.
                    resultat = new BusinessResult<string> { Value = joker };
                    break;
            }

            if (resultat.IsSuccess)
            {
                _valeursJokers[joker] = resultat.Value;
            }

            return resultat;
        }

        #endregion Méthodes privées
    }
}
