using System;
using Lanlavik.Data;
using Lanlavik.Windows;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Paramètre de l'assistant de saisie d'une expression
    /// </summary>
    public class ParamAssistantSaisieFormuleForm
    {
        /// <summary>
        /// Donnée formule à modifier
        /// </summary>
        public DonneeFormule DonneeFormule { get; set; }

        /// <summary>
        /// Type de la donnée de la formule
        /// </summary>
        public EnumTypeDonnee? TypeDonnee { get; set; }

        /// <summary>
        /// Id de la classe métier pour importer les propriétés de celle-ci
        /// </summary>
        public Guid? ClasseMetierId { get; set; }

        /// <summary>
        /// Code technique complet
        /// </summary>
        public String CodeMetierComplet { get; set; }

        /// <summary>
        /// Id de la donnée définition
        /// </summary>
        public Guid? DonneeDefinitionId { get; set; }

        /// <summary>
        /// Libellé de la donnée définition
        /// </summary>
        public String LibelleDonneeDefinition { get; set; }

        /// <summary>
        /// Périmètre d'application via l'id du périmètre
        /// </summary>
        public Guid? PerimetreFormuleId { get; set; }

        /// <summary>
        /// Est un plan comptable agricole
        /// </summary>
        public Boolean? EstPlanComptableAgricole { get; set; }

        /// <summary>
        /// Chaine de caractères pour la période de paramétrage
        /// </summary>
        public String PeriodeParametrage { get; set; }

        /// <summary>
        /// Savoir si l'on vérifie les références circulaires entre sur la donnée formule
        /// </summary>
        public Boolean VerifierReferenceCirculaireSurDonneeFormule { get; set; }

        /// <summary>
        /// Action que l'on souhaite réaliser en cas de retour avec OK
        /// </summary>
        public Action<DonneeFormule> ActionRetour { get; set; }

        /// <summary>
        /// Permet de masquer les informations techniques d'une donnée
        /// </summary>
        public Boolean MasquerInformationDonnee { get; set; }

        /// <summary>
        /// Passer en mode consultation
        /// </summary>
        public Boolean EstEnConsultation { get; set; }

        /// <summary>
        /// Permet de savoir si l'on doit pouvoir accéder aux mots réservés SELF ou STOCK en mode mappage
        /// </summary>
        public Boolean EstSurClasseMappee { get; set; }

        /// <summary>
        /// Permet de savoir si l'on doit autoriser l'utilisation des mots clefs this depuis l'assistant de saisie
        /// </summary>
        public Boolean AutoriserMotClefThis { get; set; }

        /// <summary>
        /// Méthode réalisée lors de la validation
        /// </summary>
        public Func<Noeud, BusinessResult> MethodeValidation { get; set; }
    }
}
