/*
 * Exposes the service operations on natural persons: saving, deleting, reading by id, id list or
 * user id (with or without photo), clearing the photo, finding the linked user, and a repair
 * routine. Nearly every method builds or forwards a BusinessResult and delegates to a static
 * method of PersonnePhysiqueDalSql. Overloads without a connection pass null as the connection. A
 * single save is wrapped in a one-element list so that single and bulk saves share one write
 * routine. ReparerPersonnePhysique alone chains several data calls inside one TransactionScope,
 * which commits only if every step succeeded.
 */
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.Common.DbDescription;
using Lanlavik.CFGIP.Common.Rules;
using Lanlavik.Data;
using Lanlavik.Data.SqlClient;
using Lanlavik.CFGIP.General.Tiers.Utilisateurs;
using System;
using System.Collections.Generic;
using System.IO;
using System.Transactions;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.CFGIP.Common.StreamingSQL;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.CFGIP.General.Tiers
{
    public class PersonnePhysiqueService : IPersonnePhysiqueService, Lanlavik.ServiceModel.IServiceBase
    {
        /// <summary>
        /// This out-parameter variant assigns the result of the returning overload, so both
        /// signatures produce the same BusinessResult.
        /// </summary>
        public void EnregistrerPersonnePhysique(PersonnePhysique personnePhysique, out BusinessResult businessResult)
        {
            businessResult = this.EnregistrerPersonnePhysique(personnePhysique);
        }

        public BusinessResult EnregistrerPersonnePhysique(PersonnePhysique personnePhysique)
        {
            BusinessResult businessResult = new BusinessResult();
            // A null connection is passed, and the fresh result object is filled by the callee and
            // then returned to the caller.
            EnregistrerPersonnePhysique(personnePhysique, null, businessResult);
            return businessResult;
        }

        public void EnregistrerPersonnePhysique(PersonnePhysique personnePhysique, ConnectBase connexion, BusinessResult businessResult)
        {
            // Wrapping the person in a one-element list sends a single save through the batch
            // path, so both follow the same data-layer rules.
            List<PersonnePhysique> listePersonnesPhysiques = new List<PersonnePhysique>();
            listePersonnesPhysiques.Add(personnePhysique);
            EnregistrerPersonnesPhysiques(listePersonnesPhysiques, connexion, businessResult);
        }

        public BusinessResult EnregistrerPersonnePhysique(PersonnePhysique personnePhysique, ConnectBase connexion)
        {
            BusinessResult businessResult = new BusinessResult();
            EnregistrerPersonnePhysique(personnePhysique, connexion, businessResult);

            return businessResult;
        }

        public void EnregistrerPersonnesPhysiques(List<PersonnePhysique> listePersonnesPhysiques, ConnectBase connexion, BusinessResult businessResult)
        {
            // The caller-supplied businessResult is handed to the data layer, which lets several
            // operations report into one shared result object.
            PersonnePhysiqueDalSql.EnregistrerPersonnesPhysiques(listePersonnesPhysiques, connexion, businessResult);
        }

        public void SupprimerPhotoPersonnePhysique(PersonnePhysique personnePhysique, out BusinessResult businessResult)
        {
            businessResult = this.SupprimerPhotoPersonnePhysique(personnePhysique);
        }

        public BusinessResult SupprimerPhotoPersonnePhysique(PersonnePhysique personnePhysique)
        {
            // The photo on the caller's instance is cleared first, so that instance matches the
            // stored state. The null photo is then written with a null connection.
            personnePhysique.Photo = null;
            return PersonnePhysiqueDalSql.ModifierPhotoPersonnePhysique(personnePhysique, null);
        }

        public BusinessResult SupprimerPersonnePhysique(Guid idPersonnePhysique, ConnectBase connexion)
        {
            BusinessResult businessResult = new BusinessResult();

            SupprimerPersonnePhysique(idPersonnePhysique, connexion, businessResult);
            
            return businessResult;
        }

        public void SupprimerPersonnePhysique(Guid idPersonnePhysique, ConnectBase connexion, BusinessResult businessResult)
        {
            PersonnePhysiqueDalSql.SupprimerPersonnePhysique(idPersonnePhysique, connexion, businessResult);
        }

        public BusinessResult<PersonnePhysique> LirePersonnePhysique(Guid idPersonnePhysique)
        {
            // The argument order differs between the two layers: this overload takes (connexion,
            // id), while the data-layer call takes (id, connexion).
            return LirePersonnePhysique(null, idPersonnePhysique);
        }

        public BusinessResult<PersonnePhysique> LirePersonnePhysique(ConnectBase connexion, Guid idPersonnePhysique)
        {
            return PersonnePhysiqueDalSql.LirePersonnePhysique(idPersonnePhysique, connexion);
        }

        public BusinessResult<IEnumerable<PersonnePhysique>> LireListePersonnePhysique(IEnumerable<Guid> listeId)
        {
            // The id-list read uses the same data-layer method name as the single read; the
            // IEnumerable<Guid> argument selects the overload.
            return PersonnePhysiqueDalSql.LirePersonnePhysique(listeId, null);
        }

        public BusinessResult<Dictionary<Guid, PersonnePhysique>> LireListePersonnePhysiqueParUtilisateurId(List<Guid> listeUtilisateurId)
        {
            return PersonnePhysiqueDalSql.LireListePersonnePhysiqueParUtilisateurId(listeUtilisateurId);
        }

        public BusinessResult<PersonnePhysique> LirePersonnePhysiqueParUtilisateurId(Guid utilisateurId)
        {
            // This default skips the photo. Use the bool overload or
            // LirePersonnePhysiqueParUtilisateurIdAvecPhoto to load it.
            return LirePersonnePhysiqueParUtilisateurId(null, utilisateurId, false);
        }

        public BusinessResult<PersonnePhysique> LirePersonnePhysiqueParUtilisateurId(Guid utilisateurId, bool chargerPhoto)
        {
            return LirePersonnePhysiqueParUtilisateurId(null, utilisateurId, chargerPhoto);
        }

        public BusinessResult<PersonnePhysique> LirePersonnePhysiqueParUtilisateurId(ConnectBase connexion, Guid utilisateurId, bool chargerPhoto)
        {
            return PersonnePhysiqueDalSql.LirePersonnePhysiqueParUtilisateurId(utilisateurId, chargerPhoto, connexion);
        }

        public BusinessResult<PersonnePhysique> LirePersonnePhysiqueParUtilisateurIdAvecPhoto(Guid utilisateurId)
        {
            return LirePersonnePhysiqueParUtilisateurId(utilisateurId, true);
        }

        /// <summary>
        /// Restitution de la photo non redimensionnée de la personne physique associées à l'utilisateur Id
        /// </summary>
        /// <param name="utilisateurId"></param>
        /// <returns>null si aucune photo</returns>
        public BusinessResult<byte[]> LirePhotoPersonnePhysiqueParUtilisateurId(Guid utilisateurId)
        {
            return PersonnePhysiqueDalSql.LirePhotoPersonnePhysiqueParUtilisateurId(utilisateurId);
        }

        public BusinessResult<Utilisateur> LireUtilisateurDepuisPersonnePhysiqueId(Guid personnePhysiqueId)
        {
            return LireUtilisateurDepuisPersonnePhysiqueId(personnePhysiqueId, null);
        }

        public BusinessResult<Utilisateur> LireUtilisateurDepuisPersonnePhysiqueId(Guid personnePhysiqueId, ConnectBase connexion)
        {
            return PersonnePhysiqueDalSql.LireUtilisateurDepuisPersonnePhysiqueId(personnePhysiqueId, connexion);
        }

        public BusinessResult<Utilisateur> LireUtilisateurDepuisPersonnePhysiqueIdSansApplication(Guid personnePhysiqueId)
        {
            return LireUtilisateurDepuisPersonnePhysiqueIdSansApplication(personnePhysiqueId, null);
        }

        public BusinessResult<Utilisateur> LireUtilisateurDepuisPersonnePhysiqueIdSansApplication(Guid personnePhysiqueId, ConnectBase connexion)
        {
            return PersonnePhysiqueDalSql.LireUtilisateurDepuisPersonnePhysiqueIdSansApplication(personnePhysiqueId, connexion);
        }

        /// <summary>
        /// The repair runs in three phases for one domain. It first clears bad description
        /// references. It then gives every person lacking a description a new address and
        /// description. Finally it reassigns the description id of persons whose reference points
        /// to another one. Each phase is skipped once businessResult reports a failure.
        /// </summary>
        public BusinessResult ReparerPersonnePhysique(int domaineId)
        {
            BusinessResult businessResult = new BusinessResult();

            // If Complete is never called, disposing the scope at the end of the using block rolls
            // back the changes made through connections enlisted in this ambient transaction.
            using (TransactionScope transactionScope = TransactionScopeHelper.GetNewTransactionScope())
            {
                businessResult.Merge(PersonnePhysiqueDalSql.ViderMauvaiseReferenceDescriptionDansPersonnePhysique(domaineId));
                if (businessResult.IsSuccess)
                {
                    // Called with true, this returns the persons of the domain that have no
                    // description reference, each mapped to an int that is passed unchanged to the
                    // two writes below.
                    BusinessResult<Dictionary<Guid, int>> businessResultListePersonnePhysiqueSansReferenceDescription = PersonnePhysiqueDalSql.ListePersonnePhysiqueSansReferenceDescription(true, domaineId);
                    businessResult.Merge(businessResultListePersonnePhysiqueSansReferenceDescription);

                    // The IsSuccess check stops all work for later persons after the first
                    // failure, although the loop still iterates over the remaining keys.
                    foreach (Guid personnePhysiqueId in businessResultListePersonnePhysiqueSansReferenceDescription.Value.Keys)
                    {
                        if (businessResult.IsSuccess)
                        {
                            // The new address carries only a fresh id and the country of the
                            // installed licence.
                            Adresse adresse = new Adresse
                            {
                                Id = Guid.NewGuid(),
                                Pays = ServiceContext.Current.InstalledLicence.Country
                            };

                            AdresseService adresseService = new AdresseService();
                            // A new connection object is created for each address rather than one
                            // being reused across the loop.
                            adresseService.AjouteAdresse(adresse, Lanlavik.Data.ConnectBase.Create(), businessResult);
                            if (businessResult.IsSuccess)
                            {
                                // Ici il n'est pas nécessaire de mettre à jour la vue de recherche rapide car on ne change rien sur les tiers et la vue n'affiche pas l'information modifiée
                                DateTime dateTimeDebutValiditeReference = DateTime.Today;
                                businessResult.Merge(PersonnePhysiqueDalSql.EnregistrerPersonnePhysiqueDescription(personnePhysiqueId, businessResultListePersonnePhysiqueSansReferenceDescription.Value[personnePhysiqueId], adresse.Id, dateTimeDebutValiditeReference));
                                if (businessResult.IsSuccess)
                                {
                                    // This update runs only after the description was created, and
                                    // it reuses the person's int value and the same date.
                                    businessResult.Merge(PersonnePhysiqueDalSql.ModifiePersonnePhysiqueAucuneDescription(personnePhysiqueId, businessResultListePersonnePhysiqueSansReferenceDescription.Value[personnePhysiqueId], dateTimeDebutValiditeReference));
                                }
                            }
                        }
                    }

                    if (businessResult.IsSuccess)
                    {
                        //Récuperation des personnes physiques ayant deja une référence pour le domaine en cours mais ayant un id de referentiel différence
                        BusinessResult<Dictionary<Guid, int>> businessResultListePersonnePhysiqueAvecMauvaiseReferenceDescriptionId = PersonnePhysiqueDalSql.ListePersonnePhysiqueSansReferenceDescription(false, domaineId);
                        businessResult.Merge(businessResultListePersonnePhysiqueAvecMauvaiseReferenceDescriptionId);
                        if (businessResult.IsSuccess)
                        {
                            foreach (Guid personnePhysiqueId in businessResultListePersonnePhysiqueAvecMauvaiseReferenceDescriptionId.Value.Keys)
                            {
                                // On associe l'id de la bonne description afin de ne plus tomber sur le bug
                                businessResult.Merge(PersonnePhysiqueDalSql.ModifiePersonnePhysiqueAucuneDescription(personnePhysiqueId, businessResultListePersonnePhysiqueAvecMauvaiseReferenceDescriptionId.Value[personnePhysiqueId], null));
                            }
                        }
                    }
                }
                if (businessResult.IsSuccess)
                {
                    // The commit happens only when every merged step reported success.
                    transactionScope.Complete();
                }
            }
            return businessResult;
        }

        public BusinessResult ModifierNumeroFiscalAssocie(Dictionary<Guid, string> dicoAssocieIdNumeroFiscal)
        {
            // The dictionary maps each associate id to its numéro fiscal value and is passed as is
            // to the data layer.
            return PersonnePhysiqueDalSql.ModifierNumeroFiscalAssocie(dicoAssocieIdNumeroFiscal);
        }
    }
}
