namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using Lanlavik.CFGIP.General.Tiers;
  using Lanlavik.Data;
  using Lanlavik.GI.External.GestionInterne.Tiers;
  using Lanlavik.GI.External.GestionInterne.Tiers.Clients;

  /// <summary>
  /// Classe static contenant les règles métier
  /// </summary>
  public static class DonneesGISynchroRules
  {
    /// <summary>
    /// Filtre les clients qui ont des coordonnées bancaires en doublon
    /// </summary>
    /// <param name="listeClients">
    /// tous les clients a filtrer
    /// </param>
    /// <returns>
    /// la liste des codes client avec des doublons de coordonnées bancaire
    /// </returns>
    public static IEnumerable<string> FiltrerClientsAvecCoordonneesBancairesDoublonnees(List<ClientV2> listeClients)
    {
      if (listeClients == null)
      {
        throw new ArgumentNullException(nameof(listeClients));
      }

      // Identification is checked first so that the code check below can read it without a null
      // guard.
      if (listeClients.Any(client => client.Identification == null))
      {
        throw new ArgumentException("Il existe un client avec une identification null");
      }

      if (listeClients.Any(client => string.IsNullOrEmpty(client.Identification.Code)))
      {
        throw new ArgumentException("Il existe un client sans code");
      }

      var listeCodeClientDoublon = new List<string>();
      var listeClientDoublon = new List<ClientV2>();

      // A client is flagged only when its own accounts contain a duplicate; accounts shared
      // between different clients are not compared.
      foreach (var clientCourant in listeClients)
      {
        if (CompteBancaireRules.ExisteDoublonCompteBancaire(ListeCoordBancaireV1VersListeCompteBancaire(clientCourant.CoordonneesBancaires)))
        {
          listeCodeClientDoublon.Add(clientCourant.Identification.Code);
          listeClientDoublon.Add(clientCourant);
        }
      }

      // The caller's list is changed in place, so flagged clients leave the list the caller passed
      // in as well as appearing in the returned codes.
      listeClients.RemoveRange(listeClientDoublon);

      return listeCodeClientDoublon;
    }

    /// <summary>
    /// Converti un CoordonneesBancairesV1 en CompteBancaire
    /// </summary>
    /// <param name="coordonneesBancaires">
    /// CoordonneesBancairesV1 a convertir
    /// </param>
    /// <returns>
    /// un CompteBancaire converti
    /// </returns>
    public static CompteBancaire CoordonnesBancairesV1VersCompteBancaire(CoordonneesBancairesV1 coordonneesBancaires)
    {
      if (coordonneesBancaires == null)
      {
        throw new ArgumentNullException(nameof(coordonneesBancaires));
      }

      // Field names differ between the two types: Etablissement maps to CodeBanque, Guichet to
      // CodeGuichet and Compte to NumeroCompte.
      return new CompteBancaire
      {
        CleRib = coordonneesBancaires.CleRIB,
        CodeBanque = coordonneesBancaires.Etablissement,
        CodeBic = coordonneesBancaires.CodeBIC,
        CodeGuichet = coordonneesBancaires.Guichet,
        DateCloture = coordonneesBancaires.DateCloture,
        DateDesactivation = coordonneesBancaires.DateDesactivation,
        Domiciliation = coordonneesBancaires.Domiciliation,
        Iban = coordonneesBancaires.IBAN,
        Id = coordonneesBancaires.Id,
        Libelle = coordonneesBancaires.Libelle,
        NumeroCompte = coordonneesBancaires.Compte,
        NumeroContrat = coordonneesBancaires.NumeroContrat,
        Pays = coordonneesBancaires.Pays,
        Titulaire = coordonneesBancaires.Titulaire
      };
    }

    /// <summary>
    /// Converti une list de CoordonneesBancairesV1 en list de CompteBancaire
    /// </summary>
    /// <param name="listeCoordonneesBancaires">
    /// List de coordonneesBancaires a convertir
    /// </param>
    /// <returns>
    /// La list de CompteBancaire converti
    /// </returns>
    private static List<CompteBancaire> ListeCoordBancaireV1VersListeCompteBancaire(List<CoordonneesBancairesV1> listeCoordonneesBancaires)
    {
      var listCompteBancaireResultat = new List<CompteBancaire>();
      // A null or empty list gives an empty result, so a client with no bank details goes through
      // the duplicate check with an empty list.
      if (!listeCoordonneesBancaires.IsNullOrEmpty())
      {
        foreach (var coordonneesBancairesCourant in listeCoordonneesBancaires)
        {
          // A null entry in the list throws ArgumentNullException and stops the whole filtering.
          listCompteBancaireResultat.Add(CoordonnesBancairesV1VersCompteBancaire(coordonneesBancairesCourant));
        }
      }

      return listCompteBancaireResultat;
    }
  }
}
