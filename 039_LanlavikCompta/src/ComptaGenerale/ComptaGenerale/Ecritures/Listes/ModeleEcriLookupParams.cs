/*
 * Serializable parameters for the model-entry lookups. They set whether standard (etalon) handling
 * is on, whether an automatic label or a nonexistent model may be entered, and which filter to
 * use.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Listes;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes
{
    [DataContract]
    public class ModeleEcriLookupParams : IEtalonLookupParams
    {
        #region Proprietes

        [DataMember]
        public bool ActiverGestionEtalon { get; set; }

        [DataMember]
        public bool AutoriseCreationAutomatique { get; set; } //Autorise l'apposition d'un libelle donne automatique

        [DataMember]
        public bool AutoriseSaisieInexistant { get; set; } //autorise la saisie d'un modele inexistant

        /// <summary>
        /// The lookups read DossierId from this filter when they resolve a key.
        /// </summary>
        [DataMember]
        public FiltreEcritureModele Filtres { get; set; }

        #endregion
    }
}
