using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Contracts.ExernalContracts
{
    /// <summary>
    /// Référence d'un document de la GED échangée avec le natif : le document cherché (par
    /// identifiant, par chemin GED ou par le paramétrage GED d'une plaquette ou d'un état) et le
    /// fichier extrait en retour.
    /// </summary>
    [DataContract(Namespace = "")]
    public class ReferenceDocumentGedInterop
    {
        /// <summary>
        /// Identifiant du document ; Guid.Empty en retour quand il n'est pas trouvé.
        /// </summary>
        [DataMember(Order = 0)]
        public Guid? Id { get; set; }

        /// <summary>
        /// Chemin complet du document dans la GED.
        /// </summary>
        [DataMember(Order = 1)]
        public string CheminCompletGED { get; set; }

        /// <summary>
        /// Chemin complet du fichier extrait.
        /// </summary>
        [DataMember(Order = 2)]
        public string CheminCompletFichier { get; set; }

        /// <summary>
        /// Code de la plaquette ou de l'état dont le paramétrage GED donne la section.
        /// </summary>
        [DataMember(Order = 3)]
        public string CodePlaquetteOuEtat { get; set; }

        /// <summary>
        /// Code du type d'état.
        /// </summary>
        [DataMember(Order = 4)]
        public string CodeTypeEtat { get; set; }

        /// <summary>
        /// Origine du paramétrage de la plaquette ou de l'état.
        /// </summary>
        [DataMember(Order = 5)]
        public EnumOrigineParametrage Origine { get; set; }

        /// <summary>
        /// Vrai pour une plaquette, faux pour un état.
        /// </summary>
        [DataMember(Order = 6)]
        public bool IsPlaquette { get; set; }

        /// <summary>
        /// Le document est le lien Office de l'état.
        /// </summary>
        [DataMember(Order = 7)]
        public bool IsLienBellatroOffice { get; set; }

        /// <summary>
        /// Le document est la publication PDF de l'état.
        /// </summary>
        [DataMember(Order = 8)]
        public bool IsPublicationPDF { get; set; }

        /// <summary>
        /// Copie profonde de la référence.
        /// </summary>
        public ReferenceDocumentGedInterop DeepCopy()
        {
            return CloneableManager.DeepCopy(this);
        }
    }
}
