using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers
{
    /// <summary>
    /// Description de fichier
    /// </summary>
    public class DescriptionFichier
    {
        /// <summary>
        /// Le nom du fichier échangé - correspond au champ NomFichier de l'Echange
        /// </summary>
        public string Nom { get; set; }
        /// <summary>
        /// La version du fichier échangé - correspond au champ Info1 de l'Echange
        /// </summary>
        public string Version { get; set; }
        /// <summary>
        /// Etat du fichier échangé
        /// </summary>
        public EtatFichier Etat { get; set; }
        /// <summary>
        /// Type de flux du fichier échangé
        /// </summary>
        public TypeFluxFichier TypeFlux { get; set; }
        /// <summary>
        /// Origine du fichier échangé
        /// </summary>
        public OrigineFichier Origine { get; set; }
        /// <summary>
        /// Date de dépot du fichier sur la plateforme
        /// </summary>
        public DateTime DateDepot { get; set; }
        /// <summary>
        /// Date du dernier changement d'état du fichier
        /// </summary>
        public DateTime DateChangementEtat { get; set; }
        /// <summary>
        /// Le login de l'utilisateur qui a génére le fichier sur le poste cabinet
        /// </summary>
        public string CodeUtilisateur { get; set; }
        /// <summary>
        /// Le nom complet de l'utilisateur (NomTitulaire de la licence) qui a générer le fichier sur le poste cabinet
        /// </summary>
        public string NomUtilisateur { get; set; }
        /// <summary>
        /// Le libellé du fichier. Il correspond au commentaire dans le cas d'un étalon.
        /// </summary>
        public string Libelle { get; set; }
        /// <summary>
        /// La taille du fichier en bytes
        /// </summary>
        public long Taille { get; set; }
    }
}
