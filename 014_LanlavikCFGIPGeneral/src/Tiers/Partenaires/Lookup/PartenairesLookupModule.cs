using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Parametres.Tiers.Lookup;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;

namespace Lanlavik.CFGIP.General.Tiers.Partenaires.Lookup
{
	/// <summary>
	/// Classe gérant le lookup pour les partenaires CFGIP
	/// </summary>
	public class PartenairesLookupModule : UICustomLookupModule<PartenairesLookupModule, PartenaireCFGIP, PartenaireCFGIPView, Guid, PartenairesParams, PartenairesParamsView>
	{
		/// <summary>
		/// Initialise le lookup par défaut (type de partenaire).
		/// </summary>
		/// <param name="sender">Lookup qui initialise les criteres.</param>
		/// <param name="e">Evenement d'initialisation.</param>
		private static void TypePartenaire_Initialize(object sender, InitializeLookupModuleEventArgs<TypePartenaireParams> e)
		{
			// Every type lookup opened from this screen's TypePartenaire criterion gets this flag
			// set before it loads.
			e.Params.OuvertureDansListePartenaires = true;
		}

		/// <summary>
		/// Constructeur.
		/// </summary>
		static PartenairesLookupModule()
		{
			// A static constructor runs once per AppDomain, so this handler is attached a single
			// time and shared by every instance of this lookup.
			UILookupModuleBase<TypePartenaireLookupModule, EntiteTypePartenaire, EntiteTypePartenaireView, Nullable<TypePartenaire>, TypePartenaireParams, EntityViewBase<TypePartenaireParams>>.
				LookupEvents[PartenairesParamsView.TypePartenaireProperty].Initialize += new EventHandler<InitializeLookupModuleEventArgs<TypePartenaireParams>>(TypePartenaire_Initialize);
		}
		
		/// <summary>
		/// Méthode chargée de déterminer l'entité correspondante à l'identifiant de type Guid.
		/// </summary>
		/// <param name="key">Identifiant du partenaire.</param>
		/// <returns>Le partenaire correspondant à l'identifiant.</returns>
		protected override PartenaireCFGIP KeyToEntity(Guid key)
		{
			BusinessResult<PartenaireCFGIP> resultatService = InstanceFor<PartenairesBusinessDataProvider>(PartenairesBusinessDataProvider.DefaultDescription).LirePartenaire(key);
			// When the service result fails the check, the caller gets null instead of a partner.
			if (CheckBusinessResult(resultatService))
			{
				return resultatService.Value;
			}

			return null;
		}

		/// <summary>
		/// Méthode chargée de lire les entités représentées.
		/// </summary>
		/// <returns>La liste des partenaires.</returns>
		protected override IEnumerable<PartenaireCFGIP> LoadEntities()
		{
			BusinessResult<List<PartenaireCFGIP>> resultatService = InstanceFor<PartenairesBusinessDataProvider>(PartenairesBusinessDataProvider.DefaultDescription).LireListePartenaire();
			// When the service result fails the check, execution falls through to the final return
			// null.
			if (CheckBusinessResult(resultatService))
			{
				//Si on ne connait pas la liste des partenaires à exclure (autrement dit, si l'entity est null), on renvoit la liste des partenaires telle quelle
				if (this.Params.Entity == null)
				{
					return resultatService.Value;
				}
				//Sinon, on peut appliquer des filtres sur la liste
				else
				{
					//On initialise une liste d'entrée pour appliquer des filtres sur les éléments
					IEnumerable<PartenaireCFGIP> listeFiltree = resultatService.Value;

					// A null or empty id list puts no limit on ids. Otherwise only partners whose
					// Id is in the list are kept.
					if (!this.Params.Entity.ListePartenaireId.IsNullOrEmpty())
					{
						//On récupère directement depuis le service la liste des partenaires. On filtre éventuellement sur ces informations
						listeFiltree = listeFiltree.Where(item => Params.Entity.ListePartenaireId.Contains(item.Id));
					}

					if (Params.Entity.TypePartenaire != null)
					{
						// Keeps only partners whose type is exactly the requested type. The flag
						// test alone would also accept combined values.
						listeFiltree = listeFiltree.Where(x => x.TypePartenaire.HasValue && x.TypePartenaire.Value.HasFlag(Params.Entity.TypePartenaire) && x.TypePartenaire == Params.Entity.TypePartenaire);
					}

					// Case-insensitive substring match under the current culture, on either Nom or
					// Denomination. For example, "dup" matches a Nom of "Dupont". A null Nom or
					// Denomination simply does not match.
					if (!String.IsNullOrEmpty(Params.Entity.Nom))
					{
						//On utilise que des éléments en majuscules et on compare si le nom du partenaire contient ce qui est rentré pour filtrer la liste
						listeFiltree = listeFiltree.Where(item => (item.Nom != null && item.Nom.ToUpper(CultureInfo.CurrentCulture).Contains(Params.Entity.Nom.ToUpper(CultureInfo.CurrentCulture)))
																|| (item.Denomination != null && item.Denomination.ToUpper(CultureInfo.CurrentCulture).Contains(Params.Entity.Nom.ToUpper(CultureInfo.CurrentCulture))));
					}

					// Partners with MontrerDansListe false are dropped unless hidden partners were
					// explicitly requested.
					if (!Params.Entity.VoirPartenairesMasques)
					{
						//Si ça ne veut pas dire qu'on a le droit de les voir, on ne prend dans la liste d'entrée que ceux qui sont utilisables
						listeFiltree = listeFiltree.Where(item => item.MontrerDansListe == true);
					}

					// A partner with no Immatriculation is excluded whenever the tax approval
					// filter is on.
					if (Params.Entity.UtiliseVisaFiscal)
					{
						listeFiltree = listeFiltree.Where(item => item.Immatriculation != null && item.Immatriculation.VisaFiscal == true);
					}

					//Si on veut filtrer sur les partenaires autorisés, on fait un switch pour comparer avec le contenu de TypePartenaire
					if (Params.TypesPartenairesAccessibles.HasValue)
					{
						// Each TypePartenaire is mapped to the flag of the same name in
						// TypesPartenairesAutorises. A partner whose type is null, or has no case
						// here, is always dropped. Adding a partner type therefore needs a new
						// case, or those partners disappear from the filtered list.
						listeFiltree = listeFiltree.Where(item =>
						{
							switch (item.TypePartenaire)
							{
								case TypePartenaire.EntrepriseInformatique:
									if (Params.TypesPartenairesAccessibles.Value.HasFlag(TypesPartenairesAutorises.EntrepriseInformatique))
										return true;
									break;
								case TypePartenaire.Souscripteur:
									if (Params.TypesPartenairesAccessibles.Value.HasFlag(TypesPartenairesAutorises.Souscripteur))
										return true;
									break;
								case TypePartenaire.Client:
									if (Params.TypesPartenairesAccessibles.Value.HasFlag(TypesPartenairesAutorises.Client))
										return true;
									break;
								case TypePartenaire.Fournisseur:
									if (Params.TypesPartenairesAccessibles.Value.HasFlag(TypesPartenairesAutorises.Fournisseur))
										return true;
									break;
								case TypePartenaire.CentreExploitation:
									if (Params.TypesPartenairesAccessibles.Value.HasFlag(TypesPartenairesAutorises.CentreExploitation))
										return true;
									break;
								case TypePartenaire.Banque:
									if (Params.TypesPartenairesAccessibles.Value.HasFlag(TypesPartenairesAutorises.Banque))
										return true;
									break;
								case TypePartenaire.Tiers:
									if (Params.TypesPartenairesAccessibles.Value.HasFlag(TypesPartenairesAutorises.Tiers))
										return true;
									break;
								case TypePartenaire.Transporteur:
									if (Params.TypesPartenairesAccessibles.Value.HasFlag(TypesPartenairesAutorises.Transporteur))
										return true;
									break;
								case TypePartenaire.ApporteurAffaire:
									if (Params.TypesPartenairesAccessibles.Value.HasFlag(TypesPartenairesAutorises.ApporteurAffaire))
										return true;
									break;
								case TypePartenaire.Assurance:
									if (Params.TypesPartenairesAccessibles.Value.HasFlag(TypesPartenairesAutorises.Assurance))
										return true;
									break;
								case TypePartenaire.Mutualite:
									if (Params.TypesPartenairesAccessibles.Value.HasFlag(TypesPartenairesAutorises.Mutualite))
										return true;
									break;
								case TypePartenaire.Societe:
									if (Params.TypesPartenairesAccessibles.Value.HasFlag(TypesPartenairesAutorises.Societe))
										return true;
									break;
								case TypePartenaire.ExploitantAgricole:
									if (Params.TypesPartenairesAccessibles.Value.HasFlag(TypesPartenairesAutorises.ExploitantAgricole))
										return true;
									break;
								case TypePartenaire.ProprietaireFoncier:
									if (Params.TypesPartenairesAccessibles.Value.HasFlag(TypesPartenairesAutorises.ProprietaireFoncier))
										return true;
									break;
								case TypePartenaire.Cdiaaf:
									if (Params.TypesPartenairesAccessibles.Value.HasFlag(TypesPartenairesAutorises.Cdiaaf))
										return true;
									break;
								case TypePartenaire.AssociationCommerciale:
									if (Params.TypesPartenairesAccessibles.Value.HasFlag(TypesPartenairesAutorises.AssociationCommerciale))
										return true;
									break;
								case TypePartenaire.Outreau:
									if (Params.TypesPartenairesAccessibles.Value.HasFlag(TypesPartenairesAutorises.Outreau))
										return true;
									break;
								case TypePartenaire.Administration:
									if (Params.TypesPartenairesAccessibles.Value.HasFlag(TypesPartenairesAutorises.Administration))
										return true;
									break;
								case TypePartenaire.AutreCentreExploitation:
									if (Params.TypesPartenairesAccessibles.Value.HasFlag(TypesPartenairesAutorises.AutreCentreExploitation))
										return true;
									break;
								case TypePartenaire.HebergementTiers:
									if (Params.TypesPartenairesAccessibles.Value.HasFlag(TypesPartenairesAutorises.HebergementTiers))
										return true;
									break;
								case TypePartenaire.GroupeAutomatique:
									if (Params.TypesPartenairesAccessibles.Value.HasFlag(TypesPartenairesAutorises.GroupeAutomatique))
										return true;
									break;
								case TypePartenaire.Mandataire:
									if (Params.TypesPartenairesAccessibles.Value.HasFlag(TypesPartenairesAutorises.Mandataire))
										return true;
									break;
								case TypePartenaire.Mandant:
									if (Params.TypesPartenairesAccessibles.Value.HasFlag(TypesPartenairesAutorises.Mandant))
										return true;
									break;
								case TypePartenaire.Demandeur:
									if (Params.TypesPartenairesAccessibles.Value.HasFlag(TypesPartenairesAutorises.Demandeur))
										return true;
									break;
								case TypePartenaire.Receveur:
									if (Params.TypesPartenairesAccessibles.Value.HasFlag(TypesPartenairesAutorises.Receveur))
										return true;
									break;
								case TypePartenaire.Cadastre:
									if (Params.TypesPartenairesAccessibles.Value.HasFlag(TypesPartenairesAutorises.Cadastre))
										return true;
									break;
								case TypePartenaire.Edi:
									if (Params.TypesPartenairesAccessibles.Value.HasFlag(TypesPartenairesAutorises.Edi))
										return true;
									break;
							}
							return false;
						});
					}

					//On génère une nouvelle liste qu'on va trier et qu'on retourne comme résultat du filtre (grid)
					List<PartenaireCFGIP> listeTrieeRetour = listeFiltree.ToList();
					// The sort runs on the materialized list, so every filter above is evaluated
					// before PartenaireComparer runs.
					listeTrieeRetour.Sort(new PartenaireComparer());

					return listeTrieeRetour;
				}
			}

			// Reached only when the service result fails the check.
			return null;
		}

		/// <summary>
		/// Méthode chargée de convertir la vue en texte.
		/// </summary>
		/// <param name="view">Vue à convertir.</param>
		/// <returns>Le code du partenaire.</returns>
		protected override string ViewToText(PartenaireCFGIPView view)
		{
			return view.Entity.Code;
		}

		/// <summary>
		/// Méthode chargée de réinitialiser les filtres.
		/// </summary>
		public override void ClearFilters()
		{
			base.ClearFilters();
			Params.Nom = string.Empty;
			// The type filter is reset only when the user may change it. A type imposed with
			// read-only rights survives a clear.
			if (Params.TypePartenaireModifiableRightType == RightType.Update)
			{
				Params.TypePartenaire = null;
			}
			Params.VoirPartenairesMasques = false;
		}

		/// <summary>
		/// Méthode chargée à la fois d'instancier un nouveau partenaire et de vérifier la validité de la donnée inconnue (le texte entré est-il bien un code qui existe?).
		/// </summary>
		/// <param name="text">Texte entré.</param>
		/// <returns>Le partenaire s'il est valide, sinon renvoit une erreur de lookup.</returns>
		protected override PartenaireCFGIP UnknownValueToNewEntity(string text)
		{
			// An empty entry is not an error; it yields no partner.
			if (string.IsNullOrEmpty(text))
			{
				return null;
			}

			// The full partner list is read again here, so this check ignores the list filters
			// applied in LoadEntities.
			BusinessResult<List<PartenaireCFGIP>> listeTier = InstanceFor<PartenairesBusinessDataProvider>(PartenairesBusinessDataProvider.DefaultDescription).LireListePartenaire();

			if (CheckBusinessResult(listeTier))
			{
				if (listeTier.Value != null)
				{
					// On filtre la liste des partenaires sur le code du partenaire entré.
					PartenaireCFGIP partenaireFiltre = listeTier.Value.Where(part => part.Code.Equals(text)).FirstOrDefault();

					// S'il n'y a pas de partenaire correspondant à ce code pour le centre d'exploitation en cours, cela signifie soit que le code est mauvais, soit que le partenaire correspondant
					// n'est pas rattaché au centre d'exploitation.
					if (partenaireFiltre == null)
					{
						// On affiche un message d'erreur de lookup.
						CheckBusinessError(BusinessErrorKinds.Lookup.LookupBase, "CFGIP.General.Tiers.Partenaires.PartenairesLookupModule.PartenaireInexistant", text);

						//On doit retourner nouvelle instance de partenaire CFGIP (sinon le lookup va finir en erreur)
						return new PartenaireCFGIP();
					}

					//Si l'entity est null, ça signifie que le lookup est un lookup d'initialisation. On ne peut pas effectuer de vérification sur les paramètres de lookup on renvoit donc null.
					if (this.Params.Entity == null)
					{
						// With no lookup criteria, a partner whose code exists is accepted without
						// the hidden, type and tax approval checks.
						return null;
					}

					// Les partenaires masqués sont visibles dans les informations générales des partenaires, essayer d'utiliser un partenaire masqué dans les partenaires projetés est impossible.
					// Du coup si l'UI envoie VoirPartenairesMasques false et qu'on a le droit de les voir, c'est que ce n'est pas un partenaire qu'on a le droit d'utiliser
					if (!partenaireFiltre.MontrerDansListe && Params != null)
					{
						if (Params.VoirPartenairesMasques.HasValue)
						{
							// A hidden partner is rejected only when hidden partners are not shown
							// and the user has read-only rights on that option.
							if (!Params.VoirPartenairesMasques.Value && Params.VoirPartenairesMasquesRightType == RightType.ReadOnly)
							{
								// On affiche un message d'erreur de lookup.
								CheckBusinessError(BusinessErrorKinds.Lookup.LookupBase, "CFGIP.General.Tiers.Partenaires.PartenairesLookupModule.PartenaireNonUtilisable", text);

								//On doit retourner nouvelle instance de partenaire CFGIP (sinon le lookup va finir en erreur)
								return new PartenaireCFGIP();
							}
						}
					}

					//Si on attend un CEC et que le partenaire n'en est pas un, on renvoit l'erreur
					if (partenaireFiltre.TypePartenaire.HasValue)
					{
						// Rejects a partner that is not an operating centre when the criteria fix
						// the type to CentreExploitation with read-only rights.
						if (partenaireFiltre.TypePartenaire != TypePartenaire.CentreExploitation && Params != null)
						{
							if (Params.TypePartenaire.HasValue)
							{
								if (Params.TypePartenaire.Value == TypePartenaire.CentreExploitation && Params.TypePartenaireModifiableRightType == RightType.ReadOnly)
								{
									// On affiche un message d'erreur de lookup.
									CheckBusinessError(BusinessErrorKinds.Lookup.LookupBase, "CFGIP.General.Tiers.Partenaires.PartenairesLookupModule.PasPartenaireCEC", text);

									//On doit retourner nouvelle instance de partenaire CFGIP (sinon le lookup va finir en erreur)
									return new PartenaireCFGIP();
								}
							}
						}
					}

					//Ou en sens inverse, si c'est un CEC et que ce CEC demande un VisaFiscal, on renvoit l'erreur
					if (partenaireFiltre.TypePartenaire.HasValue)
					{
						// An operating centre is rejected under that same fixed type whenever the
						// tax approval option is set to true.
						if (partenaireFiltre.TypePartenaire == TypePartenaire.CentreExploitation && Params != null)
						{
							if (Params.TypePartenaire.HasValue)
							{
								if (Params.TypePartenaire.Value == TypePartenaire.CentreExploitation && Params.TypePartenaireModifiableRightType == RightType.ReadOnly)
								{
									if (Params.UtiliseVisaFiscal.HasValue)
									{
										if (Params.UtiliseVisaFiscal.Value)
										{
											// On affiche un message d'erreur de lookup.
											CheckBusinessError(BusinessErrorKinds.Lookup.LookupBase, "CFGIP.General.Tiers.Partenaires.PartenairesLookupModule.PartenaireCECNonVisaFiscal", text);

											//On doit retourner nouvelle instance de partenaire CFGIP (sinon le lookup va finir en erreur)
											return new PartenaireCFGIP();
										}
									}
								}
							}
						}
					}
				}
			}

			// Null is also the result when the service result fails the check or the list is null.
			return null;
		}
	}
}
