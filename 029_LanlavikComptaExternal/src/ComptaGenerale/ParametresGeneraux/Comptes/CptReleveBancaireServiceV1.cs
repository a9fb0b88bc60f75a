/*
 * Gives external callers access to CptReleveBancaire records in V1 form, for listing them by
 * dossier and for saving a batch. Both public methods copy the external context into
 * ServiceContext.Current first and do nothing when it is null. Saving also does nothing for a null
 * or empty list. Loading and saving go through a new CptReleveBancaireService, and its results are
 * merged into the returned SimpleBusinessResultV2. Private helpers copy eleven fields in each
 * direction and translate the statement origin case by case between the internal enumeration
 * (alias Interne) and the V1 one (alias External).
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.External.Common;
using Lanlavik.Compta.External.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using ComptaGenerale = Lanlavik.Compta.ComptaGenerale.ComptaGenerale;
using Interne = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations;

namespace Lanlavik.Compta.External.ComptaGenerale.ParametresGeneraux.Comptes
{
  using External = Lanlavik.Compta.External.ComptaGenerale.Ecritures.Parametrages;

  /// <summary>
  /// Holds no fields, so each call stands alone apart from what it writes into
  /// ServiceContext.Current.
  /// </summary>
  public class CptReleveBancaireServiceV1 : ServiceBase, ICptReleveBancaireServiceV1
  {
    #region ICptReleveBancaireServiceV1Membres

    /// <see cref="ICptReleveBancaireServiceV1.ChargerListeCptReleveBancaire"/>
    public SimpleBusinessResultV2<List<CptReleveBancaireV1>> ChargerListeCptReleveBancaire(ExternalContextV1 contexte, Guid dossierId)
    {
      var result = new SimpleBusinessResultV2<List<CptReleveBancaireV1>>();
      // Value starts as an empty list, so a null context or a failed load still returns a non-null
      // list.
      result.Value = new List<CptReleveBancaireV1>();

      if (contexte != null)
      {
        ServiceContext.Current.CopyFromExternalContext(contexte);

        // No dossier is loaded here: dossierId goes straight to ChargerListeCompteReleveBancaire,
        // and its outcome is merged before the success check.
        var chargementCompteBancaire = new CptReleveBancaireService().ChargerListeCompteReleveBancaire(dossierId);
        result.Merge(chargementCompteBancaire, COSimpleBusinessResultV2.Erreur);

        // A load that succeeds but has a null Value adds nothing, and the list stays empty.
        if (chargementCompteBancaire.IsSuccess && chargementCompteBancaire.Value != null)
        {
          result.Value.AddRange(TransformerListeCptReleveBancaireEnListeCptReleveBancaireV1(chargementCompteBancaire.Value));
        }
      }

      return result;
    }

    /// <summary>
    /// Converts the V1 records and saves them through EnregistrerComptesReleveBancaire, then
    /// returns only the merged outcome of that save with no value.
    /// </summary>
    public SimpleBusinessResultV2 ModifierCompteReleveBancaire(ExternalContextV1 externalContext, List<CptReleveBancaireV1> listeCompteReleveBancaireV1)
    {
      var result = new SimpleBusinessResultV2();

      // EnumerableHelper.IsNullOrEmpty gates the whole call, so a null or empty list returns a
      // fresh result without setting the service context.
      if (externalContext != null && !EnumerableHelper.IsNullOrEmpty(listeCompteReleveBancaireV1))
      {
        ServiceContext.Current.CopyFromExternalContext(externalContext);
        List<CptReleveBancaire> ListeComptesReleveBancaire = ConvertirListeCompteReleveBancaireV1EnCompteReleveBancaire(listeCompteReleveBancaireV1);

        // Only the first converted element's DossierId is passed for the whole batch, and the
        // second and fourth arguments are null.
        var chargementCompteBancaire = new CptReleveBancaireService().EnregistrerComptesReleveBancaire(ListeComptesReleveBancaire[0].DossierId, null, ListeComptesReleveBancaire, null);
        result.Merge(chargementCompteBancaire, COSimpleBusinessResultV2.Erreur);
      }

      return result;
    }

    /// <summary>
    /// Convertir liste CompteReleveBancaire V1 en compte releve bancaire
    /// </summary>
    private static List<CptReleveBancaire> ConvertirListeCompteReleveBancaireV1EnCompteReleveBancaire(IList<CptReleveBancaireV1> listeCptReleveBancaireV1)
    {
      var result = new List<CptReleveBancaire>();
      // Keeps positions: each non-null element is converted and each null one becomes a null
      // entry. For example, three inputs with the second null give a converted record, null, then
      // a converted record.
      foreach (CptReleveBancaireV1 element in listeCptReleveBancaireV1)
      {
        if (element != null)
        {
          result.Add(TransformerCptReleveBancaireV1EnCptReleveBancaire(element));
        }
        else
        {
          result.Add(null);
        }
      }

      return result;
    }

    #endregion

    #region Méthodes privées

    /// <summary>
    /// Maps each internal record to a V1 record by copying eleven fields and then translating the
    /// origin, in input order.
    /// </summary>
    private static List<CptReleveBancaireV1> TransformerListeCptReleveBancaireEnListeCptReleveBancaireV1(List<CptReleveBancaire> listeCptReleveBancaire)
    {
      var result = new List<CptReleveBancaireV1>();

      foreach (CptReleveBancaire item in listeCptReleveBancaire)
      {
        var transformItem = new CptReleveBancaireV1
        {
          DomaineId = item.DomaineId,
          DossierId = item.DossierId,
          Id = item.Id,
          Identifiant = item.Identifiant,
          CompteBancaireId = item.CompteBancaireId,
          CompteId = item.CompteId,
          Compte = item.Compte,
          LibelleCompte = item.LibelleCompte,
          IdentifiantInterne = item.IdentifiantInterne,
          DateDebut = item.DateDebut,
          DateFin = item.DateFin,
        };

        // The origin is matched name to name across seven values. Any other value matches no case
        // and leaves the V1 property at the value the new object started with.
        switch (item.ProvenanceReleveBancaire)
        {
          case Interne.ProvenanceReleveBancaire.Manuel:
            transformItem.ProvenanceReleveBancaire = External.ProvenanceReleveBancaireV1.Manuel;
            break;                                  
          case Interne.ProvenanceReleveBancaire.Banque:
            transformItem.ProvenanceReleveBancaire = External.ProvenanceReleveBancaireV1.Banque;
            break;                                  
          case Interne.ProvenanceReleveBancaire.Cfonb:
            transformItem.ProvenanceReleveBancaire = External.ProvenanceReleveBancaireV1.Cfonb;
            break;                                  
          case Interne.ProvenanceReleveBancaire.Ofx:
            transformItem.ProvenanceReleveBancaire = External.ProvenanceReleveBancaireV1.Ofx;
            break;                                  
          case Interne.ProvenanceReleveBancaire.AtootCerfrance:
            transformItem.ProvenanceReleveBancaire = External.ProvenanceReleveBancaireV1.AtootCerfrance;
            break;                                  
          case Interne.ProvenanceReleveBancaire.TraitementAutomatique:
            transformItem.ProvenanceReleveBancaire = External.ProvenanceReleveBancaireV1.TraitementAutomatique;
            break;                                  
          case Interne.ProvenanceReleveBancaire.JournaliereCho:
            transformItem.ProvenanceReleveBancaire = External.ProvenanceReleveBancaireV1.JournaliereCho;
            break;
        }

        result.Add(transformItem);
      }

      return result;
    }

    /// <summary>
    /// Reverses the mapping above: it copies the same eleven fields, then translates the V1 origin
    /// back to the internal enumeration.
    /// </summary>
    private static CptReleveBancaire TransformerCptReleveBancaireV1EnCptReleveBancaire(CptReleveBancaireV1 cptReleveBancaireV1)
    {
      var result = new CptReleveBancaire
      {
        DomaineId = cptReleveBancaireV1.DomaineId,
        DossierId = cptReleveBancaireV1.DossierId,
        Id = cptReleveBancaireV1.Id,
        Identifiant = cptReleveBancaireV1.Identifiant,
        CompteBancaireId = cptReleveBancaireV1.CompteBancaireId,
        CompteId = cptReleveBancaireV1.CompteId,
        Compte = cptReleveBancaireV1.Compte,
        LibelleCompte = cptReleveBancaireV1.LibelleCompte,
        IdentifiantInterne = cptReleveBancaireV1.IdentifiantInterne,
        DateDebut = cptReleveBancaireV1.DateDebut,
        DateFin = cptReleveBancaireV1.DateFin,
      };

      // Uses the same seven cases as the outward mapping, so a record read and sent back keeps its
      // origin. An unlisted V1 value leaves the internal property at its initial value.
      switch (cptReleveBancaireV1.ProvenanceReleveBancaire)
      {
        case External.ProvenanceReleveBancaireV1.Manuel:
          result.ProvenanceReleveBancaire = Interne.ProvenanceReleveBancaire.Manuel;
          break;
        case External.ProvenanceReleveBancaireV1.Banque:
          result.ProvenanceReleveBancaire = Interne.ProvenanceReleveBancaire.Banque;
          break;                                 
        case External.ProvenanceReleveBancaireV1.Cfonb:
          result.ProvenanceReleveBancaire = Interne.ProvenanceReleveBancaire.Cfonb;
          break;                                 
        case External.ProvenanceReleveBancaireV1.Ofx:
          result.ProvenanceReleveBancaire = Interne.ProvenanceReleveBancaire.Ofx;
          break;                                 
        case External.ProvenanceReleveBancaireV1.AtootCerfrance:
          result.ProvenanceReleveBancaire = Interne.ProvenanceReleveBancaire.AtootCerfrance;
          break;                                 
        case External.ProvenanceReleveBancaireV1.TraitementAutomatique:
          result.ProvenanceReleveBancaire = Interne.ProvenanceReleveBancaire.TraitementAutomatique;
          break;                                 
        case External.ProvenanceReleveBancaireV1.JournaliereCho:
          result.ProvenanceReleveBancaire = Interne.ProvenanceReleveBancaire.JournaliereCho;
          break;
      }

      return result;
    }
    #endregion

  }
}
