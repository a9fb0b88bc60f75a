using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex
{
    /// <summary>
    /// Table des propriétés étalon des comptes
    /// </summary>
    public class EchangeCynebexCompteEtalon
    {
        #region Fields

        public virtual string NomTable
        {
            get
            {
                return "CompteEtalon";
            }
        }

        public virtual string NomConteneur
        {
            get
            {
                return "CompteEtalon";
            }
        }

        public virtual string NomEntite
        {
            get
            {
                return "EntiteCompteEtalon";
            }
        }

        /// <summary>
        /// Identifiant du compte auquel se rattachent les propriétés étalon
        /// </summary>
        public virtual DataColumn Id
        {
            get
            {
                return new DataColumn("Id", typeof(Guid));
            }
        }

        /// <summary>
        /// Création de sous-comptes autorisée
        /// </summary>
        public virtual DescriptionChampCynebex CreationSousCompteAutorise
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("CreationSousCompteAutorise", typeof(bool)),
                    NumeroColonne = 1
                };
            }
        }

        /// <summary>
        /// Chiffre à partir duquel la création de sous-comptes est autorisée
        /// </summary>
        public virtual DescriptionChampCynebex CreationAPartirQuelChiffre
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("CreationAPartirQuelChiffre", typeof(int)),
                    NumeroColonne = 2
                };
            }
        }

        /// <summary>
        /// Compte autorisé en saisie d'écritures
        /// </summary>
        public virtual DescriptionChampCynebex CompteAutoriseEnSaisieEcriture
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("CompteAutoriseEnSaisieEcriture", typeof(bool)),
                    NumeroColonne = 3
                };
            }
        }

        /// <summary>
        /// Types de journaux autorisés en saisie d'écritures
        /// </summary>
        public virtual DescriptionChampCynebex TypeJournauxAutoriseEnSaisieEcriture
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("TypeJournauxAutoriseEnSaisieEcriture", typeof(string)),
                    NumeroColonne = 4
                };
            }
        }

        #endregion
    }
}
