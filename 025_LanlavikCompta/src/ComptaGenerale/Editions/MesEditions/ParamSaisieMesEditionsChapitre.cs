using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Editions.MesEditions
{
	#region Declaration
	/// <summary>
	/// Classe de paramètres d'une saisie de MesEditionChapitre
	/// </summary>
	[DataContract]
	public class ParamSaisieMesEditionsChapitre
	{
        /// <summary>
        /// Liste de MesEditionsChapitre pour choisir un préfixe
        /// </summary>
        [DataMember]
        public List<MesEditionsChapitre> ListeMesEditionsChapitre { get; set; }

        /// <summary>
        /// Chapitre Courant
        /// </summary>
        [DataMember]
        public MesEditionsChapitre ChapitreCourant { get; set; }
	}
	#endregion

}
