using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
    /// <summary> 
    /// Cette classe représente les droit d'actions d'un dossier étalon
    /// </summary>
    [DataContract]
    public class PropAutorisationEtalon
    {
        /// <summary>Autorisation d'appliquer des contrôles de saisie d'une compte pour ce dossier étalon</summary>
        [DataMember]
        public bool AutoriseCtrlSaisieCpt { get; set; }

        /// <summary>Autorisation des codes Immobilisations pour ce dossier étalon</summary>
        [DataMember]
        public bool AutoriseCreationClasseStock { get; set; }

        /// <summary>Création de codes tva pour ce dossier étalon </summary>
        [DataMember]
        public bool AutoriseCreationCodeTva { get; set; }

        /// <summary>Modification/création de code TypeJournal pour ce dossier étalon </summary>
        [DataMember]
        public bool AutoriseCreationJnl { get; set; }

        /// <summary>Autorisation d'appliquer des contrôles de saisie d'une activité pour ce dossier étalon </summary>
        [DataMember]
        public bool AutoriseCtrlSaisieActi { get; set; }

        /// <summary>Autorisation d'appliquer des contrôles de saisie d'une compte axe pour ce dossier étalon </summary>
        [DataMember]
        public bool AutoriseCtrlSaisieCptActi { get; set; }

        /// <summary>Autorisation des codes Immobilisations à modifier pour ce dossier étalon </summary>
        [DataMember]
        public bool AutoriseModifClasseStock { get; set; }

        /// <summary>Modification de codes tva pour ce dossier étalon </summary>
        [DataMember]
        public bool AutoriseModifCodeTva { get; set; }

        /// <summary>Autorisation de modifier un journal  pour ce dossier étalon </summary>
        [DataMember]
        public bool AutoriseModifJnl { get; set; }

        /// <summary>
        /// Comportement validation finale du 'rôle de l'étalon'
        /// </summary>
        [DataMember]
        public List<Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.RoleEtalon> ListeRoleEtalon { get; set; }

        /// <summary>
        /// Comportement validation finale contrôle saisie de compte
        /// </summary>
        [DataMember]
        public bool CpteblocageSaisieSiCreationImpossible { get; set; }
    }
}
