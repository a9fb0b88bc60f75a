using System;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    /// <summary>
    /// Représente un filtre d'exercice supprimable
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class FiltreExerciceSupprimable
    {
        #region Props
        /// <summary>
        /// Id du dossier à filter. <b>Par défaut : NULL</b>
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public Nullable<Guid> idDossier { get; set; }
        /// <summary>
        /// Utilisé en ntuple avec le CodeSite. 
        /// Si cette valeur peut être NULL, 1 exo sur 2 en non supprimable sera remonté.
        /// <p/>
        /// --Date de début de l'exo à filter. <b>Par défaut : '18991230'</b>
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public DateTime DateDebut { get; set; }
        /// <summary>
        /// Utilisé en ntuple avec la DateDebut. 
        /// Si cette valeur peut être NULL, 1 exo sur 2 en non supprimable sera remonté.
        /// <p/>
        /// --Code du site à filtrer. <b>Par défaut : ''</b>
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string CodeSite { get; set; }
        /// <summary>
        /// Valeur à rechercher dans le Code dossier.<br/>
        /// Les deux caractères réservés '?' et '*' peuvent être utilisés pour faire des recherches sur des blocs de caractères ou des caractères spécifiques:<br/> 
        /// Voici une liste d'exemples de recherches.
        ///  <list type="number"> 
        /// <item>'TOYO*' trouvera 'TOYOTA65' et 'TOYOTA98'</item>
        /// <item>'F0?2*' trouvera 'F012' et 'F0R274B'</item>
        /// </list> 
        /// <b>Si la propriété est null ou String.Empty, le parametre sera ignoré.</b>
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string RechercheCodeDossier { get; set; }
        /// <summary>
        /// Indique si les dossiers copies doivent être exclus.<br/>
        /// <b>Par défaut : false</b>
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public bool DoitExclureDossierCopie { get; set; }
        /// <summary>
        /// Indique si les dossiers collaboratifs doivent être exclus.<br/>
        /// <b>Par défaut : false</b>
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public bool DoitExclureDossierCollaboratif { get; set; }
        /// <summary>
        /// Nombre maximal de dossier à renvoyer.<br/>
        /// <b>Par défaut : 20</b>
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int NombreMaxDossier { get; set; }
        /// <summary>
        /// Exercice clôturé (supprimable que Level4)
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public bool EstExerciceCloture { get; set; }
        #endregion

       
    }
}
