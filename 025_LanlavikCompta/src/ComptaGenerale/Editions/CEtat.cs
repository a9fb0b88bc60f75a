/*
 * Serializable record whose three members marked Lanlavik.Data.Key are Code, Propriete and
 * TypeEtat; the rest hold labels, conditions, layout strings, images, an Excel file and filter
 * lists. Many members come in pairs where the second name adds Util, and no list has an
 * initializer, so each stays null until set or deserialized.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    [DataContract]
    public class CEtat
    {
        /// <summary>
        /// First filter list; ListeCategorieRevenuUtil further down is its Util counterpart.
        /// </summary>
        [DataMember]
        public System.Collections.Generic.List<string> ListeCategorieRevenu { get; set; }

        [DataMember]
        public string ClasseEcriture { get; set; }

        [DataMember]
        public string ClasseEcritureUtil { get; set; }

        /// <summary>
        /// One of three members marked Lanlavik.Data.Key, with Propriete and TypeEtat.
        /// </summary>
        [DataMember]
        [Lanlavik.Data.Key]
        public string Code { get; set; }

        [DataMember]
        public string Commentaire { get; set; }

        [DataMember]
        public string Condition { get; set; }

        [DataMember]
        public string ConditionUtil { get; set; }

        /// <summary>
        /// Nullable, unlike most scalars here, and it has no twin without the Util suffix.
        /// </summary>
        [DataMember]
        public short? CopieGEDPDFUtil { get; set; }

        /// <summary>
        /// Non-nullable, so an instance that never sets it holds DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime DateModification { get; set; }

        [DataMember]
        public string DroitModule { get; set; }

        [DataMember]
        public bool EstActif { get; set; }

        /// <summary>
        /// Non-nullable short, so an unset value reads as 0 and cannot be told apart from a real 0.
        /// </summary>
        [DataMember]
        public short GenerationAtelierId { get; set; }

        [DataMember]
        public bool EstAtelierPossible { get; set; }

        [DataMember]
        public bool EstFichierExcelNonModifUtil { get; set; }

        /// <summary>
        /// Four layout strings (BD, BP, HD, HP), each followed by a twin whose name ends in a
        /// lower-case u rather than Util.
        /// </summary>
        [DataMember]
        public string FormeStructBD { get; set; }

        [DataMember]
        public string FormeStructBDu { get; set; }

        [DataMember]
        public string FormeStructBP { get; set; }

        [DataMember]
        public string FormeStructBPu { get; set; }

        [DataMember]
        public string FormeStructHD { get; set; }

        [DataMember]
        public string FormeStructHDu { get; set; }

        [DataMember]
        public string FormeStructHP { get; set; }

        [DataMember]
        public string FormeStructHPu { get; set; }

        [DataMember]
        public string Libelle { get; set; }

        [DataMember]
        public string LibelleSommaire { get; set; }

        [DataMember]
        public string LibelleSommaireUtil { get; set; }

        [DataMember]
        public string Millesime { get; set; }

        /// <summary>
        /// Nullable, so null means no count given, which is distinct from 0.
        /// </summary>
        [DataMember]
        public short? NbAnnee { get; set; }

        /// <summary>
        /// Second Lanlavik.Data.Key member; as an enum, an unset value is the enum's zero value.
        /// </summary>
        [DataMember]
        [Lanlavik.Data.Key]
        public TypePropriete Propriete { get; set; }

        [DataMember]
        public string Qualite { get; set; }

        [DataMember]
        public string QualiteUtil { get; set; }

        [DataMember]
        public string RepertoireGEDPDFUtil { get; set; }

        /// <summary>
        /// Third Lanlavik.Data.Key member, also an enum.
        /// </summary>
        [DataMember]
        [Lanlavik.Data.Key]
        public TypeEtat TypeEtat { get; set; }

        [DataMember]
        public string Image1 { get; set; }

        [DataMember]
        public string Image2 { get; set; }

        [DataMember]
        public string Image1Util { get; set; }

        [DataMember]
        public string Image2Util { get; set; }

        /// <summary>
        /// These nullable flags have three states, so null must be handled apart from false before
        /// reading the value.
        /// </summary>
        [DataMember]
        public bool? EstUtiliseLibelleParticulier { get; set; }

        [DataMember]
        public bool? EstUtiliseLibelleParticulierUtil { get; set; }

        [DataMember]
        public bool? EstExtraComptable { get; set; }

        [DataMember]
        public bool? EstNecessiteVisa { get; set; }

        [DataMember]
        public string FichierExcel { get; set; }

        [DataMember]
        public string FichierExcelUtil { get; set; }

        /// <summary>
        /// Filter lists, each matched below by a list with the same name plus Util.
        /// </summary>
        [DataMember]
        public List<string> ListeRegimeFiscal { get; set; }

        [DataMember]
        public List<string> ListeFormeSocietaire { get; set; }

        [DataMember]
        public List<string> ListeFormeJuridique { get; set; }

        [DataMember]
        public List<string> ListeActivite { get; set; }

        [DataMember]
        public List<string> ListeCategorieService { get; set; }

        [DataMember]
        public List<string> ListeCategorieRevenuUtil { get; set; }

        [DataMember]
        public List<string> ListeRegimeFiscalUtil { get; set; }

        [DataMember]
        public List<string> ListeFormeSocietaireUtil { get; set; }

        [DataMember]
        public List<string> ListeFormeJuridiqueUtil { get; set; }

        [DataMember]
        public List<string> ListeActiviteUtil { get; set; }

        [DataMember]
        public List<string> ListeCategorieServiceUtil { get; set; }
    }
}
