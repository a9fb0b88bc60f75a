namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.Harmoniseurs
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
    using Lanlavik.Compta.Common;
    using Lanlavik.Data;

    /// <summary>
    /// Classe d'harmonisation des comptes
    /// </summary>
    public class HarmoniseurComptesRules
    {
        #region private fields
        /// <summary>
        /// Liste des comptes présents sur l'exercice concerné
        /// </summary>
        private List<Compte> _listeCompteExercice;

        /// <summary>
        /// Liste des comptes présents sur le dossier
        /// </summary>
        private List<Compte> _listeCompteSansExoDossier;

        /// <summary>
        /// Liste des comptes étalons
        /// </summary>
        private List<CompteEtalon> _listeCompteEtalon;

        /// <summary>
        /// Informations sur le dossier
        /// </summary>
        private DossierParam _dossierParam;

        /// <summary>
        /// Comparateur de correspondance
        /// </summary>
        private CorrespondanceHarmoComparer _correspondanceComparer;
        #endregion

        #region constructors
        /// <summary>
        /// Initializes a new instance of the HarmoniseurComptesRules class.
        /// </summary>
        /// <param name="listeCompteExercice">Liste des comptes présents sur l'exercice concerné</param>
        /// <param name="listeCompteSansExoDossier">Liste des comptes présents sur le dossier</param>
        /// <param name="listeCompteEtalon">Liste des comptes étalons</param>
        /// <param name="dossierParam">Informations sur le dossier</param>        
        public HarmoniseurComptesRules(List<Compte> listeCompteExercice, List<Compte> listeCompteSansExoDossier, List<CompteEtalon> listeCompteEtalon, DossierParam dossierParam)
        {
            // The list is copied because TraiterCorrespondanceNouveauCode adds accepted target
            // accounts to it, so the caller's list is never changed. The other lists are kept by
            // reference and are only read.
            this._listeCompteExercice = new List<Compte>(listeCompteExercice);
            this._listeCompteSansExoDossier = listeCompteSansExoDossier;
            this._listeCompteEtalon = listeCompteEtalon;
            this._dossierParam = dossierParam;
            this._correspondanceComparer = new CorrespondanceHarmoComparer();
        }
        #endregion

        #region public methods

        /// <summary>
        /// Donner la table de correspondance réelle à utiliser
        /// </summary>
        /// <param name="listeCorrespondanceComptes">La liste des correspondances de comptes</param>
        /// <param name="listeCorrespondancesExclues">La liste des correspondances exclues</param>
        /// <returns>La liste des correspondances réelles</returns>
        public BusinessResult<List<CorrespondanceComptes>> DonnerTableCorrespondancesReelles(List<CorrespondanceComptes> listeCorrespondanceComptes, List<CorrespondanceComptes> listeCorrespondancesExclues)
        {
            // The exclusion list is required because both this method and the mask processing
            // append rejected lines to it.
            if (listeCorrespondancesExclues == null)
            {
                throw new ArgumentNullException("listeCorrespondancesExclues", "La liste des correspondances exclues est null");
            }

            // Variable pour le résultat
            BusinessResult<List<CorrespondanceComptes>> resultat = new BusinessResult<List<CorrespondanceComptes>>();
            // The value starts as an empty list so the lines gathered in the loop can be added to
            // it even when nothing was processed.
            resultat.Value = new List<CorrespondanceComptes>();

            // Variable pour la boucle
            BusinessResult<CorrespondanceComptes> resultatComptesSansMasque = null;
            BusinessResult<List<CorrespondanceComptes>> resultatCompteAvecMasque = null;
            List<CorrespondanceComptes> listeCorrespondancesComptesAvecNouveauCode = new List<CorrespondanceComptes>();

            // Purger la table de correspondance de l'ensemble des lignes sans nouveau code (pour ne pas s'en occuper).
            // Trier la table de correspondance suivant l'odre des comptes à prendre
            foreach (CorrespondanceComptes correspondanceComptes in HarmoniseurConceptRules.ObtenirListeCorrespondanceComptesOuActivitesTriee(HarmoniseurConceptRules.PurgerCorrespondanceSansNouveauCode(listeCorrespondanceComptes)))
            {
                // Si on n'est pas sur un code masqué
                if (!HarmoniseurConceptRules.EstCodeMasque(correspondanceComptes.AncienCode))
                {
                    resultatComptesSansMasque = this.TraiterCorrespondanceSansMasque(correspondanceComptes);
                    if (resultatComptesSansMasque.IsSuccess)
                    {
                        // Success with a null value means the line produced nothing. Either the
                        // old account was not found or is an auxiliary account not to be
                        // processed, which gives no violation. Or the target was rejected, which
                        // gives a warning.
                        if (resultatComptesSansMasque.Value == null)
                        {
                            // la ligne n'est pas valide et on propose un message pour la correspondance exclue
                            if (resultatComptesSansMasque.HasViolations(BusinessViolationLevel.Warning) && !listeCorrespondancesExclues.Contains(correspondanceComptes, this._correspondanceComparer))
                            {
                                resultat.Merge(resultatComptesSansMasque);
                                listeCorrespondancesExclues.Add(correspondanceComptes);
                            }
                        }
                        else
                        {
                            listeCorrespondancesComptesAvecNouveauCode.Add(resultatComptesSansMasque.Value);
                        }
                    }
                    else
                    {
                        resultat.Merge(resultatComptesSansMasque);
                    }
                }
                else
                {
                    // Récupérer la liste des correspondances comptes à appliquer pour le compte avec masque
                    resultatCompteAvecMasque = this.TraiterCorrespondanceAvecMasque(correspondanceComptes, listeCorrespondancesExclues);
                    resultat.Merge(resultatCompteAvecMasque);
                    // This tests the overall result after the merge, so an earlier error in the
                    // result also prevents adding the expanded lines.
                    if (resultat.IsSuccess && !resultatCompteAvecMasque.Value.IsNullOrEmpty())
                    {
                        listeCorrespondancesComptesAvecNouveauCode.AddRange(resultatCompteAvecMasque.Value);
                    }
                }

                // The first blocking error stops the whole run; the remaining lines are not
                // processed.
                if (!resultat.IsSuccess)
                {
                    break;
                }
            }

            // Ajouter les correspondances de comptes avec nouveau code dans la table de correspondance
            if (!listeCorrespondancesComptesAvecNouveauCode.IsNullOrEmpty())
            {
                // Lines are added only after the loop, so all lines are expanded and validated
                // against the exercise list before any goes into the table.
                listeCorrespondancesComptesAvecNouveauCode.ForEach(c =>
                    HarmoniseurConceptRules.AjouterCorrespondance(resultat.Value, c)
                );
            }

            // Eliminer les cas de redondances
            if (resultat.IsSuccess && resultat.Value.IsNotNullOrEmpty())
            {
                BusinessResult<List<CorrespondanceComptes>> resultatTableCorrespondanceEpure = HarmoniseurConceptRules.ObtenirListeCorrespondanceReelleSansRedondances(resultat.Value);
                resultat.Merge(resultatTableCorrespondanceEpure);
                if (resultat.IsSuccess)
                {
                    resultat.Value = resultatTableCorrespondanceEpure.Value;
                }
                else
                {
                    // On failure the partial table is emptied so the caller never receives a
                    // half-cleaned table.
                    resultat.Value.Clear();
                }
            }

            // Retirer les correspondances prédéfinies exclues de la table de correspondance
            if (resultat.IsSuccess && resultat.Value.IsNotNullOrEmpty())
            {
                // Iterating backwards keeps the remaining indexes valid while RemoveAt shifts the
                // list.
                for (int indexCorrespondance = resultat.Value.Count - 1; indexCorrespondance >= 0; indexCorrespondance--)
                {
                    // Excluded lines are removed last, after redundancy elimination, so a line
                    // matching an excluded one through the comparer does not survive that step.
                    if (listeCorrespondancesExclues.Contains(resultat.Value[indexCorrespondance], this._correspondanceComparer))
                    {
                        resultat.Value.RemoveAt(indexCorrespondance);
                    }
                }
            }

            return resultat;
        }

        #endregion

        #region private methods

        /// <summary>
        /// Vérifier si le compte de la table de correspondance est à traiter
        /// </summary>
        /// <param name="correspondanceComptes">La correspondance de compte à vérifier</param>
        /// <param name="typeCompte">Le type du compte à rechercher</param>
        /// <returns>Un booléen indiquant si le compte est à traiter</returns>
        private static bool EstCorrespondanceComptesATraiter(CorrespondanceComptes correspondanceComptes, TypeCompte typeCompte)
        {
            // Auxiliary accounts are taken only when the line asks for auxiliary accounts to be
            // processed; every other account type is always taken.
            if (!correspondanceComptes.EstTraitementCptAuxiliaires && typeCompte == TypeCompte.Auxiliaire)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Retourner la correspondance de compte à prendre avec ancien code sans masque
        /// </summary>
        /// <param name="correspondanceComptes">La correspondance de compte à traiter</param>
        /// <returns>Retourne la correspondance de compte à prendre</returns>        
        private BusinessResult<CorrespondanceComptes> TraiterCorrespondanceSansMasque(CorrespondanceComptes correspondanceComptes)
        {
            BusinessResult<CorrespondanceComptes> resultat = new BusinessResult<CorrespondanceComptes>();
            // A line whose old account is not found, or is excluded by type, returns an empty
            // success with no message.
            Compte compteTrouve = CompteRules.RechercherCompteParNumero(correspondanceComptes.AncienCode, this._listeCompteExercice, this._dossierParam.LongueurCompte);
            if (compteTrouve != null && EstCorrespondanceComptesATraiter(correspondanceComptes, compteTrouve.CompteInfosBase.TypeCompte))
            {
                // Ancien compte trouvé dans le plan comptable, on l'ajoute dans les correspondances.
                CorrespondanceComptes correspondanceComptesDuplique = DupliquerCorrespondanceComptes(correspondanceComptes, compteTrouve.CompteInfosBase.Compte, null);
                BusinessResult<CorrespondanceComptes> resultatTaitementCorrespondance = this.TraiterCorrespondanceNouveauCode(correspondanceComptesDuplique, compteTrouve);
                resultat.Merge(resultatTaitementCorrespondance);
                if (resultat.IsSuccess)
                {
                    resultat.Value = resultatTaitementCorrespondance.Value;
                }
            }

            return resultat;
        }

        /// <summary>
        /// Retourner la correspondance de compte à prendre avec ancien code avec masque
        /// </summary>
        /// <param name="correspondanceComptes">La correspondance de compte à traiter</param>
        /// <param name="listeCorrespondancesExclues">La liste des correspondances à exclure</param>
        /// <returns>Retourne la liste des correspondances de compte à prendre</returns>        
        private BusinessResult<List<CorrespondanceComptes>> TraiterCorrespondanceAvecMasque(CorrespondanceComptes correspondanceComptes, List<CorrespondanceComptes> listeCorrespondancesExclues)
        {
            BusinessResult<List<CorrespondanceComptes>> resultat = new BusinessResult<List<CorrespondanceComptes>>();
            resultat.Value = new List<CorrespondanceComptes>();
            BusinessResult<CorrespondanceComptes> resultatComptesSansMasque = null;
            // Each account matched by the mask becomes its own line and is validated separately,
            // so one rejected account does not block the others.
            foreach (CorrespondanceComptes correspondanceComptesSansMasque in this.ObtenirListeCorrespondanceComptesSansMasque(correspondanceComptes))
            {
                // The accounts come from the exercise list itself, so the search is expected to
                // find the old account.
                Compte compteAvecAncienCode = CompteRules.RechercherCompteParNumero(correspondanceComptesSansMasque.AncienCode, this._listeCompteExercice);
                resultatComptesSansMasque = this.TraiterCorrespondanceNouveauCode(correspondanceComptesSansMasque, compteAvecAncienCode);
                if (resultatComptesSansMasque.IsSuccess)
                {
                    if (resultatComptesSansMasque.Value == null)
                    {
                        // la ligne n'est pas valide et on propose un message pour chaque correspondance exclue issue du masque
                        if (resultatComptesSansMasque.HasViolations(BusinessViolationLevel.Warning) && !listeCorrespondancesExclues.Contains(correspondanceComptesSansMasque, this._correspondanceComparer))
                        {
                            resultat.Merge(resultatComptesSansMasque);
                            listeCorrespondancesExclues.Add(correspondanceComptesSansMasque);
                        }
                    }
                    else
                    {
                        resultat.Value.Add(resultatComptesSansMasque.Value);
                    }
                }
                else
                {
                    resultat.Merge(resultatComptesSansMasque);
                }

                if (!resultat.IsSuccess)
                {
                    break;
                }
            }

            return resultat;
        }

        /// <summary>
        /// Obtenir la liste des correspondances de comptes sans masque
        /// </summary>
        /// <param name="correspondanceComptesAvecMasque">La correspondance de compte avec un masque</param>
        /// <returns>Liste des correspondances</returns>
        private List<CorrespondanceComptes> ObtenirListeCorrespondanceComptesSansMasque(CorrespondanceComptes correspondanceComptesAvecMasque)
        {
            List<CorrespondanceComptes> listeCorrespondancesComptesSansMasque = new List<CorrespondanceComptes>();

            // l'ancien compte en racine contient le masque (*)
            string ancienCompte = correspondanceComptesAvecMasque.AncienCode;

            // La racine du compte correspond au code sans le masque
            string racineAncienNumero = ancienCompte.TrimEnd('*');

            // obtenir les comptes associés à l'ancien compte avant masque
            List<Compte> listeComptesAvecMasque = this._listeCompteExercice.Where(c => c.CompteInfosBase.Compte.StartsWith(racineAncienNumero, StringComparison.Ordinal)).ToList();

            // Si nouveau compte n'est pas en masque
            if (!HarmoniseurConceptRules.EstCodeMasque(correspondanceComptesAvecMasque.NouveauCode))
            {
                // avec nouveau compte non masqué
                foreach (Compte compte in listeComptesAvecMasque)
                {
                    // With a plain new code, every account under the mask is recoded to the same
                    // target, and auxiliary accounts are not filtered at this stage. The type
                    // filter runs later on the target type.
                    listeCorrespondancesComptesSansMasque.Add(DupliquerCorrespondanceComptes(correspondanceComptesAvecMasque, compte.CompteInfosBase.Compte, correspondanceComptesAvecMasque.NouveauCode));
                }
            }
            else
            {
                // Sinon nouveau compte en masqué
                string racineNouveauNumero = correspondanceComptesAvecMasque.NouveauCode.TrimEnd('*');
                string nouveauNumero = null;

                // avec nouveau compte masqué
                foreach (Compte compte in listeComptesAvecMasque)
                {
                    // With a masked new code, auxiliary accounts are skipped here unless the line
                    // asks for them.
                    if (EstCorrespondanceComptesATraiter(correspondanceComptesAvecMasque, compte.CompteInfosBase.TypeCompte))
                    {
                        // The part of the old number after the root is grafted onto the new root.
                        // For example, old mask "401*" (root "401") and account "4010025" with new
                        // mask "411*" give "4110025". The substring is safe because every account
                        // here starts with the old root.
                        nouveauNumero = racineNouveauNumero + compte.CompteInfosBase.Compte.Substring(racineAncienNumero.Length, compte.CompteInfosBase.Compte.Length - racineAncienNumero.Length);
                        listeCorrespondancesComptesSansMasque.Add(DupliquerCorrespondanceComptes(correspondanceComptesAvecMasque, compte.CompteInfosBase.Compte, nouveauNumero));
                    }
                }
            }

            return listeCorrespondancesComptesSansMasque;
        }

        /// <summary>
        /// Traiter la correspondance comptes associé à son nouveau code
        /// </summary>
        /// <param name="correspondanceComptes">La correspondance des comptes concernés</param>
        /// <param name="compteAncienCode">Compte associé à l'ancien code</param>
        /// <returns>Une correspondance de comptes à traiter</returns>
        private BusinessResult<CorrespondanceComptes> TraiterCorrespondanceNouveauCode(CorrespondanceComptes correspondanceComptes, Compte compteAncienCode)
        {
            BusinessResult<CorrespondanceComptes> resultat = new BusinessResult<CorrespondanceComptes>();
            BusinessResult resultatHarmoCptCentralisateur = new BusinessResult();
            string numeroCompteNouveauCode = null;
            TypeCompte? typeCompteNouveauCode = null;
            Compte compteNouveauCode = null;
            CompteEtalon compteEtalonTrouve = null;
            Compte compteTrouveSansExoDossier = null;
            bool estCompteEtalon = false;
            Compte compteCentralisateur = null;

            // The target is looked up in order: the exercise accounts, then the standard accounts,
            // then the exercise again with the folder's account length, then the folder accounts
            // in both forms. The first match wins.
            compteNouveauCode = CompteRules.RechercherCompteParNumero(correspondanceComptes.NouveauCode, this._listeCompteExercice);

            if (compteNouveauCode == null)
            {
                // Voir si c'est un compte étalon
                // on recherche d'abord s'il peut avoir le bon format dans les étalons
                compteEtalonTrouve = CompteRules.RechercherCompteEtalonPourHarmonisation(correspondanceComptes.NouveauCode, this._listeCompteEtalon);

                // Si non trouvé et que le nouveau compte n'a pas la taille requise
                // Test l'existence du compte sur l'exercice en mettant à jour la longueur sur le dossier
                // On recherche ensuite dans la liste des comptes de l'exo suivant que l'on construit avec la longueur de l'existant
                if (compteEtalonTrouve == null
                   && !object.Equals(correspondanceComptes.NouveauCode, this._dossierParam.LongueurCompte))
                {
                    // The new code is brought to the folder's account length before searching
                    // again, for codes typed shorter or longer than the stored numbers.
                    compteNouveauCode = CompteRules.RechercherCompteParNumero(CompteRules.MettreAJourLongueurCompte(correspondanceComptes.NouveauCode, this._dossierParam.LongueurCompte), this._listeCompteExercice);

                    if (compteNouveauCode == null)
                    {
                        // Sinon on recherche il est dispo sur le dossier
                        compteTrouveSansExoDossier = CompteRules.RechercherCompteParNumero(correspondanceComptes.NouveauCode, this._listeCompteSansExoDossier);

                        if (compteTrouveSansExoDossier == null)
                        {
                            // Si non trouvé et que le nouveau compte n'a pas la taille requise
                            // Test l'existence du compte sur l'exercice en mettant à jour la longueur sur le dossier 
                            // Sinon On recherche ensuite dans la liste de tous les comptes l'existant avec la longueur de l'existant
                            compteTrouveSansExoDossier = CompteRules.RechercherCompteParNumero(CompteRules.MettreAJourLongueurCompte(correspondanceComptes.NouveauCode, this._dossierParam.LongueurCompte), this._listeCompteSansExoDossier);
                        }
                    }
                }
            }

            if (compteNouveauCode != null)
            {
                numeroCompteNouveauCode = compteNouveauCode.CompteInfosBase.Compte;
                typeCompteNouveauCode = compteNouveauCode.CompteInfosBase.TypeCompte;
            }
            else if (compteEtalonTrouve != null)
            {
                // A standard account's number is built with the folder's account length for its
                // type.
                numeroCompteNouveauCode = CompteRules.ObtenirNumeroCompte(compteEtalonTrouve.TypeCompte, compteEtalonTrouve.Compte, this._dossierParam.LongueurCompte);
                typeCompteNouveauCode = compteEtalonTrouve.TypeCompte;
                // This flag is also set for targets found only at folder level and for numbers
                // built from the user's code. It marks every target not already in the exercise,
                // so the creation checks below apply to all of them.
                estCompteEtalon = true;
            }
            else if (compteTrouveSansExoDossier != null)
            {
                numeroCompteNouveauCode = compteTrouveSansExoDossier.CompteInfosBase.Compte;
                typeCompteNouveauCode = compteTrouveSansExoDossier.CompteInfosBase.TypeCompte;
                estCompteEtalon = true;
            }

            // Compte décisionnel pour le compte en tant qu'auxiliaire ou compte principal
            // ou compte général avec numéro fourni par l'utilisateur                
            else
            {
                // The user's number is taken with the old account's type and formatted to the
                // folder length. This relies on the old account being non-null, which both callers
                // provide.
                numeroCompteNouveauCode = CompteRules.ObtenirNumeroCompte(compteAncienCode.CompteInfosBase.TypeCompte, correspondanceComptes.NouveauCode, this._dossierParam.LongueurCompte);
                typeCompteNouveauCode = compteAncienCode.CompteInfosBase.TypeCompte;
                estCompteEtalon = true;
            }

            // The target type is always set by one of the branches above. A target of auxiliary
            // type is refused unless the line asks for auxiliary accounts to be processed.
            if (!EstCorrespondanceComptesATraiter(correspondanceComptes, typeCompteNouveauCode.Value))
            {
                resultatHarmoCptCentralisateur.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.TraitementsHarmo.RecodificationCompteImpossible", correspondanceComptes.AncienCode, correspondanceComptes.NouveauCode);
            }

            // Vérifier l'intégrité de l'harmonisation du compte étalon
            if (resultatHarmoCptCentralisateur.IsSuccess & estCompteEtalon)
            {
                // Contrôle définissant si le compte peut être créé
                if (!CompteRules.EstPossibleCreerSousCompte(numeroCompteNouveauCode, this._listeCompteEtalon))
                {
                    resultatHarmoCptCentralisateur.AddError(BusinessErrorKindsCompta.Comptes.CreationInterditeParamEtalon, ComptesErrorsCodes.CreationSousCompteNonAutorisee, numeroCompteNouveauCode);
                }

                // An auxiliary target can exist only under a central account present in the
                // exercise, found through the folder's number of radical characters for
                // third-party accounts.
                if (resultatHarmoCptCentralisateur.IsSuccess && typeCompteNouveauCode == TypeCompte.Auxiliaire)
                {
                    // si compte centralisateur, vérifier qu'il existe
                    compteCentralisateur = CompteRules.ObtenirCompteCentralisateur(numeroCompteNouveauCode, this._listeCompteExercice, this._dossierParam.NbCaracRadicalTiers);
                    if (compteCentralisateur == null)
                    {
                        resultatHarmoCptCentralisateur.AddError(BusinessErrorKindsCompta.Comptes.CreationInterditeParamEtalon, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ComptesErrors.CompteCentralisateurInexistant", numeroCompteNouveauCode);
                    }
                }
            }

            // Si le compte de l'ancien code est un compte centralisateur, vérifier que l'harmonisation est possible en fonction du compte décisionnel
            if (resultatHarmoCptCentralisateur.IsSuccess && compteAncienCode.CompteInfosBase.TypeCompte == TypeCompte.Centralisateur)
            {
                resultatHarmoCptCentralisateur.Merge(this.EstHarmonisationCompteCentralisateurPossible(compteAncienCode, numeroCompteNouveauCode, typeCompteNouveauCode.Value));
            }

            // Traiter le compte de l'ancien numéro par mise à jour du nouveau code vers le numéro du compte calculé
            if (resultatHarmoCptCentralisateur.IsSuccess)
            {
                // Passing a null old number keeps the line's old code; only the new code becomes
                // the computed number.
                resultat.Value = DupliquerCorrespondanceComptes(correspondanceComptes, null, numeroCompteNouveauCode);
                // Ajouter le compte dans la liste des comptes de l'exercice en précisant si on a un compte centralisateur
                if (!this._listeCompteExercice.Any(c => c.CompteInfosBase.Compte.Equals(numeroCompteNouveauCode)))
                {
                    Compte compteAAutoriser = new Compte()
                    {
                        CompteInfosBase = new CompteInfosBase()
                        {
                            Compte = numeroCompteNouveauCode,
                            TypeCompte = typeCompteNouveauCode.Value
                        },
                    };

                    // The central account link is kept only for auxiliary targets, where it was
                    // looked up; it is null for the other types.
                    if (compteCentralisateur != null)
                    {
                        compteAAutoriser.CompteInfosCompl = new CompteInfosCompl()
                        {
                            CompteCentralisateurId = compteCentralisateur.Id
                        };
                    }

                    // Registering the target makes it visible to every later line in this run. For
                    // example, a second recoding onto the same new number finds it in the exercise
                    // list instead of going through the creation checks again. Line order
                    // therefore changes the outcome.
                    this._listeCompteExercice.Add(compteAAutoriser);
                }
            }
            else
            {
                // Errors are turned into a single warning, so a rejected line gives a success with
                // a null value and does not stop the run.
                string messageErreur = HarmonisationDossierHelper.DonnerMessageErreur(resultatHarmoCptCentralisateur, 3);
                resultat.AddWarning(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.TraitementsHarmo.TraitementCorrespondanceImpossible", correspondanceComptes.AncienCode, correspondanceComptes.NouveauCode, messageErreur);
            }

            return resultat;
        }

        /// <summary>
        /// Vérifier si l'harmonisation d'un compte centralisateur est possible
        /// </summary>
        /// <param name="compteAncienCode">Le compte associé à l'ancien code à harmoniser</param>
        /// <param name="numeroCompteNouveauCode">Le numéro du compte du nouveau code</param>
        /// <param name="typeCompteNouveauCode">Le type du compte du nouveau code</param>
        /// <returns>Retourne un résultat</returns>
        private BusinessResult EstHarmonisationCompteCentralisateurPossible(Compte compteAncienCode, string numeroCompteNouveauCode, TypeCompte typeCompteNouveauCode)
        {
            BusinessResult resultat = new BusinessResult();

            // Pour l'ancien code, récupérer les comptes auxiliaires rattachés
            bool compteCentralisateurAuxiliaireTrouve = CompteRules.ObtenirListeCompteAuxiliaireCompteCentralisateur(this._listeCompteExercice, compteAncienCode).Any();

            // Contrôle la taille du compte du nouveau code plus grande que le radical
            resultat.Merge(CompteRules.ControleTailleCptCentraSupRadical(compteAncienCode.CompteInfosBase.Compte, numeroCompteNouveauCode, this._dossierParam.NbCaracRadicalTiers, compteCentralisateurAuxiliaireTrouve));

            // The second check runs only if the size check passed, so at most one of the two
            // errors is reported.
            if (resultat.IsSuccess)
            {
                // Le nouveau compte doit avoir un compte centralisateur si des comptes auxiliaires rattachés à l'ancien
                resultat.Merge(
                    CompteRules.VerifieEstCompteCentralisateurAvecCompteAuxiliaire(
                        typeCompteNouveauCode == TypeCompte.Centralisateur,
                        compteCentralisateurAuxiliaireTrouve,
                        compteAncienCode.CompteInfosBase.Compte));
            }

            return resultat;
        }

        /// <summary>
        /// Duppliquer une correspondance de comptes
        /// </summary>
        /// <param name="correspondanceComptes">La correspondance de comptes a duppliquer</param>
        /// <param name="ancienNumero">Le nouveau numero d'ancien code</param>
        /// <param name="nouveauNumero">Le nouveau numero de nouveau code</param>
        /// <returns>Correspondance de comptes dupliqué</returns>
        private static CorrespondanceComptes DupliquerCorrespondanceComptes(CorrespondanceComptes correspondanceComptes, string ancienNumero, string nouveauNumero)
        {
            CorrespondanceComptes resultat;
            resultat = new CorrespondanceComptes();
            // A null or empty replacement falls back to the source line's code.
            resultat.AncienCode = !string.IsNullOrEmpty(ancienNumero) ? ancienNumero : correspondanceComptes.AncienCode;
            resultat.NouveauCode = !string.IsNullOrEmpty(nouveauNumero) ? nouveauNumero : correspondanceComptes.NouveauCode;
            resultat.EstInverserQuantites = correspondanceComptes.EstInverserQuantites;
            resultat.EstReportAnaPlanComptable = correspondanceComptes.EstReportAnaPlanComptable;
            resultat.EstSupprimerAncienCode = correspondanceComptes.EstSupprimerAncienCode;
            resultat.EstTraitementCptAuxiliaires = correspondanceComptes.EstTraitementCptAuxiliaires;
            // The order and every flag are copied so the duplicated line sorts and behaves like
            // its source line.
            resultat.Ordre = correspondanceComptes.Ordre;
            return resultat;
        }
        #endregion

        #region public static methods

        /// <summary>
        /// Retire les lignes de la liste des correspondances pour des anciens codes données au paramètre
        /// </summary>
        /// <param name="correspondances">Liste des correspondances à traiter.</param>
        /// <param name="listeCorrespondancesExclues">La liste des codes exclues</param>
        /// <param name="anciensCodesAExclure">Liste d'ancien codes</param>
        /// <param name="messageWarningAncienCodeExclu">Message affiché en cas d'exclusion (null si l'on ne souhaiter pas de message)</param>
        /// <returns>Liste des correspondances épurées</returns>
        public static BusinessResult<List<CorrespondanceComptes>> RetirerCorrespondancesComptesPourAncienCode(List<CorrespondanceComptes> correspondances, List<CorrespondanceComptes> listeCorrespondancesExclues, IEnumerable<string> anciensCodesAExclure, string messageWarningAncienCodeExclu)
        {
            // The exclusion list is required because removed lines are appended to it.
            if (listeCorrespondancesExclues == null)
            {
                throw new ArgumentNullException("listeCorrespondancesExclues", "La liste des correspondances exclues est null");
            }

            BusinessResult<List<CorrespondanceComptes>> resultatConceptEpure = new BusinessResult<List<CorrespondanceComptes>>() { Value = new List<CorrespondanceComptes>() };

            foreach (CorrespondanceComptes c in correspondances)
            {
                // Old codes are matched exactly. A line whose old code is listed is excluded even
                // when no message is given.
                if (anciensCodesAExclure.Contains(c.AncienCode))
                {
                    listeCorrespondancesExclues.Add(c);
                    if (messageWarningAncienCodeExclu.IsNotNullOrEmpty())
                    {
                        // The message is used as a format string, with the old code substituted
                        // into its first placeholder.
                        string message = HarmonisationDossierHelper.FormaterMessage(string.Format(messageWarningAncienCodeExclu, c.AncienCode), 3);
                        resultatConceptEpure.AddWarning(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.TraitementsHarmo.TraitementCorrespondanceImpossible", c.AncienCode, c.NouveauCode, message);
                    }
                }
                else
                {
                    // Kept lines stay in their original order.
                    resultatConceptEpure.Value.Add(c);
                }
            }

            return resultatConceptEpure;
        }
        #endregion
    }
}
