using System.Collections.Generic;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Module de gestion du lookup de EnumOuiNon.
    /// </summary>
    public class EnumOuiNonLookupModule : EnumLookupModule<EnumOuiNonLookupModule, EnumOuiNon, ParamEnumOuiNonLookup>
    {
        #region METHODES

        /// <summary>
        /// Charge les valeurs.
        /// </summary>
        /// <returns>Valeurs.</returns>
        protected override IEnumerable<EnumOuiNon> LoadValues()
        {
            List<EnumOuiNon> liste = new List<EnumOuiNon>();

            foreach (EnumOuiNon uneValeur in System.Enum.GetValues(typeof(EnumOuiNon)))
            {
                // Inconnu is removed when EstNonNullable is set. NonSelectionne is removed when
                // EstOuiNonSelectionnable is set. With both flags off, every value is kept.
                if((!Params.Entity.EstNonNullable || uneValeur != EnumOuiNon.Aucun) && (!Params.Entity.EstOuiNonSelectionnable || uneValeur != EnumOuiNon.Aucun))
                {
                    liste.Add(uneValeur);
                }
            }

            return liste;
        }

        #endregion
    }

    /// <summary>
    /// Class de parametre pour EnumOuiNonLookupModule
    /// </summary>
    public class ParamEnumOuiNonLookup
    {
        /// <summary>
        /// Obtient ou définit si le controle est non-nullable
        /// </summary>
        public bool EstNonNullable
        {
            get;
            set;
        }

        /// <summary>
        /// Obtient ou définit si les options 'Non sélectionné' et 'Oui/Non' sont disponibles
        /// </summary>
        public bool EstOuiNonSelectionnable
        {
            // When true, NonSelectionne is removed from the choices.
            get;
            set;
        }
    }
}
