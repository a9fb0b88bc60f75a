/*
 * Builds the SQL text for the partner search list. Each row holds a partner's code, title, company
 * name, head-office postcode and town, comment and list-visibility flag. The base query joins the
 * partner view to its company and to the company description dated at that company's last
 * description date. Address, title and comment are left joins, so a partner lacking any of them
 * still appears. Each filter adds a clause only when its value is non-empty, and the telephone
 * filter also adds two joins. The caller must bind @CFGIP_VuePartenaire_DomaineId,
 * @ListePerimetreId and every parameter whose clause was added.
 */
using Lanlavik.CFGIP.Common;
using Lanlavik.Data;
using Lanlavik.Data.SqlClient;
using Lanlavik.CFGIP.Common.DbDescription;
using Lanlavik.CFGIP.Common.Rules;
using Lanlavik.CFGIP.General.Contracts;
using Lanlavik.CFGIP.General.Parametres.Tiers;


namespace Lanlavik.CFGIP.General.Tiers.Partenaires
{
    internal static partial class PartenaireDalSql
    {

        #region Private
        private static string GetSqlLireListeTiersInfosListe(FiltreTiersListe filtres)
        {
            // Matching ED.ADate to E.DerniereDescriptionADate keeps only the latest dated
            // description of each company. Because E and ED are inner joins, a partner with no
            // company row or no description at that date is left out of the list entirely.
            string sql = "" +
                    "SELECT P." + DbDescription.CFGIP.VuePartenaire.EntrepriseTiersId.Name +
                     ", P." + DbDescription.CFGIP.VuePartenaire.Code.Name +
                     ", T." + DbDescription.CFGIP.VueTitre.LibelleListe.Name +
                     ", ED." + DbDescription.CFGIP.VueEntrepriseDescription.Denomination.Name +
                     ", A." + DbDescription.CFGIP.VueAdresse.CodePostal.Name +
                     ", A." + DbDescription.CFGIP.VueAdresse.Commune.Name +
                     ", PC." + DbDescription.CFGIP.VuePartenaireCommentaire.Commentaire.Name +
                     ", P." + DbDescription.CFGIP.VuePartenaire.VisibleDansLesListes.Name +
                     " FROM " + DbDescription.CFGIP.VuePartenaire.SqlName + " P" +
                     " INNER JOIN " + DbDescription.CFGIP.VueEntrepriseV2.SqlName + " E" +
                         " ON E." + DbDescription.CFGIP.VueEntrepriseV2.DomaineId.Name +
                            " = P." + DbDescription.CFGIP.VuePartenaire.DomaineId.Name +
                            " AND E." + DbDescription.CFGIP.VueEntrepriseV2.TiersId.Name +
                            " = P." + DbDescription.CFGIP.VuePartenaire.EntrepriseTiersId.Name +
                     " INNER JOIN " + DbDescription.CFGIP.VueEntrepriseDescription.SqlName + " ED" +
                         " ON ED." + DbDescription.CFGIP.VueEntrepriseDescription.DomaineId.Name +
                                " = E." + DbDescription.CFGIP.VueEntrepriseV2.DomaineId.Name +
                            " AND ED." + DbDescription.CFGIP.VueEntrepriseDescription.EntrepriseTiersId.Name +
                                " = E." + DbDescription.CFGIP.VueEntrepriseV2.TiersId.Name +
                            " AND ED." + DbDescription.CFGIP.VueEntrepriseDescription.ADate.Name +
                                " = E." + DbDescription.CFGIP.VueEntrepriseV2.DerniereDescriptionADate.Name +
                     " LEFT JOIN " + DbDescription.CFGIP.VueAdresse.SqlName + " A" +
                         " ON A." + DbDescription.CFGIP.VueAdresse.DomaineId.Name +
                                " = ED." + DbDescription.CFGIP.VueEntrepriseDescription.DomaineId.Name +
                            " AND A." + DbDescription.CFGIP.VueAdresse.Id.Name +
                                " = ED." + DbDescription.CFGIP.VueEntrepriseDescription.SiegeSocialId.Name +
                     " LEFT JOIN " + DbDescription.CFGIP.VueTitre.SqlName + " T" +
                         " ON T." + DbDescription.CFGIP.VueTitre.DomaineId.Name +
                                " = ED." + DbDescription.CFGIP.VueEntrepriseDescription.DomaineId.Name +
                            " AND T." + DbDescription.CFGIP.VueTitre.Id.Name +
                                " = ED." + DbDescription.CFGIP.VueEntrepriseDescription.TitreId.Name +
                     " LEFT JOIN " + DbDescription.CFGIP.VuePartenaireCommentaire.SqlName + " PC" +
                         " ON PC." + DbDescription.CFGIP.VuePartenaireCommentaire.DomaineId.Name +
                                " = P." + DbDescription.CFGIP.VuePartenaire.DomaineId.Name +
                            " AND PC." + DbDescription.CFGIP.VuePartenaireCommentaire.PartenaireEntrepriseTiersId.Name +
                                " = P." + DbDescription.CFGIP.VuePartenaire.EntrepriseTiersId.Name;

            // si l'utilisateur recherche sur le téléphone, on fait une jointure supplémentaire
            if (!filtres.Telephone.IsNullOrEmpty())
            {
                // These joins exist only for the telephone clause below, which is the sole user of
                // COO. TIERS is found from the partner's company tiers id, and COO from that
                // tiers' coordinates id.
                sql += " LEFT JOIN " + DbDescription.CFGIP.VueTiers.SqlName + " TIERS" +
                     " ON TIERS." + DbDescription.CFGIP.VueTiers.DomaineId.Name +
                            " = P." + DbDescription.CFGIP.VuePartenaire.DomaineId.Name +
                        " AND TIERS." + DbDescription.CFGIP.VueTiers.Id.Name +
                            " = P." + DbDescription.CFGIP.VuePartenaire.EntrepriseTiersId.Name +
                     " LEFT JOIN " + DbDescription.CFGIP.VueCoordonnees.SqlName + " COO" +
                         " ON COO." + DbDescription.CFGIP.VueCoordonnees.DomaineId.Name +
                                " = TIERS." + DbDescription.CFGIP.VueTiers.DomaineId.Name +
                            " AND COO." + DbDescription.CFGIP.VueCoordonnees.Id.Name +
                                " = TIERS." + DbDescription.CFGIP.VueTiers.CoordonneesId.Name;
            }

            // The domain condition is always written, so each optional filter below can safely
            // begin with AND.
            sql += " WHERE P." + DbDescription.CFGIP.VuePartenaire.DomaineId.Name + " = @CFGIP_VuePartenaire_DomaineId";

            if (!filtres.Code.IsNullOrEmpty())
            {
                // No wildcard is added here; a partial match works only if the bound @Code value
                // carries its own pattern characters. The same holds for the other LIKE filters.
                sql += " AND (P." + DbDescription.CFGIP.VuePartenaire.Code.Name + " like @Code)";
            }

            if (!filtres.Nom.IsNullOrEmpty())
            {
                sql += " AND (ED." + DbDescription.CFGIP.VueEntrepriseDescription.Denomination.Name + " like @Nom)";
            }

            if (!filtres.CodePostal.IsNullOrEmpty())
            {
                // A is left-joined, so a partner without a head-office address has a NULL
                // postcode. LIKE on NULL is not true, so such partners drop out whenever this
                // filter or the Commune filter is set.
                sql += " AND (A." + DbDescription.CFGIP.VueAdresse.CodePostal.Name + " like @CodePostal)";
            }

            if (!filtres.Commune.IsNullOrEmpty())
            {
                sql += " AND (A." + DbDescription.CFGIP.VueAdresse.Commune.Name + " like @Commune)";
            }

            if (!filtres.Telephone.IsNullOrEmpty())
            {
                // A partner matches if either the landline or the mobile number matches the same
                // @Telephone pattern.
                sql += " AND (COO." + DbDescription.CFGIP.VueCoordonnees.TelephoneFixe.Name + " like @Telephone" +
                       " OR COO." + DbDescription.CFGIP.VueCoordonnees.TelephonePortable.Name + " like @Telephone)";
            }

            if (!filtres.Compte.IsNullOrEmpty())
            {

                // Unlike the other filters, this one tests exact equality: it keeps partners
                // having an account row in the same domain whose number is exactly @Compte.
                sql += " AND (P." + DbDescription.CFGIP.VuePartenaire.EntrepriseTiersId.Name + " IN (" +
                           "SELECT PCOMPTE." + DbDescription.CFGIP.VuePartenaireCompte.PartenaireEntrepriseTiersId.Name +
                           " FROM " + DbDescription.CFGIP.VuePartenaireCompte.SqlName + " PCOMPTE" +
                           " WHERE PCOMPTE." + DbDescription.CFGIP.VuePartenaireCompte.DomaineId.Name +
                           " = P." + DbDescription.CFGIP.VuePartenaire.DomaineId.Name +
                           " AND PCOMPTE." + DbDescription.CFGIP.VuePartenaireCompte.PartenaireEntrepriseTiersId.Name +
                           " = P." + DbDescription.CFGIP.VuePartenaire.EntrepriseTiersId.Name +
                           " AND PCOMPTE." + DbDescription.CFGIP.VuePartenaireCompte.NumeroCompte.Name +
                           " = @Compte))";
            }

            // @ListePerimetreId is read as a table with a Value column. This clause is always
            // added, so an empty perimeter list yields no rows at all.
            sql += " AND (P." + DbDescription.CFGIP.VuePartenaire.PerimetreId.Name + " IN (SELECT Value FROM @ListePerimetreId))";

            // No ORDER BY is appended, so row order is left to the database.
            return sql;
        }
        #endregion Private
    }
}
