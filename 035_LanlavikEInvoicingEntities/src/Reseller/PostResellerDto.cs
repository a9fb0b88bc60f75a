using System;
using System.Collections.Generic;

namespace Lanlavik.EInvoicing.Entities.Reseller
{
    /// <summary>Dto POST pour l'API des revendeurs </summary>
    public class PostResellerDto
    {
        ///<summary> Le code correspond au cecurityID du parent avec le prefix "E-Invoicing_"</summary>
        public string Code { get; set; }

        ///<summary> Le nom permet d'identifier le client </summary>
        public string Name { get; set; }

        ///<summary> l'identifiant du parent dans cecurity</summary>
        public Guid? ParentResellerId { get; set; }

        ///<summary> Parent, Child ou End </summary>
        public string SubResellerType { get; set; }

        /// <summary> Les solutions associées</summary>
        public List<string> Solutions { get; set; }
    }
}
