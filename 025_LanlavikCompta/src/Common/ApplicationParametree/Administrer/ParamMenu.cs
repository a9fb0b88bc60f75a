/*
 * Data contract for a menu, declared in the Commun namespace. It holds the menu's type, title and
 * tooltip and two parallel tree lists, Dom and Std, each made of ParamArbre items that carry their
 * own Dom and Std names.
 */
using System;
using System.Collections.Generic;
using Lanlavik.CFGIP.Common;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
using Lanlavik.Data;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    [DataContract]
    public class ParamMenu
	{
		#region PROPERTIES

        [Key]
        [DataMember]
		public Guid MenuId { get; set; }
        [DataMember]
		public EnumTypeMenu TypeMenu { get; set; }
        [DataMember]
		public string Titre { get; set; }
        [DataMember]
		public string InfoBulle { get; set; }
        [DataMember]
		public List<ParamArbre> ListeParamArbreDom { get; set; }
        [DataMember]
		public List<ParamArbre> ListeParamArbreStd { get; set; }

		#endregion
    }
}
