/*
 * Establishment record in the V3 format, built on EtablissementBase. It adds diffusion status,
 * workforce band, administrative state, up to three signs, and a second full address set. The
 * second set's members end in _2 and mirror the primary address fields. Nombre_Periodes is the
 * only int; everything else declared here is a string.
 */
namespace Lanlavik.CFGIP.General.Tiers.JSon
{
    public class EtablissementSireneV3: EtablissementBase
    {
        public string Statut_Diffusion { get; set; }
        public string Tranche_Effectifs { get; set; }
        public string Annee_Effectifs { get; set; }
        public string Activite_Principale_Registre_Metiers { get; set; }
        public string Date_Dernier_Traitement { get; set; }
        public string Etablissement_Siege { get; set; }
        public int Nombre_Periodes { get; set; }
        public string Complement_Addresse { get; set; }
        /// <summary>
        /// Has no storage of its own: it reads and writes Complement_Addresse. Data supplied under
        /// either spelling therefore lands in the same value, and when both are supplied, the one
        /// assigned last wins. Writing this object out emits the value under both names.
        /// </summary>
        public string Complement_Adresse { get => Complement_Addresse; set => Complement_Addresse = value; }
        public string Libelle_Commune_Etranger { get; set; }
        public string Distribution_Speciale { get; set; }
        public string Code_Cedex { get; set; }
        public string Code_Commune { get; set; }
        public string Libelle_Cedex { get; set; }
        public string Code_Pays_Etranger { get; set; }
        public string Libelle_Pays_Etranger { get; set; }
        /// <summary>
        /// The _2 members form a second address, independent of the primary one; nothing here
        /// copies values between the two sets.
        /// </summary>
        public string Complement_Adresse_2 { get; set; }
        public string Numero_Voie_2 { get; set; }
        public string Indice_Repetition_2 { get; set; }
        public string Type_Voie_2 { get; set; }
        public string Libelle_Voie_2 { get; set; }
        public string Code_Postal_2 { get; set; }
        public string Libelle_Commune_2 { get; set; }
        public string Libelle_Commune_Etranger_2 { get; set; }
        public string Distribution_Speciale_2 { get; set; }
        public string Code_Commune_2 { get; set; }
        public string Code_Cedex_2 { get; set; }
        public string Libelle_Cedex_2 { get; set; }
        public string Code_Pays_Etranger_2 { get; set; }
        public string Libelle_Pays_Etranger_2 { get; set; }
        public string Etat_Administratif { get; set; }
        /// <summary>
        /// Three separate sign slots, each an independent string.
        /// </summary>
        public string Enseigne_1 { get; set; }
        public string Enseigne_2 { get; set; }
        public string Enseigne_3 { get; set; }
        public string Denomination_Usuelle { get; set; }
        public string Nomenclature_Activite_Principale { get; set; }
        public string Caractere_Employeur { get; set; }
        public string Unite_Legale_Id { get; set; }
    }
}
