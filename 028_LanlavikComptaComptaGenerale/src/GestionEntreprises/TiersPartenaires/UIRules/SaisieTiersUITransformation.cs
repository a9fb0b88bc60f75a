/*
 * Converts third-party records between the service container ConteneurSaisieTiers and the screen
 * model TiersCOUI, in both directions and for whole lists. Going to the screen, the container is
 * first checked by VerifierCoherence. The TiersCOUI is then filled from the first role object
 * present, from the company or natural person, and from the contact. Going to the service,
 * InfosEntreprise and TypeDenomination decide between company and natural person, descriptions and
 * bank accounts are rebuilt, and at most one role object is created from RoleTiersId. Errors are
 * returned in BusinessResult objects merged into the caller's result, not thrown, and the class
 * keeps no state between calls.
 */
namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires.UIRules
{
    using Lanlavik.CFGIP.General.Parametres.Tiers;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
    using Lanlavik.Data;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Classe de transformations entre classes de données UI & classes de données serveur relatives à l'onglet 'Tiers' de l'atelier Compta
    /// </summary>
    public static class SaisieTiersUITransformation
    {
        /// <summary>
        /// Transforme un ConteneurSaisieTiers en TiersCOUI
        /// </summary>
        /// <param name="conteneurSaisieTiers">Objet de type  ConteneurSaisieTiers</param>
        /// <returns>Instance de TiersCOUI</returns>
        public static BusinessResult<TiersCOUI> ConteneurSaisieTiersVersTiersCOUI(ConteneurSaisieTiers conteneurSaisieTiers)
        {
            // retour starts with no error; the coherence errors are merged in before anything is
            // built, so an incoherent container gives a result carrying only those errors.
            BusinessResult<TiersCOUI> retour = new BusinessResult<TiersCOUI>();

            retour.Merge(VerifierCoherence(conteneurSaisieTiers));

            // A TiersCOUI is created only when the container passed every check; otherwise Value
            // is never assigned here and the caller gets just the errors.
            if (retour.IsSuccess)
            {
                TiersCOUI tiersCOUI = new TiersCOUI();

                // Information visuelle

                MiseAJourInfosVisuellesRole(tiersCOUI, conteneurSaisieTiers);

                // Role data is written first, then company or person data. The coherence check
                // requires exactly one of Entreprise and PersonnePhysique, so only one of the two
                // following branches runs.
                if (conteneurSaisieTiers.Entreprise != null)
                {
                    // The establishment is passed only together with a company; with a natural
                    // person, any Etablissement in the container is not read here.
                    MiseAJourInfosVisuellesEntreprise(tiersCOUI, conteneurSaisieTiers.Entreprise, conteneurSaisieTiers.Etablissement);
                }

                if (conteneurSaisieTiers.PersonnePhysique != null)
                {
                    // This sets the identification, Id, Coordonnees, address and bank accounts
                    // from the person, with TypeDenomination forced to Particulier.
                    MiseAJourInfosVisuellesPersonnePhysique(tiersCOUI, conteneurSaisieTiers.PersonnePhysique);
                }

                if (conteneurSaisieTiers.Contact != null)
                {
                    // The contact Id is copied as is here; only the reverse path, in
                    // ExtraireContactSaisieTiersDepuisTiersCOUI, generates a new Guid for an empty
                    // Id.
                    tiersCOUI.Contact = new ContactCOUI()
                    {
                        Id = conteneurSaisieTiers.Contact.Id,
                        Nom = conteneurSaisieTiers.Contact.Nom,
                        Prenom = conteneurSaisieTiers.Contact.Prenom
                    };
                }

                retour.Value = tiersCOUI;
            }

            return retour;
        }

        /// <summary>
        /// Transforme un TiersCOUI en SaisieCompteInfosTiers
        /// </summary>
        /// <param name="tiersUI">Objet de type 'TiersCOUI'</param>
        /// <returns>Instance de SaisieCompteInfosTiers</returns>
        public static SaisieCompteInfosTiers TiersCOUIVersSaisieCompteInfosTiers(TiersCOUI tiersUI)
        {
            // A new instance is always returned. For a null tiersUI, every property keeps its
            // default value, so callers never get null back.
            SaisieCompteInfosTiers saisieCompteInfosTiers = new SaisieCompteInfosTiers();

            if (tiersUI != null)
            {
                saisieCompteInfosTiers.Id = tiersUI.Id;
                saisieCompteInfosTiers.PerimetreId = tiersUI.PerimetreId;
                saisieCompteInfosTiers.RoleTiersId = tiersUI.RoleTiersId;
                saisieCompteInfosTiers.Code = tiersUI.Code;
                saisieCompteInfosTiers.Coordonnees = tiersUI.Coordonnees;

                saisieCompteInfosTiers.Adresse = tiersUI.Adresse;

                // InfosIdentification is created even when the screen model has no identification
                // block, so the NomDenomination assignment further down always has a target.
                saisieCompteInfosTiers.InfosIdentification = new SaisieCompteInfosTiersIdentification();

                if (tiersUI.InfosIdentification != null)
                {
                    saisieCompteInfosTiers.InfosIdentification.CategorieJuridiqueCodeInsee = tiersUI.InfosIdentification.CategorieJuridiqueCodeInsee;
                    saisieCompteInfosTiers.InfosIdentification.NomCommercial = tiersUI.InfosIdentification.NomCommercial;
                    saisieCompteInfosTiers.InfosIdentification.Prenom = tiersUI.InfosIdentification.Prenom;
                    saisieCompteInfosTiers.InfosIdentification.Titre = tiersUI.InfosIdentification.TitreId;
                    saisieCompteInfosTiers.InfosIdentification.TypeDenominationTiersId = tiersUI.InfosIdentification.TypeDenomination;
                    // NomDenomination first receives the birth name and may be replaced just
                    // below.
                    saisieCompteInfosTiers.InfosIdentification.NomDenomination = tiersUI.InfosIdentification.NomNaissance;
                }

                // A non-empty company name wins over the birth name. With NomNaissance "Nom1" and
                // Denomination "Société A", NomDenomination ends as "Société A". With an empty
                // Denomination it stays "Nom1".
                if (tiersUI.InfosEntreprise != null && !tiersUI.InfosEntreprise.Denomination.IsNullOrEmpty())
                {
                    saisieCompteInfosTiers.InfosIdentification.NomDenomination = tiersUI.InfosEntreprise.Denomination;
                }
            }

            return saisieCompteInfosTiers;
        }

        /// <summary>
        /// Transforme un TiersCOUI en ConteneurSaisieTiers
        /// </summary>
        /// <param name="tiersCOUI">Tiers à enregistrer</param>
        /// <returns>Conteneur de service</returns>
        public static BusinessResult<ConteneurSaisieTiers> TiersCOUIVersConteneurSaisieTiers(TiersCOUI tiersCOUI)
        {
            BusinessResult<ConteneurSaisieTiers> retour = new BusinessResult<ConteneurSaisieTiers>();
            // The container starts empty; only the branches chosen below fill its properties.
            ConteneurSaisieTiers conteneurSaisieTiers = new ConteneurSaisieTiers();

            // Extraction de l'entreprise / personne physique
            if (tiersCOUI.InfosEntreprise == null || tiersCOUI.InfosIdentification.TypeDenomination == TypeDenomination.Particulier)
            {
                // Reached when there is no company block or the identification type is
                // Particulier. A tiers whose InfosEntreprise is filled but typed Particulier is
                // therefore sent as a natural person, and its company fields are not used.
                conteneurSaisieTiers.PersonnePhysique = ExtrairePersonnePhysiqueDepuisTiersCOUI(tiersCOUI);
            }
            else
            {
                // Company path. The establishment is optional and stays null unless
                // InfosEntreprise carries a non-empty EtablissementId.
                conteneurSaisieTiers.Entreprise = ExtraireEntrepriseDepuisTiersCOUI(tiersCOUI);
                conteneurSaisieTiers.Etablissement = ExtraireEtablissementSaisieTiersDepuisTiersCOUI(tiersCOUI);
            }

            // Extraction du contact commun
            conteneurSaisieTiers.Contact = ExtraireContactSaisieTiersDepuisTiersCOUI(tiersCOUI);

            // Extraction du role
            switch (tiersCOUI.RoleTiersId)
            {
                // Each role fills its own container property, so one call sets at most one of
                // Client, Fournisseur, Salarie and Cooperateur. This choice is independent of the
                // company or person branch above.
                case EnumRoleTiers.Client:
                    conteneurSaisieTiers.Client = ExtraireClientCFGIPDepuisTiersCOUI(tiersCOUI);
                    break;

                case EnumRoleTiers.Fournisseur:
                    conteneurSaisieTiers.Fournisseur = ExtraireFournisseurCFGIPDepuisTiersCOUI(tiersCOUI);
                    break;

                case EnumRoleTiers.Salarie:
                    // The employee is built from the same TiersCOUI fields whatever branch was
                    // taken above, linking through the tiers Id.
                    conteneurSaisieTiers.Salarie = ExtraireSalarieDepuisTiersCOUI(tiersCOUI);
                    break;

                case EnumRoleTiers.Cooperateur:
                    conteneurSaisieTiers.Cooperateur = ExtraireCooperateurDepuisTiersCOUI(tiersCOUI);
                    break;

                default:
                    {
                        // Any RoleTiersId outside the four handled cases adds a DonneeIncorrecte
                        // error under this resource key, and no role object is set.
                        retour.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.GestionEntreprises.TiersPartenaires.SaisieTiersErreurs.RoleTiersErreur");
                        break;
                    }
            }

            // Value is assigned even after the role error. Callers must therefore test IsSuccess,
            // not a null Value, to detect that failure; in that case the container holds no role
            // object.
            retour.Value = conteneurSaisieTiers;
            return retour;
        }

        /// <summary>
        /// Transforme une liste d'instances de type ConteneurSaisieTiers en liste de type TiersCOUI
        /// </summary>
        /// <param name="listeConteneurSaisieTiers">List<ConteneurSaisieTiers></param>
        /// <param name="perimetreDossierId">Identifiant du périmètre du dossier ou se trouve le tiers.</param>
        /// <returns>Une liste d'instances de type TiersCOUI</returns>
        public static BusinessResult<List<TiersCOUI>> ListeConteneurSaisieTiersVersListeTiersCOUI(List<ConteneurSaisieTiers> listeConteneurSaisieTiers, Guid perimetreDossierId)
        {
            var res = new BusinessResult<List<TiersCOUI>>();
            // The list exists before the loop, so an empty input gives an empty list rather than
            // null.
            res.Value = new List<TiersCOUI>();

            foreach (ConteneurSaisieTiers conteneur in listeConteneurSaisieTiers)
            {
                // Each element goes through the full validation of
                // ConteneurSaisieTiersVersTiersCOUI, and its result, errors included, is merged
                // into res.
                var consteneurConverti = ConteneurSaisieTiersVersTiersCOUI(conteneur);
                res.Merge(consteneurConverti);

                // The test reads the accumulated res, not the single conversion. Whenever res
                // reports failure after the merge, this item is skipped even if its own conversion
                // succeeded, so the list may end up with only the items converted before the first
                // error.
                if (res.IsSuccess && consteneurConverti.Value != null)
                {
                    // The dossier perimeter is set here because only this list method receives
                    // perimetreDossierId; every added tiers gets the same value.
                    consteneurConverti.Value.PerimetreTiersDossierId = perimetreDossierId;
                    res.Value.Add(consteneurConverti.Value);
                }
            }

            return res;
        }

        /// <summary>
        /// Transformation d'une liste d'objets de type TiersCOUI en liste d'objets de type ConteneurSaisieTiers
        /// </summary>
        /// <param name="listeTiersCOUI">List<TiersCOUI></param>
        /// <returns>Une liste d'instances de type ConteneurSaisieTiers</returns>
        public static BusinessResult<List<ConteneurSaisieTiers>> ListeTiersCOUIVersListeConteneurSaisieTiers(List<TiersCOUI> listeTiersCOUI)
        {
            BusinessResult<List<ConteneurSaisieTiers>> res = new BusinessResult<List<ConteneurSaisieTiers>>();
            res.Value = new List<ConteneurSaisieTiers>();

            foreach (TiersCOUI tiers in listeTiersCOUI)
            {
                // Same pattern as the list method above: the per-item result is merged into res,
                // and the item is added only while res reports success.
                BusinessResult<ConteneurSaisieTiers> conteneur = TiersCOUIVersConteneurSaisieTiers(tiers);
                res.Merge(conteneur);

                // A failed role mapping still returns a container in Value. This check on res, not
                // on the Value alone, is what keeps such a container out of the list.
                if (res.IsSuccess && conteneur.Value != null)
                {
                    res.Value.Add(conteneur.Value);
                }
            }

            return res;
        }

        /// <summary>
        /// Vérifie si l'objet passé est cohérent.
        /// Ainsi les actions et les paramètres nécessaires.
        /// </summary>
        /// <param name="conteneurSaisieTiers">Conteneur à vérifier.</param>
        /// <returns>Indique si l'objet est compréhensible.</returns>
        private static BusinessResult VerifierCoherence(ConteneurSaisieTiers conteneurSaisieTiers)
        {
            BusinessResult retour = new BusinessResult();

            // This requires exactly one of Entreprise and PersonnePhysique. Because && binds
            // tighter than ||, the test reads as (both null) or (both set). For example,
            // Entreprise set with PersonnePhysique null passes, and both null fails.
            if (conteneurSaisieTiers.Entreprise == null && conteneurSaisieTiers.PersonnePhysique == null || conteneurSaisieTiers.Entreprise != null && conteneurSaisieTiers.PersonnePhysique != null)
            {
                retour.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.GestionEntreprises.TiersPartenaires.SaisieTiersErreurs.EntiteServiceEntreprisePersonnePhysiqueErreur");
            }

            // The detail checks run only after the exclusivity test passed. Each returns no error
            // for a null argument, so in practice only the one object present is inspected.
            if (retour.IsSuccess)
            {
                retour.Merge(VerifierCoherenceEntreprise(conteneurSaisieTiers.Entreprise));
                retour.Merge(VerifierCoherencePersonnePhysique(conteneurSaisieTiers.PersonnePhysique));
            }
            
            return retour;
        }
        
        /// <summary>
        /// Effectue la vérification de la cohérence sur l'entreprise.
        /// </summary>
        /// <param name="entreprise">L'entreprie.</param>
        /// <returns>Le résultat</returns>
        private static BusinessResult VerifierCoherenceEntreprise(Lanlavik.CFGIP.General.Tiers.Entreprise entreprise)
        {
            BusinessResult retour = new BusinessResult();

            // A null company is not an error here; VerifierCoherence alone decides whether a
            // company must be present.
            if (entreprise != null)
            {
                // Description is checked first and the registered office address only when
                // Description exists, so this method adds at most one error.
                // MiseAJourInfosVisuellesEntreprise and
                // ExtraireTiersIdentificationCOUIDepuisEntreprise read both without testing them
                // and rely on this check.
                if (entreprise.Description == null)
                {
                    retour.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.GestionEntreprises.TiersPartenaires.SaisieTiersErreurs.EntrepriseDescriptionNulle");
                }
                else if (entreprise.Description.AdresseSiegeSocial == null)
                {
                    retour.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.GestionEntreprises.TiersPartenaires.SaisieTiersErreurs.AdresseSiegeSocialeEntrepriseNulle");
                }
            }

            return retour;
        }

        /// <summary>
        /// Effectue la vérification de la cohérence sur la personne physique.
        /// </summary>
        /// <param name="personnePhysique">La personne physique.</param>
        /// <returns>Le résultat</returns>
        private static BusinessResult VerifierCoherencePersonnePhysique(Lanlavik.CFGIP.General.Tiers.PersonnePhysique personnePhysique)
        {
            BusinessResult retour = new BusinessResult();

            if (personnePhysique != null)
            {
                // This is the same two-level check as for a company.
                // MiseAJourInfosVisuellesPersonnePhysique reads Description.Adresse, and
                // ExtraireTiersIdentificationCOUIDepuisPersonnePhysique reads Description.Titre,
                // both relying on it.
                if (personnePhysique.Description == null)
                {
                    retour.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.GestionEntreprises.TiersPartenaires.SaisieTiersErreurs.PersonnePhysiqueDescriptionNulle");
                }
                else if (personnePhysique.Description.Adresse == null)
                {
                    retour.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.GestionEntreprises.TiersPartenaires.SaisieTiersErreurs.AdressePersonnePhysiqueNulle");
                }
            }

            return retour;
        }

        /// <summary>
        /// Transforme la List<string> en List<InfoComptaCOUI>. 
        /// </summary>
        /// <param name="listeLienCompte">List<string>.</param>
        /// <returns>Instance de List<InfoComptaCOUI>.</returns>
        private static List<InfoComptaCOUI> ListeStringVersListeInfoComptaCOUI(List<string> listeLienCompte)
        {
            List<InfoComptaCOUI> listeInfoCompta = new List<InfoComptaCOUI>();

            // A null list of account numbers gives an empty list instead of null, so each role
            // found by MiseAJourInfosVisuellesRole leaves a non-null ListeInfoComptable.
            if (listeLienCompte == null)
            {
                return listeInfoCompta;
            }

            // One InfoComptaCOUI is built per string, in the same order, with only NumeroCompte
            // filled. Duplicates and empty strings are kept as they are.
            foreach (string lien in listeLienCompte)
            {
                InfoComptaCOUI infoCompta = new InfoComptaCOUI();
                infoCompta.NumeroCompte = lien;
                listeInfoCompta.Add(infoCompta);
            }

            return listeInfoCompta;
        }

        /// <summary>
        /// Extraction des identifiants de l'instance TiersIdentificationCOUI depuis une entreprise
        /// </summary>
        /// <param name="entreprise">Entreprise source</param>
        /// <returns>Instance de TiersIdentificationCOUI</returns>
        private static TiersIdentificationCOUI ExtraireTiersIdentificationCOUIDepuisEntreprise(Lanlavik.CFGIP.General.Tiers.Entreprise entreprise)
        {
            // This copies the company description field by field. TypeEntreprise becomes
            // TypeDenomination, the value that TiersCOUIVersConteneurSaisieTiers later compares
            // with Particulier to choose the company or person branch.
            return new TiersIdentificationCOUI()
            {
                CategorieJuridiqueCodeInsee = entreprise.Description.CategorieJuridique,
                NomNaissance = entreprise.Description.Nom,
                NomCommercial = entreprise.Description.NomCommercial,
                Prenom = entreprise.Description.Prenom,
                TitreId = entreprise.Description.Titre,
                TypeDenomination = entreprise.Description.TypeEntreprise
            };
        }

        /// <summary>
        /// Extraction des identifiants de l'instance TiersIdentificationCOUI depuis une personne physique
        /// </summary>
        /// <param name="personnePhysique">Instance de PersonnePhysique</param>
        /// <returns>Instance de TiersIdentificationCOUI</returns>
        private static TiersIdentificationCOUI ExtraireTiersIdentificationCOUIDepuisPersonnePhysique(Lanlavik.CFGIP.General.Tiers.PersonnePhysique personnePhysique)
        {
            // The result holds only the birth name, first name, title and type;
            // CategorieJuridiqueCodeInsee and NomCommercial keep their defaults for a natural
            // person.
            TiersIdentificationCOUI tiersIdentification = new TiersIdentificationCOUI();

            // The birth name falls back to Description.NomUsage when NomNaissance is null, empty
            // or whitespace and a description exists. For example, NomNaissance "  " with NomUsage
            // "Nom2" gives "Nom2", while a non-blank NomNaissance is kept as is.
            if (personnePhysique.Description != null && string.IsNullOrWhiteSpace(personnePhysique.NomNaissance))
            {
                tiersIdentification.NomNaissance = personnePhysique.Description.NomUsage;
            }
            else
            {
                tiersIdentification.NomNaissance = personnePhysique.NomNaissance;
            }

            tiersIdentification.Prenom = personnePhysique.Prenom;
            tiersIdentification.TitreId = personnePhysique.Description.Titre;
            // A natural person is always typed Particulier, which later sends it back down the
            // natural-person branch of TiersCOUIVersConteneurSaisieTiers.
            tiersIdentification.TypeDenomination = TypeDenomination.Particulier;

            return tiersIdentification;
        }

        /// <summary>
        /// Transformation d'une liste d'instances de type CompteBancaire en liste d'instances de type CptBancaireCOUI
        /// </summary>
        /// <param name="listeCompteBancaire">List<CompteBancaire></param>
        /// <returns>List<CptBancaireCOUI></returns>
        private static List<Lanlavik.CFGIP.General.Tiers.CompteBancaire> ListeCompteBancaireVersListeCptBancaireCOUI(List<Lanlavik.CFGIP.General.Tiers.CompteBancaire> listeCompteBancaire)
        {
            // Each source account is copied into a new object with the same fields, so setting a
            // property on a returned account does not change the source object. The order of the
            // input list is kept.
            List<Lanlavik.CFGIP.General.Tiers.CompteBancaire> listeRetour = new List<Lanlavik.CFGIP.General.Tiers.CompteBancaire>();

            foreach (Lanlavik.CFGIP.General.Tiers.CompteBancaire compteBancaire in listeCompteBancaire)
            {
                listeRetour.Add(CompteBancaireVersCptBancaireCOUI(compteBancaire));
            }

            return listeRetour;
        }

        /// <summary>
        /// Transformation d'une instance de type CompteBancaire en instance de type CptBancaireCOUI
        /// </summary>
        /// <param name="compteBancaire">Instance de CompteBancaire</param>
        /// <returns>Instance de CptBancaireCOUI</returns>
        private static Lanlavik.CFGIP.General.Tiers.CompteBancaire CompteBancaireVersCptBancaireCOUI(Lanlavik.CFGIP.General.Tiers.CompteBancaire compteBancaire)
        {
            // Pays is not among the copied fields, so it keeps its default on the screen-bound
            // copy; the reverse copy in CptBancaireCOUIVersCompteBancaire sets it again.
            return new Lanlavik.CFGIP.General.Tiers.CompteBancaire()
            {
                Id = compteBancaire.Id,
                CleRib = compteBancaire.CleRib,
                CodeBic = compteBancaire.CodeBic,
                EstDefaut = compteBancaire.EstDefaut,
                Domiciliation = compteBancaire.Domiciliation,
                DateCloture = compteBancaire.DateCloture,
                CodeBanque = compteBancaire.CodeBanque,
                CodeGuichet = compteBancaire.CodeGuichet,
                Iban = compteBancaire.Iban,
                NumeroCompte = compteBancaire.NumeroCompte,
                Titulaire = compteBancaire.Titulaire,
                ListeAutorisations = compteBancaire.ListeAutorisations
            };
        }

        /// <summary>
        /// Mise à jour les informations visuelles du tiers dont les informations viennent d'un Role.
        /// </summary>
        /// <param name="destinationTiersCOUI">Tiers de destination</param>
        /// <param name="sourceRole">Role de sourçe</param>
        private static void MiseAJourInfosVisuellesTiers(TiersCOUI destinationTiersCOUI, Lanlavik.CFGIP.General.Tiers.Tiers sourceRole)
        {
            // Role
            destinationTiersCOUI.Id = sourceRole.Id;

            // Service
            destinationTiersCOUI.Coordonnees = sourceRole.Coordonnees;
        }

        /// <summary>
        /// Mise à jour des informations visuelles du rôle.
        /// </summary>
        /// <param name="destinationTiersCOUI">Tiers de destination</param>
        /// <param name="sourceConteneurSaisieTiers">Role de sourçe</param>
        private static void MiseAJourInfosVisuellesRole(TiersCOUI destinationTiersCOUI, ConteneurSaisieTiers sourceConteneurSaisieTiers)
        {
            // Only the first non-null role is used, checked in the order Client, Fournisseur,
            // Cooperateur, Salarie. If none is present, RoleTiersId, Code, Commentaire,
            // PerimetreId and ListeInfoComptable keep their defaults.
            if (sourceConteneurSaisieTiers.Client != null)
            {
                destinationTiersCOUI.RoleTiersId = EnumRoleTiers.Client;
                destinationTiersCOUI.Code = sourceConteneurSaisieTiers.Client.Code;
                destinationTiersCOUI.Commentaire = sourceConteneurSaisieTiers.Client.Commentaire;
                // The client perimeter is nullable, and a missing value becomes Guid.Empty on the
                // screen model.
                destinationTiersCOUI.PerimetreId = sourceConteneurSaisieTiers.Client.PerimetreId ?? Guid.Empty;

                destinationTiersCOUI.ListeInfoComptable = ListeStringVersListeInfoComptaCOUI(sourceConteneurSaisieTiers.Client.ListeNumeroCompte);
            }
            else if (sourceConteneurSaisieTiers.Fournisseur != null)
            {
                destinationTiersCOUI.RoleTiersId = EnumRoleTiers.Fournisseur;
                destinationTiersCOUI.Code = sourceConteneurSaisieTiers.Fournisseur.Code;
                destinationTiersCOUI.Commentaire = sourceConteneurSaisieTiers.Fournisseur.Commentaire;
                destinationTiersCOUI.PerimetreId = sourceConteneurSaisieTiers.Fournisseur.PerimetreId ?? Guid.Empty;
                // Profession is carried only for a supplier; the other role branches leave it
                // unset.
                destinationTiersCOUI.Profession = sourceConteneurSaisieTiers.Fournisseur.Profession;

                destinationTiersCOUI.ListeInfoComptable = ListeStringVersListeInfoComptaCOUI(sourceConteneurSaisieTiers.Fournisseur.ListeNumeroCompte);
            }
            else if (sourceConteneurSaisieTiers.Cooperateur != null)
            {
                destinationTiersCOUI.RoleTiersId = EnumRoleTiers.Cooperateur;
                destinationTiersCOUI.Code = sourceConteneurSaisieTiers.Cooperateur.Code;
                destinationTiersCOUI.Commentaire = sourceConteneurSaisieTiers.Cooperateur.Commentaire;
                // For cooperators and employees the perimeter is assigned directly, with no
                // Guid.Empty fallback.
                destinationTiersCOUI.PerimetreId = sourceConteneurSaisieTiers.Cooperateur.PerimetreId;

                destinationTiersCOUI.ListeInfoComptable = ListeStringVersListeInfoComptaCOUI(sourceConteneurSaisieTiers.Cooperateur.ListeNumeroCompte);
            }
            else if (sourceConteneurSaisieTiers.Salarie != null)
            {
                destinationTiersCOUI.RoleTiersId = EnumRoleTiers.Salarie;
                destinationTiersCOUI.Code = sourceConteneurSaisieTiers.Salarie.Code;
                destinationTiersCOUI.Commentaire = sourceConteneurSaisieTiers.Salarie.Commentaire;
                destinationTiersCOUI.PerimetreId = sourceConteneurSaisieTiers.Salarie.PerimetreId;

                destinationTiersCOUI.ListeInfoComptable = ListeStringVersListeInfoComptaCOUI(sourceConteneurSaisieTiers.Salarie.ListeNumeroCompte);
            }
        }

        /// <summary>
        /// Mise à jour des informations visuelles dont les informations dépendent d'une entreprise.
        /// </summary>
        /// <param name="destinationTiersCOUI">Tiers de destination.</param>
        /// <param name="sourceEntreprise">Entreprise de source.</param>
        /// <param name="sourceEtablissement">Etablissement de l'entreprise de source.</param>
        private static void MiseAJourInfosVisuellesEntreprise(TiersCOUI destinationTiersCOUI, Lanlavik.CFGIP.General.Tiers.Entreprise sourceEntreprise, EtablissementSaisieTiers sourceEtablissement)
        {
            // Identification comes from the company description first; the generic Id and
            // Coordonnees copy follows.
            destinationTiersCOUI.InfosIdentification = ExtraireTiersIdentificationCOUIDepuisEntreprise(sourceEntreprise);

            // The company is passed as its Tiers base type, so only Id and Coordonnees are taken
            // here.
            MiseAJourInfosVisuellesTiers(destinationTiersCOUI, sourceEntreprise);

            // The screen address is the registered office address, which
            // VerifierCoherenceEntreprise has checked is not null on this path.
            destinationTiersCOUI.Adresse = sourceEntreprise.Description.AdresseSiegeSocial;

            // Identification des entreprises.
            destinationTiersCOUI.InfosEntreprise = new TiersIdentificationEntrepriseCOUI();
            // Siren and the VAT number are read from the company itself, not from its description.
            destinationTiersCOUI.InfosEntreprise.Siren = sourceEntreprise.Siren;
            destinationTiersCOUI.InfosEntreprise.NrTVAIntracommunautaire = sourceEntreprise.NrTvaIntracommunautaire;

            // Without an establishment, EtablissementId and NIC keep their defaults. On the way
            // back, ExtraireEtablissementSaisieTiersDepuisTiersCOUI then returns null if that Id
            // counts as empty.
            if (sourceEtablissement != null)
            {
                destinationTiersCOUI.InfosEntreprise.EtablissementId = sourceEtablissement.Id;
                destinationTiersCOUI.InfosEntreprise.NIC = sourceEtablissement.Nic;
            }

            // Denomination is the value that TiersCOUIVersSaisieCompteInfosTiers prefers over the
            // birth name for NomDenomination.
            destinationTiersCOUI.InfosEntreprise.Denomination = sourceEntreprise.Description.Denomination;

            // ListeCompteBancaire
            destinationTiersCOUI.ListeInfoBancaire = ListeCompteBancaireVersListeCptBancaireCOUI(sourceEntreprise.ComptesBancaires);
        }

        /// <summary>
        /// Met à jour les informations visuelles dont les informations dépendent d'une PersonnePhysique.
        /// </summary>
        /// <param name="destinationTiersCOUI">Tiers de destination.</param>
        /// <param name="sourcePersonnePhysique">PersonnePhysique de source.</param>
        private static void MiseAJourInfosVisuellesPersonnePhysique(TiersCOUI destinationTiersCOUI, Lanlavik.CFGIP.General.Tiers.PersonnePhysique sourcePersonnePhysique)
        {
            destinationTiersCOUI.InfosIdentification = ExtraireTiersIdentificationCOUIDepuisPersonnePhysique(sourcePersonnePhysique);
            destinationTiersCOUI.InfosIdentification.TypeDenomination = TypeDenomination.Particulier;

            MiseAJourInfosVisuellesTiers(destinationTiersCOUI, sourcePersonnePhysique);

            // For a natural person, the screen address is the description address; the coherence
            // check rejects a null one before this point.
            destinationTiersCOUI.Adresse = sourcePersonnePhysique.Description.Adresse;

            // ListeCompteBancaire
            destinationTiersCOUI.ListeInfoBancaire = ListeCompteBancaireVersListeCptBancaireCOUI(sourcePersonnePhysique.ComptesBancaires);
        }

        /// <summary>
        /// Transforme une List<InfoComptaCOUI> en List<string>. 
        /// </summary>
        /// <param name="listeLienCompte">List<InfoComptaCOUI></param>
        /// <returns>Instance de List<string></returns>
        private static List<string> ListeInfoComptaCOUIVersListeString(List<InfoComptaCOUI> listeLienCompte)
        {
            List<string> listeString = new List<string>();

            // This is the reverse of ListeStringVersListeInfoComptaCOUI: only NumeroCompte of each
            // entry is kept, in the same order.
            foreach (InfoComptaCOUI lien in listeLienCompte)
            {
                listeString.Add(lien.NumeroCompte);
            }

            return listeString;
        }

        /// <summary>
        /// Méthode de transformation d'une liste d'instances de type 'CptBancaireCOUI' en liste d'instances de type 'CompteBancaire'
        /// </summary>
        /// <param name="listeCompteBancaire">List<CptBancaireCOUI></param>
        /// <returns>List<CompteBancaire></returns>
        private static List<Lanlavik.CFGIP.General.Tiers.CompteBancaire> ListeCptBancaireCOUIVersListeCompteBancaire(List<Lanlavik.CFGIP.General.Tiers.CompteBancaire> listeCompteBancaire)
        {
            // This mirrors ListeCompteBancaireVersListeCptBancaireCOUI and is used on the way to
            // the service, once for the company or once for the person.
            List<Lanlavik.CFGIP.General.Tiers.CompteBancaire> listeRetour = new List<Lanlavik.CFGIP.General.Tiers.CompteBancaire>();

            foreach (Lanlavik.CFGIP.General.Tiers.CompteBancaire compteBancaire in listeCompteBancaire)
            {
                listeRetour.Add(CptBancaireCOUIVersCompteBancaire(compteBancaire));
            }

            return listeRetour;
        }

        /// <summary>
        /// Transformation d'une instance de type 'CptBancaireCOUI' en instance de type 'CompteBancaire'
        /// </summary>
        /// <param name="cptBancaire">CptBancaireCOUI</param>
        /// <returns>CompteBancaire</returns>
        private static Lanlavik.CFGIP.General.Tiers.CompteBancaire CptBancaireCOUIVersCompteBancaire(Lanlavik.CFGIP.General.Tiers.CompteBancaire cptBancaire)
        {
            // The fields are copied as in CompteBancaireVersCptBancaireCOUI, plus Pays, which is
            // set to "FR" for every account whatever the screen holds.
            return new Lanlavik.CFGIP.General.Tiers.CompteBancaire()
            {
                Id = cptBancaire.Id,
                CleRib = cptBancaire.CleRib,
                CodeBic = cptBancaire.CodeBic,
                EstDefaut = cptBancaire.EstDefaut,
                Domiciliation = cptBancaire.Domiciliation,
                DateCloture = cptBancaire.DateCloture,
                CodeBanque = cptBancaire.CodeBanque,
                CodeGuichet = cptBancaire.CodeGuichet,
                Iban = cptBancaire.Iban,
                NumeroCompte = cptBancaire.NumeroCompte,
                Titulaire = cptBancaire.Titulaire,
                ListeAutorisations = cptBancaire.ListeAutorisations,
                Pays = "FR",
            };
        }

        /// <summary>
        /// Extraction de l'instance d'Entreprise depuis une instance de type 'TiersCOUI'
        /// </summary>
        /// <param name="tiersCOUI">TiersCOUI</param>
        /// <returns>Entreprise</returns>
        private static Lanlavik.CFGIP.General.Tiers.Entreprise ExtraireEntrepriseDepuisTiersCOUI(TiersCOUI tiersCOUI)
        {
            Lanlavik.CFGIP.General.Tiers.Entreprise entreprise = new Lanlavik.CFGIP.General.Tiers.Entreprise();

            // Id and Coordonnees are copied through the helper shared with the natural-person
            // path.
            MiseAJourInfosServiceTiers(entreprise, tiersCOUI);

            // This method is reached only from the company branch, where InfosEntreprise is not
            // null.
            entreprise.Siren = tiersCOUI.InfosEntreprise.Siren;
            entreprise.NrTvaIntracommunautaire = tiersCOUI.InfosEntreprise.NrTVAIntracommunautaire;

            // Valeurs optionnelles mappées sur nullable
            entreprise.CreationDate = DateTime.Today;
            // The creation date above is always today's local date at conversion time, not a
            // screen value. The cessation and registration dates are sent as null.
            entreprise.CessationDate = null;
            entreprise.DateInscriptionRM = null;
            entreprise.DateInscriptionRCS = null;

            // Extraction des informations de l'entreprise
            entreprise.Description = ExtraireEntrepriseDescriptionDepuisTiersCOUI(tiersCOUI);
            // Bank accounts are rebuilt from ListeInfoBancaire through the copy that sets Pays.
            entreprise.ComptesBancaires = ListeCptBancaireCOUIVersListeCompteBancaire(tiersCOUI.ListeInfoBancaire);

            return entreprise;
        }

        /// <summary>
        /// Extraction de l'instance de type EntrepriseDescription depuis une instance de type TiersCOUI
        /// </summary>
        /// <param name="tiersCOUI">TiersCOUI</param>
        /// <returns>EntrepriseDescription</returns>
        private static Lanlavik.CFGIP.General.Tiers.EntrepriseDescription ExtraireEntrepriseDescriptionDepuisTiersCOUI(TiersCOUI tiersCOUI)
        {
            // EntrepriseId reuses the tiers Id, which is the same Id set on the Entreprise,
            // linking the description to its company. DateDescription is stamped with today's
            // date.
            return new Lanlavik.CFGIP.General.Tiers.EntrepriseDescription()
            {
                EntrepriseId = tiersCOUI.Id,
                AdresseSiegeSocial = tiersCOUI.Adresse,
                Nom = tiersCOUI.InfosIdentification.NomNaissance,
                NomCommercial = tiersCOUI.InfosIdentification.NomCommercial,
                Prenom = tiersCOUI.InfosIdentification.Prenom,
                Titre = tiersCOUI.InfosIdentification.TitreId,
                CategorieJuridique = tiersCOUI.InfosIdentification.CategorieJuridiqueCodeInsee,
                TypeEntreprise = tiersCOUI.InfosIdentification.TypeDenomination,
                Denomination = tiersCOUI.InfosEntreprise.Denomination,
                DateDescription = DateTime.Today
            };
        }

        /// <summary>
        /// Extraction de l'instance de type 'EtablissementSaisieTiers' depuis le TiersCOUI
        /// </summary>
        /// <param name="tiersCOUI">TiersCOUI</param>
        /// <returns>EtablissementSaisieTiers</returns>
        private static EtablissementSaisieTiers ExtraireEtablissementSaisieTiersDepuisTiersCOUI(TiersCOUI tiersCOUI)
        {
            EtablissementSaisieTiers etablissement = null;

            // An establishment is produced only when a company block exists and its
            // EtablissementId is not empty; otherwise null is returned and the container carries
            // no establishment.
            if (tiersCOUI.InfosEntreprise != null && !tiersCOUI.InfosEntreprise.EtablissementId.IsNullOrEmpty())
            {
                etablissement = new EtablissementSaisieTiers();
                etablissement.Id = tiersCOUI.InfosEntreprise.EtablissementId;
                etablissement.Nic = tiersCOUI.InfosEntreprise.NIC;
            }

            return etablissement;
        }

        /// <summary>
        /// Extraction de l'instance de PersonnePhysique depuis l'instance de type TiersCOUI
        /// </summary>
        /// <param name="tiersCOUI">TiersCOUI</param>
        /// <returns>PersonnePhysique</returns>
        private static Lanlavik.CFGIP.General.Tiers.PersonnePhysique ExtrairePersonnePhysiqueDepuisTiersCOUI(TiersCOUI tiersCOUI)
        {
            Lanlavik.CFGIP.General.Tiers.PersonnePhysique personnePhysique = new Lanlavik.CFGIP.General.Tiers.PersonnePhysique();

            // Id and Coordonnees are set first, as on the company path.
            MiseAJourInfosServiceTiers(personnePhysique, tiersCOUI);

            personnePhysique.NomNaissance = tiersCOUI.InfosIdentification.NomNaissance;
            // The screen model carries no birth date, so it is always sent as null.
            personnePhysique.DateNaissance = null;
            personnePhysique.Prenom = tiersCOUI.InfosIdentification.Prenom;

            // Extraction des informations de la personne physique
            personnePhysique.Description = ExtrairePersonnePhysiqueDescriptionDepuisTiersCOUI(tiersCOUI);
            // Bank accounts are rebuilt from ListeInfoBancaire through the copy that sets Pays.
            personnePhysique.ComptesBancaires = ListeCptBancaireCOUIVersListeCompteBancaire(tiersCOUI.ListeInfoBancaire);

            return personnePhysique;
        }

        /// <summary>
        /// Extraction de l'instance de type 'PersonnePhysiqueDescription' depuis le TiersCOUI
        /// </summary>
        /// <param name="tiersCOUI">TiersCOUI</param>
        /// <returns>PersonnePhysiqueDescription</returns>
        private static Lanlavik.CFGIP.General.Tiers.PersonnePhysiqueDescription ExtrairePersonnePhysiqueDescriptionDepuisTiersCOUI(TiersCOUI tiersCOUI)
        {
            // Only the Id, address, title and today's date are set; NomUsage keeps its default
            // here.
            return new Lanlavik.CFGIP.General.Tiers.PersonnePhysiqueDescription
            {
                PersonnePhysiqueId = tiersCOUI.Id,
                Adresse = tiersCOUI.Adresse,
                DateDescription = DateTime.Today,
                Titre = tiersCOUI.InfosIdentification.TitreId
            };
        }

        /// <summary>
        /// Extraction de l'instance de type 'ContactSaisieTiers' depuis l'instance de type TiersCOUI
        /// </summary>
        /// <param name="tiersCOUI">TiersCOUI</param>
        /// <returns>ContactSaisieTiers</returns>
        private static ContactSaisieTiers ExtraireContactSaisieTiersDepuisTiersCOUI(TiersCOUI tiersCOUI)
        {
            // Without a contact on screen, the container gets a null Contact.
            ContactSaisieTiers contact = null;

            if (tiersCOUI.Contact != null)
            {
                contact = new ContactSaisieTiers();

                // A contact whose Id is null or empty gets a new Guid, so a contact entered on
                // screen is sent with an identifier; an existing Id is kept.
                if (tiersCOUI.Contact.Id.IsNullOrEmpty())
                {
                    contact.Id = Guid.NewGuid();
                }
                else
                {
                    contact.Id = tiersCOUI.Contact.Id;
                }

                contact.Nom = tiersCOUI.Contact.Nom;
                contact.Prenom = tiersCOUI.Contact.Prenom;
            }

            return contact;
        }

        /// <summary>
        /// Extraction de l'instance de ClientCFGIP depuis TiersCOUI
        /// </summary>
        /// <param name="tiersCOUI">TiersCOUI</param>
        /// <returns>ClientCFGIP</returns>
        private static Lanlavik.CFGIP.General.Tiers.ClientCFGIP ExtraireClientCFGIPDepuisTiersCOUI(TiersCOUI tiersCOUI)
        {
            // VisibleDansLesListes is forced to true for clients and suppliers; the cooperator and
            // employee builders below do not set it.
            return new Lanlavik.CFGIP.General.Tiers.ClientCFGIP()
            {
                TiersId = tiersCOUI.Id,
                PerimetreId = tiersCOUI.PerimetreId,
                Code = tiersCOUI.Code,
                VisibleDansLesListes = true,
                Commentaire = tiersCOUI.Commentaire,
                ListeNumeroCompte = ListeInfoComptaCOUIVersListeString(tiersCOUI.ListeInfoComptable)
            };
        }

        /// <summary>
        /// Extraction de l'instance de FournisseurCFGIP depuis TiersCOUI
        /// </summary>
        /// <param name="tiersCOUI">TiersCOUI</param>
        /// <returns>FournisseurCFGIP</returns>
        private static Lanlavik.CFGIP.General.Tiers.FournisseurCFGIP ExtraireFournisseurCFGIPDepuisTiersCOUI(TiersCOUI tiersCOUI)
        {
            // The supplier carries the same fields as the client, plus Profession.
            return new Lanlavik.CFGIP.General.Tiers.FournisseurCFGIP()
            {
                TiersId = tiersCOUI.Id,
                PerimetreId = tiersCOUI.PerimetreId,
                Code = tiersCOUI.Code,
                VisibleDansLesListes = true,
                Commentaire = tiersCOUI.Commentaire,
                ListeNumeroCompte = ListeInfoComptaCOUIVersListeString(tiersCOUI.ListeInfoComptable),
                Profession = tiersCOUI.Profession
            };
        }

        /// <summary>
        /// Extraction de l'instance de Cooperateur depuis l'instance de type TiersCOUI
        /// </summary>
        /// <param name="tiersCOUI">TiersCOUI</param>
        /// <returns>Cooperateur</returns>
        private static Lanlavik.CFGIP.General.Tiers.Cooperateur ExtraireCooperateurDepuisTiersCOUI(TiersCOUI tiersCOUI)
        {
            // The cooperator links through TiersId, like the client and the supplier.
            return new Lanlavik.CFGIP.General.Tiers.Cooperateur()
            {
                TiersId = tiersCOUI.Id,
                PerimetreId = tiersCOUI.PerimetreId,
                Code = tiersCOUI.Code,
                Commentaire = tiersCOUI.Commentaire,
                ListeNumeroCompte = ListeInfoComptaCOUIVersListeString(tiersCOUI.ListeInfoComptable)
            };
        }

        /// <summary>
        /// Extraction de l'instance de type Salarie depuis l'instance de type TiersCOUI
        /// </summary>
        /// <param name="tiersCOUI">TiersCOUI</param>
        /// <returns>Salarie</returns>
        private static Lanlavik.CFGIP.General.Tiers.Salarie ExtraireSalarieDepuisTiersCOUI(TiersCOUI tiersCOUI)
        {
            // The employee links through PersonnePhysiqueTiersId instead of TiersId, pointing at
            // the natural person built from the same tiers Id.
            return new Lanlavik.CFGIP.General.Tiers.Salarie()
            {
                PersonnePhysiqueTiersId = tiersCOUI.Id,
                PerimetreId = tiersCOUI.PerimetreId,
                Code = tiersCOUI.Code,
                Commentaire = tiersCOUI.Commentaire,
                ListeNumeroCompte = ListeInfoComptaCOUIVersListeString(tiersCOUI.ListeInfoComptable)
            };
        }

        /// <summary>
        /// Met à jour les informations du service Tiers à partir de l'instance TiersCOUI 
        /// </summary>
        /// <param name="destinationRole">Tiers de destination</param>
        /// <param name="sourceTiersCOUI">TiersCOUI</param>
        private static void MiseAJourInfosServiceTiers(Lanlavik.CFGIP.General.Tiers.Tiers destinationRole, TiersCOUI sourceTiersCOUI)
        {
            // Mise à jour des coordonnées / instances imbriquées
            destinationRole.Id = sourceTiersCOUI.Id;
            // Only Id and Coordonnees are copied here. Both Entreprise and PersonnePhysique are
            // passed as Tiers, so this one helper serves both extraction paths.
            destinationRole.Coordonnees = sourceTiersCOUI.Coordonnees;
        }
    }
}
