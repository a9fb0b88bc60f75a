/*
 * General administration preferences. Each property tagged ParametrageAdminGeneralesPref is bound
 * through EnumIdentifiant to one TypePrefAdminGenerales value, which the attribute's own summary
 * ties to database mapping.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Preferences
{
    public class CO_PrefAdminGenerales
    {
        /// <summary> RepertoireStockageFicherFEC "RepertoireStocFichFECISA" </summary>        
        [ParametrageAdminGeneralesPref(EnumIdentifiant = TypePrefAdminGenerales.RepertoireStockageFicherFEC)]
        public string RepertoireStockageFicherFEC { get; set; }

        /// <summary>
        /// Untagged companion of RepertoireStockageFicherFEC; with no EnumIdentifiant it is not
        /// bound to any preference value.
        /// </summary>
        public bool EstRepertoireStockageFicherFECObligatoire { get; set; }

        /// <summary> CopieGED "CopieGED" </summary>        
        [ParametrageAdminGeneralesPref(EnumIdentifiant = TypePrefAdminGenerales.CopieGED)]
        public bool? CopieGED { get; set; }

        /// <summary>
        /// The bool? above allows an unset value besides true and false; this companion flag is
        /// untagged too.
        /// </summary>
        public bool EstCopieGEDObligatoire { get; set; }

        /// <summary> StructureAgricole "StructureAgricole" </summary>        
        [ParametrageAdminGeneralesPref(EnumIdentifiant = TypePrefAdminGenerales.StructureAgricole)]
        public bool? StructureAgricole { get; set; }

        public bool EstStructureAgricoleObligatoire { get; set; }

        /// <summary> DelaiPurgeRapportTraitement "DelaiPurgeRapportTraitement" </summary>
        [ParametrageAdminGeneralesPref(EnumIdentifiant = TypePrefAdminGenerales.DelaiPurgeRapportTraitement)]
        public string DelaiPurgeRapportTraitement { get; set; }
    }
}
