using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Interop
{
    /// <summary>
    /// Entité métier éditions pour les formes
    /// </summary>
    [DataContract(Namespace = "")] 
	public class FormeInterop
    {
		#region Methodes Publiques

		#region Prorietes 
		
		#region Code
		/// <summary>
		/// Code de la forme
		/// </summary>
        [XmlElement()]        
		public string Code
        {
			get;
			set;
		}
		#endregion

		#region TypeEdi
		/// <summary>
		/// type de la forme
		/// </summary>
        [XmlElement()]        
		public string TypeEdi
        {
			get;
			set;
		}
		#endregion
		#region Propriete
		/// <summary>
		/// propriété de la forme
		/// </summary>
        [XmlElement()]        
		public string Propriete
        {
			get;
			set;
		}
		#endregion

		#endregion

		#endregion
	}
}
