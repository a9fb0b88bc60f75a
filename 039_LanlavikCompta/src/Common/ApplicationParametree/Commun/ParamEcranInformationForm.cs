using System;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Parameter for reloading a screen's information through the service.
    /// </summary>
    public class ParamEcranInformationForm
    {
        public Guid EcranInfoId {
            get; set; }

        /// <summary>
        /// Obtient ou definit l'Id du Version choisi
        /// </summary>
        public Guid? VersionId
        {
            // A null value is passed to the service as is.
            get;
            set;
        }

        /// <summary>
        /// Obtient ou définit une valeur indiquant si on est en mode administration
        /// </summary>
        public bool EstPourAdministration
        {
            get;
            set;
        }
    }
}
