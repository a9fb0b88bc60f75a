namespace Lanlavik.GI.External.GestionInterne.Tiers.Collaborateurs
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Information d'un collaborateur
    /// </summary>
    [DataContract]
    public class CollaborateurV1
    {
        /// <summary>
        /// Id du collaborateur
        /// </summary>        
        [DataMember]
        public Guid Id
        {
            // This contract sets no Name on any member, so the property name is the element name
            // on the wire. Renaming a property breaks clients that still use the old name.
            get;            
            set;
        }

        /// <summary>
        /// Code
        /// </summary>
        [DataMember]
        public string Code
        {
            get;
            set;
        }

        /// <summary>
        /// Nom
        /// </summary>
        [DataMember]
        public String Nom
        {
            get;
            set;
        }

        /// <summary>
        /// Prenom
        /// </summary>
        [DataMember]
        public String Prenom
        {
            get;
            set;
        }

        /// <summary>
        /// Mode_Reception_Dossier_Transfert
        /// </summary>
        [DataMember]
        public String ModeReceptionDossierTransfert
        {
            get;
            set;
        }

        /// <summary>
        /// Code Site
        /// </summary>
        [DataMember]
        public string CodeSite
        {
            get;
            set;
        }

        /// <summary>
        /// Code Secteur
        /// </summary>
        [DataMember]
        public string CodeSecteur
        {
            get;
            set;
        }

        /// <summary>
        /// Code Groupe
        /// </summary>
        [DataMember]
        public string CodeGroupe
        {
            get;
            set;
        }

        /// <summary>
        /// Revision Comptable
        /// </summary>
        [DataMember]
        public bool RevisionComptable
        {
            // A bool is never absent after deserialization: a missing element reads as false, so
            // "not sent" and "no" look the same.
            get;
            set;
        }

        /// <summary>
        /// Fonctionnalites Agricoles
        /// </summary>
        [DataMember]
        public bool FonctionnalitesAgricoles
        {
            get;
            set;
        }

        /// <summary>
        /// Niveau ElreNex
        /// </summary>
        [DataMember]
        public int NiveauElreNex
        {
            // Non-nullable, so a missing element deserializes to 0, unlike NiveauIsarevise, where
            // null means "not sent".
            get;
            set;
        }

        /// <summary>
        /// Niveau ISAREVISE
        /// </summary>
        [DataMember]
        public Int16? NiveauIsarevise
        {
            // Nullable, so the serializer can tell "not sent" from 0.
            get;
            set;
        }

        /// <summary>
        /// Visibilité des dossiers :
        /// 1 = Mes Dossiers
        /// 2 = Tous les dossiers (sauf confidentiels)
        /// 3 = Tous les dossiers
        /// </summary>
        [DataMember]
        public int VisibiliteDossiers
        {
            // Only 1, 2 and 3 are documented. The int type itself allows any value, so nothing
            // here stops 0 or other numbers.
            get;
            set;
        }

        /// <summary>
        /// Email
        /// </summary>
        [DataMember]
        public string EMail
        {
            get;
            set;
        }

        /// <summary>
        /// Permet d'ouvrir les dossiers si l'option est cochée sur le collaborateur
        /// </summary>
        [DataMember]
        public bool OuvertureChargeSortieDossierCo
        {
            // A missing element reads as false, which leaves the option unchecked.
            get;
            set;
        }
    }
}
