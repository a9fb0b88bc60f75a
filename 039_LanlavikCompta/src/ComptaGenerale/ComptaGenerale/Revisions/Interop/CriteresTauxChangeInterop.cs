using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop
{
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "")]
	public class CriteresTauxChangeInterop
    {
       /// <summary>
       ///  Get/Set  property TypeTaux
       /// </summary> 
       [System.Runtime.Serialization.DataMemberAttribute(Order = 0)]
	   public int TypeTaux { get; set; }

       /// <summary>
       ///  Get/Set  property Devise
       /// </summary> 
       [System.Runtime.Serialization.DataMemberAttribute(Order = 1)]
	   public string Devise { get; set; }

       /// <summary>
       ///  Get/Set  property DateReference
       /// </summary> 
       [System.Runtime.Serialization.DataMemberAttribute(Order = 2)]
	   public System.DateTime DateReference { get; set; }
    }
}
