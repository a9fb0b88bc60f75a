using System;

namespace Lanlavik.Compta.Common.Ged
{
    /// <summary>
    /// Property keys of the document management system; these strings are matched by value, so
    /// changing one breaks the lookup of existing properties.
    /// </summary>
    public static class ProprieteJalneNorCst
    {
        // Libellé describant le document
        public static readonly string LIBELLE = "I_DOC_LIBELLE";
        // Code de l'état du document
        public static readonly string CODEETAT = "I_ETAT_CODE";
        // Type de l'état de document 
        public static readonly string TYPEETAT = "I_TYPE_ETAT";
        // Type du document
        public static readonly string TYPEDOCUMENT = "I_TYPE_DOC";
        // Thème du type d'état
        public static readonly string THEME = "I_THEME";
        // Mots clés internes du document
        public static readonly string MOTSCLES = "I_MOTS_CLES_UTI";
        // Apporteur du document
        public static readonly string APPORTEUR = "I_APPORTEUR";
        // Date d'apport du document
        public static readonly string DATEAPPORT = "I_DATE_APPORT";
        // Destinataire du document
        public static readonly string DESTINATAIRE = "I_DESTINATAIRE";
        // Eméttteur du document
        public static readonly string EMETTEUR = "I_EMETTEUR";
        // Indicateur dossier permanent du document
        public static readonly string DOSSIERPERMANENT = "I_DOSSIER_PERMANENT";
        // Indicateur dossier CAC du document
        public static readonly string DOSSIERCAC = "I_DOSSIER_CAC";  
        // Mois du document 
        public static readonly string MOIS = "I_MOIS";
        // Année du document 
        public static readonly string ANNEE = "I_ANNEE";
        // Année Mois du document
        public static readonly string ANNEEMOIS = "I_ANNEEMOIS";
        // Date début du document
        public static readonly string DATEDEBUT = "I_DATE_DEBUT";
        // Date fin du document
        public static readonly string DATEFIN = "I_DATE_FIN";
        // Date début de l'exercice comptable du document
        public static readonly string EXOCOMPTADEBUT = "I_EXERCICE_COMPTABLE_DDEBUT";
        // Date fin de l'exercice comptable du document
        public static readonly string EXOCOMPTAFIN = "I_EXERCICE_COMPTABLE_DFIN";
        // Code de l'exercice comptable du document
        public static readonly string EXOCOMPTACODE = "I_EXERCICE_COMPTABLE_CODE";  
        // Filtre sur les données excels
        public static readonly string FILTREEXCEL = ".xls;.xlsx";

        // Chemin d'accès disque du document
        public static readonly string NOMFICHIER = "I_FIC_NOM";
        // Date de dernière modification du document en gestion documentaire
        public static readonly string DATEDERNIEREMODIF = "I_GD_DATE_DERNIEREMODIF";
    }
}
