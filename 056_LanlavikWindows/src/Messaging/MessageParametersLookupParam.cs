using System;
using System.Collections.Generic;

namespace Lanlavik.Windows.Messaging
{
    /// <summary>
    /// Paramètres du lookup des comptes et services de messagerie : les identifiants des paramétrages autorisés
    /// (liste vide : tous les paramétrages).
    /// </summary>
    public class MessageParametersLookupParam
    {
        private readonly List<Guid> _parameterIdList = new List<Guid>();

        /// <summary>
        /// Identifiants des paramétrages de messagerie proposés par le lookup ; vide, tous sont proposés.
        /// </summary>
        public List<Guid> ParameterIdList
        {
            get { return _parameterIdList; }
        }
    }
}
