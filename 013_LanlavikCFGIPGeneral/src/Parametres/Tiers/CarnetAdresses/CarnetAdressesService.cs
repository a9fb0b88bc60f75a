/*
 * Builds an address book of third parties by gathering associates, contacts, clients, client
 * partners and shared third parties into one list, then removing duplicates. All of these reads
 * share one data-access session, and it is completed only when every read succeeded. The paged
 * read and the call-count read both rebuild the whole list and work in blocks of 2000 entries.
 * Partners are mapped to address-book entries, with their title looked up and their full name
 * composed.
 */
namespace Lanlavik.CFGIP.General.Parametres.Tiers.CarnetAdresses
{
    using Lanlavik.CFGIP.Common;
    using Lanlavik.CFGIP.General.Rules.Parametres.CarnetAdresses;
    using Lanlavik.CFGIP.General.Rules.Tiers;
    using Lanlavik.CFGIP.General.Tiers.Partenaires;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;

    public class CarnetAdressesService : ServiceBase, ICarnetAdressesService
    {
        public BusinessResult<List<TiersCarnetAdresses>> LireListeCarnetAdresses(CriteresListeCarnetAdresses criteresListeCarnetAdresses)
        {
            return LireListeCarnetAdresses(criteresListeCarnetAdresses, null);
        }

        public BusinessResult<List<TiersCarnetAdresses>> LireListeCarnetAdresses(CriteresListeCarnetAdresses criteresListeCarnetAdresses, ConnectBase connexion)
        {
            // The result starts as an empty list, and each section below appends to it. Every
            // section first checks res.IsSuccess, so the first failure merged in skips all later
            // reads.
            var res = DalHelper.GetInstanceList<TiersCarnetAdresses>();

            using (var session = new CFGIPDataAccessSession(connexion, res))
            {
                //Liste tiers Associé
                if (res.IsSuccess
                    && (!criteresListeCarnetAdresses.TypeTiers.HasValue
                       || criteresListeCarnetAdresses.TypeTiers.Value.HasFlag(TypeTiers.Associe)))
                {
                    // Each category is read through session.Connection, so every read shares the
                    // session's connection. A null TypeTiers selects the associate, contact,
                    // client and partner categories.
                    var associeService = new Lanlavik.CFGIP.General.Tiers.AssociationEntrepriseService();
                    var resultAssocie = associeService.LireListeAssocie(session.Connection, criteresListeCarnetAdresses);
                    res.Merge(resultAssocie);
                    if (res.IsSuccess && resultAssocie.Value != null)
                    {
                        res.Value.AddRange(resultAssocie.Value);
                    }
                }

                //Liste tiers Contact
                if (res.IsSuccess
                    && (!criteresListeCarnetAdresses.TypeTiers.HasValue
                       || criteresListeCarnetAdresses.TypeTiers.Value.HasFlag(TypeTiers.Contact)))
                {
                    var contactService = new Lanlavik.CFGIP.General.Tiers.ContactService();
                    var resultContact = contactService.LireListeContact(session.Connection, criteresListeCarnetAdresses);
                    res.Merge(resultContact);
                    if (res.IsSuccess && resultContact.Value != null)
                    {
                        res.Value.AddRange(resultContact.Value);
                    }
                }


                //Liste tiers Client
                if (res.IsSuccess
                    && (!criteresListeCarnetAdresses.TypeTiers.HasValue
                       || criteresListeCarnetAdresses.TypeTiers.Value.HasFlag(TypeTiers.Client)))
                {
                    var clientService = new Lanlavik.CFGIP.General.Tiers.ClientService();
                    var resultClient = clientService.LireListeClientPourCarnetAdresses(session.Connection, criteresListeCarnetAdresses);
                    res.Merge(resultClient);
                    if (res.IsSuccess && resultClient.Value != null)
                    {
                        res.Value.AddRange(resultClient.Value);
                    }
                }


                //Liste tiers Partenaire
                if (res.IsSuccess
                    && (!criteresListeCarnetAdresses.TypeTiers.HasValue
                       || criteresListeCarnetAdresses.TypeTiers.Value.HasFlag(TypeTiers.Partenaire)))
                {
                    //On récupère les partenaires qui ont saisi un email => on considère que ce sont des "partenaires-utilisateurs", les autres paternaires ont une affiliation
                    var criteresPartenaire = new CriteresPartenaire();
                    // The same criteria object is reused for every client below, with only
                    // IdClient changing between iterations. MontrerDansListes is the inverse of
                    // VoirTiers.
                    criteresPartenaire.Denomination = criteresListeCarnetAdresses.Nom;
                    criteresPartenaire.Telephone = criteresListeCarnetAdresses.Telephone;
                    criteresPartenaire.EMail = criteresListeCarnetAdresses.Email;
                    criteresPartenaire.MontrerDansListes = !criteresListeCarnetAdresses.VoirTiers;
                    //Liste des partenaires des clients en fonction des critères
                    if (criteresListeCarnetAdresses.ListeTiers != null)
                    {
                        // Partners are read once per listed tiers id, so when ListeTiers is null
                        // no partners are added, even if the Partenaire flag is set.
                        foreach (Guid g in criteresListeCarnetAdresses.ListeTiers)
                        {
                            criteresPartenaire.IdClient = g;

                            var partenaireService = new PartenaireService();
                            var resultPartenaire = partenaireService.LireListePartenaires(session.Connection, criteresPartenaire);
                            res.Merge(resultPartenaire);
                            if (res.IsSuccess && resultPartenaire.Value != null)
                            {
                                // Each kept partner is converted one by one, and each conversion
                                // may trigger its own title lookup.
                                res.Value.AddRange(resultPartenaire.Value.Where(item => !string.IsNullOrEmpty(item.Coordonnees.Email)).Select(item => ConvertitPartenaireEnTiersCarnetAdresses(item)));
                            }
                        }
                    }
                }

                //Liste tiers Client commun
                if (res.IsSuccess
                    && criteresListeCarnetAdresses.TypeTiers.HasValue
                    && criteresListeCarnetAdresses.TypeTiers.Value.HasFlag(TypeTiers.TousEtAutres))
                {
                    // Unlike the other sections, this one runs only when TypeTiers is set and
                    // includes TousEtAutres, so a null TypeTiers never reads it.
                    var tiersService = new Lanlavik.CFGIP.General.Tiers.TiersService();
                    var resultTiers = tiersService.LireListeTiersPourCarnetAdresses(session.Connection, criteresListeCarnetAdresses);
                    res.Merge(resultTiers);
                    if (res.IsSuccess && resultTiers.Value != null)
                    {
                        res.Value.AddRange(resultTiers.Value);
                    }
                }

                if (res.IsSuccess)
                {
                    // The session is completed only when every read succeeded. On failure, it is
                    // disposed without Complete and the partial list is returned as it stands.
                    session.Complete();

                    //P-00110865 : Monitoring : critical violation la requête nécessite du parallélisme avec la clause distinct
                    if (res.Value != null)
                        res.Value = res.Value.Distinct(new TiersCarnetAdressesComparer()).ToList();
                }


            }

            return res;
        }

        /// <summary>
        /// Returns at most 2000 entries starting at idAPartirDe, and sets idSuivant to the first id
        /// of the next block, or to Guid.Empty when this block is the last. The full list is read
        /// again on every call.
        /// </summary>
        public BusinessResult<List<TiersCarnetAdresses>> LireListeCarnetAdressesParBloc(CriteresListeCarnetAdresses criteresListeCarnetAdresses, Guid idAPartirDe, out Guid idSuivant)
        {

            idSuivant = new Guid();
            var res = new BusinessResult<List<TiersCarnetAdresses>>();
            res.Value = new List<TiersCarnetAdresses>();

            var resListe = this.LireListeCarnetAdresses(criteresListeCarnetAdresses);
            res.Merge(resListe);

            if (res.IsSuccess && resListe.Value != null)
            {
                // The list is sorted with Guid.CompareTo, and the count below uses the same
                // comparison, so positions and counts agree with each other.
                resListe.Value.Sort(delegate(TiersCarnetAdresses t1, TiersCarnetAdresses t2)
                {
                    return t1.Id.CompareTo(t2.Id);
                });

                int iPos = 0;
                // This counts the entries whose id is at or above the start id. With 4500 entries
                // and an empty start id, every entry counts, giving 4500.
                int iNombreAApartirDe = resListe.Value.Count(t => t.Id.CompareTo(idAPartirDe) >= 0);//avant fin de bloc c'est IdSuivant
                // With an empty idAPartirDe, the page starts at index 0. Otherwise, if the id is no
                // longer in the list, the page starts at the first id above it.
                if (!idAPartirDe.IsNullOrEmpty())
                {

                    //Recherche position passé en paramêtre
                    iPos = resListe.Value.FindIndex((t) => t.Id == idAPartirDe);
                    // When the start id is missing, Count minus that count gives the index of the
                    // first id above it. In the sorted list, every id at or above it lies at the
                    // end.
                    if (iPos < 0)
                        iPos = resListe.Value.Count - iNombreAApartirDe;
                }

                //Position position retournée
                res.Value.AddRange(resListe.Value.GetRange(iPos, Math.Min(2000, iNombreAApartirDe)));
                // Worked example with 4500 entries: the first call returns indexes 0 to 1999 and
                // idSuivant is the id at index 2000. The second call returns indexes 2000 to 3999,
                // and idSuivant becomes the id at 4000. The third call returns 500 entries and
                // leaves idSuivant as Guid.Empty.
                if (iNombreAApartirDe > 2000)
                    idSuivant = resListe.Value[iPos + 2000].Id;
            }
            return res;
        }

        public BusinessResult<int> LireNombresAppelsServices(CriteresListeCarnetAdresses criteresListeCarnetAdresses)
        {
            var result = new BusinessResult<int>();
            // The whole list is built only to count it. The read uses a null connection, like the
            // paged read.
            var resultList = LireListeCarnetAdresses(criteresListeCarnetAdresses);

            result.Merge(resultList);

            if (result.IsSuccess && resultList.Value != null)
            {
                // This gives the number of 2000-entry blocks, rounded up. For example, 4500
                // entries give 3, 2000 give 1, and an empty list gives 0.
                var nombreAppelMobileCarnetAdresse = Convert.ToInt32(System.Math.Ceiling((double)resultList.Value.Count / 2000d));
                result.Value = nombreAppelMobileCarnetAdresse;

            }

            return result;

        }

        /// <summary>
        /// Partner addresses store the town as Commune, and it is copied into Ville. The id is
        /// kept, so the entry can be matched against other tiers.
        /// </summary>
        public static TiersCarnetAdresses ConvertitPartenaireEnTiersCarnetAdresses(PartenaireCFGIP partenaire)
        {
            TiersCarnetAdresses resultat = new TiersCarnetAdresses();
            resultat.CodePostal = partenaire.Adresse.CodePostal;
            resultat.Email = partenaire.Coordonnees.Email;
            resultat.Id = partenaire.Id;
            resultat.TelFixe = partenaire.Coordonnees.TelephoneFixe;
            resultat.TelPortable = partenaire.Coordonnees.TelephonePortable;
            resultat.Ville = partenaire.Adresse.Commune; //En CFGIP on a Ville UI -> Commune en PERSONNE

            //Table de titre
            Titre leTitre;
            // With no title id, a blank Titre is used and its LibelleListe is passed as it stands.
            // The lookup is called with no connection, unlike the reads inside the session.
            if (partenaire.Titre.HasValue)
                leTitre = new ParametresTiersService().LireTitre(new Titre { Id = partenaire.Titre.Value }).Value;
            else leTitre = new Titre();


            // A private person's full name combines the title label, last name and first name. For
            // any other type of denomination, the company name is used with an empty first name.
            if (partenaire.TypeDenomination == TypeDenomination.Particulier)//Personne
                resultat.NomComplet = new TiersRules().GenereNomComplet(leTitre.LibelleListe, partenaire.Nom, partenaire.Prenom).Value;
            else
                resultat.NomComplet = new TiersRules().GenereNomComplet(leTitre.LibelleListe, partenaire.Denomination, string.Empty).Value;

            return resultat;
        }
    }
}
