using System;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Classe d'attribut sur form utilisant un processus de l'arbre.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class UIFormArbreProcessAttribute : Attribute
    {
        #region CHAMPS

        /// <summary>
        /// Identifiant unique du processus.
        /// </summary>
        private Guid _id;

        /// <summary>
        /// Libelle du processus.
        /// </summary>
        private string _ressourceId;

        /// <summary>
        /// Code écran du processus.
        /// </summary>
        private string _codeEcran;

        /// <summary>
        /// Identifiant du processus affilié au processus.
        /// </summary>
        private Guid _processusId;

        #endregion

        #region CONSTRUCTEURS

        /// <summary>
        /// Initialise une nouvelle instance de UIFormArbreProcessAttribute
        /// </summary>
        /// <param name="id">Identifiant unique du processus.</param>
        /// <param name="ressourceId">Identifiant de ressource libelle du processus.</param>
        /// <param name="codeEcran">Code écran associé au processus.</param>
        public UIFormArbreProcessAttribute(string id, string ressourceId, string codeEcran, string processusId)
        {
            // new Guid throws FormatException when a string is not a valid GUID, and
            // ArgumentNullException when it is null. Because the attribute is built when it is
            // read by reflection, the error shows up at that point.
            _id = new Guid(id);
            // The resource id and the screen code are stored as given, with no check.
            _ressourceId = ressourceId;
            _codeEcran = codeEcran;
            // processusId must also be a valid GUID string. It is parsed in the same way as id.
            _processusId = new Guid(processusId);
        }

        #endregion

        #region ACCESSEURS

        /// <summary>
        /// Identifiant unique du processeus.
        /// </summary>
        public Guid Id
        {
            get
            {
                return _id;
            }
        }

        /// <summary>
        /// Libelle du processus.
        /// </summary>
        public string RessourceId
        {
            get
            {
                return _ressourceId;
            }
        }

        /// <summary>
        /// Code écran du processus.
        /// </summary>
        public string CodeEcran
        {
            get
            {
                return _codeEcran;
            }
        }

        /// <summary>
        /// Identifiant du processus affilié au processus.
        /// </summary>
        public Guid ProcessusId
        {
            get
            {
                return _processusId;
            }
        }

        #endregion
    }
}
