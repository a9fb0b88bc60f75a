using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Parameters for the window that edits application dates. TDateAppli is the type of one
    /// application date.
    /// </summary>
    public class FenetreDateApplicationParams<TDateAppli>
    {
        /// <summary>
        /// Obtient ou définit la liste des dates d'application d'une donnée
        /// </summary>
        public IList<TDateAppli> ListeDonneeDateApplication
        {
            get;
            set;
        }

        /// <summary>
        /// Obtient ou définit la méthode de traitement de résultat de la boite de saisie
        /// </summary>
        /// <remarks>
        /// Parameters : Liste des items a ajouter, 
        /// Liste des items a supprimer, 
        /// liste de donnee à modifier (associé à une entité, un code article....)
        /// </remarks>
        public Action<IList<TDateAppli>, IList<TDateAppli>, IList<TDateAppli>> MethodeRetour
        {
            // Called with three lists, in this order: items to add, items to remove, and items to
            // modify.
            get;
            set;
        }

        /// <summary>
        /// Obtient ou définit la méthode executée pour le controle de la saisi des dates parent
        /// </summary>
        /// <remarks>
        /// Parameter : Date applicable du norme 
        /// </remarks>
        public Action<DateTime?> MethodeSelectionDateApplication
        {
            // Receives the selected date, which can be null.
            get;
            set;
        }

        /// <summary>
        /// Obtient ou définit le type de date d'application
        /// </summary>
        public EnumTypeDateApplication TypeDateApplication
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Classe de paramètre pour l'appel à saisie de date d'application générique
    /// </summary>
    /// <typeparam name="TDateAppli"></typeparam>
    /// <typeparam name="T"></typeparam>
    public class FenetreDateApplicationParams<TDateAppli, T> : FenetreDateApplicationParams<TDateAppli>
    {
        /// <summary>
        /// Obtient ou définit l'entité parente
        /// </summary>
        public T Item
        {
            get;
            set;
        }
    }
}
