/*
 * Pairs a ChoixEntrepriseVisible value with its display label, giving one entry per visibility
 * choice for a selection list. Both members are serialized, and the enum value carries the Key
 * attribute.
 */
namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise
{
	using System.Runtime.Serialization;
	using Lanlavik.Data;

    [DataContract]
    public class EntiteChoixEtsVisibles
    {
        /// <summary>
        /// Entries are told apart by this enum value, not by their label.
        /// </summary>
        private ChoixEntrepriseVisible _choixEntrepriseVisible;

        private string _libelle;

        #region Propriétés
        /// <summary>
        /// Établissements visibles dans les listes : Aucun, etalons, etc...
        /// </summary>
        [Key()]
        [DataMember]
        public ChoixEntrepriseVisible ChoixEntrepriseVisible
        {
            get { return _choixEntrepriseVisible; }
            set { _choixEntrepriseVisible = value; }
        }

        /// <summary>
        /// Le libellé du comboBox
        /// </summary>
        [DataMember]
        public string Libelle
        {
            get { return _libelle; }
            set { _libelle = value; }
        }

        #endregion
    }
}
