using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Lanlavik.Data.Package
{
    /// <summary>
    /// Description d'un élément de conteneur : les informations métier qui l'accompagnent.
    /// </summary>
    [DataContract]
    public class ElementBaseDescription
    {
        [DataMember(Name = "BusinessInfos")]
        private List<BusinessInfo> _businessInfos = new List<BusinessInfo>();

        public IEnumerable<BusinessInfo> BusinessInfos
        {
            get { return _businessInfos ?? (_businessInfos = new List<BusinessInfo>()); }
        }

        /// <summary>
        /// Information d'identifiant <paramref name="id"/> ; null si la description ne la porte pas.
        /// </summary>
        public BusinessInfo GetBusinessInfo(Guid id)
        {
            return BusinessInfos.FirstOrDefault(info => info.Id == id);
        }

        /// <summary>
        /// Ajoute une information, à la suite des autres.
        /// </summary>
        public void AddBusinessInfo(BusinessInfo businessInfo)
        {
            if (businessInfo == null)
            {
                throw new ArgumentNullException(nameof(businessInfo));
            }
            ((List<BusinessInfo>)BusinessInfos).Add(businessInfo);
        }
    }
}
