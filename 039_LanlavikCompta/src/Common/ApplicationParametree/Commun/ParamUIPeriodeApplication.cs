using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    public class ParamUIPeriodeApplication
    {
        /// <summary>
        /// Type de date d'application demandant l'affichage de toutes les périodes (Aucune, Vide et tous les jours),
        /// passé pour un élément sans type de date d'application
        /// </summary>
        public const EnumTypeDateApplication PeriodeApplicationSansTypeDate = EnumTypeDateApplication.Indifferent;

        /// <summary>
        /// Obtient ou définit la liste des périodes d'application de l'élément
        /// </summary>
        public IEnumerable<IDateApplication> ListeDateApplication
        {
            get;
            set;
        }

        /// <summary>
        /// Obtient ou définit la methode executé après la validation des périodes d'application
        /// </summary>
        public Action MehtodeExecutee
        {
            // Called after the periods are validated. This property can be null.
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
        
        /// <summary>
        /// Obtient ou définit la liste des Dateapplications à exclure
        /// </summary>
        public IEnumerable<IDateApplication> ListeDateApplicationAExclure
        {
            // Dates that are not offered in the window.
            get;
            set;
        }
    }
}
