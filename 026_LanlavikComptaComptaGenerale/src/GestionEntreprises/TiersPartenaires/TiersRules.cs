/*
 * Static rules for third parties (tiers) in general accounting: checks on entered data, merging
 * entered data into loaded objects, building a print record, duplicating a tiers and trimming
 * lists. The checks return a BusinessResult that carries errors or warnings under resource keys,
 * and return an empty result when the input passes. The RattacherInfosCompta methods copy selected
 * fields from the entered object (saisi) onto the loaded one (charge), so only those fields are
 * changed. ObtenirInfoTiersEdition flattens a ConteneurSaisieTiers into an InfoTiersEdition, using
 * ExtraireCodeEtRoleTiers and ExtraireLignesAdresse. DupliquerTiersRule copies a container and
 * then gives the copy new ids, using the private helpers. The class keeps no state apart from the
 * NBOPERATIONMAX constant.
 */
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises;
using Lanlavik.Data;
using System.Text.RegularExpressions;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;

using Lanlavik.Compta.Common;
using Lanlavik.CFGIP.General.Rules.Tiers;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires
{
  /// <summary>
  /// Classe des règles associée au tiers
  /// </summary>
  public static class TiersRules
  {
    /// <summary>
    /// Limit used by ValiderChargementListeTiers: a count strictly above 1000 raises a warning, and
    /// a count of exactly 1000 does not.
    /// </summary>
    private const int NBOPERATIONMAX = 1000;

    #region Methodes publiques

    /// <summary>
    /// Maps each tiers Id to its RoleTiersId. Dictionary.Add throws ArgumentException if two
    /// entries share an Id, so the input must hold one entry per tiers. When the list has no
    /// entries, an empty dictionary is returned.
    /// </summary>
    public static Dictionary<Guid, EnumRoleTiers> ConstruireListeIdTiersParRole(List<SaisieCompteInfosTiers> listeInfosTiers)
    {
      var dicoIdTiersParRole = new Dictionary<Guid, EnumRoleTiers>();
      if (listeInfosTiers.IsNotNullOrEmpty())
      {
        foreach (SaisieCompteInfosTiers infosTiers in listeInfosTiers)
        {
          dicoIdTiersParRole.Add(infosTiers.Id, infosTiers.RoleTiersId);
        }
      }
      return dicoIdTiersParRole;
    }

    /// <summary>
    /// Donner le dernier établisssement trié par date création.
    /// </summary>
    /// <param name="listEts"></param>
    /// <returns></returns>
    public static Etablissement DonnerDernierEts(List<Etablissement> listEts)
    {
      // Stays null when the list has no elements, so callers get null rather than an exception.
      Etablissement dernierEts = null;
      if (listEts.IsNotNullOrEmpty())
      {
        foreach (Etablissement ets in listEts)
        {
          if (dernierEts == null)
          {
            dernierEts = ets;
          }
          else
          {
            // The first establishment seeds the candidate. A later one replaces it only when its
            // DateCreation compares greater through IsGreaterThan, so the result is the one with
            // the latest creation date.
            if (ets.DateCreation.IsGreaterThan(dernierEts.DateCreation))
            {
              dernierEts = ets;
            }
          }
        }
      }

      return dernierEts;
    }

    /// <summary>
    /// Méthode qui retourne le libellé du tiers
    /// </summary>
    /// <param name="tiers"></param>
    /// <returns></returns>
    public static string DonnerLibelleTiers(SaisieCompteInfosTiers tiers)
    {
      // Stays empty when the tiers or its identification block is null.
      string valeurTiers = string.Empty;

      if (tiers != null && tiers.InfosIdentification != null)
      {
        if (tiers.InfosIdentification.TypeDenominationTiersId == TypeDenomination.Societe)
        {
          valeurTiers = tiers.InfosIdentification.NomDenomination;
        }
        else
        {
          // For any denomination other than Societe the label is name, a space, then first name,
          // for example "NOM" and "PRENOM" give "NOM PRENOM". A null first name leaves a trailing
          // space, because concatenating null adds nothing.
          valeurTiers = tiers.InfosIdentification.NomDenomination + " " + tiers.InfosIdentification.Prenom;
        }
      }

      return valeurTiers;
    }

    /// <summary>
    /// VérifierTiersPossedeRole.
    /// </summary>
    /// <param name="conteneurSaisieTiers"></param>
    /// <returns></returns>
    public static BusinessResult VerifierTiersPossedeRole(ConteneurSaisieTiers conteneurSaisieTiers)
    {
      var businessResult = new BusinessResult();
      // Error only when none of the four role objects is set. Any single role is enough to pass.
      if (conteneurSaisieTiers.Client == null
        && conteneurSaisieTiers.Cooperateur == null
        && conteneurSaisieTiers.Salarie == null
        && conteneurSaisieTiers.Fournisseur == null)
      {
        // Le tiers doit être Client, Salarié, Coopérateur ou Fournisseur!
        businessResult.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.GestionEntreprises.TiersPartenaires.TiersErreurs.PossedeAucunRole");
      }
      return businessResult;
    }

    /// <summary>
    /// VerifierTiersEstEntrepriseOuPersonne.
    /// </summary>
    /// <param name="conteneurSaisieTiers"></param>
    /// <returns></returns>
    public static BusinessResult VerifierTiersEstEntrepriseOuPersonne(ConteneurSaisieTiers conteneurSaisieTiers)
    {
      var businessResult = new BusinessResult();
      // Enforces that exactly one of Entreprise or PersonnePhysique is set. Both missing and both
      // present each produce their own error key.
      if (conteneurSaisieTiers.Entreprise == null && conteneurSaisieTiers.PersonnePhysique == null)
      {
        // Le tiers doit être obligatoirement une entreprise ou une personne physique!
        businessResult.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.GestionEntreprises.TiersPartenaires.TiersErreurs.EstNiPersonneNiEntreprise");
      }
      else if (conteneurSaisieTiers.Entreprise != null && conteneurSaisieTiers.PersonnePhysique != null)
      {
        // Le tiers ne peut pas y avoir à la fois une entreprise et une personne physique!
        businessResult.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.GestionEntreprises.TiersPartenaires.TiersErreurs.EstEntrepriseEtPersonne");
      }
      return businessResult;
    }

    /// <summary>
    /// Retourner uniquement les données utiles à la compta
    /// </summary>
    /// <param name="conteneurSaisieTiers"></param>
    public static void FiltrerDonneesUtilesCompta(ConteneurSaisieTiers conteneurSaisieTiers)
    {
      // Mutates the container in place by setting to null the parts that accounting does not use.
      // The Entreprise description blocks are cleared only when a description exists.
      if (conteneurSaisieTiers.Entreprise != null)
      {
        if (conteneurSaisieTiers.Entreprise.Description != null)
        {
          conteneurSaisieTiers.Entreprise.Description.AdresseCorrespondance = null;
          conteneurSaisieTiers.Entreprise.Description.InformationsComptables = null;
          conteneurSaisieTiers.Entreprise.Description.InformationsFiscales = null;
          conteneurSaisieTiers.Entreprise.Description.InformationsSociales = null;
          conteneurSaisieTiers.Entreprise.Description.InformationsTva = null;
        }
      }
      if (conteneurSaisieTiers.PersonnePhysique != null)
      {
        // For a natural person only the photo and the country of birth are dropped. The other
        // fields stay as entered.
        conteneurSaisieTiers.PersonnePhysique.Photo = null;
        conteneurSaisieTiers.PersonnePhysique.PaysNaissance = null;
      }
    }

    /// <summary>
    /// Rattacher les informations comptables récupérées à la personne charge
    /// </summary>
    /// <param name="personneSaisie"></param>
    /// <param name="personneChargee"></param>
    public static void RattacherInfosComptaPersonne(PersonnePhysique personneSaisie, PersonnePhysique personneChargee)
    {
      // Nothing is copied unless both objects exist. Only coordinates, birth name, first name,
      // address and title move from the entered person to the loaded one.
      if (personneSaisie != null && personneChargee != null)
      {
        personneChargee.Coordonnees = personneSaisie.Coordonnees;
        personneChargee.NomNaissance = personneSaisie.NomNaissance;
        personneChargee.Prenom = personneSaisie.Prenom;
        if (personneSaisie.Description != null)
        {
          if (personneChargee.Description == null)
          {
            // Creates a description on the loaded person so the address and title have somewhere
            // to go. Without it the two assignments below would fail on null.
            personneChargee.Description = new PersonnePhysiqueDescription();
          }
          personneChargee.Description.Adresse = personneSaisie.Description.Adresse;
          personneChargee.Description.Titre = personneSaisie.Description.Titre;
        }
      }
    }

    /// <summary>
    /// RattacherinfosComptaClient
    /// </summary>
    /// <param name="clientSaisi"></param>
    /// <param name="clientCharge"></param>
    public static void RattacherInfosComptaClient(ClientCFGIP clientSaisi, ClientCFGIP clientCharge)
    {
      if (clientSaisi != null && clientCharge != null)
      {
        // Only Code and Commentaire move from the entered client to the loaded client. Every other
        // field of the loaded client is kept.
        clientCharge.Code = clientSaisi.Code;
        clientCharge.Commentaire = clientSaisi.Commentaire;
      }
    }

    /// <summary>
    /// RattacherinfosComptaFournisseur
    /// </summary>
    /// <param name="fournisseurSaisi"></param>
    /// <param name="fournisseurCharge"></param>
    public static void RattacherInfosComptaFournisseur(FournisseurCFGIP fournisseurSaisi, FournisseurCFGIP fournisseurCharge)
    {
      if (fournisseurSaisi != null && fournisseurCharge != null)
      {
        // Same pattern as the client, plus Profession.
        fournisseurCharge.Code = fournisseurSaisi.Code;
        fournisseurCharge.Commentaire = fournisseurSaisi.Commentaire;
        fournisseurCharge.Profession = fournisseurSaisi.Profession;
      }
    }

    /// <summary>
    /// RattacherinfosComptaSalarie
    /// </summary>
    /// <param name="salarieSaisi"></param>
    /// <param name="salarieCharge"></param>
    public static void RattacherInfosComptaSalarie(Salarie salarieSaisi, Salarie salarieCharge)
    {
      if (salarieCharge != null && salarieSaisi != null)
      {
        // Only Code and Commentaire are copied for an employee.
        salarieCharge.Code = salarieSaisi.Code;
        salarieCharge.Commentaire = salarieSaisi.Commentaire;
      }
    }

    /// <summary>
    /// RattacherinfosComptaCooperateur
    /// </summary>
    /// <param name="cooperateurSaisi"></param>
    /// <param name="cooperateurCharge"></param>
    public static void RattacherInfosComptaCooperateur(Cooperateur cooperateurSaisi, Cooperateur cooperateurCharge)
    {
      if (cooperateurCharge != null && cooperateurSaisi != null)
      {
        // Only Code and Commentaire are copied for a cooperator.
        cooperateurCharge.Code = cooperateurSaisi.Code;
        cooperateurCharge.Commentaire = cooperateurSaisi.Commentaire;
      }
    }

    /// <summary>
    /// Méthode de rattachement des informations de comptes bancaires
    /// </summary>
    /// <param name="tiers"></param>
    /// <param name="listeCptBancaireTiersSaisis"></param>
    public static void RattacherInfosComptaCptBancaire(Tiers tiers, List<CompteBancaire> listeCptBancaireTiersSaisis)
    {
      // Rebuilds the tiers bank account list from the entered accounts. An account already loaded
      // with the same Id gets its fields updated, and an unknown Id is added as entered. Loaded
      // accounts that are absent from the entered list are dropped, because the list is replaced.
      if (listeCptBancaireTiersSaisis.IsNotNullOrEmpty())
      {
        List<CompteBancaire> listeCompteBancaireTiersMAJ = new List<CompteBancaire>();
        List<CompteBancaire> listeCompteBancaireCharges = new List<CompteBancaire>();

        // The tiers is expected to be either an Entreprise or a PersonnePhysique. The else branch
        // below reads tiersPersonne without a null check.
        Entreprise tierEntreprise = tiers as Entreprise;
        PersonnePhysique tiersPersonne = tiers as PersonnePhysique;

        if (tierEntreprise != null)
        {
          listeCompteBancaireCharges = tierEntreprise.ComptesBancaires;
        }
        else
        {
          listeCompteBancaireCharges = tiersPersonne.ComptesBancaires;
        }

        foreach (CompteBancaire cptBancaireSaisi in listeCptBancaireTiersSaisis)
        {
          // Matches the entered account to a loaded one by Id through IsEqual.
          CompteBancaire cptBancaireCharge = listeCompteBancaireCharges.FirstOrDefault(lcb => lcb.Id.IsEqual(cptBancaireSaisi.Id));

          if (cptBancaireCharge != null)
          {
            cptBancaireCharge.CleRib = cptBancaireSaisi.CleRib;
            cptBancaireCharge.EstDefaut = cptBancaireSaisi.EstDefaut;
            cptBancaireCharge.CodeBanque = cptBancaireSaisi.CodeBanque;
            cptBancaireCharge.CodeBic = cptBancaireSaisi.CodeBic;
            cptBancaireCharge.CodeGuichet = cptBancaireSaisi.CodeGuichet;
            cptBancaireCharge.DateCloture = cptBancaireSaisi.DateCloture;
            cptBancaireCharge.Domiciliation = cptBancaireSaisi.Domiciliation;
            cptBancaireCharge.Iban = cptBancaireSaisi.Iban;
            cptBancaireCharge.NumeroCompte = cptBancaireSaisi.NumeroCompte;
            cptBancaireCharge.Titulaire = cptBancaireSaisi.Titulaire;

            // The loaded instance is kept, with the entered field values copied onto it, so its
            // other properties survive.
            listeCompteBancaireTiersMAJ.Add(cptBancaireCharge);
          }
          else
          {
            // No loaded account has this Id, so the entered object itself goes into the new list.
            listeCompteBancaireTiersMAJ.Add(cptBancaireSaisi);
          }
        }

        // Replaces the whole list, so the order follows the entered list. For example, loaded
        // accounts A and B with entered accounts B and C give the list B (updated) and C.
        if (tierEntreprise != null)
        {
          tierEntreprise.ComptesBancaires = listeCompteBancaireTiersMAJ;
        }
        else if (tiersPersonne != null)
        {
          tiersPersonne.ComptesBancaires = listeCompteBancaireTiersMAJ;
        }
      }
      else
      {
        // No entered accounts means every loaded account is removed.
        tiers.ComptesBancaires.Clear();
      }
    }

    /// <summary>
    /// RattacherInfosComptaEntreprise
    /// </summary>
    /// <param name="entrepriseSaisie"></param>
    /// <param name="entrepriseCharge"></param>
    public static void RattacherInfosComptaEntreprise(Entreprise entrepriseSaisie, Entreprise entrepriseCharge)
    {
      if (entrepriseSaisie != null && entrepriseCharge != null)
      {
        // Copies the registration number, the VAT number, the coordinates and, when the entered
        // company has one, the listed description fields. Other loaded data such as bank accounts
        // is not touched here.
        entrepriseCharge.Siren = entrepriseSaisie.Siren;
        entrepriseCharge.NrTvaIntracommunautaire = entrepriseSaisie.NrTvaIntracommunautaire;
        entrepriseCharge.Coordonnees = entrepriseSaisie.Coordonnees;
        if (entrepriseSaisie.Description != null)
        {
          if (entrepriseCharge.Description == null)
          {
            // Creates the description on the loaded company so the copies below have a target.
            entrepriseCharge.Description = new EntrepriseDescription();
          }
          entrepriseCharge.Description.AdresseSiegeSocial = entrepriseSaisie.Description.AdresseSiegeSocial;
          entrepriseCharge.Description.CategorieJuridique = entrepriseSaisie.Description.CategorieJuridique;
          entrepriseCharge.Description.Denomination = entrepriseSaisie.Description.Denomination;
          entrepriseCharge.Description.Nom = entrepriseSaisie.Description.Nom;
          entrepriseCharge.Description.NomCommercial = entrepriseSaisie.Description.NomCommercial;
          entrepriseCharge.Description.Prenom = entrepriseSaisie.Description.Prenom;
          entrepriseCharge.Description.Titre = entrepriseSaisie.Description.Titre;
          entrepriseCharge.Description.TypeEntreprise = entrepriseSaisie.Description.TypeEntreprise;
        }
      }
    }

    /// <summary>
    /// Méthode qui raccourcit un code de tiers
    /// </summary>
    /// <param name="codeTiers"></param>
    /// <param name="tailleRadicalTiers"></param>
    /// <returns></returns>
    public static string RetaillerCodeTiers(string codeTiers, int tailleRadicalTiers)
    {
      // The code may use whatever length the account number leaves after the radical. For example,
      // a maximum of 10 with a radical of 4 allows 6 characters, so "ABCDEFGH" becomes "ABCDEF".
      // If the radical is longer than the maximum, the allowed length is negative and Substring
      // throws ArgumentOutOfRangeException.
      int longueurMaximaleAutoriseeCode = CompteRules.NumeroLongueurMaximale - tailleRadicalTiers;

      if (codeTiers.Length <= longueurMaximaleAutoriseeCode)
      {
        return codeTiers;
      }

      // Keeps the leftmost characters and drops the end of the code.
      return codeTiers.Substring(0, longueurMaximaleAutoriseeCode);
    }

    /// <summary>
    /// Vérifie que le compte puisse recevoir un lien de compte doit être possible (c'est à dire si connexion autorisée) :
    /// Conformément au périmètre actuel, on ne peut pas associer un tiers à un compte GC.
    /// </summary>
    public static BusinessResult VerifierAjoutLienCompteComptaPossible(Compte compte)
    {
      // Adding and removing a link apply the same rule, so both public checks delegate to one
      // private method.
      return VerifierReglesCommunesAjoutOuSuppressionLienCompteComptaPossible(compte);
    }

    /// <summary>
    /// Vérifie que la suppression du lien de compte doit être possible (c'est à dire si connexion autorisée) :
    /// Conformément au périmètre actuel, on ne peut travailler avec un tiers associé à un compte GC.
    /// </summary>
    public static BusinessResult VerifierSuppressionLienCompteComptaPossible(Compte compte)
    {
      return VerifierReglesCommunesAjoutOuSuppressionLienCompteComptaPossible(compte);
    }

    /// <summary>
    /// Méthode privée des règles communes d'ajout ou de suppression de lien du compte comptable.
    /// Conformément au périmètre actuel, on ne peut travailler avec un tiers associé à un compte GC.
    /// </summary>
    /// <param name="compte"></param>
    /// <returns></returns>
    private static BusinessResult VerifierReglesCommunesAjoutOuSuppressionLienCompteComptaPossible(Compte compte)
    {
      // Rejects any account whose base info marks it as a GC account. The error kind is
      // DroitFonctionnalite, not DonneeIncorrecte.
      var resultat = new BusinessResult();

      // Conformément au périmètre actuel, on ne peut travailler avec un tiers associé à un compte GC.
      if (compte.CompteInfosBase.EstCompteGC)
      {
        resultat.AddError(COBusinessErrorKinds.DroitFonctionnalite, "ComptaGenerale.GestionEntreprises.TiersPartenaires.SaisieTiersErreurs.AjoutSuppressionCompteGC");
      }

      return resultat;
    }

    /// <summary>
    /// Obtenir l'objet InfoTiersEdition
    /// </summary>
    /// <param name="conteneurSaisieTiers"></param>
    /// <param name="numeroCompte"></param>
    /// <returns></returns>
    public static InfoTiersEdition ObtenirInfoTiersEdition(ConteneurSaisieTiers conteneurSaisieTiers, string numeroCompte)
    {
      // Builds the print record from whichever of Entreprise or PersonnePhysique is set. The
      // chosen branch supplies the identity, the address, the coordinates and the main bank
      // account, then common code fills the rest.
      InfoTiersEdition infoTiersEdition = new InfoTiersEdition();
      Adresse adresseTiers;
      Coordonnees coordonnees;
      CompteBancaire compteBancairePrincipal = null;

      infoTiersEdition.NumeroCompte = numeroCompte;

      // A missing PersonnePhysique is taken to mean a company. This branch reads Entreprise, its
      // Description and its Coordonnees without null checks, so they must be present.
      if (conteneurSaisieTiers.PersonnePhysique == null)
      {
        infoTiersEdition.NumTVA = conteneurSaisieTiers.Entreprise.NrTvaIntracommunautaire;
        infoTiersEdition.NumFiscal = conteneurSaisieTiers.Entreprise.NrFiscal;

        // A sole trader prints its name and first name. Any other company prints
        // its registered name.
        if (conteneurSaisieTiers.Entreprise.Description.TypeEntreprise == TypeDenomination.EntrepriseIndividuelle)
        {
          infoTiersEdition.Identification1 = conteneurSaisieTiers.Entreprise.Description.Nom;
          infoTiersEdition.Identification2 = conteneurSaisieTiers.Entreprise.Description.Prenom;
        }
        else
        {
          infoTiersEdition.Identification1 = conteneurSaisieTiers.Entreprise.Description.Denomination;
        }

        adresseTiers = conteneurSaisieTiers.Entreprise.Description.AdresseSiegeSocial;
        coordonnees = conteneurSaisieTiers.Entreprise.Coordonnees;

        //--trie par défaut
        if (conteneurSaisieTiers.Entreprise.ComptesBancaires.HasElement())
        {
          // The main account is the first one flagged EstDefaut. If none is flagged, the first
          // account in the list is used.
          compteBancairePrincipal = conteneurSaisieTiers.Entreprise.ComptesBancaires.FirstOrDefault(bq => bq.EstDefaut);
          if (compteBancairePrincipal == null)
          {
            compteBancairePrincipal = conteneurSaisieTiers.Entreprise.ComptesBancaires[0];
          }
        }

        infoTiersEdition.SIREN = conteneurSaisieTiers.Entreprise.Siren;

        // NIC is printed only when an establishment is attached. SIREN is always copied from the
        // company.
        if (conteneurSaisieTiers.Etablissement != null)
        {
          infoTiersEdition.NIC = conteneurSaisieTiers.Etablissement.Nic;
        }
      }
      else
      {
        // A natural person prints the usage name when it has one and the birth name otherwise,
        // always followed by the first name.
        if (string.IsNullOrEmpty(conteneurSaisieTiers.PersonnePhysique.Description.NomUsage))
        {
          infoTiersEdition.Identification1 = conteneurSaisieTiers.PersonnePhysique.NomNaissance;
        }
        else
        {
          infoTiersEdition.Identification1 = conteneurSaisieTiers.PersonnePhysique.Description.NomUsage;
        }
        infoTiersEdition.Identification2 = conteneurSaisieTiers.PersonnePhysique.Prenom;

        adresseTiers = conteneurSaisieTiers.PersonnePhysique.Description.Adresse;
        coordonnees = conteneurSaisieTiers.PersonnePhysique.Coordonnees;
        if (conteneurSaisieTiers.PersonnePhysique.ComptesBancaires.HasElement())
        {
          compteBancairePrincipal = conteneurSaisieTiers.PersonnePhysique.ComptesBancaires.FirstOrDefault(bq => bq.EstDefaut);
          if (compteBancairePrincipal == null)
          {
            compteBancairePrincipal = conteneurSaisieTiers.PersonnePhysique.ComptesBancaires[0];
          }
        }
      }

      // Extraire le code et le rôle du tiers
      ExtraireCodeEtRoleTiers(conteneurSaisieTiers, infoTiersEdition);

      // The address and the coordinates chosen above must be non-null, since their fields are read
      // directly.
      infoTiersEdition.NoPays = adresseTiers.Pays;
      infoTiersEdition.CodePostal = adresseTiers.CodePostal;
      infoTiersEdition.Commune = adresseTiers.Commune;
      infoTiersEdition.Region = adresseTiers.Province;
      // The free-text address is split into at most three printed lines of 30 characters.
      ExtraireLignesAdresse(adresseTiers.LibelleAdresse, infoTiersEdition);

      infoTiersEdition.NumTelFixe = coordonnees.TelephoneFixe;
      infoTiersEdition.NumTelPortable = coordonnees.TelephonePortable;
      infoTiersEdition.NumFax = coordonnees.TelephoneFax;
      infoTiersEdition.EMail = coordonnees.Email;
      infoTiersEdition.SiteWeb = coordonnees.SiteWeb;

      // The contact person is printed as name, a space, then first name, formatted with the
      // current UI culture.
      if (conteneurSaisieTiers.Contact != null)
      {
        infoTiersEdition.Interloc = string.Format(CultureInfo.CurrentUICulture, "{0} {1}", conteneurSaisieTiers.Contact.Nom, conteneurSaisieTiers.Contact.Prenom);
      }

      // Bank fields stay unset when the tiers has no bank account.
      if (compteBancairePrincipal != null)
      {
        infoTiersEdition.NumeroCompteBancaire = compteBancairePrincipal.NumeroCompte;
        infoTiersEdition.CodeGuichet = compteBancairePrincipal.CodeGuichet;
        infoTiersEdition.CodeBanque = compteBancairePrincipal.CodeBanque;
        infoTiersEdition.CleRIB = compteBancairePrincipal.CleRib;
        infoTiersEdition.CodeBIC = compteBancairePrincipal.CodeBic;
        infoTiersEdition.IBAN = compteBancairePrincipal.Iban;
        infoTiersEdition.Domiciliation = compteBancairePrincipal.Domiciliation;
      }
      return infoTiersEdition;
    }
    #endregion

    #region methodes internes

    /// <summary>
    /// Does nothing when there is no target record or when the address is null, empty or
    /// whitespace. In those cases Adresse1 to Adresse3 keep their previous values.
    /// </summary>
    public static void ExtraireLignesAdresse(string libelleAdresse, InfoTiersEdition infoTiersEdition)
    {
      if (infoTiersEdition == null)
      {
        return;
      }
      if (!string.IsNullOrWhiteSpace(libelleAdresse))
      {
        // L'adresse est composée de 3 lignes de 30 caractères : s'il y a plus de 3 lignes, on écarte les lignes excédentaires.
        string[] lignesAdresse = libelleAdresse.Split(new string[] { Environment.NewLine }, 3, StringSplitOptions.None);
        // Split with a count of 3 yields at most three pieces, and any newlines after the second
        // separator stay inside the third piece. On a non-empty string there is always at least
        // one piece, so the first branch always runs.
        int nombreLignes = lignesAdresse.Count();
        if (nombreLignes >= 1)
        {
          // Each line is cut to its first 30 characters. For example, a 35-character first line
          // keeps characters 0 to 29.
          infoTiersEdition.Adresse1 = lignesAdresse[0];
          if (infoTiersEdition.Adresse1.Length > 30)
          {
            infoTiersEdition.Adresse1 = infoTiersEdition.Adresse1.Substring(0, 30);
          }
        }
        if (nombreLignes >= 2)
        {
          infoTiersEdition.Adresse2 = lignesAdresse[1];
          if (infoTiersEdition.Adresse2.Length > 30)
          {
            infoTiersEdition.Adresse2 = infoTiersEdition.Adresse2.Substring(0, 30);
          }
        }
        if (nombreLignes >= 3)
        {
          // The third piece may hold several lines joined by newlines, and it is cut to 30
          // characters as a whole.
          infoTiersEdition.Adresse3 = lignesAdresse[2];
          if (infoTiersEdition.Adresse3.Length > 30)
          {
            infoTiersEdition.Adresse3 = infoTiersEdition.Adresse3.Substring(0, 30);
          }
        }
      }
    }
    #endregion

    /// <summary>
    /// Méthode qui obtient le rôle du tiers qui concerne le compte concerné à partir du conteneur de tiers sauvegardé.
    /// </summary>
    public static EnumRoleTiers? ObtenirRoleTiersCorrespondantCompte(string numeroCompte,
                                                                      IntervalleCompte intervalleCompteClient,
                                                                      IntervalleCompte intervalleCompteFournisseur,
                                                                      IntervalleCompte intervalleCompteCooperateur,
                                                                      IntervalleCompte intervalleCompteSalarie)
    {
      // Stays null when the account number falls in none of the four ranges.
      EnumRoleTiers? roleTiers = default(EnumRoleTiers?);

      // Ranges are tested in a fixed order: client, supplier, cooperator, employee. If ranges
      // overlap, the first match wins.
      if (IntervalleRules.EstDansIntervalle(numeroCompte, intervalleCompteClient))
      {
        roleTiers = EnumRoleTiers.Client;
      }
      else if (IntervalleRules.EstDansIntervalle(numeroCompte, intervalleCompteFournisseur))
      {
        roleTiers = EnumRoleTiers.Fournisseur;
      }
      else if (IntervalleRules.EstDansIntervalle(numeroCompte, intervalleCompteCooperateur))
      {
        roleTiers = EnumRoleTiers.Cooperateur;
      }
      else if (IntervalleRules.EstDansIntervalle(numeroCompte, intervalleCompteSalarie))
      {
        roleTiers = EnumRoleTiers.Salarie;
      }

      return roleTiers;
    }

    /// <summary>
    /// Méthode qui sert à retrouver le code et le rôle du tiers à partir du conteneur de tiers.
    /// </summary>
    static void ExtraireCodeEtRoleTiers(ConteneurSaisieTiers conteneurSaisieTiers, InfoTiersEdition infoTiersEdition)
    {
      // Leaves the record untouched when either argument is null.
      if (infoTiersEdition == null || conteneurSaisieTiers == null)
      {
        return;
      }

      string codeTiers = string.Empty;
      EnumRoleTiers role = EnumRoleTiers.AucunRole;
      // Only one role is reported, chosen in the order client, supplier, cooperator, employee. A
      // tiers that is both client and supplier prints the client code. With no role, the code is
      // empty and the role is AucunRole.
      if (conteneurSaisieTiers.Client != null)
      {
        codeTiers = conteneurSaisieTiers.Client.Code;
        role = EnumRoleTiers.Client;
      }
      else if (conteneurSaisieTiers.Fournisseur != null)
      {
        codeTiers = conteneurSaisieTiers.Fournisseur.Code;
        role = EnumRoleTiers.Fournisseur;
      }
      else if (conteneurSaisieTiers.Cooperateur != null)
      {
        codeTiers = conteneurSaisieTiers.Cooperateur.Code;
        role = EnumRoleTiers.Cooperateur;
      }
      else if (conteneurSaisieTiers.Salarie != null)
      {
        codeTiers = conteneurSaisieTiers.Salarie.Code;
        role = EnumRoleTiers.Salarie;
      }

      // CodeTiers and RoleTiers are always overwritten here, so these two fields take no earlier
      // value.
      infoTiersEdition.CodeTiers = codeTiers;
      infoTiersEdition.RoleTiers = role;
    }

    /// <summary>
    /// Returns a copy of the container re-attached to a new tiers id and a new perimeter. When
    /// asked, each role's account numbers are resized, with a standard file (etalon) using its own
    /// length rule. The copy's coordinates, addresses, bank accounts and mandates get fresh Guids.
    /// </summary>
    public static ConteneurSaisieTiers DupliquerTiersRule(ConteneurSaisieTiers tiersADupliquer, Guid nouvelIdTiers, Guid perimetreId, bool estDossierEtalon
      , int tailleNumeroCompte, bool doitRetaillerCompte)
    {
      // Every following change is made on the DeepCopy result, not on the tiersADupliquer
      // reference.
      ConteneurSaisieTiers tiersDuplique = tiersADupliquer.DeepCopy();
      //maj
      if (tiersDuplique.Client != null)
      {
        tiersDuplique.Client.TiersId = nouvelIdTiers;
        tiersDuplique.Client.PerimetreId = perimetreId;

        if (doitRetaillerCompte)
        {
          RetaillerNumeroCompte(tiersDuplique.Client.ListeNumeroCompte, estDossierEtalon, tailleNumeroCompte);
        }
      }
      if (tiersDuplique.Fournisseur != null)
      {
        tiersDuplique.Fournisseur.TiersId = nouvelIdTiers;
        tiersDuplique.Fournisseur.PerimetreId = perimetreId;
        if (doitRetaillerCompte)
        {
          RetaillerNumeroCompte(tiersDuplique.Fournisseur.ListeNumeroCompte, estDossierEtalon, tailleNumeroCompte);
        }
      }
      if (tiersDuplique.Salarie != null)
      {
        // An employee links to its tiers through PersonnePhysiqueTiersId. The other roles use
        // TiersId.
        tiersDuplique.Salarie.PersonnePhysiqueTiersId = nouvelIdTiers;
        tiersDuplique.Salarie.PerimetreId = perimetreId;
        if (doitRetaillerCompte)
        {
          RetaillerNumeroCompte(tiersDuplique.Salarie.ListeNumeroCompte, estDossierEtalon, tailleNumeroCompte);
        }
      }
      if (tiersDuplique.Cooperateur != null)
      {
        tiersDuplique.Cooperateur.TiersId = nouvelIdTiers;
        tiersDuplique.Cooperateur.PerimetreId = perimetreId;
        if (doitRetaillerCompte)
        {
          RetaillerNumeroCompte(tiersDuplique.Cooperateur.ListeNumeroCompte, estDossierEtalon, tailleNumeroCompte);
        }
      }

      // Entreprise takes precedence. The PersonnePhysique branch runs only when there is no
      // Entreprise.
      if (tiersDuplique.Entreprise != null)
      {
        tiersDuplique.Entreprise.Id = nouvelIdTiers;
        // Coordonnees, and for a person Description.Adresse, are dereferenced without checks, so
        // the source tiers must have them.
        tiersDuplique.Entreprise.Coordonnees.Id = Guid.NewGuid();
        ModifierListeCompteBancaire(tiersDuplique.Entreprise.ComptesBancaires);
        ModifierEntrepriseDescription(tiersDuplique.Entreprise.Description);
      }
      else if (tiersDuplique.PersonnePhysique != null)
      {
        tiersDuplique.PersonnePhysique.Id = nouvelIdTiers;
        tiersDuplique.PersonnePhysique.Coordonnees.Id = Guid.NewGuid();
        ModifierListeCompteBancaire(tiersDuplique.PersonnePhysique.ComptesBancaires);
        tiersDuplique.PersonnePhysique.Description.Adresse.Id = Guid.NewGuid();
      }
      return tiersDuplique;
    }

    /// <summary>
    /// Rewrites the account numbers in place inside the given list. A null or empty list is left as
    /// it is.
    /// </summary>
    private static void RetaillerNumeroCompte(List<string> listeNumeroCompte, bool estDossierEtalon, int tailleNumeroCompte)
    {
      if (listeNumeroCompte != null && listeNumeroCompte.HasElement())
      {
        for (var i = 0; i < listeNumeroCompte.Count; i++)
        {
          // A standard file uses MettreAJourLongueurCompteEtalon, which takes no length, so
          // tailleNumeroCompte only matters in the other case.
          if (estDossierEtalon)
          {
            listeNumeroCompte[i] = CompteRules.MettreAJourLongueurCompteEtalon(listeNumeroCompte[i]);
          }
          else
          {
            listeNumeroCompte[i] = CompteRules.MettreAJourLongueurCompte(listeNumeroCompte[i], tailleNumeroCompte);
          }          
        }
      }
    }

    /// <summary>
    /// New ids for the head-office and correspondence addresses, each only when that address
    /// exists. The description itself must not be null.
    /// </summary>
    private static void ModifierEntrepriseDescription(EntrepriseDescription description)
    {
      if (description.AdresseSiegeSocial != null)
      {
        description.AdresseSiegeSocial.Id = Guid.NewGuid();
      }
      if (description.AdresseCorrespondance != null)
      {
        description.AdresseCorrespondance.Id = Guid.NewGuid();
      }
    }

    /// <summary>
    /// Gives each bank account and each of its mandate references (ReferenceUniqueMandat) a new
    /// Guid. Objects are changed in place, and a null or empty list is skipped.
    /// </summary>
    private static void ModifierListeCompteBancaire(List<CompteBancaire> listeCompteBancaireAModifier)
    {
      if (listeCompteBancaireAModifier != null && listeCompteBancaireAModifier.HasElement())
      {
        foreach (var cpt in listeCompteBancaireAModifier)
        {
          cpt.Id = Guid.NewGuid();
          if (cpt.ListeAutorisations.IsNotNullOrEmpty())
          {
            foreach (ReferenceUniqueMandat mad in cpt.ListeAutorisations)
            {
              mad.Id = Guid.NewGuid();
            }
          }
        }
      }
    }

    /// <summary>
    /// Builds a new list of DeepCopy copies. Each copy is attached to the new tiers and has its
    /// person id remapped through dicoCorresIdContact. An empty input gives an empty list.
    /// </summary>
    public static List<ContactTiers> DupliquerListeContacts(Guid nouvelIdTiers, List<ContactTiers> listeContactAModifier, Dictionary<Guid, Guid> dicoCorresIdContact)
    {
      var nouvelleListeContact = new List<ContactTiers>();
      if (!listeContactAModifier.IsNullOrEmpty())
      {
        ContactTiers contactTiersModifie;
        Guid idContactModifie = default(Guid);
        foreach (ContactTiers contact in listeContactAModifier)
        {
          contactTiersModifie = contact.DeepCopy();
          contactTiersModifie.TiersId = nouvelIdTiers;
          // When the old person id has no entry in the map, the copy keeps its original
          // PersonnePhysiqueTiersId.
          if (dicoCorresIdContact.TryGetValue(contactTiersModifie.PersonnePhysiqueTiersId, out idContactModifie))
          {
            contactTiersModifie.PersonnePhysiqueTiersId = idContactModifie;
          }
          nouvelleListeContact.Add(contactTiersModifie);
        }
      }
      return nouvelleListeContact;
    }

    /// <summary>
    /// Permet de vérifier la validité d'un numéro SIRET
    /// </summary>
    /// <param name="siret">numéro SIRET</param>
    /// <param name="pays">pays</param>
    /// <returns></returns>
    public static BusinessResult VerifierSIRET(string pays, string siret)
    {
      // An empty or null SIRET passes with no error.
      var businessResult = new BusinessResult();

      if (!string.IsNullOrEmpty(siret))
      {
        // Checked only for country "FR", compared ordinally and so case-sensitively, or when no
        // country is given. For any other country the SIRET is accepted as entered.
        if (string.Equals(pays, "FR", StringComparison.Ordinal) || string.IsNullOrEmpty(pays))
        {
          // Length is tested first, so EntrepriseRules.EstSiretValide only ever sees 14-character
          // values. A 13-character value gets the length error and not the validity error.
          if (siret.Length != 14)
          {
            businessResult.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.GestionEntreprises.TiersPartenaires.SaisieTiersErreurs.ErreurLongeurSIRET");
          }
          else if (!EntrepriseRules.EstSiretValide(siret))
          {
            businessResult.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.GestionEntreprises.TiersPartenaires.SaisieTiersErreurs.ErreurSIRET");
          }
        }
      }
      return businessResult;
    }

    /// <summary>
    /// Permet de vérifier la validité d'un numéro Intracom
    /// </summary>
    /// <param name="tvaIntracom">Numéro TVA Intracom</param>
    /// <param name="siren">numéro SIREN</param>
    /// <param name="pays">pays</param>
    /// <returns></returns>
    public static BusinessResult VerifierNumTVAIntracom(string pays, string tvaIntracom, string siren)
    {
      // No check runs unless both the VAT number and the country are non-blank, and the country is
      // exactly "FR".
      var businessResult = new BusinessResult();

      if (!string.IsNullOrWhiteSpace(tvaIntracom) && !string.IsNullOrWhiteSpace(pays))
      {
        // NumTVAIntracom valide pour le pays "FR" seulement.
        if (string.Equals(pays, "FR", StringComparison.Ordinal))
        {
          // Error when the length is not 13. For a 13-character value, the error arises only when
          // both of these hold: characters 4 to 12 differ from the SIREN, and the first four
          // characters are two uppercase letters followed by two digits. For example,
          // "FR12123456789" with SIREN "123456789" passes because the nine characters match.
          if (tvaIntracom.Length != 13
            //vérifie que le SIREN est correct, sauf pour collectivité locale.
            || (tvaIntracom.Length == 13
                && !Equals(tvaIntracom.Substring(4, 9), siren)
                && Regex.Match(tvaIntracom.Substring(0, 4), "^[A-Z]{2}[0-9]{2}$", RegexOptions.None, Constants.RegexDefaultMatchTimeout).Success)
            )
          {
            businessResult.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.GestionEntreprises.TiersPartenaires.SaisieTiersErreurs.ErreurNumTVA");
          }
        }
      }
      return businessResult;
    }

    /// <summary>
    /// Valider le chargement de la liste tiers.
    /// </summary>
    /// <param name="nombreTiers">nombre tiers.</param>
    /// <returns>nouveau businessResult.</returns>
    public static BusinessResult ValiderChargementListeTiers(int nombreTiers)
    {
      var businessResult = new BusinessResult();
      // Raises a warning, not an error, so the caller can still go ahead with loading.
      if (nombreTiers > NBOPERATIONMAX)
      {
        // Le nombre de tiers est supérieur à 1000, voici les 1000 premiers
        businessResult.AddWarning(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.GestionEntreprises.TiersPartenaires.SaisieTiersCOTableauForm.ErreurNombreTiers");
      }
      return businessResult;
    }

    /// <summary>
    /// Retire la liste d'autorisations de prélèvements des comptes bancaires pour chaque Tiers de la liste
    /// </summary>
    /// <param name="listeTiers">Liste des tiers</param>
    public static void SupprimerRumDepuisListeTiers(List<ConteneurSaisieTiers> listeTiers)
    {
      // Each container must be non-null, since its Entreprise is read directly. A company's
      // accounts are handled when present, and otherwise the person's.
      foreach (var tiers in listeTiers)
      {
        if (tiers.Entreprise != null)
        {
          RetirerRumDepuisListeCompteBancaire(tiers.Entreprise.ComptesBancaires);
        }
        else if (tiers.PersonnePhysique != null)
        {
          RetirerRumDepuisListeCompteBancaire(tiers.PersonnePhysique.ComptesBancaires);
        }
      }
    }

    /// <summary>
    /// Retire la liste d'autorisations de prélèvements des comptes bancaires de la liste
    /// </summary>
    /// <param name="listeCompteBancaire">Liste des comptes bancaires</param>
    private static void RetirerRumDepuisListeCompteBancaire(List<CompteBancaire> listeCompteBancaire)
    {
      // Bank accounts are changed in place. A null or empty list is left as it is.
      if (listeCompteBancaire.IsNotNullOrEmpty())
      {
        // Counts the accounts that carry at least one direct-debit mandate. The reset below runs
        // only if there is one or more.
        var listeCompteAvecRum = listeCompteBancaire.Where(c => c.ListeAutorisations.IsNotNullOrEmpty()).ToList();

        if (listeCompteAvecRum.IsNotNullOrEmpty())
        {
          // Once any account has a mandate, every account in the list gets a new empty list, not
          // only the accounts that had mandates.
          foreach (var compteBancaire in listeCompteBancaire)
          {
            compteBancaire.ListeAutorisations = new List<ReferenceUniqueMandat>();
          }
        }
      }
    }
  }
}
