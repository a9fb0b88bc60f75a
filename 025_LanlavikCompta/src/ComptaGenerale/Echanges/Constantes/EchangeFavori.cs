/*
 * Names three tables, FavoriCompte, FavoriRubrique and FavoriCategorie, under one Favori container
 * and entity, and supplies column definitions built anew on every read. The region labels tie
 * NumeroCompte and TypeCompte to the account table and each functional Guid to its rubrique or
 * categorie table. EstComparaison and NoOrdre carry no such label.
 */
using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    public class EchangeFavori
    {
        #region NomConteneur

        public virtual String NomConteneur
        {
            get { return "Favori"; }
        }

        #endregion

        #region NomEntite
        public virtual String NomEntite
        {
            get { return "EntiteFavori"; }
        }

        #endregion

        #region NomTableCompte
        /// <summary>
        /// There is no single NomTable here, so a caller picks one of the three table names, and
        /// code written against the NomTable member of the other classes does not apply to this
        /// one.
        /// </summary>
        public virtual String NomTableCompte
        {
            get { return "FavoriCompte"; }
        }

        #endregion

        #region NomTableRubrique
        public virtual String NomTableRubrique
        {
            get { return "FavoriRubrique"; }
        }

        #endregion

        #region NomTableCategorie
        public virtual String NomTableCategorie
        {
            get { return "FavoriCategorie"; }
        }

        #endregion

        #region (CPT) NumeroCompte

        public virtual DataColumn NumeroCompte
        {
            get { return new DataColumn("NumeroCompte", typeof(String)); }
        }

        #endregion

        #region (CPT) TypeCompte

        public virtual DataColumn TypeCompte
        {
            get { return new DataColumn("TypeCompte", typeof(int)); }
        }

        #endregion

        #region (RUB) IdFonctionnelRubrique

        public virtual DataColumn IdFonctionnelRubrique
        {
            get { return new DataColumn("IdFonctionnelRubrique", typeof(Guid)); }
        }

        #endregion

        #region (CAT) IdFonctionnelCategorie

        public virtual DataColumn IdFonctionnelCategorie
        {
            get { return new DataColumn("IdFonctionnelCategorie", typeof(Guid)); }
        }

        #endregion

        #region EstComparaison

        /// <summary>
        /// EstComparaison and NoOrdre also appear in EchangeTbFavorisTbBord with the same names and
        /// types.
        /// </summary>
        public virtual DataColumn EstComparaison
        {
            get { return new DataColumn("EstComparaison", typeof(bool)); }
        }

        #endregion

        #region NoOrdre

        public virtual DataColumn NoOrdre
        {
            get { return new DataColumn("NoOrdre", typeof(int)); }
        }

        #endregion
    }
}
