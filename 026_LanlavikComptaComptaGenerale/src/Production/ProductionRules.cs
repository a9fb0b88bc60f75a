/*
 * Converts work requests to and from an XML stream. On writing, each request becomes a
 * DemandeTravail element under a ListeDemandesTravaux root, holding one child per field that has a
 * value, and the document is saved with a UTF-8 declaration. On reading, the stream is loaded with
 * DTD processing prohibited. Each DemandeTravail element found at any depth is then rebuilt field
 * by field through the lire helpers, which give null when a child is missing or cannot be parsed.
 * Unset fields are left out on writing and come back as null on reading. Etat is carried as its
 * numeric value.
 */
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Production
{
    /// <summary>
    /// Règles métiers relatives à la production (à la gestion des demandes de travaux).
    /// </summary>
    public static class ProductionRules
    {
        #region Members
        /// <summary>
        /// Transforme une liste de <see cref="DemandeTravail"/> en fichier XML avec une structure et une convention de nommage propre à l'application Production.
        /// </summary>
        public static void TransformerListeDmdTrvVersFluxXml(Stream output, List<DemandeTravail> listeDemandeTravail)
        {
            // Holds one element per request, in input order; an empty list yields a root element
            // with no children.
            List<XElement> dmdTrvXElementList = new List<XElement>();
            foreach (DemandeTravail dmdTrv in listeDemandeTravail)
            {
                List<XElement> dmdTrvContenuXElementList = new List<XElement>();

                // Each AddNewXElement call adds a child only when there is a value. Strings that
                // are null, empty or whitespace only are dropped, and so are nullable structs
                // without a value. For example, a CodeCollaborateur of "  " produces no element at
                // all, so it reads back as null.
                dmdTrvContenuXElementList.AddNewXElement("CodeCollaborateur", dmdTrv.CodeCollaborateur);
                // XElement writes the DateTime content in XML schema form, which DateTime.TryParse
                // in lireDateTime accepts when reading it back.
                dmdTrvContenuXElementList.AddNewXElement("DateHeure", dmdTrv.DateHeure);
                dmdTrvContenuXElementList.AddNewXElement("DateHeureGroupe", dmdTrv.DateHeureGroupe);
                dmdTrvContenuXElementList.AddNewXElement("CategorieDemande", dmdTrv.CategorieDemande);
                dmdTrvContenuXElementList.AddNewXElement("TypeTravail", dmdTrv.TypeTravail);
                dmdTrvContenuXElementList.AddNewXElement("CodeTravail", dmdTrv.CodeTravail);
                // Etat is handled by hand because it is an enum. Its numeric value is written
                // instead of its name, and the reader turns it back through lireInteger and
                // EnumHelper.GetValueOfEnum.
                if (dmdTrv.Etat.HasValue)
                {
                    dmdTrvContenuXElementList.Add(new XElement("Etat", EnumHelper.GetNumericValue(dmdTrv.Etat.Value)));
                }
                dmdTrvContenuXElementList.AddNewXElement("DateDebut", dmdTrv.DateDebut);
                dmdTrvContenuXElementList.AddNewXElement("DateFin", dmdTrv.DateFin);
                dmdTrvContenuXElementList.AddNewXElement("DemandeExistanteN1", dmdTrv.DemandeExistanteN1);
                dmdTrvContenuXElementList.AddNewXElement("DemandeExistanteN2", dmdTrv.DemandeExistanteN2);
                dmdTrvContenuXElementList.AddNewXElement("Imprimante", dmdTrv.Imprimante);
                dmdTrvContenuXElementList.AddNewXElement("Monnaie", dmdTrv.Monnaie);
                dmdTrvContenuXElementList.AddNewXElement("Qualite", dmdTrv.Qualite);
                dmdTrvContenuXElementList.AddNewXElement("DateTransfertPortable", dmdTrv.DateTransfertPortable);
                dmdTrvContenuXElementList.AddNewXElement("DateTransfertBureau", dmdTrv.DateTransfertBureau);
                dmdTrvContenuXElementList.AddNewXElement("DateTransfertAtelier", dmdTrv.DateTransfertAtelier);
                dmdTrvContenuXElementList.AddNewXElement("DateTraitement", dmdTrv.DateTraitement);
                dmdTrvContenuXElementList.AddNewXElement("TypeEcritures", dmdTrv.TypeEcritures);
                // XElement writes nullable booleans as "true" or "false", which is the form
                // bool.TryParse accepts in lireBoolean.
                dmdTrvContenuXElementList.AddNewXElement("UtiliseAnalytique", dmdTrv.UtiliseAnalytique);
                dmdTrvContenuXElementList.AddNewXElement("NombreExemplaire", dmdTrv.NombreExemplaire);
                dmdTrvContenuXElementList.AddNewXElement("CorrespondGroupe", dmdTrv.CorrespondGroupe);
                dmdTrvContenuXElementList.AddNewXElement("CopiesPDF", dmdTrv.CopiesPDF);
                dmdTrvContenuXElementList.AddNewXElement("NombreCopies", dmdTrv.NombreCopies);
                dmdTrvContenuXElementList.AddNewXElement("RapportTraitement", dmdTrv.RapportTraitement);
                dmdTrvContenuXElementList.AddNewXElement("SiteDemandeur", dmdTrv.SiteDemandeur);
                dmdTrvContenuXElementList.AddNewXElement("Demandeur", dmdTrv.Demandeur);
                dmdTrvContenuXElementList.AddNewXElement("GroupeTache", dmdTrv.GroupeTache);
                dmdTrvContenuXElementList.AddNewXElement("ProgrammeTravail", dmdTrv.ProgrammeTravail);
                dmdTrvContenuXElementList.AddNewXElement("GroupeCo", dmdTrv.GroupeCo);
                dmdTrvContenuXElementList.AddNewXElement("Criteres", dmdTrv.Criteres);

                // A request with no set field still produces an empty DemandeTravail element, so
                // the number of requests is kept on reading.
                XElement dmdTrvXElement = new XElement("DemandeTravail", dmdTrvContenuXElementList);
                dmdTrvXElementList.Add(dmdTrvXElement);
            }

            // The caller owns the output stream; its position after Save is wherever the written
            // document ends.
            XDocument generated = new XDocument(new XDeclaration("1.0", "UTF-8", "yes"), new XElement("ListeDemandesTravaux", dmdTrvXElementList));
            generated.Save(output);
        }

        /// <summary>
        /// Transforme un fichier XML, selon une structure et une convention de nommage propre à l'application Production,
        /// en une Collection d'<see cref="DemandeTravail"/>
        /// </summary>
        public static List<DemandeTravail> TransformerFluxXmlVersListeDmdTrv(Stream flux)
        {
            List<DemandeTravail> listeDemandeTravail = new List<DemandeTravail>();
            // With DTD processing prohibited, a document that contains a DTD makes loading throw
            // an XmlException instead of expanding entities. With a null resolver, no external
            // resource is fetched.
            XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
            XDocument produit;
            // The reader is disposed once the whole document is in memory; it does not close the
            // caller's stream, because CloseInput is left at its default of false.
            using (XmlReader reader = XmlReader.Create(flux, settings))
            {
                produit = XDocument.Load(reader);
            }
            // Descendants matches DemandeTravail elements at any depth, not only direct children
            // of the root. The name is compared without a namespace, so an element in a namespace
            // is not picked up.
            foreach (XElement dmdTrvProduit in produit.Descendants().Where(n => n.Name == "DemandeTravail"))
            {
                DemandeTravail dmdTrv = new DemandeTravail();

                // Each field is read on its own. A missing or unparsable child leaves that
                // property null and does not stop the rest of the request from being read.
                dmdTrv.CodeCollaborateur = lireString(dmdTrvProduit, "CodeCollaborateur");
                dmdTrv.DateHeure = lireDateTime(dmdTrvProduit, "DateHeure");
                dmdTrv.DateHeureGroupe = lireDateTime(dmdTrvProduit, "DateHeureGroupe");
                dmdTrv.CategorieDemande = lireString(dmdTrvProduit, "CategorieDemande");
                dmdTrv.TypeTravail = lireString(dmdTrvProduit, "TypeTravail");
                dmdTrv.CodeTravail = lireString(dmdTrvProduit, "CodeTravail");
                // Etat is only set when its text parses as an integer; otherwise the property
                // keeps its initial value.
                int? etat = lireInteger(dmdTrvProduit, "Etat");
                if (etat.HasValue)
                {
                    dmdTrv.Etat = EnumHelper.GetValueOfEnum<EtatDemande>(etat.Value);
                }
                dmdTrv.DateDebut = lireDateTime(dmdTrvProduit, "DateDebut");
                dmdTrv.DateFin = lireDateTime(dmdTrvProduit, "DateFin");
                dmdTrv.DemandeExistanteN1 = lireBoolean(dmdTrvProduit, "DemandeExistanteN1");
                dmdTrv.DemandeExistanteN2 = lireBoolean(dmdTrvProduit, "DemandeExistanteN2");
                dmdTrv.Imprimante = lireString(dmdTrvProduit, "Imprimante");
                dmdTrv.Monnaie = lireString(dmdTrvProduit, "Monnaie");
                dmdTrv.Qualite = lireString(dmdTrvProduit, "Qualite");
                dmdTrv.DateTransfertPortable = lireDateTime(dmdTrvProduit, "DateTransfertPortable");
                dmdTrv.DateTransfertBureau = lireDateTime(dmdTrvProduit, "DateTransfertBureau");
                dmdTrv.DateTransfertAtelier = lireDateTime(dmdTrvProduit, "DateTransfertAtelier");
                dmdTrv.DateTraitement = lireDateTime(dmdTrvProduit, "DateTraitement");
                dmdTrv.TypeEcritures = lireString(dmdTrvProduit, "TypeEcritures");
                dmdTrv.UtiliseAnalytique = lireBoolean(dmdTrvProduit, "UtiliseAnalytique");
                dmdTrv.NombreExemplaire = lireInteger(dmdTrvProduit, "NombreExemplaire");
                dmdTrv.CorrespondGroupe = lireBoolean(dmdTrvProduit, "CorrespondGroupe");
                dmdTrv.CopiesPDF = lireBoolean(dmdTrvProduit, "CopiesPDF");
                dmdTrv.NombreCopies = lireInteger(dmdTrvProduit, "NombreCopies");
                dmdTrv.RapportTraitement = lireString(dmdTrvProduit, "RapportTraitement");
                dmdTrv.SiteDemandeur = lireString(dmdTrvProduit, "SiteDemandeur");
                dmdTrv.Demandeur = lireString(dmdTrvProduit, "Demandeur");
                dmdTrv.GroupeTache = lireString(dmdTrvProduit, "GroupeTache");
                dmdTrv.ProgrammeTravail = lireString(dmdTrvProduit, "ProgrammeTravail");
                dmdTrv.GroupeCo = lireString(dmdTrvProduit, "GroupeCo");
                dmdTrv.Criteres = lireString(dmdTrvProduit, "Criteres");
                listeDemandeTravail.Add(dmdTrv);
            }
            return listeDemandeTravail;
        }
        #endregion
        #region Private methods
        /// <summary>
        /// This overload serves nullable value types; strings go to the overload below, since
        /// string does not satisfy the struct constraint.
        /// </summary>
        private static void AddNewXElement<T>(this List<XElement> list, string Name, T? content) where T : struct
        {
            // A null value adds nothing, so the reader sees no child for that field.
            if (content.HasValue)
            { list.Add(new XElement(Name, content.Value)); }
        }

        private static void AddNewXElement(this List<XElement> list, string name, string content)
        {
            // Whitespace-only text is treated like null, so it never reaches the output.
            if (!string.IsNullOrWhiteSpace(content))
            { list.Add(new XElement(name, content)); }
        }

        /// <summary>
        /// Permet de lire une valeur xml et de la convertir en string
        /// </summary>
        /// <param name="xElement">Xelement à lire</param>
        /// <param name="nom">nom du node fils</param>
        /// <returns>La valeur du xml</returns>
        private static string lireString(XElement xElement, string nom)
        {
            XElement xelt;
            // Element looks only at direct children and returns the first one with that name; any
            // later duplicate is ignored.
            xelt = xElement.Element(nom);
            if (xelt != null)
            {
                // Value joins all descendant text. An empty element gives an empty string rather
                // than null, which the writer never produces itself.
                return xelt.Value;
            }
            // valeur par defaut
            return null;
        }

        /// <summary>
        /// Permet de lire une valeur xml et de la convertir en date
        /// </summary>
        /// <param name="xElement">Xelement à lire</param>
        /// <param name="nom">nom du node fils</param>
        /// <returns>La valeur du xml</returns>
        private static DateTime? lireDateTime(XElement xElement, string nom)
        {
            XElement xelt;
            xelt = xElement.Element(nom);
            if (xelt != null)
            {
                DateTime resultat;
                // TryParse follows the current culture for ambiguous day-and-month forms. Text it
                // cannot read gives null instead of throwing.
                if (DateTime.TryParse(xelt.Value, out resultat))
                {
                    return resultat;
                }
            }
            return null;
        }
        /// <summary>
        /// Permet de lire une valeur xml et de la convertir en int
        /// </summary>
        /// <param name="xElement">Xelement à lire</param>
        /// <param name="nom">nom du node fils</param>
        /// <returns>La valeur du xml</returns>
        private static int? lireInteger(XElement xElement, string nom)
        {
            XElement xelt;
            xelt = xElement.Element(nom);
            if (xelt != null)
            {
                int resultat;
                // "12" gives 12, while "1.5", an empty string or a number beyond the int range
                // such as "99999999999" all give null.
                if (int.TryParse(xelt.Value, out resultat))
                {
                    return resultat;
                }
            }
            return null;
        }

        /// <summary>
        /// Permet de lire une valeur xml et de la convertir en boolean
        /// </summary>
        /// <param name="xElement">Xelement à lire</param>
        /// <param name="nom">nom du node fils</param>
        /// <returns>La valeur du xml</returns>
        private static bool? lireBoolean(XElement xElement, string nom)
        {
            XElement xelt;
            xelt = xElement.Element(nom);
            if (xelt != null)
            {
                bool resultat;
                // bool.TryParse accepts "true" or "False" in any case, with surrounding
                // whitespace, but "1" or "0" give null.
                if (bool.TryParse(xelt.Value, out resultat))
                {
                    return resultat;
                }
            }
            return null;
        }
        #endregion
    }
}
