/*
 * Defines the table layout for a chart-of-accounts CSV interface. InitialiserConteneurCompte
 * gathers column definitions from two column-description objects, one for account columns and one
 * for the "etalon" columns. It keys the table on the Id column, creates the table in the supplied
 * container, and returns how many columns it declared. The method is virtual, so a subclass can
 * declare a different layout.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Data.Transfer;
using Lanlavik.Compta.Common;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC
{
    /// <summary>
    /// Initialisation d'un conteneur pour une interface Plan comptable au format CSV
    /// </summary>
    public class InitialiseurConteneurFormatCSVInterfacesPC
    {
        /// <summary>
        /// Initialiser un conteneur pour des comptes
        /// </summary>
        /// <param name="conteneur">Conteneur à initialiser</param>
        public virtual int InitialiserConteneurCompte(DataTransferContainer conteneur)
        {
            // Supplies most of the columns, plus the table name and the key column used below.
            InterfacesPCCSVCompte colonnesTable = new InterfacesPCCSVCompte();
            // Supplies the last nine columns, which are appended after the account columns in the
            // same table.
            InterfacesPCCSVCompteEtalon etalonTable = new InterfacesPCCSVCompteEtalon();

            // Id is passed as a DataColumn directly, while every other entry goes through
            // InfosChamp. The array holds 41 entries from colonnesTable and 9 from etalonTable, 50
            // in total.
            DataColumn[] colonnes = new DataColumn[]
            {
                colonnesTable.Id,
                colonnesTable.Compte.InfosChamp,
                colonnesTable.Libelle.InfosChamp,
                colonnesTable.Code.InfosChamp,
                colonnesTable.AffichageQuantite1.InfosChamp,
                colonnesTable.UniteQuantite1.InfosChamp,
                colonnesTable.LibelleQuantite1.InfosChamp,
                colonnesTable.AffichageQuantite2.InfosChamp,
                colonnesTable.UniteQuantite2.InfosChamp,
                colonnesTable.LibelleQuantite2.InfosChamp,
                colonnesTable.SaisieNumero.InfosChamp,
                colonnesTable.LibelleNumero.InfosChamp,
                colonnesTable.LibelleDate1.InfosChamp,
                colonnesTable.LibelleDate2.InfosChamp,
                colonnesTable.TypeCompte.InfosChamp,
                colonnesTable.CompteCentralisateur.InfosChamp,
                colonnesTable.CompteAssocieDebiteur.InfosChamp,
                colonnesTable.CompteAssocieCrediteur.InfosChamp,
                colonnesTable.CentralisationMensuelleGL.InfosChamp,
                colonnesTable.SensSaisie.InfosChamp,
                colonnesTable.CodeTVAAssocie.InfosChamp,
                colonnesTable.PasArretColonneTVA.InfosChamp,
                colonnesTable.AccesTVA.InfosChamp,
                colonnesTable.CompteSurDebit.InfosChamp,
                colonnesTable.CompteLie.InfosChamp,
                colonnesTable.CompteLettrable.InfosChamp,
                colonnesTable.CompteLettrableAuto.InfosChamp,
                colonnesTable.DetailAN.InfosChamp,
                colonnesTable.ComptePointable.InfosChamp,
                colonnesTable.AccesAssistantRappro.InfosChamp,
                colonnesTable.CodeActivite.InfosChamp,
                colonnesTable.DecoupeActivite.InfosChamp,
                colonnesTable.AffectationLigneObligatoire.InfosChamp,
                colonnesTable.CompteStructure.InfosChamp,
                colonnesTable.ArretColonneActivite.InfosChamp,
                colonnesTable.LibelleMouvement.InfosChamp,
                colonnesTable.Commentaire.InfosChamp,
                colonnesTable.CodeDevise.InfosChamp,
                colonnesTable.LibelleRubrique.InfosChamp,
                colonnesTable.LibelleCategorie.InfosChamp,
                colonnesTable.EstPrisEnDas2.InfosChamp,
                etalonTable.CreationSousCompteAutorisee.InfosChamp,
                etalonTable.ChiffreCreationSousCompte.InfosChamp,
                etalonTable.CompteAutoriseSaisieDebit.InfosChamp,
                etalonTable.CompteAutoriseSaisieCredit.InfosChamp,
                etalonTable.TypeJournauxAutorises.InfosChamp,
                etalonTable.Favori.InfosChamp,
                etalonTable.OrdreFavori.InfosChamp,
                etalonTable.TiersAssocies.InfosChamp
            };

            // The key is the single Id column, so each row is identified by its Id alone.
            string[] cles = new string[]
            {
                colonnesTable.Id.ColumnName
            };

            // The table takes its name from colonnesTable, even though some of its columns come
            // from etalonTable.
            conteneur.CreateTable(colonnesTable.NomTable, colonnes, cles);

            // The returned value is the number of declared columns, 50 with the array above.
            return colonnes.Length;
        }        
    }
}
