using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TableauxDeBord
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "EnumActionDossier", Namespace = "http://lanlavik.fr/comptaweb/webservices")]
    public enum EnumActionDossier
    {
        [EnumMemberAttribute()]
        Aucune,

        [EnumMemberAttribute()]
        Personnalise,

        [EnumMemberAttribute()]
        Desactive,
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "EnumAffichage", Namespace = "http://lanlavik.fr/comptaweb/webservices")]
    public enum EnumAffichage
    {
        [EnumMemberAttribute()]
        Mensuel,

        [EnumMemberAttribute()]
        Trimestriel,

        [EnumMemberAttribute()]
        Semestriel,

        [EnumMemberAttribute()]
        Annuel,
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "EnumCategorie", Namespace = "http://lanlavik.fr/comptaweb/webservices")]
    public enum EnumCategorie
    {
        [EnumMemberAttribute()]
        ChiffreAffaires,

        [EnumMemberAttribute()]
        AnalyseCharges,

        [EnumMemberAttribute()]
        Rentabilite,

        [EnumMemberAttribute()]
        TresorerieFinancement,

        [EnumMemberAttribute()]
        Autres,
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "EnumFonctionCalculFormule", Namespace = "http://lanlavik.fr/comptaweb/webservices")]
    public enum EnumFonctionCalculFormule
    {
        [EnumMemberAttribute()]
        SoldeCredit,

        [EnumMemberAttribute()]
        SoldeDebit,

        [EnumMemberAttribute()]
        Solde,

        [EnumMemberAttribute()]
        MvtCredit,

        [EnumMemberAttribute()]
        MvtDebit,

        [EnumMemberAttribute()]
        SoldeQt1,

        [EnumMemberAttribute()]
        SoldeQt2,
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "EnumFormatAffichage", Namespace = "http://lanlavik.fr/comptaweb/webservices")]
    public enum EnumFormatAffichage
    {
        [EnumMemberAttribute()]
        KiloEuro,

        [EnumMemberAttribute()]
        Euro,

        [EnumMemberAttribute()]
        Decimale2,

        [EnumMemberAttribute()]
        Pourcentage,

        [EnumMemberAttribute()]
        Ratio,

        [EnumMemberAttribute()]
        EuroArrondiCentaine,

        [EnumMemberAttribute()]
        EuroDecimal,

        [EnumMemberAttribute()]
        Entier,

        [EnumMemberAttribute()]
        Decimale1,

        [EnumMemberAttribute()]
        Decimale3,
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "EnumNiveauParametrage", Namespace = "http://lanlavik.fr/comptaweb/webservices")]
    public enum EnumNiveauParametrage
    {
        [EnumMemberAttribute()]
        Standard,

        [EnumMemberAttribute()]
        Prestataire,

        [EnumMemberAttribute()]
        Dossier,
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "EnumOperationCalculFormule", Namespace = "http://lanlavik.fr/comptaweb/webservices")]
    public enum EnumOperationCalculFormule
    {
        [EnumMemberAttribute()]
        Somme,

        [EnumMemberAttribute()]
        Soustraction,
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "EnumOperationCalculLigne", Namespace = "http://lanlavik.fr/comptaweb/webservices")]
    public enum EnumOperationCalculLigne
    {
        [EnumMemberAttribute()]
        Somme,

        [EnumMemberAttribute()]
        Soustraction,

        [EnumMemberAttribute()]
        Multiplication,

        [EnumMemberAttribute()]
        Division,
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "EnumSoldeCalculFormule", Namespace = "http://lanlavik.fr/comptaweb/webservices")]
    public enum EnumSoldeCalculFormule
    {
        [EnumMemberAttribute()]
        Debit,

        [EnumMemberAttribute()]
        Credit,
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "EnumTypeCumul", Namespace = "http://lanlavik.fr/comptaweb/webservices")]
    public enum EnumTypeCumul
    {
        [EnumMemberAttribute()]
        PasDeCumul,

        [EnumMemberAttribute()]
        Cumul,

        [EnumMemberAttribute()]
        Moyenne,
    }

    /// <summary>
    /// Gestion des types d'erreur pour les retours de fonctions.
    /// </summary>
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "EnumTypeCyneBexServiceStatus", Namespace = "http://lanlavik.fr/comptaweb/webservices")]
    public enum EnumTypeCyneBexServiceStatus
    {
        /// <summary>
        /// Cas d'une exception technique.
        /// </summary>
        [EnumMemberAttribute()]
        ExceptionTechnique,

        /// <summary>
        /// Cas d'une exception métier.
        /// </summary>
        [EnumMemberAttribute()]
        ExceptionMetier,

        /// <summary>
        /// Cas d'un avertissement métier ne bloquant pas l'execution du WS.
        /// </summary>
        [EnumMemberAttribute()]
        AvertissementMetier,
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "EnumTypeLigne", Namespace = "http://lanlavik.fr/comptaweb/webservices")]
    public enum EnumTypeLigne
    {
        [EnumMemberAttribute()]
        Saisie,

        [EnumMemberAttribute()]
        Comptable,

        [EnumMemberAttribute()]
        Calcul,
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "EnumVisuel", Namespace = "http://lanlavik.fr/comptaweb/webservices")]
    public enum EnumVisuel
    {
        [EnumMemberAttribute()]
        Courbe,

        [EnumMemberAttribute()]
        Histogramme,
    }
}
