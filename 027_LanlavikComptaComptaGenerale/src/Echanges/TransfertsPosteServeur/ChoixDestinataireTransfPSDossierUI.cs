using System;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    /// <summary>
    /// Destination choice for a transfer; the site is a string while the collaborator is a nullable
    /// Guid.
    /// </summary>
    public class ChoixDestinataireTransfPSDossierUI
    {
        #region Proprietes
        #region DestinataireSite
        /// <summary>
        /// GUID du Site du Destinataire ou NULL si Wind'Office
        /// </summary>

        public string DestinataireSite
        {
            // Null when the destination is not a site.
            get;
            set;
        }
        #endregion
        #region DestinataireColla
        /// <summary>
        /// GUID du Collaborateur du Destinataire ou NULL si Wind'Office
        /// </summary>
        public Guid? DestinataireColla
        {
            // Null when the destination is not a collaborator.
            get;
            set;
        }

        #endregion

        #region TypeDestinataire
        /// <summary>
        /// Type du Destinataire (Wind'Office ou collaborateur)
        /// </summary>
        public TypeDestinataireTransfert TypeDestinataire
        {
            get;
            set;
        }

        #endregion
        #endregion
    }
}
