/*
 * Adds establishment-level fields on top of EntiteSireneBase: Siret, Nic, street address,
 * principal activity and geocoding. EtablissementSireneV1 and EtablissementSireneV3 both derive
 * from it, so both formats share these fields.
 */
namespace Lanlavik.CFGIP.General.Tiers.JSon
{
    public abstract class EtablissementBase : EntiteSireneBase
    {
        public string Siret { get; set; }

        public string Nic { get; set; }

        public string Numero_Voie { get; set; }

        /// <summary>
        /// Typed object, unlike the other address parts, so whatever value arrives is stored
        /// without conversion to a fixed type.
        /// </summary>
        public object Indice_Repetition { get; set; }

        public string Type_Voie { get; set; }

        public string Libelle_Voie { get; set; }

        public string Code_Postal { get; set; }

        public string Libelle_Commune { get; set; }

        public string Activite_Principale { get; set; }

        /// <summary>
        /// Coordinates and geocoding scores stay strings; code that needs numbers must parse them
        /// itself.
        /// </summary>
        public string Longitude { get; set; }

        public string Latitude { get; set; }

        public string Geo_Score { get; set; }

        public string Geo_Type { get; set; }

        public string Geo_Adresse { get; set; }

        public string Geo_Id { get; set; }

        public string Geo_Ligne { get; set; }

        public string Geo_l4 { get; set; }

        public string Geo_l5 { get; set; }
    }
}
