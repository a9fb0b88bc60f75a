using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
	/// <summary>
    /// Classe définissant les critère de filtre du relevé bancaires
	/// </summary>
	[DataContract]
	public class OperationReleveBancaireFiltre
	{
        #region Constructeur

        /// <summary>
        /// Parameterless constructor kept explicit. All criteria start at their defaults: null
        /// dates, false flags and a null list.
        /// </summary>
        public OperationReleveBancaireFiltre() { }
        #endregion

        #region Attributs

        #region DocumentReleveBancaire

        /// <summary>
        /// Date de début du critère de sélection
        /// </summary>
        [DataMember]
        public DateTime? DateDebut { get; set; }

        /// <summary>
        /// Date de fin du criètre de sélection
        /// </summary>
        [DataMember]
        public DateTime? DateFin { get; set; }

        /// <summary>
        /// Précise si la recherche doit porter uniquement sur les opérations qui n'ont pas été qualifié en comptabilité (libellé vide)
        /// </summary>
        [DataMember]
        public bool UniquementLibelleVide { get; set; }

        /// <summary>
        /// Précise le type d'opérations bancaires à récupérer
        /// </summary>
        [DataMember]
        public TypeVisibiliteOperationBancaire? OperationVisible { get; set; }

        /// <summary>
        /// Précise si la recherche porte sur un code opération exact
        /// </summary>
        [DataMember]
        public string CodeTypeOperation { get; set; }

        /// <summary>
        /// Précise si la recherche doit porter uniquement sur les opérations qui n'ont pas de code de fin de libéllé
        /// </summary>
        [DataMember]
        public bool UniquementCodeVideOuNul { get; set; }

        /// <summary>
        /// Catégorie des opérations retournées par la méthode:
        /// Modifiables ; non modifiables ; suivant nombre de lignes au relevé ; TOUTES
        /// </summary>
        [DataMember]
        public TypeCategorieFiltreOperationBancaire CategorieFiltre { get; set; }

        /// <summary>
        /// Account number length used by the filter. Being an int, it defaults to zero when the
        /// sender leaves it out.
        /// </summary>
        [DataMember]
        public int TailleNumeroCompte { get; set; }

        /// <summary>
        /// Controls how much of each operation is loaded. Because this is a non-nullable enum, an
        /// omitted value becomes the member equal to zero.
        /// </summary>
        [DataMember]
        public NiveauContenuOperationReleveBancaire NiveauContenuOperationReleveBancaire { get; set; }

        /// <summary>
        /// Propriété estQualifiée (null: toutes les opérations, true: uniquement les opérations qualifiées en multi-qualif, false: uniquement les opérations non qualifiées en multi-qualif)
        /// </summary>
        [DataMember]
        public bool? EstQualifiee { get; set; }

        /// <summary>
        /// Booléen indiquant si les opérations doivent être modifiables ou non modifiables
        /// </summary>
        [DataMember]
        public bool? EstModifiable { get; set; }

        /// <summary>
        /// Données contenues dans une opération qui sera recherchée en BD
        /// </summary>
        [DataMember]
        public string TexteARechercher { get; set; }

        /// <summary>
        /// Booléen indiquant si on est en mode qualification
        /// </summary>
        [DataMember]
        public bool EstModeQualification { get; set; }

        /// <summary>
        /// LibelleCategorieId
        /// </summary>
        [DataMember]
        public Guid? LibelleCategorieId { get; set; }

        /// <summary>
        /// Loading mode for the operations. As with the other non-nullable enums, an omitted value
        /// falls back to the zero member.
        /// </summary>
        [DataMember]
        public TypeChargementOperation TypeChargement { get; set; }

        /// <summary>
        /// Identifiant du compte
        /// </summary>
        [DataMember]
        public Guid CompteId { get; set; }
     
        /// <summary>
        /// Liste des identifiants des operations à charger
        /// </summary>
        [DataMember]
        public IEnumerable<string> ListeIdentifiant { get; set; }

        #endregion

        #endregion
    }
}
