using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Lanlavik.CFGIP.General.Reglements;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages
{
    /// <summary>
    /// La Classe représentant un dto
    /// </summary>
    [DataContract]
    public class ModeReglementCaisse : ModeReglementCollaboratif
    {
        #region Propriété

        /// <summary>
        /// Recupère ou définit l'id d'une caisse
        /// </summary>
        [DataMember]
        public Guid CaisseId { get; set; }

        /// <summary>
        /// Recupère ou définit l'ordre
        /// </summary>
        [DataMember]
        public int? Ordre { get; set; }

        /// <summary>
        /// Recupère ou définit si le mode de réglement est actif
        /// </summary>
        [DataMember]
        public bool? EstActif { get; set; }

        /// <summary>
        /// Le taux de change
        /// </summary>
        [DataMember]
        public TauxChangeModeReglement TauxChange { get; set; }

        /// <summary>
        /// Récupère ou le compte où les pièce sont remises
        /// </summary>
        [DataMember]
        public Guid CompteRemise { get; set; }

        /// <summary>
        /// Récupère ou définit la liste des descriptions d'espèces
        /// </summary>
        [DataMember]
        public List<DescriptionEspece> ListeDescriptionEspece { get; set; }

        #endregion Propriété

        #region Constructeur

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="ModeReglementCaisse" />.
        /// </summary>
        public ModeReglementCaisse()
        {
            // Liste des descriptions d'espèces
            this.ListeDescriptionEspece = new List<DescriptionEspece>();
        }

        #endregion Constructeur
    }
}
