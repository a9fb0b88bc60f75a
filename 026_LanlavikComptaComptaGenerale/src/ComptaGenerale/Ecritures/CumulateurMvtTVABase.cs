using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
#nullable enable
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Classe représentant un cumul de mouvements associés à une tva.
    /// </summary>
    public abstract class CumulateurMvtTVABase<T> where T : IMouvement
    {
        #region ' Attributs '

        /// <summary>
        /// Total de la TVA au débit.
        /// </summary>
        private decimal? _totalTVADebit;

        /// <summary>
        /// Total de la TVA au crédit.
        /// </summary>
        private decimal? _totalTVACredit;

        /// <summary>
        /// Total du H.T au débit.
        /// </summary>
        private decimal? _totalHTDebit;

        /// <summary>
        /// Total du H.T au crédit.
        /// </summary>
        private decimal? _totalHTCredit;
        #endregion ' Attributs'

        /// <summary>
        /// Must return non-null for every line passed to AjouterMouvement.
        /// </summary>
        protected abstract IMvtInfosBase? DonnerInfosBase(T mouvement);

        protected abstract IMvtInfosTVA? DonnerInfosTVA(T mouvement);

        /// <summary>
        /// Constructeur.
        /// </summary>
        protected CumulateurMvtTVABase()
        {
            Mouvements = new List<T>();
            MvtTVAAssocies = new List<T>();
            MvtTVAHt = new List<T>();
            MvtTVAAssociesDebit = new List<T>();
            MvtTVAHtDebit = new List<T>();
            MvtTVAAssociesCredit = new List<T>();
            MvtTVAHtCredit = new List<T>();
        }

        #region ' Properties '

        /// <summary>
        /// Total TVA au débit
        /// </summary>
        public decimal? TotalTVADebit
        {
            get
            {
                return this._totalTVADebit;
            }
        }

        /// <summary>
        /// Total TVA au crédit
        /// </summary>
        public decimal? TotalTVACredit
        {
            get
            {
                return this._totalTVACredit;
            }
        }

        /// <summary>
        /// Total hors taxe au débit
        /// </summary>
        public decimal? TotalHTDebit
        {
            get
            {
                return this._totalHTDebit;
            }
        }

        /// <summary>
        /// Total hors taxe au crédit
        /// </summary>
        public decimal? TotalHTCredit
        {
            get
            {
                return this._totalHTCredit;
            }
        }

        /// <summary>
        /// Liste des mouvements.
        /// </summary>
        public List<T> Mouvements { get; private set; }

        /// <summary>
        /// Liste des mouvements taxés.
        /// </summary>
        public List<T> MvtTVAAssocies { get; private set; }

        /// <summary>
        /// Liste des mouvements hors tva.
        /// </summary>
        public List<T> MvtTVAHt { get; private set; }

        /// <summary>
        /// Liste des mouvements taxés au débit.
        /// </summary>
        public List<T> MvtTVAAssociesDebit { get; private set; }

        /// <summary>
        /// Liste des mouvements taxés au crédit.
        /// </summary>
        public List<T> MvtTVAAssociesCredit { get; private set; }

        /// <summary>
        /// Liste des mouvements hors tva au débit.
        /// </summary>
        public List<T> MvtTVAHtDebit { get; private set; }

        /// <summary>
        /// Liste des mouvements hors tva au crédit.
        /// </summary>
        public List<T> MvtTVAHtCredit { get; private set; }

        /// <summary>
        /// Id de la tva du cumulateur.
        /// </summary>
        public Guid TvaId { get; set; }

        /// <summary>
        /// TVA du cumulateur.
        /// </summary>
        public TVAs.Parametrages.TVA? Tva { get; set; }

        /// <summary>
        /// Taux de TVA du cumulateur.
        /// </summary>
        public decimal? TauxTva { get; set; }
        #endregion ' Properties '

        #region ' Méthodes Publiques '

        /// <summary>
        /// Méthode permettant d'ajouter un mouvement à un cumulateur de TVA.
        /// </summary>
        /// <param name="mouvement">Mouvement à ajouter au cumulateur.</param>
        public void AjouterMouvement(T mouvement)
        {
            // Lines with no VAT line type are ignored entirely, both for totals and lists.
            if (DonnerInfosTVA(mouvement)!.TypeMouvementTVA is not null)
            {
                List<T>? lstMvtTvaAssocieTousEtat = null;
                List<T>? lstMvtTvaAssocieAvecMontant = null;
                List<T>? lstMvtHtAvecMontant = null;

                // Despite their names, the second list gets debit lines and the third credit
                // lines, for both net and VAT lines.
                if (DonnerInfosTVA(mouvement)!.TypeMouvementTVA!.Value == TypeMouvementTVA.Base)
                {
                    // Totals stay null until a line brings an amount; both sides are summed
                    // whether or not they are filled.
                    this._totalHTCredit = DecimalHelper.Add(this._totalHTCredit, DonnerInfosBase(mouvement)!.MontantCredit);
                    this._totalHTDebit = DecimalHelper.Add(this._totalHTDebit, DonnerInfosBase(mouvement)!.MontantDebit);
                    lstMvtTvaAssocieTousEtat = MvtTVAHt;
                    lstMvtTvaAssocieAvecMontant = MvtTVAHtDebit;
                    lstMvtHtAvecMontant = MvtTVAHtCredit;
                }
                else if (DonnerInfosTVA(mouvement)!.TypeMouvementTVA!.Value == TypeMouvementTVA.TVA)
                {
                    this._totalTVACredit = DecimalHelper.Add(this._totalTVACredit, DonnerInfosBase(mouvement)!.MontantCredit);
                    this._totalTVADebit = DecimalHelper.Add(this._totalTVADebit, DonnerInfosBase(mouvement)!.MontantDebit);
                    lstMvtTvaAssocieTousEtat = MvtTVAAssocies;
                    lstMvtTvaAssocieAvecMontant = MvtTVAAssociesDebit;
                    lstMvtHtAvecMontant = MvtTVAAssociesCredit;
                }

                // Types other than HT and TVA update no totals and are not listed, though they
                // pass the first check.
                if (lstMvtTvaAssocieTousEtat is not null && lstMvtTvaAssocieAvecMontant is not null && lstMvtHtAvecMontant is not null)
                {
                    Mouvements.Add(mouvement);
                    lstMvtTvaAssocieTousEtat.Add(mouvement);
                    // A line with both sides filled goes only to the debit list; one with neither
                    // goes only to the all-lines list.
                    if (DonnerInfosBase(mouvement)!.MontantDebit is not null)
                    {
                        lstMvtTvaAssocieAvecMontant.Add(mouvement);
                    }
                    else if (DonnerInfosBase(mouvement)!.MontantCredit is not null)
                    {
                        lstMvtHtAvecMontant.Add(mouvement);
                    }
                }
            }
        }
        #endregion ' Méthodes Publiques '

        #region ' Méthodes Internes '

        /// <summary>
        /// Permet d'initialiser les éléments qui n'étaient pas connus à la création de l'objet
        /// </summary>
        /// <param name="dossierId">Id du dossier sur lequel on est.</param>
        /// <param name="fournisseur">Fournisseur de données à utiliser pour initialiser les informations.</param>
        /// <returns>Résultat de l'action.</returns>
        internal virtual BusinessResult InitialiserSuiteCreation(Guid dossierId, IFournisseurDonneesEcriture fournisseur)
        {
            // The base needs nothing more after creation; overrides merge their own lookups.
            return new BusinessResult();
        }
        #endregion ' Méthodes Internes '
    }
}
