/*
 * Exposes bank account operations to external callers and converts between the V1 contract types
 * and the internal bank account types. Each public method first copies the caller's external
 * context into ServiceContext.Current, and does nothing more when that context is null, so the
 * caller gets an empty result. Listing and saving accounts first load the dossier at the
 * EnTeteGESI level to get its company id. They call CompteBancaireService only when that load
 * succeeds with a value. The bank label lookup loads no dossier and sends the bank and branch
 * codes to CompteBancaireService and back. Private helpers copy fields one by one in each
 * direction.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.External.Common;
using Lanlavik.Compta.External.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.External.ComptaGenerale.ParametresGeneraux.Comptes
{
  /// <summary>
  /// Holds no fields, and every call creates its own CompteBancaireService, so calls share only
  /// ServiceContext.Current.
  /// </summary>
  public class CompteBancaireServiceV1 : ServiceBase, ICompteBancaireServiceV1
  {
    #region ICompteBancaireServiceV1

    /// <inheritdoc />
    public SimpleBusinessResultV2<List<CompteBancaireV1>> ChargerListeCompteBancaire(ExternalContextV1 contexte, Guid dossierId)
    {
      var result = new SimpleBusinessResultV2<List<CompteBancaireV1>>();
      // Value is set before any check, so callers always get a non-null list, left empty when the
      // context is null or the dossier load fails.
      result.Value = new List<CompteBancaireV1>();

      if (contexte != null)
      {
        // This runs before the dossier load and the service calls, so those calls run under the
        // caller's context.
        ServiceContext.Current.CopyFromExternalContext(contexte);

        var chargementDossier = COServiceExterneHelper.ChargerDossier(new ParamBaseV1 { DossierId = dossierId }, NiveauContenuDossier.EnTeteGESI);

        // The dossier load outcome is merged into the response whether or not it succeeded.
        result.Merge(chargementDossier, COSimpleBusinessResultV2.Erreur);

        // Both checks are needed because a successful load can still carry a null dossier, and the
        // next lines read DossierEntreprise from it.
        if (chargementDossier.IsSuccess && chargementDossier.Value != null)
        {
          // LireComptesBancairesTiers reports through this separate BusinessResult, which is then
          // merged into the response.
          var merge = new BusinessResult();

          var listeCompteBancaireService = new CompteBancaireService();
          // Accounts are read for the company behind the dossier (EntrepriseId), not by the
          // dossier id itself.
          var listeCompteBancaire = listeCompteBancaireService.LireComptesBancairesTiers(chargementDossier.Value.DossierEntreprise.EntrepriseId, merge);
          result.Merge(merge, COSimpleBusinessResultV2.Erreur);

          result.Value.AddRange(TransformerListeCompteBancaireEnListeCompteBancaireV1(listeCompteBancaire));
        }
      }

      return result;
    }
    #endregion

    #region Méthodes privées

    /// <summary>
    /// Maps each internal account to a V1 account with the same fifteen fields, in input order; an
    /// empty list gives an empty list.
    /// </summary>
    private static List<CompteBancaireV1> TransformerListeCompteBancaireEnListeCompteBancaireV1(List<CompteBancaire> listeCompteBancaire)
    {
      var result = new List<CompteBancaireV1>();

      foreach (CompteBancaire item in listeCompteBancaire)
      {
        var transformItem = new CompteBancaireV1
        {
          Id = item.Id,
          Pays = item.Pays,
          Iban = item.Iban,
          CodeBic = item.CodeBic,
          CodeBanque = item.CodeBanque,
          CodeGuichet = item.CodeGuichet,
          Domiciliation = item.Domiciliation,
          NumeroCompte = item.NumeroCompte,
          CleRib = item.CleRib,
          Titulaire = item.Titulaire,
          Libelle = item.Libelle,
          DateCloture = item.DateCloture,
          NumeroContrat = item.NumeroContrat,
          EstDefaut = item.EstDefaut,
          DateDesactivation = item.DateDesactivation,
        };

        result.Add(transformItem);
      }

      return result;
    }

    #endregion

    #region ICompteBancaireServiceV1Membres

    /// <inheritdoc />    
    public SimpleBusinessResultV2<List<CodeBanqueCodeGuichetV1>> ChargerListeLibelleBanque(ExternalContextV1 contexte, List<CodeBanqueCodeGuichetV1> listeCodeBanqueCodeGuichetV1)
    {
      var result = new SimpleBusinessResultV2<List<CodeBanqueCodeGuichetV1>>();
      result.Value = new List<CodeBanqueCodeGuichetV1>();

      if (contexte != null)
      {
        ServiceContext.Current.CopyFromExternalContext(contexte);

        CompteBancaireService compteBancaireService = new CompteBancaireService();
        // The V1 code pairs become internal pairs, DonnerListeLibelleBanque is called with them,
        // and the list it returns is converted back to V1 below.
        var listeLibelleBanque = compteBancaireService.DonnerListeLibelleBanque(TransformerListeCodeBanqueCodeGuichetV1EnListeCodeBanqueCodeGuichet(listeCodeBanqueCodeGuichetV1));
        result.Merge(listeLibelleBanque, COSimpleBusinessResultV2.Erreur);

        result.Value.AddRange(TransformerListeCodeBanqueCodeGuichetEnListeCodeBanqueCodeGuichetV1(listeLibelleBanque.Value));
      }

      return result;
    }
    #endregion

    #region Méthodes privées

    /// <summary>
    /// Copies CodeBanque, CodeGuichet and LibelleBanque from each V1 pair into a new internal pair,
    /// keeping the order.
    /// </summary>
    private static List<CodeBanqueCodeGuichet> TransformerListeCodeBanqueCodeGuichetV1EnListeCodeBanqueCodeGuichet(List<CodeBanqueCodeGuichetV1> listeCodeBanqueCodeGuichetV1)
    {
      var result = new List<CodeBanqueCodeGuichet>();

      foreach (CodeBanqueCodeGuichetV1 item in listeCodeBanqueCodeGuichetV1)
      {
        var transformItem = new CodeBanqueCodeGuichet
        {
          CodeBanque = item.CodeBanque,
          CodeGuichet = item.CodeGuichet,
          LibelleBanque = item.LibelleBanque,
        };

        result.Add(transformItem);
      }

      return result;
    }

    /// <summary>
    /// Does the reverse of the helper above, turning the lookup's internal pairs back into V1 pairs
    /// with the same three fields.
    /// </summary>
    private static List<CodeBanqueCodeGuichetV1> TransformerListeCodeBanqueCodeGuichetEnListeCodeBanqueCodeGuichetV1(List<CodeBanqueCodeGuichet> listeCodeBanqueCodeGuichet)
    {
      var result = new List<CodeBanqueCodeGuichetV1>();

      foreach (CodeBanqueCodeGuichet item in listeCodeBanqueCodeGuichet)
      {
        var transformItem = new CodeBanqueCodeGuichetV1
        {
          CodeBanque = item.CodeBanque,
          CodeGuichet = item.CodeGuichet,
          LibelleBanque = item.LibelleBanque,
        };

        result.Add(transformItem);
      }

      return result;
    }

    #endregion

    #region ICompteBancaireServiceV1Membres    
    /// <inheritdoc />    
    public SimpleBusinessResultV2 EnregistrerCompteBancaire(ExternalContextV1 contexte, Guid dossierId, CompteBancaireV1 compteBancaireV1)
    {
      var result = new SimpleBusinessResultV2();
      // The conversion runs before the context check, so it happens even when the call goes on to
      // return an empty result.
      CompteBancaire compteBancaire = TransformerCompteBancaireV1EnCompteBancaire(compteBancaireV1);

      if (contexte != null)
      {
        ServiceContext.Current.CopyFromExternalContext(contexte);
        var chargementDossier = COServiceExterneHelper.ChargerDossier(new ParamBaseV1 { DossierId = dossierId }, NiveauContenuDossier.EnTeteGESI);

        result.Merge(chargementDossier, COSimpleBusinessResultV2.Erreur);

        if (chargementDossier.IsSuccess && chargementDossier.Value != null)
        {
          CompteBancaireService compteBancaireService = new CompteBancaireService();

          var listeCompteBancaire = new List<CompteBancaire>();
          // The single account goes into a one-element list because
          // EnregistrerListeCompteBancairesTiersSansSuppression takes a list, keyed by the
          // dossier's company id as in the listing.
          listeCompteBancaire.Add(compteBancaire);
          var compteBancaireEnregistrement = compteBancaireService.EnregistrerListeCompteBancairesTiersSansSuppression(chargementDossier.Value.DossierEntreprise.EntrepriseId, listeCompteBancaire);
          result.Merge(compteBancaireEnregistrement, COSimpleBusinessResultV2.Erreur);
        }
      }
      // With a null context a fresh result is returned. If the dossier load fails, only that
      // load's outcome is merged and nothing is saved.
      return result;
    }

    /// <summary>
    /// Builds the internal account from the same fifteen fields that the listing maps outward, so
    /// an account read through this service can be sent back with the same values.
    /// </summary>
    private static CompteBancaire TransformerCompteBancaireV1EnCompteBancaire(CompteBancaireV1 compteBancaireV1)
    {
      return new CompteBancaire
      {
        CleRib = compteBancaireV1.CleRib,
        CodeBanque = compteBancaireV1.CodeBanque,
        CodeBic = compteBancaireV1.CodeBic,
        CodeGuichet = compteBancaireV1.CodeGuichet,
        DateCloture = compteBancaireV1.DateCloture,
        DateDesactivation = compteBancaireV1.DateDesactivation,
        Domiciliation = compteBancaireV1.Domiciliation,
        EstDefaut = compteBancaireV1.EstDefaut,
        Iban = compteBancaireV1.Iban,
        Id = compteBancaireV1.Id,
        Libelle = compteBancaireV1.Libelle,
        NumeroCompte = compteBancaireV1.NumeroCompte,
        NumeroContrat = compteBancaireV1.NumeroContrat,
        Pays = compteBancaireV1.Pays,
        Titulaire = compteBancaireV1.Titulaire,
      };
    }
    #endregion
  }
}
