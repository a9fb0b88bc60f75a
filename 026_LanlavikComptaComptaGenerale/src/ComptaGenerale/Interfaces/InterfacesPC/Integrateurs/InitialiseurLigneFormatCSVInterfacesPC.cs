/*
 * Builds the list of CSV field descriptions for account export. The 40 general account fields are
 * always included. When the flag is true, the 8 fields from DonnerListeChampsCompteEtalon are
 * appended after them, giving 48 entries. IntegrateurFichierFormatCSVCompte calls
 * DefinirDescriptionLigne, sorts the result by NumeroColonne and uses it only to build its header
 * lines, so the column order there follows those numbers rather than the order of the Add calls
 * here. Each call builds new definition objects and a new list, so a caller may change the
 * returned list without affecting later calls.
 */
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.Constantes;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.Integrateurs
{
  /// <summary>
  /// Holds no state: every method builds its lists from scratch, so the methods can be called in
  /// any order.
  /// </summary>
  public static class InitialiseurLigneFormatCSVInterfacesPC
  {
    /// <summary>
    /// Génère la liste de lignes contenant les informations pour l'entête des CSV ou pour ses valeurs
    /// </summary>
    /// <param name="estDossierEtalon">Définit s'il s'agit d'un import pour les dossiers étalon</param>
    /// <returns>Liste des descriptions des champs CSV</returns>
    public static List<DescriptionChampCSV> DefinirDescriptionLigne(bool estDossierEtalon)
    {
      // The base account fields are added first, so that before any sorting the étalon fields
      // always come after them.
      List<DescriptionChampCSV> champsCsv = new List<DescriptionChampCSV>();
      champsCsv.AddRange(DonnerListeChampsCompte());

      // When false, the result holds only the 40 base descriptions.
      if (estDossierEtalon)
      {
        champsCsv.AddRange(DonnerListeChampsCompteEtalon());
      }

      return champsCsv;
    }

    /// <summary>
    /// Public, unlike DonnerListeChampsCompte, so the étalon block can be fetched on its own; it
    /// returns 8 descriptions.
    /// </summary>
    public static List<DescriptionChampCSV> DonnerListeChampsCompteEtalon()
    {
      List<DescriptionChampCSV> champsCompteEtalon = new List<DescriptionChampCSV>();
      // A new definition object is created on each call, and its properties supply the
      // descriptions added below.
      InterfacesPCCSVCompteEtalon definitionCompteEtalon = new InterfacesPCCSVCompteEtalon();
      champsCompteEtalon.Add(definitionCompteEtalon.CreationSousCompteAutorisee);
      champsCompteEtalon.Add(definitionCompteEtalon.ChiffreCreationSousCompte);
      champsCompteEtalon.Add(definitionCompteEtalon.CompteAutoriseSaisieDebit);
      champsCompteEtalon.Add(definitionCompteEtalon.CompteAutoriseSaisieCredit);
      champsCompteEtalon.Add(definitionCompteEtalon.TypeJournauxAutorises);
      champsCompteEtalon.Add(definitionCompteEtalon.Favori);
      champsCompteEtalon.Add(definitionCompteEtalon.OrdreFavori);
      champsCompteEtalon.Add(definitionCompteEtalon.TiersAssocies);
      return champsCompteEtalon;
    }

    /// <summary>
    /// Returns 40 descriptions, one per general account field, in the order they are added.
    /// </summary>
    private static List<DescriptionChampCSV> DonnerListeChampsCompte()
    {
      List<DescriptionChampCSV> champsCompte = new List<DescriptionChampCSV>();
      InterfacesPCCSVCompte definitionCpt = new InterfacesPCCSVCompte();

      // This Add order, from Compte to EstPrisEnDas2, is the same sequence in which
      // IntegrateurFichierFormatCSVCompte writes each row's values.
      champsCompte.Add(definitionCpt.Compte);
      champsCompte.Add(definitionCpt.Libelle);
      champsCompte.Add(definitionCpt.Code);
      champsCompte.Add(definitionCpt.AffichageQuantite1);
      champsCompte.Add(definitionCpt.UniteQuantite1);
      champsCompte.Add(definitionCpt.LibelleQuantite1);
      champsCompte.Add(definitionCpt.AffichageQuantite2);
      champsCompte.Add(definitionCpt.UniteQuantite2);
      champsCompte.Add(definitionCpt.LibelleQuantite2);
      champsCompte.Add(definitionCpt.SaisieNumero);
      champsCompte.Add(definitionCpt.LibelleNumero);
      champsCompte.Add(definitionCpt.LibelleDate1);
      champsCompte.Add(definitionCpt.LibelleDate2);
      champsCompte.Add(definitionCpt.TypeCompte);
      champsCompte.Add(definitionCpt.CompteCentralisateur);
      champsCompte.Add(definitionCpt.CompteAssocieDebiteur);
      champsCompte.Add(definitionCpt.CompteAssocieCrediteur);
      champsCompte.Add(definitionCpt.CentralisationMensuelleGL);
      champsCompte.Add(definitionCpt.SensSaisie);
      champsCompte.Add(definitionCpt.CodeTVAAssocie);
      champsCompte.Add(definitionCpt.PasArretColonneTVA);
      champsCompte.Add(definitionCpt.AccesTVA);
      champsCompte.Add(definitionCpt.CompteSurDebit);
      champsCompte.Add(definitionCpt.CompteLie);
      champsCompte.Add(definitionCpt.CompteLettrable);
      champsCompte.Add(definitionCpt.CompteLettrableAuto);
      champsCompte.Add(definitionCpt.DetailAN);
      champsCompte.Add(definitionCpt.ComptePointable);
      champsCompte.Add(definitionCpt.AccesAssistantRappro);
      champsCompte.Add(definitionCpt.CodeActivite);
      champsCompte.Add(definitionCpt.DecoupeActivite);
      champsCompte.Add(definitionCpt.AffectationLigneObligatoire);
      champsCompte.Add(definitionCpt.CompteStructure);
      champsCompte.Add(definitionCpt.ArretColonneActivite);
      champsCompte.Add(definitionCpt.LibelleMouvement);
      champsCompte.Add(definitionCpt.Commentaire);
      champsCompte.Add(definitionCpt.CodeDevise);
      champsCompte.Add(definitionCpt.LibelleRubrique);
      champsCompte.Add(definitionCpt.LibelleCategorie);
      champsCompte.Add(definitionCpt.EstPrisEnDas2);

      // The caller receives the list unsorted; any ordering by NumeroColonne is done on its side.
      return champsCompte;
    }
  }
}
