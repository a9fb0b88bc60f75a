/*
 * Wraps a Fichier together with details of its last retrieval: the retriever's name, an int domain
 * and the date.
 */
using System;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers
{
    public class FichierUI
    {
        #region Proprietes

        #region Fichier
        /// <summary>
        /// Starts null; the assigned Fichier is held by reference.
        /// </summary>
        public Fichier Fichier
        {
            get;
            set;
        }
        #endregion

        #region NomDernierRecuperateur
        public string NomDernierRecuperateur
        {
            get;
            set;
        }
        #endregion

        #region DomaineDernierRecuperateur
        public int DomaineDernierRecuperateur
        {
            get;
            set;
        }
        #endregion
        #region DateDerniereRecuperation
        /// <summary>
        /// Null when no date is set, and nothing ties it to the name or domain being filled.
        /// </summary>
        public DateTime? DateDerniereRecuperation
        {
            get;
            set;
        }
        #endregion
        #endregion
    }
}
