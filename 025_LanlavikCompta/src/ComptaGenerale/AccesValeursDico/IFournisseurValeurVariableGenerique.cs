using System;
using System.Collections.Generic;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico
{
    /// <summary>
    /// Fournit les restrictions et le mode de retour des variables génériques.
    /// </summary>
    public interface IFournisseurValeurVariableGenerique
    {
        /// <summary>
        /// Donne les activités autorisées.
        /// </summary>
        BusinessResult<List<String>> DonnerActivitesAutorisees();

        /// <summary>
        /// Donne les associés autorisés.
        /// </summary>
        BusinessResult<List<Guid>> DonnerAssociesAutorisees();

        /// <summary>
        /// Indique si le retour de plusieurs valeurs est nécessaire.
        /// </summary>
        bool EstRetourMultiValeurNecessaire();
    }
}
