/*
 * Describes one entry of an address book export to a TXT or XLS file as a set of text columns, and
 * keeps the header text for those columns in a separate static class. The column class is a data
 * contract whose members are serialized under short names, A to Z and then AA to AI. Property
 * names can therefore change freely, but the Name values cannot. Nothing here links a header to
 * its property except the similar names, so adding, removing or reordering a column means editing
 * both classes by hand.
 */
using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    /// <summary>
    /// Entité représentant une colonne d'un fichier TXT ou XLS 
    /// </summary>
    [DataContractAttribute]
    public class ExportCarnetAdressesDescriptionColonne
    {
        /// <summary>
        /// Each property holds the text of one column for a single exported entry. The short title
        /// is A and the long title is B.
        /// </summary>
        [DataMember(Name = "A")]
        public string TitreLibCourt { get; set; }

        [DataMember(Name = "B")]
        public string TitreLibLong { get; set; }

        [DataMember(Name = "C")]
        public string Nom { get; set; }

        [DataMember(Name = "D")]
        public string Prenom { get; set; }

        [DataMember(Name = "E")]
        public string Mail { get; set; }

        /// <summary>
        /// The office street address spans up to three lines, RueBureau to RueBureau3, serialized
        /// as F, G and H.
        /// </summary>
        [DataMember(Name = "F")]
        public string RueBureau { get; set; }

        [DataMember(Name = "G")]
        public string RueBureau2 { get; set; }

        [DataMember(Name = "H")]
        public string RueBureau3 { get; set; }

        /// <summary>
        /// A second office address block follows, with three complement lines and its own postal
        /// code, commune, post box and Cedex. It is kept apart from the main CPBureau and
        /// VilleBureau further down.
        /// </summary>
        [DataMember(Name = "I")]
        public string ComplementBureau1 { get; set; }

        [DataMember(Name = "J")]
        public string ComplementBureau2 { get; set; }

        [DataMember(Name = "K")]
        public string ComplementBureau3 { get; set; }

        [DataMember(Name = "L")]
        public string ComplementBureauCP { get; set; }

        [DataMember(Name = "M")]
        public string ComplementBureauCommune { get; set; }

        [DataMember(Name = "N")]
        public string ComplementBureauBP { get; set; }

        [DataMember(Name = "O")]
        public string ComplementBureauCedex { get; set; }

        [DataMember(Name = "P")]
        public string CPBureau { get; set; }

        [DataMember(Name = "Q")]
        public string VilleBureau { get; set; }

        [DataMember(Name = "R")]
        public string PaysBureau { get; set; }

        /// <summary>
        /// The home address block from S to AE repeats the office layout field for field, matching
        /// F to R in the same order.
        /// </summary>
        [DataMember(Name = "S")]
        public string RueDomicile { get; set; }

        [DataMember(Name = "T")]
        public string RueDomicile2 { get; set; }

        [DataMember(Name = "U")]
        public string RueDomicile3 { get; set; }

        [DataMember(Name = "V")]
        public string ComplementDomicile1 { get; set; }

        [DataMember(Name = "W")]
        public string ComplementDomicile2 { get; set; }

        [DataMember(Name = "X")]
        public string ComplementDomicile3 { get; set; }

        [DataMember(Name = "Y")]
        public string ComplementDomicileCP { get; set; }

        [DataMember(Name = "Z")]
        public string ComplementDomicileCommune { get; set; }

        /// <summary>
        /// After Z the member names continue with two letters, AA to AI. A new column takes the
        /// next unused name, AJ, and does not reuse an existing one.
        /// </summary>
        [DataMember(Name = "AA")]
        public string ComplementDomicileBP { get; set; }

        [DataMember(Name = "AB")]
        public string ComplementDomicileCedex { get; set; }

        [DataMember(Name = "AC")]
        public string CPDomicile { get; set; }

        [DataMember(Name = "AD")]
        public string VilleDomicile { get; set; }

        [DataMember(Name = "AE")]
        public string PaysDomicile { get; set; }

        [DataMember(Name = "AF")]
        public string TelBureau { get; set; }

        [DataMember(Name = "AG")]
        public string TelMobile { get; set; }

        [DataMember(Name = "AH")]
        public string Telecopie { get; set; }

        /// <summary>
        /// Its header text is held under PageWeb in ExportCarnetAdressesNomColonnes, not under a
        /// field named SiteWeb.
        /// </summary>
        [DataMember(Name = "AI")]
        public string SiteWeb { get; set; }
    }

    /// <summary>
    /// Classe contenant les noms des colonnes du fichier TXT ou XLS
    /// </summary>
    public static class ExportCarnetAdressesNomColonnes
    {
        /// <summary>
        /// The headers list the long title before the short one, the reverse of the property order
        /// above. These are plain static fields, not constants, so an assignment made anywhere at
        /// run time changes the header for every later reader.
        /// </summary>
        public static string TitreLong = "Titre libellé long";
        public static string TitreCourt = "Titre libellé court";
        public static string Nom = "Nom";
        public static string Prenom = "Prénom";
        public static string Mail = "Adresse de messagerie";
        public static string RueBureau = "Rue (bureau)";
        public static string RueBureau2 = "Rue (bureau) 2";
        public static string RueBureau3 = "Rue (bureau) 3";
        public static string ComplementBureau1 = "Complément (bureau) 1";
        public static string ComplementBureau2 = "Complément (bureau) 2";
        public static string ComplementBureau3 = "Complément (bureau) 3";
        public static string ComplementBureauCP = "Complément (bureau) Code Postal";
        public static string ComplementBureauCommune = "Complément (bureau) Commune";
        public static string ComplementBureauBP = "Complément (bureau) Boite postale";
        public static string ComplementBureauCedex = "Complément (bureau) Cedex";
        public static string CPBureau = "Code Postal (bureau)";
        public static string VilleBureau = "Ville (bureau)";
        public static string PaysBureau = "Pays/Région (bureau)";
        public static string RueDomicile = "Rue (domicile)";
        public static string RueDomicile2 = "Rue (domicile) 2";
        public static string RueDomicile3 = "Rue (domicile) 3";
        public static string ComplementDomicile1 = "Complément (domicile) 1";
        public static string ComplementDomicile2 = "Complément (domicile) 2";
        public static string ComplementDomicile3 = "Complément (domicile) 3";
        public static string ComplementDomicileCP = "Complément (domicile) Code Postal";
        public static string ComplementDomicileCommune = "Complément (domicile) Commune";
        public static string ComplementDomicileBP = "Complément (domicile) Boite postale";
        public static string ComplementDomicileCedex = "Complément (domicile) Cedex";
        public static string CPDomicile = "Code Postal (domicile)";
        public static string VilleDomicile = "Ville (domicile)";
        public static string PaysDomicile = "Pays/Région (domicile)";
        public static string TelBureau = "Téléphone (bureau)";
        public static string TelMobile = "Tél. mobile";
        public static string Telecopie = "Télécopie (bureau)";
        public static string PageWeb = "Page Web";
    }
}
