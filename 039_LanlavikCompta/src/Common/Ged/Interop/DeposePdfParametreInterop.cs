using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.Ged.Interop
{
    /// <summary>
    /// Paramètre échangé avec le natif pour déposer des PDFs dans la GED : l'état ou la plaquette
    /// d'origine, la période éditée, les options de dépôt et les fichiers. Il est renvoyé au natif
    /// après le dépôt, avec le chemin GED et l'identifiant de chaque fichier déposé.
    /// </summary>
    [DataContract]
    public class DeposePdfParametreInterop
    {
        /// <summary>
        /// Code de la plaquette ou de l'état édité.
        /// </summary>
        [DataMember]
        public string CodePlaquetteOuEtat { get; set; }

        /// <summary>
        /// Code du type d'état (type de document GED).
        /// </summary>
        [DataMember]
        public string CodeTypeEtat { get; set; }

        /// <summary>
        /// Origine du paramétrage de l'état ou de la plaquette.
        /// </summary>
        [DataMember]
        public EnumOrigineParametrage Origine { get; set; }

        /// <summary>
        /// Vrai pour une plaquette, faux pour un état.
        /// </summary>
        [DataMember]
        public bool IsPlaquette { get; set; }

        /// <summary>
        /// Date de début de la période éditée.
        /// </summary>
        [DataMember]
        public DateTime DateDebutEdition { get; set; }

        /// <summary>
        /// Date de fin de la période éditée.
        /// </summary>
        [DataMember]
        public DateTime DateFinEdition { get; set; }

        /// <summary>
        /// Émetteur du document.
        /// </summary>
        [DataMember]
        public string Emetteur { get; set; }

        /// <summary>
        /// Publication du PDF demandée ; remis à jour selon le résultat du dépôt.
        /// </summary>
        [DataMember]
        public bool IsPublicationPDF { get; set; }

        /// <summary>
        /// Lien avec Bellatro Office.
        /// </summary>
        [DataMember]
        public bool IsLienBellatroOffice { get; set; }

        /// <summary>
        /// Dépôt sans interaction avec l'utilisateur.
        /// </summary>
        [DataMember]
        public bool IsModeAutomatique { get; set; }

        /// <summary>
        /// Supprimer le fichier d'origine une fois déposé.
        /// </summary>
        [DataMember]
        public bool IsDoitSupprimerFichierOrigine { get; set; }

        /// <summary>
        /// Fichiers à déposer.
        /// </summary>
        [DataMember]
        public List<FichierPdfInterop> Fichiers { get; set; }
    }
}
