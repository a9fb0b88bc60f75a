namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.Defusion
{
    #region

    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;
    using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
    
    #endregion

    /// <summary>
    /// Contexte de déFusion d'un Dossier d'un groupement comptable
    /// </summary>
    public class ContexteDefusionGC
    {
        #region Propriétés
        /// <summary>
        /// Obtient ou définit le nom de base logique du groupement comptable
        /// </summary>
        public string NomBaseLogiqueGc { get; set; }

        /// <summary>
        /// Obtient ou définit le nom de base physique du dossier cible
        /// </summary>
        public string NomBasePhysiqueCoInd { get; set; }
        
        /// <summary>
        /// Obtient ou définit le dossier de compta individuel
        /// </summary>
        public Dossier DossierCoIndiv { get; set; }

        /// <summary>
        /// Obtient ou définit le dossier du groupement comptable
        /// </summary>
        public Dossier DossierGC { get; set; }

        /// <summary>
        /// Obtient ou définit l'identifiant du traitement en cours
        /// </summary>
        public Guid TraitementId { get; set; }

        /// <summary>
        /// Obtient ou définit le nom du fichier d'échange
        /// </summary>
        public string FichierEchangePrest { get; set; }

        /// <summary>
        /// Obtient ou définit le répertoire des fichiers compta
        /// </summary>
        public string RepertoireParadoxCoIndiv { get; set; }

        /// <summary>
        /// Obtient ou définit le répertoire des fichiers compta GC
        /// </summary>
        public string RepertoireParadoxGC { get; set; }

        /// <summary>
        /// Obtient ou définit le code utilisateur compta GC
        /// </summary>
        public string CodeUtilisateurGC { get; set; }

        /// <summary>
        /// Obtient ou définit l'id d'utilisateur GC
        /// </summary>
        public Guid? UtilisateurGCId { get; set; }

        /// <summary>
        /// Obtient ou définit le répertoire des SVG
        /// </summary>
        public string RepertoireSVG { get; set; }

        /// <summary>
        /// Obtient ou définit le périmetre du dossier GC
        /// </summary>
        public Guid PerimetreDossierGC { get; set; }

        /// <summary>
        /// Obtient ou définit le périmetre du domaine GC
        /// </summary>
        public Guid PerimetreDomaineGC { get; set; }

        #endregion
    }

    /// <summary>
    /// Interop de l'entité de defusion GC
    /// </summary>
    [DataContract(Namespace = "")]
    [SuppressMessage("Microsoft.Serialization", "CA2240:ImplementISerializableCorrectly", Justification = "Raison :")]
    public class EntiteDefusionDossierGCInterop
    {
        /// <summary>
        /// Explicit Order and an empty namespace fix the element order and names, so renaming or
        /// reordering these members changes the exchanged format.
        /// </summary>
        [DataMember(Order = 0)]
        public string Socie { get; set; }

        /// <summary>
        /// Directory of the group's files.
        /// </summary>
        [DataMember(Order = 1)]
        public string RepertoireBaseParadoxGC { get; set; }

        /// <summary>
        /// Directory of the individual file's files.
        /// </summary>
        [DataMember(Order = 2)]
        public string RepertoireBaseParadoxInd { get; set; }
    }

    /// <summary>
    /// Paramètre de défusion de dossier GC
    /// </summary>
    [DataContract]
    public class ParametreDefusionGC
    {
        /// <summary>
        /// Le code dossier.
        /// </summary>
        [DataMember]
        public string CodeDossier { get; set; }

        /// <summary>
        /// Le fichier d'échange .
        /// </summary>
        [DataMember]
        public string FichierEchangePrest { get; set; }

        /// <summary>
        /// Le répertoire Paradox GC.
        /// </summary>
        [DataMember]
        public string RepertoireParadoxGC { get; set; }

        /// <summary>
        /// Le répertoire Paradox du dossier individuel.
        /// </summary>
        [DataMember]
        public string RepertoireParadoxCoInd { get; set; }

        /// <summary>
        /// Le nom de base logique gc.
        /// </summary>
        [DataMember]
        public string NomBaseLogiqueGc { get; set; }

        /// <summary>
        /// Le code utilisateur Gc.
        /// </summary>
        [DataMember]
        public string CodeUtilisateurGC { get; set; }
    }
}
