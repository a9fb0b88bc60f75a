using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using Lanlavik.CFGIP.General.Production.Devises;
using Lanlavik.CFGIP.General.Reglements;
using ModeReglementDossier = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.ModeReglementCaisse;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
    /// <summary>
    /// Pilote de duplication d'une caisse entre deux dossiers.
    /// </summary>
    public class PiloteDuplicationCaisse
    {
        private readonly IGestionnaireDonneesDuplicationCaisse _gestionnaire; // Création des éléments
        private readonly ParametrageDuplicationCaisse _parametrage; // Ensemble des critères de duplications
        /// <summary>
        /// Each managed item maps to a set of rejected values, so a value met twice is reported
        /// once. Every key is created in the constructor, so adding to a set never needs a key
        /// check.
        /// </summary>
        private readonly Dictionary<ConceptGere, HashSet<string>> _listeElementRejete; // Ensemble des éléments rejetés lors de la duplication (calculés par les contrôles et les rèfles)
        private Caisse _caisseSource; // Caisse en cours de duplication
        private Guid? _exerciceSourceId;
        /// <summary>
        /// Filtered at load time to drop methods whose currency the destination lacks.
        /// </summary>
        private List<ModeReglementCaisse> _listeModeReglementCaisseSource; // Liste des modes de réglement de caisse. Ne peuvent pas être placé dans le gestionnaire de donnée, car ls sont chargé en plusieurs fois.
        private List<ModeReglementDossier> _listeModeReglementDossierSource; // Liste des modes de réglement du dossier
        private List<CategorieVenteCaisse> _listeCategorieVenteCaisseSource;
        private List<TVA> _tvasDossierSource; // Liste des TVA du dossier source
        private Dictionary<Guid, TVA> _correspondanceTVA; // Dictionnaire des corespondances entre le code TVA du dossier source et le dossier destination
        // Eléments de la caisse de destination
        private List<Guid> _listeExerciceDestination;
        private int _longueurCompteDestination;
        /// <summary>
        /// After a save, this also holds the newly created methods, not only what was loaded.
        /// </summary>
        private List<ModeReglementDossier> _listeModeReglementDossierDestination; // Liste des modes de réglements du dossier de destination
        private List<DeviseEntreprise> _listeDeviseDossierDestination; // Liste des devises du dossier de destination
        private List<TVA> _listeTvaDossierDestination; // Liste des TVA du dossier destination
        private List<Activite> _listeActiviteDossierDestination; // Liste des activités du dossier de destination
        private enum ConceptGere
        {
            TVA,
            Devise,
            Activite,
            CompteRemise,
            SaisieMouvement,
            CompteCategorie
        }

        /// <summary>
        /// Constructeur de la classe <see cref="PiloteDuplicationCaisse"/>
        /// </summary>
        /// <param name="gestionnaireDonneesDuplicationCaisse">Interface permettant de charger les données nécessaires à la duplication</param>
        /// <param name="parametrageDuplicationCaisse">Ensemble des critères de duplications</param>
        public PiloteDuplicationCaisse(IGestionnaireDonneesDuplicationCaisse gestionnaireDonneesDuplicationCaisse, ParametrageDuplicationCaisse parametrageDuplicationCaisse)
        {
            Lanlavik.Requires.NotNull(gestionnaireDonneesDuplicationCaisse, nameof(gestionnaireDonneesDuplicationCaisse));
            Lanlavik.Requires.NotNull(parametrageDuplicationCaisse, nameof(parametrageDuplicationCaisse));

            _parametrage = parametrageDuplicationCaisse;
            _gestionnaire = gestionnaireDonneesDuplicationCaisse;

            _listeElementRejete = new Dictionary<ConceptGere, HashSet<string>>
            {
                { ConceptGere.TVA, new HashSet<string>() },
                { ConceptGere.Devise, new HashSet<string>() },
                { ConceptGere.Activite, new HashSet<string>() },
                { ConceptGere.CompteRemise, new HashSet<string>() },
                { ConceptGere.CompteCategorie, new HashSet<string>() },
                { ConceptGere.SaisieMouvement, new HashSet<string>() }
            };
        }

        private BusinessResult ChargerDonneesBaseDossierSource()
        {
            BusinessResult result = ChargerCaisseSource();
            if (result.IsSuccess)
            {
                result.Merge(ChargerExerciceParDefautSource());
            }
            return result;
        }

        private BusinessResult ChargerExerciceParDefautSource()
        {
            BusinessResult result = new BusinessResult();
            BusinessResult<Dossier> brDossierSource = _gestionnaire.ChargerDossier(_parametrage.DossierSourceId);
            result.Merge(brDossierSource);

            if (result.IsSuccess)
            {
                // May be null. Later account lookups take .Value and throw if it is.
                _exerciceSourceId = brDossierSource.Value.ExoDefaultSaisieId;
            }
            return result;
        }

        /// <summary>
        /// Charger le référentiel caisse source
        /// </summary>
        /// <returns></returns>
        private BusinessResult ChargerCaisseSource()
        {
            BusinessResult<Caisse> brCaisseSource = _gestionnaire.ChargerCaisse(_parametrage.CaisseSourceId, _parametrage.DossierSourceId);
            if (brCaisseSource.IsSuccess && brCaisseSource.Value != null)
            {
                // Référentiel de la caisse en cours de duplication
                _caisseSource = brCaisseSource.Value;
            }

            return brCaisseSource;
        }

        /// <summary>
        /// charger les modes de réglement de la caisse à dupliquer
        /// </summary>
        private BusinessResult ChargerListeModeReglemenCaisseSource()
        {
            // Reset first so a failed load leaves null, not the list from an earlier call. The
            // lambda below reads the destination currencies, so
            // ChargerListeDeviseDossierDestination must run before this method.
            _listeModeReglementCaisseSource = null;
            BusinessResult<List<ModeReglementCaisse>> brListeModeReglement = _gestionnaire.ChargerListeModeReglementCaisse(_parametrage.DossierSourceId, _parametrage.CaisseSourceId);
            if (brListeModeReglement.IsSuccess)
            {
                _listeModeReglementCaisseSource = new List<ModeReglementCaisse>();

                // Récupérer uniquement les modes de réglements dont les devises sont reprises dans le dossier de destination.
                _listeModeReglementCaisseSource = brListeModeReglement.Value.Where(mrc => 
                   {
                       // Currencies are compared by Id, ignoring case. A payment method whose
                       // currency the destination file lacks is dropped from the whole duplication
                       // and its currency code is recorded once, since the set holds no
                       // duplicates.
                       if (_listeDeviseDossierDestination.Find(devise => string.Equals(devise.Id, mrc.DeviseCurrencyId, StringComparison.OrdinalIgnoreCase)) == null)
                       {
                           _listeElementRejete[ConceptGere.Devise].Add(mrc.DeviseCurrencyId); // devise non présente dans le dossier de destination, mode de réglement non duplique
                           return false;
                       }

                       return true;
                   }).ToList();
            }
            return brListeModeReglement;
        }

        /// <summary>
        /// charger les modes de réglement du dossier source
        /// </summary>
        private BusinessResult ChargerListeModeReglementDossierSource()
        {
            _listeModeReglementDossierSource = null;
            BusinessResult<List<ModeReglementDossier>> brListeModeReglement = _gestionnaire.ChargerListeModeReglementDossier(_parametrage.DossierSourceId);
            if (brListeModeReglement.IsSuccess)
            {
                _listeModeReglementDossierSource = brListeModeReglement.Value;
            }
            return brListeModeReglement;
        }

        /// <summary>
        /// charger les catégories de vente de la caisse à dupliquer
        /// </summary>
        private BusinessResult ChargerListeCategorieVenteCaisseSource()
        {
            _listeCategorieVenteCaisseSource = null;
            BusinessResult<List<CategorieVenteCaisse>> brListeCategorieVente = _gestionnaire.ChargerListeCategorieVenteCaisse(_parametrage.DossierSourceId, _parametrage.CaisseSourceId);
            if (brListeCategorieVente.IsSuccess)
            {
                _listeCategorieVenteCaisseSource = brListeCategorieVente.Value;
            }
            return brListeCategorieVente;
        }

        /// <summary>
        /// charger les TVA du dossier source
        /// </summary>
        private BusinessResult ChargerListeTvaDossierSource()
        {
            _tvasDossierSource = null;
            BusinessResult<List<TVA>> brListeTva = _gestionnaire.ChargerListeTvaDossier(_parametrage.DossierSourceId);
            if (brListeTva.IsSuccess)
            {
                _tvasDossierSource = brListeTva.Value;
            }

            return brListeTva;
        }

        private BusinessResult ChargerDonneesBaseDossierDestination()
        {
            BusinessResult result = ChargerLongeurCompteDestination();
            if (result.IsSuccess)
            {
                result.Merge(ChargerListeExerciceOuvertDestination());
            }

            return result;
        }

        private BusinessResult ChargerLongeurCompteDestination()
        {
            BusinessResult result = new BusinessResult();
            BusinessResult<Dossier> brDossierDestination = _gestionnaire.ChargerDossier(_parametrage.DossierDestinationId);
            result.Merge(brDossierDestination);

            if (result.IsSuccess)
            {
                // Account numbers created in the destination use this length, so they follow the
                // destination format.
                _longueurCompteDestination = brDossierDestination.Value.DossierParam.LongueurCompte;
            }

            return result;
        }

        private BusinessResult ChargerListeExerciceOuvertDestination()
        {
            BusinessResult result = new BusinessResult();

            BusinessResult<List<Exercice>> brListeExerciceDestination = _gestionnaire.ChargerListeExerciceOuvert(_parametrage.DossierDestinationId);
            result.Merge(brListeExerciceDestination);

            if (result.IsSuccess)
            {
                // Only the Ids are kept. Accounts are created in every one of these years, and
                // index 0 is used for activities.
                _listeExerciceDestination = brListeExerciceDestination.Value.Select(exercice => exercice.Id).ToList();
            }

            return result;
        }
        /// <summary>
        /// Gére la création du compte et de la caisse de destination
        /// </summary>
        /// <returns></returns>
        private BusinessResult<Caisse> GererCaisseDestination()
        {
            BusinessResult<Caisse> resultCaisse = new BusinessResult<Caisse>();
            // Needs _exerciceSourceId to have a value. The default fiscal year can be null on the
            // source file, and .Value then throws. The transit account is read in the source
            // default year and matched by number, not by Id.
            BusinessResult<Compte> brCompteSource = _gestionnaire.ChargerCompteParId(_parametrage.DossierSourceId, _exerciceSourceId.Value, _caisseSource.CptTransitoireId);
            resultCaisse.Merge(brCompteSource);
            if (resultCaisse.IsSuccess)
            {
                string compte = brCompteSource.Value.CompteInfosBase.Compte;
                // Finds or creates the account with the same number in the destination, across
                // every open fiscal year, at the destination account length. A null value means
                // creation failed. That is treated as an error, not a warning, and no cash
                // register is saved.
                BusinessResult<Compte> brCompteDestination = _gestionnaire.ChargerCreerCompteParNumero(_parametrage.DossierDestinationId, _listeExerciceDestination, compte, _longueurCompteDestination);
                resultCaisse.Merge(brCompteDestination);
                if (resultCaisse.IsSuccess)
                {
                    if (brCompteDestination.Value != null)
                    {
                        Caisse caisse = ObtenirCaisseDestination(brCompteDestination.Value.Id);
                        resultCaisse.Merge(_gestionnaire.EnregistrerCaisseDupliquee(caisse));
                        if (resultCaisse.IsSuccess)
                        {
                            resultCaisse.Value = caisse;
                        }
                    }
                    else
                    {
                        // The account number is passed twice because the error message takes it in
                        // two places.
                        resultCaisse.AddError(BusinessErrorKindsCompta.Comptes.CompteCreationAutoEchouee, ComptesErrorsCodes.CompteCreationAutoEchouee, new object[] { compte, compte });
                    }
                }
            }
            return resultCaisse;
        }

        /// <summary>
        /// instancie un objet caisse destination avec les paramétres de la caisse source et ses paramétres de duplication.
        /// </summary>
        /// <param name="compteTransitoireId">Id du compte transitoire de la caisse de destination</param>
        /// <returns></returns>
        private Caisse ObtenirCaisseDestination(Guid compteTransitoireId)
        {
            Caisse caisse = new Caisse();

            caisse.DomaineId = _caisseSource.DomaineId;
            caisse.DossierId = _parametrage.DossierDestinationId;
            // A fresh Id, so the copy never collides with the source cash register.
            caisse.CaisseId = Guid.NewGuid();
            // The three cash movement flags start false. They are copied only later, in
            // EnregistrerSaisieMouvementCaisse, once a cash payment method is known to exist on
            // the new cash register.
            caisse.DoitSaisirApport = false;
            caisse.DoitSaisirDepense = false;
            caisse.DoitSaisirSortie = false;
            caisse.EstActif = _caisseSource.EstActif;
            caisse.EstOuvertDimanche = _caisseSource.EstOuvertDimanche;
            caisse.EstOuvertLundi = _caisseSource.EstOuvertLundi;
            caisse.EstOuvertMardi = _caisseSource.EstOuvertMardi;
            caisse.EstOuvertMercredi = _caisseSource.EstOuvertMercredi;
            caisse.EstOuvertJeudi = _caisseSource.EstOuvertJeudi;
            caisse.EstOuvertVendredi = _caisseSource.EstOuvertVendredi;
            caisse.EstOuvertSamedi = _caisseSource.EstOuvertSamedi;
            caisse.EstSupprimable = _caisseSource.EstSupprimable;
            // Journal and label come from the duplication settings, not from the source, so the
            // copy can be told apart from the original.
            caisse.JnlAssocieId = _parametrage.JournalId;
            caisse.Libelle = _parametrage.Libelle;
            caisse.CptTransitoireId = compteTransitoireId;

            return caisse;
        }

        /// <summary>
        /// Gére l'enregistrement des modes de réglements et de leurs éléments associés
        /// </summary>
        /// <returns></returns>
        private BusinessResult GererModesReglementDestination(Caisse caisse)
        {
            BusinessResult result = new BusinessResult();
            if (_parametrage.EstReprisModeReglement)
            {
                result.Merge(ChargerDonneesModesReglement());

                if (result.IsSuccess)
                {
                    // Decides which payment methods the destination file still needs. It is given
                    // the filtered source cash register methods, so those dropped for currency are
                    // never created.
                    BusinessResult<List<ModeReglementDossier>> brListeModeReglement = ModeReglementCaisseRules.DeterminerModesReglementDossierPourDuplication(_caisseSource.DomaineId, _parametrage.DossierDestinationId, _listeModeReglementCaisseSource, _listeModeReglementDossierSource, _listeModeReglementDossierDestination);
                    result.Merge(brListeModeReglement);

                    if (result.IsSuccess)
                    {
                        result.Merge(EnregistrerModeReglement(caisse, brListeModeReglement.Value));
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Enregistre les nouveaux mode de règlement du dossier, les mode de réglement de la caisse associée à la caisse et si besoin la saisie mouvement caisse.
        /// </summary>
        /// <param name="caisse">la caisse sur laquelle les modes de réglement doivent être associées</param>
        /// <param name="listeModeReglement">la liste des mode réglement à dupliquer dans le mode de destination</param>
        /// <returns></returns>
        private BusinessResult EnregistrerModeReglement(Caisse caisse, List<ModeReglementDossier> listeModeReglement)
        {
            BusinessResult result = new BusinessResult();

            if (listeModeReglement.Count > 0)
            {
                // The list holds only methods that the rule above judged missing from the
                // destination file. An empty list skips the save, and an empty list also counts as
                // success.
                result.Merge(_gestionnaire.EnregistrerListeModeReglementDossier(_parametrage.DossierDestinationId, listeModeReglement));
                // Newly saved payment methods are appended to the in-memory destination list. The
                // destination cash register's payment methods are then matched against this list,
                // so each new method is found with the Id it was saved under.
                _listeModeReglementDossierDestination.AddRange(listeModeReglement); // si un mode de règlement est présent dans plusieurs caisse, il ne faut l'enregistrer que lors de la première duplication.
            }

            if (result.IsSuccess)
            {
                // Enregistrer les mode de réglement de la caisse
                BusinessResult<List<ModeReglementCaisse>> brListeModeReglementDupliques = EnregistrerListeModeReglementCaisseDestination(caisse.CaisseId);

                result.Merge(brListeModeReglementDupliques);

                // Cash movements are checked only when at least one payment method was carried
                // over to the cash register.
                if (result.IsSuccess && brListeModeReglementDupliques.Value.Count > 0)
                {
                    // Enregister la saisie mouvement caisse
                    result.Merge(EnregistrerSaisieMouvementCaisse(caisse, brListeModeReglementDupliques.Value));
                }
            }

            return result;
        }

        /// <summary>
        /// si un des types de mouvements de caisse de la caisse source est actif, enregsitre le mode réglement espèce dans la caisse de déstination
        /// </summary>
        /// <param name="caisse">la caisse de destination ou doit être enregistré la saisie mouvement</param>
        /// <param name="listeModeReglement">la liste des mode de réglement de la caisse de destination pour pouvoir vérifier si un des modes de réglement correspond au règlement espèce.</param>
        private BusinessResult EnregistrerSaisieMouvementCaisse(Caisse caisse, List<ModeReglementCaisse> listeModeReglement)
        {
            BusinessResult result = new BusinessResult();

            // Runs only if the source allows at least one kind of cash movement and the settings
            // ask for it to be carried over. Without a cash payment method the flags stay false
            // and one fixed message key is recorded. That key is later shown as the warning text
            // itself.
            if (_caisseSource.DoitSaisirApport || _caisseSource.DoitSaisirDepense || _caisseSource.DoitSaisirSortie)
            {
                if (_parametrage.EstReprisSaisieMouvement)
                {
                    if (listeModeReglement.Exists(mrc => mrc.TypeReglementId == TypeReglement.Especes))
                    {
                        caisse.DoitSaisirApport = _caisseSource.DoitSaisirApport;
                        caisse.DoitSaisirDepense = _caisseSource.DoitSaisirDepense;
                        caisse.DoitSaisirSortie = _caisseSource.DoitSaisirSortie;

                        // The cash register was already saved with the flags false, so this is a
                        // second write to update it.
                        result.Merge(_gestionnaire.MettreAJourCaisseDupliquee(_parametrage.DossierDestinationId, caisse));
                    }
                    else
                    {
                        _listeElementRejete[ConceptGere.SaisieMouvement].Add("Collaboratif.SaisieCaisse.PiloteDuplicationCaisse.ModeReglementEspeceInexistantCaisse");
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Charger les données nécessaires à la gestion des modes de règlement
        /// </summary>
        private BusinessResult ChargerDonneesModesReglement()
        {
            BusinessResult result = ChargerListeDeviseDossierDestination();

            if (result.IsSuccess)
            {
                result.Merge(ChargerListeModeReglemenCaisseSource());
            }

            if (result.IsSuccess)
            {
                result.Merge(ChargerListeModeReglementDossierSource());
            }

            if (result.IsSuccess)
            {
                result.Merge(ChargerListeModeReglementDossierDestination());
            }

            return result;
        }

        /// <summary>
        /// Enregistre la liste des modes de réglement de la caisse de destination
        /// </summary>
        /// <param name="caisseId">l'id de la caisse de destination ou doit être dupliqué les mode de réglements</param>
        /// <returns>retourne le résultat de l'enregistremet de la liste des modes de réglement de la dupliquation</returns>
        private BusinessResult<List<ModeReglementCaisse>> EnregistrerListeModeReglementCaisseDestination(Guid caisseId)
        {
            BusinessResult<List<ModeReglementCaisse>> brListeModeReglement = ObtenirListeModeReglementCaisse(caisseId);
            // Saves only when at least one method was built. An empty list still returns success.
            if (brListeModeReglement.IsSuccess && brListeModeReglement.Value.IsNotNullOrEmpty())
            {
                 brListeModeReglement.Merge(_gestionnaire.EnregistrerListeModeReglementCaisse(_parametrage.DossierDestinationId, caisseId, brListeModeReglement.Value));
            }
            return brListeModeReglement;
        }

        /// <summary>
        /// transforme la liste des mode de réglement de la caisse de source, en mode de règlement de la caisse de destination avec les id de sa caisse propre, d'un dossier et de compte de remise désignés
        /// </summary>
        /// <param name="caisseId">l'id de la caisse de destination ou seront dupliqués les mode de réglement</param>
        /// <returns>retourne une liste avec les modes de réglement s'apliquant à la caisse de destination</returns>
        private BusinessResult<List<ModeReglementCaisse>> ObtenirListeModeReglementCaisse(Guid caisseId)
        {
            BusinessResult<List<ModeReglementCaisse>> brListeResultat = new BusinessResult<List<ModeReglementCaisse>>()
            {
                Value = new List<ModeReglementCaisse>()
            };

            // Deposit account Ids are looked up in the source default fiscal year, with duplicates
            // removed. If no account comes back, no payment method is carried over and nothing is
            // reported.
            BusinessResult<List<Compte>> brListeCompteRemise = _gestionnaire.ChargerListeCompteParId(_parametrage.DossierSourceId, _exerciceSourceId.Value, _listeModeReglementCaisseSource.Select(mr => mr.CompteRemise).Distinct());
            brListeResultat.Merge(brListeCompteRemise);

            if (brListeResultat.IsSuccess
                && brListeCompteRemise.Value != null
                && brListeCompteRemise.Value.Count > 0)
            {
                List<Compte> comptes = brListeCompteRemise.Value;
                foreach (ModeReglementCaisse mrcSource in _listeModeReglementCaisseSource)
                {
                    BusinessResult<ModeReglementCaisse> brModeReglementDestination = AjouterModeReglementSurCaisseDestination(caisseId, comptes, mrcSource);
                    brListeResultat.Merge(brModeReglementDestination);

                    if (brListeResultat.IsSuccess && brModeReglementDestination.Value != null)
                    {
                        brListeResultat.Value.Add(brModeReglementDestination.Value);
                    }
                }
            }
            return brListeResultat;
        }

        /// <summary>
        /// Ajoute un nouveau mode de réglement sur la caisse de destination
        /// </summary>
        /// <param name="caisseId">l'id de la caisse sur laquelle ajouter le mode de règlement</param>
        /// <param name="comptesSource">la liste des comptes du dossier source</param>
        /// <param name="mrcSource">mode de réglement présent sur la caisse à dupliquer</param>
        /// <returns></returns>
        private BusinessResult<ModeReglementCaisse> AjouterModeReglementSurCaisseDestination(Guid caisseId, List<Compte> comptesSource, ModeReglementCaisse mrcSource)
        {
            BusinessResult<ModeReglementCaisse> brResult = new BusinessResult<ModeReglementCaisse>();

            // Matches the source method to a destination file method. If none is found, or its
            // deposit account is missing in the source, the method is skipped with no warning.
            ModeReglementDossier mrcDestination = ModeReglementCaisseRules.TrouverModeReglementDossierPourDuplication(mrcSource, _listeModeReglementDossierDestination); // Récupérer le mode de réglement présent dans le dossier de destination
            if (mrcDestination != null)
            {
                Compte compteSource = comptesSource.Find(c => mrcSource.CompteRemise.IsEqual(c.Id));
                if (compteSource != null)
                {
                    BusinessResult<Compte> resultCpteDestination = _gestionnaire.ChargerCreerCompteParNumero(_parametrage.DossierDestinationId, _listeExerciceDestination, compteSource.CompteInfosBase.Compte, _longueurCompteDestination);
                    brResult.Merge(resultCpteDestination);

                    if (brResult.IsSuccess)
                    {
                        Compte compteDestination = resultCpteDestination.Value;
                        if (compteDestination != null)
                        {
                            brResult.Value = new ModeReglementCaisse()
                            {
                                DomaineId = _caisseSource.DomaineId,
                                DossierId = _parametrage.DossierDestinationId,
                                CaisseId = caisseId,
                                Id = mrcDestination.Id,
                                DeviseCurrencyId = mrcDestination.DeviseCurrencyId,
                                CompteRemise = compteDestination.Id,
                                EstActif = mrcSource.EstActif,
                                EstDeviseParDefaut = mrcSource.EstDeviseParDefaut,
                                Libelle = mrcDestination.Libelle,
                                TypeReglementId = mrcDestination.TypeReglementId,
                                NbReglement = mrcSource.NbReglement
                            };
                        }
                        else
                        {
                            // A null account after a successful find-or-create drops only this
                            // payment method and records its account number as a warning. The rest
                            // continue.
                            _listeElementRejete[ConceptGere.CompteRemise].Add(compteSource.CompteInfosBase.Compte);
                        }
                    }
                }
            }
            return brResult;
        }

        /// <summary>
        /// Gére l'enregsitrement des catégories de vetes et des différents éléments associés
        /// </summary>
        private BusinessResult GererCategoriesVenteDestination(Caisse caisse)
        {
            BusinessResult result = new BusinessResult();

            if (_parametrage.EstReprisCategorieVente)
            {
                result.Merge(ChargerDonneesCategoriesVente());
                if (result.IsSuccess)
                {
                    result.Merge(EnregistrerListeCategorieVenteCaisse(caisse.CaisseId));
                }
            }
            return result;
        }

        /// <summary>
        /// Charger les données nécessaires à la duplication des catégories de vente
        /// </summary>
        private BusinessResult ChargerDonneesCategoriesVente()
        {
            BusinessResult result = ChargerListeCategorieVenteCaisseSource();
            if (result.IsSuccess)
            {
                result.Merge(ChargerListeTvaDossierSource());
            }

            if (result.IsSuccess)
            {
                result.Merge(ChargerListeTvaDossierDestination());
            }

            if (result.IsSuccess)
            {
                result.Merge(ChargerListeActiviteDossierDestination());
            }

            // Créer la correspondance de code TVA entre les deux dossiers
            if (result.IsSuccess)
            {
                HashSet<string> listeCodeTVANonPresent;
                // Maps each source VAT Id used by the categories to a destination VAT. Codes with
                // no match are collected as warnings, and those categories are saved with no VAT
                // code.
                _correspondanceTVA = CategorieVenteCaisseRules.ObtenirCorrespondanceTVAPourDuplication(_listeCategorieVenteCaisseSource, _tvasDossierSource, _listeTvaDossierDestination, out listeCodeTVANonPresent);
                _listeElementRejete[ConceptGere.TVA].AddRange(listeCodeTVANonPresent);
            }
            return result;
        }

        /// <summary>
        /// Enregistrer les nouvelles catégories de vente sur la caisse de destination
        /// </summary>
        /// <param name="caisseId">l'ID de la caisse de destination</param>
        private BusinessResult EnregistrerListeCategorieVenteCaisse(Guid caisseId)
        {
            BusinessResult result = new BusinessResult();

            BusinessResult<List<CategorieVenteCaisse>> brListeCV = ObtenirListeCategorieVenteCaisses(caisseId);
            result.Merge(brListeCV);
            if (result.IsSuccess && brListeCV.Value.IsNotNullOrEmpty())
            {
                result.Merge(_gestionnaire.EnregistrerCategoriesVenteCaisse(_parametrage.DossierDestinationId, caisseId, brListeCV.Value));
            }
            return result;
        }

        /// <summary>
        /// transforme la liste des catégories de vente de la caisse de source, en catégorie de vente de la caisse de destination avec les id de sa caisse propre, d'un dossier et de compte désignés
        /// </summary>
        /// <param name="caisseId">l'id de la caisse de destination ou seront dupliqué les catégories de vente</param>
        /// <returns>retourne une liste avec les categories de vente s'apliquant à la caisse de destination</returns>
        private BusinessResult<List<CategorieVenteCaisse>> ObtenirListeCategorieVenteCaisses(Guid caisseId)
        {
            BusinessResult<List<CategorieVenteCaisse>> brListeResultat = new BusinessResult<List<CategorieVenteCaisse>>()
            {
                Value = new List<CategorieVenteCaisse>()
            };

            // The cast throws, as .Value does, if the source file has no default fiscal year.
            BusinessResult<List<Compte>> brListeCompte = _gestionnaire.ChargerListeCompteParId(_parametrage.DossierSourceId, (Guid)_exerciceSourceId, _listeCategorieVenteCaisseSource.Select(cv => cv.CompteId).Distinct());
            brListeResultat.Merge(brListeCompte);

            if (brListeResultat.IsSuccess
                && brListeCompte.Value != null
                && brListeCompte.Value.Count > 0)
            {
                foreach (CategorieVenteCaisse cvSource in _listeCategorieVenteCaisseSource)
                {
                    BusinessResult<CategorieVenteCaisse> brCVDestination = AjouterCategorieVenteSurCaisseDestination(caisseId, brListeCompte.Value, cvSource);
                    brListeResultat.Merge(brCVDestination);

                    if (brListeResultat.IsSuccess && brCVDestination.Value != null)
                    {
                        brListeResultat.Value.Add(brCVDestination.Value);
                    }
                }
            }
            return brListeResultat;
        }

        /// <summary>
        /// Ajouter une nouvelle catégorie de vente
        /// </summary>
        /// <param name="caisseId">Caisse destination sur laquelle la categorie de vente doit apparaitre</param>
        /// <param name="comptes"> liste des compte du dossier de source</param>
        /// <param name="cvSource"> Catégorie de vente à ajouter dans la caisse destination</param>
        /// <returns></returns>
        private BusinessResult<CategorieVenteCaisse> AjouterCategorieVenteSurCaisseDestination(Guid caisseId, List<Compte> comptes, CategorieVenteCaisse cvSource)
        {
            BusinessResult<CategorieVenteCaisse> brResult = new BusinessResult<CategorieVenteCaisse>();

            // Créer le compte sur le dossier destination
            var compte = comptes.Find(cpt => cpt.Id.IsEqual(cvSource.CompteId));
            // A category whose account is not found in the source is skipped silently.
            if (compte != null)
            {
                BusinessResult<Compte> resultCpteDestination = _gestionnaire.ChargerCreerCompteParNumero(_parametrage.DossierDestinationId, _listeExerciceDestination, compte.CompteInfosBase.Compte, _longueurCompteDestination);
                brResult.Merge(resultCpteDestination);

                if (brResult.IsSuccess)
                {
                    if (resultCpteDestination.Value != null)
                    {
                        //Créer la catégorie de ventes avec des libellés venant du dossier source
                        BusinessResult<CategorieVenteCaisse> brCV = CreerCategorieVente(caisseId, cvSource, resultCpteDestination.Value);
                        brResult.Merge(brCV);

                        // The category is kept whenever a value is built. A warning from
                        // CreerCategorieVente does not stop it.
                        if (brCV.Value != null)
                        {
                            brResult.Value = brCV.Value;
                        }
                    }
                    else
                    {
                        // The account could not be found or created in the destination. Only this
                        // category is dropped, and its account number is recorded.
                        _listeElementRejete[ConceptGere.CompteCategorie].Add(compte.CompteInfosBase.Compte);
                    }
                }
            }
            return brResult;
        }

        /// <summary>
        /// Créer une catégorie de vente pour la caisse de destination
        /// </summary>
        /// <param name="caisseId"></param>
        /// <param name="cvSource">la catégorie de  vente source</param>
        /// <param name="compte">Compte du dossier de destination</param>
        /// <remarks>S'occupe d'associer le code TVA correspondant à celui source, et d'aller chercher le code activité et le découpage du code activitée dans la caisse source</remarks>
        /// <returns>la catégorie de vente prête à être fournie à la caisse de destination</returns>
        private BusinessResult<CategorieVenteCaisse> CreerCategorieVente(Guid caisseId, CategorieVenteCaisse cvSource, Compte compte)
        {
            BusinessResult<CategorieVenteCaisse> result = new BusinessResult<CategorieVenteCaisse>();
            CategorieVenteCaisse categorieVente = new CategorieVenteCaisse()
            {
                DomaineId = _caisseSource.DomaineId,
                Id = Guid.NewGuid(),
                CaisseId = caisseId,
                DossierId = _parametrage.DossierDestinationId,
                Libelle = cvSource.Libelle,
                CompteId = compte.Id,
                CodeActivite = cvSource.CodeActivite,
                DecoupeActivite = cvSource.DecoupeActivite,
                EstActif = cvSource.EstActif,
                Ordre = cvSource.Ordre
            };

            // A category with no VAT, or whose VAT has no match, keeps CodeTvaId unset instead of
            // failing.
            if (cvSource.CodeTvaId.HasValue
                && _correspondanceTVA.TryGetValue(cvSource.CodeTvaId.Value, out TVA tvaDestination))
            {
                categorieVente.CodeTvaId = tvaDestination.Id;
            }

            // Activity code and split must both match, ignoring case. If nothing matches, the
            // category is still created with the source values and the code is only reported.
            var activite = _listeActiviteDossierDestination.Exists(act => string.Equals(cvSource.CodeActivite, act.CodeActivite.Code, StringComparison.OrdinalIgnoreCase)
                                                  && string.Equals(cvSource.DecoupeActivite, act.CodeActivite.Decoupe, StringComparison.OrdinalIgnoreCase));

            if (activite)
            {
                if (cvSource != null)
                {
                    categorieVente.DecoupeActivite = cvSource.DecoupeActivite;
                    categorieVente.CodeActivite = cvSource.CodeActivite;
                }
            }
            else
            {
                _listeElementRejete[ConceptGere.Activite].Add(cvSource.CodeActivite);
            }

            result.Value = categorieVente;
            return result;
        }

        /// <summary>
        /// Charger la liste des mode de réglement du dsier destination
        /// </summary>
        /// <returns>Une liste des mode de réglement du dossier.</returns>
        private BusinessResult ChargerListeModeReglementDossierDestination()
        {
            _listeModeReglementDossierDestination = null;
            BusinessResult<List<ModeReglementDossier>> brListeModeReglement = _gestionnaire.ChargerListeModeReglementDossier(_parametrage.DossierDestinationId);
            if (brListeModeReglement.IsSuccess)
            {
                _listeModeReglementDossierDestination = brListeModeReglement.Value;
            }
            return brListeModeReglement;
        }

        /// <summary>
        /// Charger la liste des devises du dosier destination
        /// </summary>
        /// <returns>Une liste des devises du dossier.</returns>
        private BusinessResult ChargerListeDeviseDossierDestination()
        {
            _listeDeviseDossierDestination = null;
            BusinessResult<List<DeviseEntreprise>> brListeDevise = _gestionnaire.ChargerListeDeviseDossier(_parametrage.DossierDestinationId);
            if (brListeDevise.IsSuccess)
            {
                _listeDeviseDossierDestination = brListeDevise.Value;
            }
            return brListeDevise;
        }

        /// <summary>
        /// Charger la liste des tva du dossier de destination
        /// </summary>
        private BusinessResult ChargerListeTvaDossierDestination()
        {
            _listeTvaDossierDestination = null;
            BusinessResult<List<TVA>> brListeTva = _gestionnaire.ChargerListeTvaDossier(_parametrage.DossierDestinationId);
            if (brListeTva.IsSuccess)
            {
                _listeTvaDossierDestination = brListeTva.Value;
            }

            return brListeTva;
        }

        /// <summary>
        /// Charger la liste des activities du dossier de destination
        /// </summary>
        private BusinessResult ChargerListeActiviteDossierDestination()
        {
            _listeActiviteDossierDestination = null;
            // Activities are loaded for the first open fiscal year of the destination only. This
            // needs at least one open fiscal year; an empty list throws here, because nothing
            // earlier checks the count.
            BusinessResult<List<Activite>> brListeActivite = _gestionnaire.ChargerListeActiviteDossier(_parametrage.DossierDestinationId, _listeExerciceDestination[0]);
            if (brListeActivite.IsSuccess)
            {
                _listeActiviteDossierDestination = brListeActivite.Value;
            }

            return brListeActivite;
        }

        /// <summary>
        /// Pilote le processus de duplication d'une caisse.
        /// </summary>
        /// <returns>Interaction de messages et eventuelles violations.</returns>
        public BusinessResult Dupliquer()
        {
            // Steps run in a fixed order, each only if the one before succeeded: source cash
            // register and default fiscal year, then destination account length and open fiscal
            // years, then the destination cash register, then payment methods, then sales
            // categories. Payment methods and sales categories need the saved destination cash
            // register, so they cannot run before it.
            BusinessResult result = ChargerDonneesBaseDossierSource();
            if (result.IsSuccess)
            {
                result.Merge(ChargerDonneesBaseDossierDestination());

                if (result.IsSuccess)
                {
                    BusinessResult<Caisse> brCaisse = GererCaisseDestination();
                    result.Merge(brCaisse);

                    if (result.IsSuccess)
                    {
                        result.Merge(GererModesReglementDestination(brCaisse.Value));
                        if (result.IsSuccess)
                        {
                            result.Merge(GererCategoriesVenteDestination(brCaisse.Value));
                        }
                    }
                }
            }

            // Rejected items become warnings only when the whole run succeeded. On failure they
            // are dropped and only the error is returned, even though the cash register or
            // accounts may already have been saved.
            if (result.IsSuccess)
            {
                result.Merge(ObtenirBrListeElementRejete());
            }

            return result;
        }

        /// <summary>
        /// Obtenir le Br de résultat de la fonction Dupliquer à retourner à la première fenêtre
        /// </summary>
        private BusinessResult ObtenirBrListeElementRejete()
        {
            BusinessResult result = new BusinessResult();

            foreach (KeyValuePair<ConceptGere, HashSet<string>> noeud in _listeElementRejete)
            {
                switch (noeud.Key)
                {
                    case ConceptGere.TVA:
                        result.Merge(AjouterWarningElementRejete(noeud.Value, "Collaboratif.SaisieCaisse.Parametrages.CategorieVenteCaisse.TVANonPresentDossier"));
                        break;
                    case ConceptGere.Devise:
                        result.Merge(AjouterWarningElementRejete(noeud.Value, "Collaboratif.SaisieCaisse.Parametrages.ModeReglementCaisse.DeviseNonPresentDossier"));
                        break;
                    case ConceptGere.Activite:
                        result.Merge(AjouterWarningElementRejete(noeud.Value, "Collaboratif.SaisieCaisse.Parametrages.CategorieVenteCaisse.ActiviteNonPresentDossier"));
                        break;
                    case ConceptGere.CompteRemise:
                        result.Merge(AjouterWarningElementRejete(noeud.Value, "Collaboratif.SaisieCaisse.PiloteDuplicationCaisse.CompteRemiseInexistantModeReglement"));
                        break;
                    case ConceptGere.SaisieMouvement:
                        result.Merge(AjouterWarningElementRejeteUnique(noeud.Value));
                        break;
                    case ConceptGere.CompteCategorie:
                        result.Merge(AjouterWarningElementRejete(noeud.Value, "Collaboratif.SaisieCaisse.PiloteDuplicationCaisse.CompteInexistantCategorieVente"));
                        break;
                }
            }

            // S'il y a des éléments non gérés, ajouter un message en plus.
            if (result.HasViolations(BusinessViolationLevel.Error))
            {
                result.Violations.Insert(0, new Lanlavik.Data.Internal.BusinessViolation(COBusinessErrorKinds.DonneeIntrouvable, "Collaboratif.SaisieCaisse.PiloteDuplicationCaisse.ParametrageNonDuplique", null, null, BusinessViolationLevel.Error, Data.Internal.ResourceTypes.Default, _parametrage.Libelle));
            }

            return result;
        }

        /// <summary>
        /// Ajoute un warning pour un élément quie st rejeté lors de la duplication, mais  uniqument si des éléments sont présents.
        /// </summary>
        /// <param name="listeElement">la liste des éléments rejetés durant la duplication</param>
        private static BusinessResult AjouterWarningElementRejeteUnique(HashSet<string> listeElement)
        {
            BusinessResult result = new BusinessResult();
            // Reports only the first entry. The set holds at most the one fixed message key, and
            // its text is used as the message.
            if (listeElement.Any())
            {
                result.AddWarning(COBusinessErrorKinds.DonneeIntrouvable, listeElement.First());
            }
            return result;
        }

        /// <summary>
        /// Ajoute un warning pour chaque élément à rejeter, pendant la duplication
        /// </summary>
        /// <param name="listeElement">la liste des éléments rejetés durant la duplication</param>
        /// <param name="message">le message d'erreur sur l'élément rejeté</param>
        private static BusinessResult AjouterWarningElementRejete(HashSet<string> listeElement, string message)
        {
            BusinessResult result = new BusinessResult();
            // One warning per distinct rejected value, with the value given as the message
            // argument.
            foreach (string element in listeElement)
            {
                result.AddWarning(COBusinessErrorKinds.DonneeIntrouvable, message, element);
            }
            return result;
        }
    }
}
