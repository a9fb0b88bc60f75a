using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Paramettre d'ajout d'écriture
    /// </summary>
    [DataContract]
    public class ParametreAjoutEcriture
    {
        /// <summary>
        /// Niveau de contenu des écritures
        /// </summary>
        [DataMember(Name = "A")]
        public NiveauContenuEcriture niveauContenuEcriture { get; set; }

        /// <summary>
        /// Ecritures à insérer
        /// </summary>
        [DataMember(Name = "B")]
        public List<Ecriture> listeEcriture { get; set; }

        /// <summary>
        /// Niveau de contenu des mouvements
        /// </summary>
        [DataMember(Name = "C")]
        public NiveauContenuMouvement niveauContenuMouvement { get; set; }

        /// <summary>
        /// Infos annexes à charger
        /// </summary>
        [DataMember(Name = "D")]
        public SaisieEcrituresInfosAnnexes saisieEcrituresInfosAnnexes { get; set; }

        /// <summary>
        /// Module appelant la fonction
        /// </summary>
        [DataMember(Name = "E")]
        public ModuleAppelant ModuleAppelant { get; set; }
    }
}
