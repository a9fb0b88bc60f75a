using System;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Parameter for the form that administers a data definition.
    /// </summary>
    public class ParamDonneeDefinitionAdministrerForm
    {
        /// <summary>
        /// Obtient ou définit l'id de la données définition à afficher.
        /// </summary>
        public Guid DonnneeDefinitionId
        {
            get;
            set;
        }
    }
}
