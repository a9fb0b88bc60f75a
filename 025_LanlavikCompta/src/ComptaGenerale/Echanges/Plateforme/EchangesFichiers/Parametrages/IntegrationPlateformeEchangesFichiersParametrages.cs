using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.Parametrages
{
    /// <summary>
    /// Entité de paramétrage pour envoyer un fichier sur la plateforme.
    /// </summary>
    public class DossierEchangePlateforme
        : DossierPlateforme
    {
        /// <summary>
        /// Identifiant du domaine associé au fichier
        /// </summary>
        public int DomaineAppelantId { get; set; }
    }

    /// <summary>
    /// Entité de paramétrage pour envoyer un fichier sur la plateforme.
    /// </summary>
    public class ParamEnvoiFichier
        : DossierEchangePlateforme
    {
        /// <summary>
        /// Chemin complet du fichier
        /// </summary>
        public string CheminCompletFichier { get; set; }
        /// <summary>
        /// Type de flux du fichier envoyé
        /// </summary>
        public TypeFluxFichier TypeFlux { get; set; }
        /// <summary>
        /// Origine du fichier envoyé
        /// </summary>
        public OrigineFichier Origine { get; set; }
        /// <summary>
        /// Version du fichier envoyé
        /// </summary>
        public string Version { get; set; }
        /// <summary>
        /// Login de l'utilisateur qui a généré le fichier sur le poste client
        /// </summary>
        public string CodeUtilisateur { get; set; }
        /// <summary>
        /// Nom complet (NomTitulaire de la licence) de l'utilisateur qui a généré le fichier sur le poste cleint
        /// </summary>
        public string NomUtilisateur { get; set; }
        /// <summary>
        /// Le libellé du fichier. Il correspond au commentaire dans le cas d'un étalon.
        /// </summary>
        public string Libelle { get; set; }
    }

    /// <summary>
    /// Paramètre d'entrée pour la lise des fichiers d'un dossier
    /// </summary>
    public class ParamListeFichier
        : DossierEchangePlateforme
    {
        /// <summary>
        /// Version minimum. Si renseignée, le fichier renvoyé doit être supérieur à la version indiquée
        /// </summary>
        public string VersionMin { get; set; }
        /// <summary>
        /// Version maximum. Si renseignée, le fichier renvoyé doit être inférieur à la version indiquée
        /// </summary>
        public string VersionMax { get; set; }
        /// <summary>
        /// Historique des fichiers. Si false, seuls les fichiers ayant en statuts actuels les statuts en argument sont renvoyés.
        /// Si true, tous les fichiers ayant eux un jour les statuts indiqués en arguments sont renvoyés.
        /// </summary>
        public bool Historique { get; set; }
    }

    /// <summary>
    /// Paramètre d'entrée pour la lise des fichiers d'un dossier
    /// </summary>
    public class ParamListeFichierDossier
        : ParamListeFichier
    {
        /// <summary>
        /// La liste des types des flux dont on souhaite récupérer les fichiers
        /// </summary>
        public List<TypeFluxFichier> TypesFluxFichier { get; set; }
        /// <summary>
        /// La liste des origines dont on souhaite récupérer les fichiers
        /// </summary>
        public List<OrigineFichier> OrigineFichier { get; set; }
        /// <summary>
        /// La liste des états dont on souhaite récupérer les fichiers
        /// </summary>
        public List<EtatFichier> EtatsFichier { get; set; }
        /// <summary>
        /// Date de dépot minimum du fichier
        /// </summary>
        public DateTime? DateDepotMini { get; set; }
        /// <summary>
        /// Date de dépôt maximum du fichier
        /// </summary>
        public DateTime? DateDepotMaxi { get; set; }
        /// <summary>
        /// Type du dossier dont on souhaite récupérer les fichiers (tous si null).
        /// </summary>
        public Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.TypeDossier? TypeDossier { get; set; }
        /// <summary>
        ///  Numéro de page. Methode retourne la page indiquée.
        ///  1ère page si il n'y a pas de pagination.
        ///  (on considère que 1 c'est la première page).
        /// </summary>
        public short Page { get; set; }
        /// <summary>
        /// Nombre de fichiers max par page.
        /// Si null, tous les fichiers sont retournés, sans pagination.
        /// </summary>
        public short? NombreMaxiDePage { get; set; }
    }

    /// <summary>
    /// Paramètre d'entrée pour la liste des fichiers d'un étalon standard.
    /// </summary>
    public class ParamListeFichierEtalon
        : ParamListeFichier
    {
        /// <summary>
        /// Identifiant du domaine auquel appartient l'étalon
        /// </summary>
        public int DomaineEtalonId { get; set; }
        /// <summary>
        /// Identifiant de l'étalon sur la plateforme
        /// </summary>
        public Guid EtalonId { get; set; }
        /// <summary>
        /// Le code de l'étalon
        /// </summary>
        public string CodeEtalon { get; set; }
        /// <summary>
        /// Paramètre optionnel de filtre du type d'étalon. Cas où la liste renvoyée ne doit pas contenir les fichiers archivés.
        /// </summary>
        public EtatFichier? EtatFichier { get; set; }
    }

    /// <summary>
    /// Entité de paramétrage pour envoyer un fichier sur la plateforme.
    /// </summary>
    public class ParamModifierEtat
        : DossierEchangePlateforme
    {
        /// <summary>
        /// Identifiant unique du fichier sur la plateforme
        /// </summary>
        public Guid FichierId { get; set; }
        /// <summary>
        /// Le nom du fichier échangé
        /// </summary>
        public string NomFichier { get; set; }
        /// <summary>
        /// Le login de l'utilisateur qui a généré le fichier sur le poste cabinet
        /// </summary>
        public string CodeUtilisateur { get; set; }
        /// <summary>
        /// Le nom complet de l'utilisateur (NomTitulaire de la licence) qui a généré le fichier sur le poste cabinet
        /// </summary>
        public string NomUtilisateur { get; set; }
        /// <summary>
        /// Nouvel état du fichier
        /// </summary>
        public EtatFichier EtatFichier { get; set; }
    }

    /// <summary>
    /// Entité de paramétrage pour la méthode de réception d'un fichier sur la plateforme.
    /// </summary>
    public class ParamReceptionFichier
        : DossierEchangePlateforme
    {
        /// <summary>
        /// Identifiant unique du fichier sur la plateforme
        /// </summary>
        public Guid FichierId { get; set; }
        /// <summary>
        /// Le nom du fichier échangé
        /// </summary>
        public string NomFichier { get; set; }
        /// <summary>
        /// Le login de l'utilisateur qui a généré le fichier sur le poste cabinet
        /// </summary>
        public string CodeUtilisateur { get; set; }
        /// <summary>
        /// Le nom complet de l'utilisateur (NomTitulaire de la licence) qui a générer le fichier sur le poste cabinet
        /// </summary>
        public string NomUtilisateur { get; set; }
        /// <summary>
        /// La taille attendue du fichier en bytes
        /// </summary>
        public long TailleFichierAttendu { get; set; }
    }
}
