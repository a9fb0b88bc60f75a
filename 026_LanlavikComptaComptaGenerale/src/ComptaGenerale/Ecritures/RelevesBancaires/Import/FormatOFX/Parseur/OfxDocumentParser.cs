namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Import.FormatOFX.Parseur
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Security;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Xml;
    using System.Xml.Linq;

    /// <summary>
    /// Lecture d'un fichier OFX (SGML en version 1, XML en version 2) en <see cref="OfxDocument"/>.
    /// </summary>
    public static class OfxDocumentParser
    {
        private static readonly Regex BaliseRegex = new Regex(@"<(/?)([A-Za-z0-9_.]+)[^>]*>", RegexOptions.Compiled, TimeSpan.FromSeconds(10));

        /// <summary>
        /// Lit le flux d'un fichier OFX.
        /// </summary>
        /// <param name="flux">Flux du fichier.</param>
        /// <returns>Les relevés des comptes du fichier.</returns>
        /// <exception cref="OfxParseException">Le flux n'a pas de balise OFX ou son contenu est mal formé.</exception>
        public static OfxDocument Import(StreamReader flux)
        {
            string contenu = flux.ReadToEnd();
            int debut = contenu.IndexOf("<OFX>", StringComparison.OrdinalIgnoreCase);
            if (debut < 0)
            {
                throw new OfxParseException("Pas de balise OFX");
            }

            XElement racine;
            try
            {
                racine = XElement.Parse(ConvertirEnXml(contenu.Substring(debut)));
            }
            catch (XmlException e)
            {
                throw new OfxParseException(e.Message, e);
            }

            var document = new OfxDocument();
            // Relevés bancaires puis relevés de cartes.
            foreach (XElement releve in racine.Descendants("STMTRS"))
            {
                XElement compte = releve.Element("BANKACCTFROM");
                var account = new Account
                {
                    AccountType = AccountType.BANK,
                    AccountId = Valeur(compte, "ACCTID"),
                    BankId = Valeur(compte, "BANKID"),
                    BranchId = Valeur(compte, "BRANCHID")
                };
                LireOperations(releve, account);
                document.AccountList.Add(account);
            }
            foreach (XElement releve in racine.Descendants("CCSTMTRS"))
            {
                var account = new Account
                {
                    AccountType = AccountType.CC,
                    AccountId = Valeur(releve.Element("CCACCTFROM"), "ACCTID"),
                    BankId = string.Empty,
                    BranchId = string.Empty
                };
                LireOperations(releve, account);
                document.AccountList.Add(account);
            }
            return document;
        }

        /// <summary>
        /// Lit la période et les opérations (BANKTRANLIST) d'un relevé.
        /// </summary>
        private static void LireOperations(XElement releve, Account account)
        {
            XElement liste = releve.Element("BANKTRANLIST");
            if (liste == null)
            {
                return;
            }
            account.StatementStart = LireDate(Valeur(liste, "DTSTART"));
            account.StatementEnd = LireDate(Valeur(liste, "DTEND"));
            foreach (XElement operation in liste.Elements("STMTTRN"))
            {
                account.TransactionList.Add(new Transaction
                {
                    TransactionCode = Valeur(operation, "TRNTYPE"),
                    Date = LireDate(Valeur(operation, "DTPOSTED")),
                    Amount = LireMontant(Valeur(operation, "TRNAMT")),
                    TransactionId = Valeur(operation, "FITID"),
                    CheckNum = Valeur(operation, "CHECKNUM"),
                    Name = Valeur(operation, "NAME"),
                    Memo = Valeur(operation, "MEMO")
                });
            }
        }

        /// <summary>
        /// Valeur d'un élément fils, chaîne vide s'il est absent.
        /// </summary>
        private static string Valeur(XElement parent, string nom)
        {
            XElement element = parent == null ? null : parent.Element(nom);
            return element == null ? string.Empty : element.Value.Trim();
        }

        /// <summary>
        /// Lit une date OFX : AAAAMMJJ suivi, facultativement, de HHMMSS, de millièmes et d'un fuseau entre crochets.
        /// </summary>
        private static DateTime LireDate(string valeur)
        {
            string chiffres = new string(valeur.TakeWhile(char.IsDigit).ToArray());
            if (chiffres.Length < 8)
            {
                throw new OfxParseException(string.Format(CultureInfo.InvariantCulture, "Date OFX incorrecte : '{0}'", valeur));
            }
            string format = chiffres.Length >= 14 ? "yyyyMMddHHmmss" : "yyyyMMdd";
            DateTime date;
            if (!DateTime.TryParseExact(chiffres.Substring(0, format.Length), format, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
            {
                throw new OfxParseException(string.Format(CultureInfo.InvariantCulture, "Date OFX incorrecte : '{0}'", valeur));
            }
            return date;
        }

        /// <summary>
        /// Lit un montant OFX, dont le séparateur décimal peut être le point ou la virgule.
        /// </summary>
        private static decimal LireMontant(string valeur)
        {
            decimal montant;
            if (!decimal.TryParse(valeur.Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out montant))
            {
                throw new OfxParseException(string.Format(CultureInfo.InvariantCulture, "Montant OFX incorrect : '{0}'", valeur));
            }
            return montant;
        }

        /// <summary>
        /// Convertit le balisage OFX en XML : en version 1 (SGML), les éléments porteurs d'une
        /// valeur n'ont pas de balise fermante ; elle est ajoutée. Les valeurs sont échappées.
        /// </summary>
        private static string ConvertirEnXml(string sgml)
        {
            var xml = new StringBuilder();
            var ouverts = new Stack<string>();
            MatchCollection balises = BaliseRegex.Matches(sgml);
            for (int i = 0; i < balises.Count; i++)
            {
                Match balise = balises[i];
                string nom = balise.Groups[2].Value.ToUpperInvariant();
                int finBalise = balise.Index + balise.Length;
                int debutSuivante = i + 1 < balises.Count ? balises[i + 1].Index : sgml.Length;
                string texte = sgml.Substring(finBalise, debutSuivante - finBalise).Trim();

                if (balise.Groups[1].Value.Length > 0)
                {
                    // Balise fermante : referme les agrégats restés ouverts jusqu'à elle.
                    if (ouverts.Contains(nom))
                    {
                        string ferme;
                        do
                        {
                            ferme = ouverts.Pop();
                            xml.Append("</").Append(ferme).Append('>');
                        }
                        while (ferme != nom);
                    }
                }
                else if (texte.Length > 0)
                {
                    // Elément porteur d'une valeur : sa balise fermante, si elle suit, est absorbée.
                    xml.Append('<').Append(nom).Append('>')
                       .Append(SecurityElement.Escape(WebUtility.HtmlDecode(texte)))
                       .Append("</").Append(nom).Append('>');
                    if (i + 1 < balises.Count
                        && balises[i + 1].Groups[1].Value.Length > 0
                        && string.Equals(balises[i + 1].Groups[2].Value, nom, StringComparison.OrdinalIgnoreCase))
                    {
                        i++;
                    }
                }
                else
                {
                    ouverts.Push(nom);
                    xml.Append('<').Append(nom).Append('>');
                }
            }
            while (ouverts.Count > 0)
            {
                xml.Append("</").Append(ouverts.Pop()).Append('>');
            }
            return xml.ToString();
        }
    }
}
