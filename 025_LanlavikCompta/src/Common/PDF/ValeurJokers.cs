 using System.Runtime.Serialization;
using System;

namespace Lanlavik.Compta.Common.PDF
{
	/// <summary>
	/// Correspondance entre les noms de propriétés des instances de cette classe et les expressions de type {jokerXXX} trouvées dans les fichiers de format .iso et .iss
	/// Voir la colonne tcodeBalise dans la table tpdfbalise
	/// </summary>
	[DataContract]
	public class ValeurJokers
	{
        /// <summary>
        /// Each property name must match a {jokerXXX} expression in the .iso and .iss files, so
        /// renaming a property breaks that correspondence.
        /// </summary>
        [DataMember]
		public string CodeEtat { get; set; }
        [DataMember]
		public string LibEtat { get; set; }
        [DataMember]
		public string CodeDossier { get; set; }
        [DataMember]
		public string NomDossier { get; set; }
        [DataMember]
		public string AnneeMois { get; set; }
        [DataMember]
		public string NumSiret { get; set; }
        /// <summary>
        /// DateTime is a value type, so an unset date is serialized as DateTime.MinValue, not
        /// omitted.
        /// </summary>
        [DataMember]
		public System.DateTime DateDebutEditionN { get; set; }
        [DataMember]
		public System.DateTime DateFinEditionN { get; set; }
        /// <summary>
        /// Integer exercise code, unlike the string codes elsewhere; it defaults to 0 when not set.
        /// </summary>
        [DataMember]
		public int CodeExoFinN { get; set; }
        [DataMember]
        public System.DateTime DateDebutExo { get; set; }
        [DataMember]
        public System.DateTime DateFinExo { get; set; }
        [DataMember]
		public string CheminGedEtat { get; set; }
        [DataMember]
		public System.DateTime DateDebutPeriode { get; set; }
        [DataMember]
        public System.DateTime DateFinPeriode { get; set; }
        [DataMember]
		public string CategorieRevenu { get; set; }
        [DataMember]
		public string Destinataire { get; set; }
        [DataMember]
		public string FormeJuridique { get; set; }
        [DataMember]
		public string Groupe { get; set; }
        [DataMember]
		public string Site { get; set; }
        /// <summary>
        /// Kept as a string, so no numeric check is applied to the millesime here.
        /// </summary>
        [DataMember]
		public string Millesime { get; set; }
        [DataMember]
        public string CollaResp { get; set; }
        [DataMember]
        public string CodeUtilisateurCourant { get; set; }

    }
}
