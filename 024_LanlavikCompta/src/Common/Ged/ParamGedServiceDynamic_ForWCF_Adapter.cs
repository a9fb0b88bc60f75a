/*
 * Implements IParamGedService on the client side by forwarding each call unchanged to the
 * IParamGedServiceDynamic_ForWCF instance exposed as InnerInterface by ServiceProxyBase, and
 * returning its result and BusinessResult. Every method has the same shape. BeforeCall runs with
 * the method's own name, then a loop invokes the inner operation. On any exception,
 * OnExceptionCall decides whether to try again, and AfterCall runs with the same name in a finally
 * block. The retry counter is a local, so separate calls, including concurrent ones, do not share
 * a retry count.
 */
#pragma warning disable CS1591
#pragma warning restore CS1591

using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using System;
using System.Collections.Generic;
using System.ServiceModel;


namespace Lanlavik.Compta.Common.Ged {

    /// <summary>
    /// Each operation is virtual, so a derived proxy can override one. The override then replaces
    /// the whole body, including the BeforeCall, retry and AfterCall steps.
    /// </summary>
    public class ParamGedServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IParamGedServiceDynamic_ForWCF>, IParamGedService {

        /// <summary>
        /// All four arguments go straight to ServiceProxyBase, and the constructor adds no state of
        /// its own. How the endpoint name and configuration file become a working channel is
        /// decided there.
        /// </summary>
        public ParamGedServiceDynamic_ForWCF_Adapter(String endpointConfigurationName, String wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) { }
        /// <summary>
        /// BeforeCall runs once per public call, before the first attempt and not before each
        /// retry. The finally block pairs it with exactly one AfterCall, whether the call returns
        /// or the last exception escapes.
        /// </summary>
        public virtual ParamGedEtat ChargerParamGedEtat(Boolean chargerEtatDetails, out BusinessResult br) {
            this.BeforeCall("ChargerParamGedEtat");
            try {
                // Counts failed attempts for this call only. The first failure reaches
                // OnExceptionCall as 0, the second as 1, and so on.
                Int32 numberOfRetry = 0;
                // The loop has no bound of its own. It leaves only through the return after a
                // successful inner call or through the rethrow when OnExceptionCall returns false.
                while (true) {
                    try {
                        // br is assigned by the inner call when it completes. If an exception
                        // propagates out of this method, the caller never reads br, so no default
                        // is set here.
                        ParamGedEtat result = InnerInterface.ChargerParamGedEtat(chargerEtatDetails, out br);
                        return result;
                    } catch (Exception e) {
                        // A bare throw rethrows the caught exception with its original stack
                        // trace. Wrapping or replacing it here would change what callers catch.
                        if (OnExceptionCall(e, numberOfRetry)) numberOfRetry++;
                        else throw;
                    }
                }
            } finally {
                this.AfterCall("ChargerParamGedEtat");
            }
        }
        /// <summary>
        /// Same pattern as ChargerParamGedEtat, with the origin passed through as
        /// origineParametragre.
        /// </summary>
        public virtual ParamGedEtat ChargerParamGedEtatParOrigine(EnumOrigineParametrage origineParametragre, Boolean chargerEtatDetails, out BusinessResult br) {
            this.BeforeCall("ChargerParamGedEtatParOrigine");
            try {
                Int32 numberOfRetry = 0;
                while (true) {
                    try {
                        // Both arguments are resent unchanged on every retry. Nothing is
                        // recomputed between attempts.
                        ParamGedEtat result = InnerInterface.ChargerParamGedEtatParOrigine(origineParametragre, chargerEtatDetails, out br);
                        return result;
                    } catch (Exception e) {
                        if (OnExceptionCall(e, numberOfRetry)) numberOfRetry++;
                        else throw;
                    }
                }
            } finally {
                this.AfterCall("ChargerParamGedEtatParOrigine");
            }
        }
        /// <summary>
        /// Loads detail rows for one origin and one type-detail identifier. An empty Guid is
        /// forwarded like any other value, with no check here.
        /// </summary>
        public virtual List<ParamGedEtatDetail> ChargerListeParamGedEtatDetail(EnumOrigineParametrage origineParametragre, Guid idParamGedTypeEtatDetail, out BusinessResult br) {
            this.BeforeCall("ChargerListeParamGedEtatDetail");
            try {
                Int32 numberOfRetry = 0;
                while (true) {
                    try {
                        // The list comes from the inner interface and is returned as is. This
                        // adapter neither copies nor filters it, and a null result stays null.
                        List<ParamGedEtatDetail> result = InnerInterface.ChargerListeParamGedEtatDetail(origineParametragre, idParamGedTypeEtatDetail, out br);
                        return result;
                    } catch (Exception e) {
                        if (OnExceptionCall(e, numberOfRetry)) numberOfRetry++;
                        else throw;
                    }
                }
            } finally {
                this.AfterCall("ChargerListeParamGedEtatDetail");
            }
        }
        /// <summary>
        /// Void operations leave the loop with a bare return once the inner call succeeds, so a
        /// retry happens only after that call threw.
        /// </summary>
        public virtual void EnregistrerParamGedEtat(ParamGedEtat paramGedEtat, out BusinessResult br) {
            this.BeforeCall("EnregistrerParamGedEtat");
            try {
                Int32 numberOfRetry = 0;
                while (true) {
                    try {
                        // The same paramGedEtat reference is passed on each attempt, so a retried
                        // save sends the object in whatever state it is in at that moment.
                        InnerInterface.EnregistrerParamGedEtat(paramGedEtat, out br);
                        return ;
                    } catch (Exception e) {
                        if (OnExceptionCall(e, numberOfRetry)) numberOfRetry++;
                        else throw;
                    }
                }
            } finally {
                this.AfterCall("EnregistrerParamGedEtat");
            }
        }
        /// <summary>
        /// The two Nullable parameters are forwarded as they are. A null action or
        /// confirmationUtilisateur reaches the inner interface untouched, as do null strings for
        /// the two section codes.
        /// </summary>
        public virtual void EnregistrerDonneesParamGedEtat(Guid idParamGedEtat, EnumOrigineParametrage origineParametrage, String codeSectionPdf, Nullable<EnumTypeAction> action, Nullable<Boolean> confirmationUtilisateur, String codeSectionPublication, out BusinessResult br) {
            this.BeforeCall("EnregistrerDonneesParamGedEtat");
            try {
                Int32 numberOfRetry = 0;
                while (true) {
                    try {
                        // All six inputs go over together in one call. A retry resends the full
                        // set rather than only part of it.
                        InnerInterface.EnregistrerDonneesParamGedEtat(idParamGedEtat, origineParametrage, codeSectionPdf, action, confirmationUtilisateur, codeSectionPublication, out br);
                        return ;
                    } catch (Exception e) {
                        if (OnExceptionCall(e, numberOfRetry)) numberOfRetry++;
                        else throw;
                    }
                }
            } finally {
                this.AfterCall("EnregistrerDonneesParamGedEtat");
            }
        }
        /// <summary>
        /// Saves a single type-detail item attached to the given state identifier and origin.
        /// </summary>
        public virtual void EnregistrerParamGedTypeEtatDetail(ParamGedTypeEtatDetail paramGedTypeEtatDetail, Guid idParamGedEtat, EnumOrigineParametrage origineParametrage, out BusinessResult br) {
            this.BeforeCall("EnregistrerParamGedTypeEtatDetail");
            try {
                Int32 numberOfRetry = 0;
                while (true) {
                    try {
                        // The item and its owning identifier travel in one call. On retry both are
                        // sent again exactly as received.
                        InnerInterface.EnregistrerParamGedTypeEtatDetail(paramGedTypeEtatDetail, idParamGedEtat, origineParametrage, out br);
                        return ;
                    } catch (Exception e) {
                        if (OnExceptionCall(e, numberOfRetry)) numberOfRetry++;
                        else throw;
                    }
                }
            } finally {
                this.AfterCall("EnregistrerParamGedTypeEtatDetail");
            }
        }
        /// <summary>
        /// List form of EnregistrerParamGedTypeEtatDetail. An empty or null list is forwarded
        /// without a check, and the whole list goes in one call.
        /// </summary>
        public virtual void EnregistrerListeParamGedTypeEtatDetail(List<ParamGedTypeEtatDetail> listeParamGedTypeEtatDetail, Guid idParamGedEtat, EnumOrigineParametrage origineParametrage, out BusinessResult br) {
            this.BeforeCall("EnregistrerListeParamGedTypeEtatDetail");
            try {
                Int32 numberOfRetry = 0;
                while (true) {
                    try {
                        // One inner call per attempt means a retry resends every element of the
                        // list, not only those after a failure point.
                        InnerInterface.EnregistrerListeParamGedTypeEtatDetail(listeParamGedTypeEtatDetail, idParamGedEtat, origineParametrage, out br);
                        return ;
                    } catch (Exception e) {
                        if (OnExceptionCall(e, numberOfRetry)) numberOfRetry++;
                        else throw;
                    }
                }
            } finally {
                this.AfterCall("EnregistrerListeParamGedTypeEtatDetail");
            }
        }
        /// <summary>
        /// Each ParamGedEtatDetail key is paired with a Guid value. The dictionary is passed whole,
        /// with no per-entry work in this adapter.
        /// </summary>
        public virtual void EnregistrerListeParamGedEtatDetail(Dictionary<ParamGedEtatDetail, Guid> dicParamGedEtatDetail, EnumOrigineParametrage origineParametrage, out BusinessResult br) {
            this.BeforeCall("EnregistrerListeParamGedEtatDetail");
            try {
                Int32 numberOfRetry = 0;
                while (true) {
                    try {
                        // Key lookup semantics inside the dictionary depend on
                        // ParamGedEtatDetail's equality. This adapter only hands the instance on.
                        InnerInterface.EnregistrerListeParamGedEtatDetail(dicParamGedEtatDetail, origineParametrage, out br);
                        return ;
                    } catch (Exception e) {
                        if (OnExceptionCall(e, numberOfRetry)) numberOfRetry++;
                        else throw;
                    }
                }
            } finally {
                this.AfterCall("EnregistrerListeParamGedEtatDetail");
            }
        }
        /// <summary>
        /// Deletes by identifier and origin. The result of the operation is reported only through
        /// br, since nothing is returned.
        /// </summary>
        public virtual void SupprimerParamGedEtat(Guid idParamGedEtat, EnumOrigineParametrage origineParametrage, out BusinessResult br) {
            this.BeforeCall("SupprimerParamGedEtat");
            try {
                Int32 numberOfRetry = 0;
                while (true) {
                    try {
                        // On a retry the same delete request is issued again with the same
                        // identifier.
                        InnerInterface.SupprimerParamGedEtat(idParamGedEtat, origineParametrage, out br);
                        return ;
                    } catch (Exception e) {
                        if (OnExceptionCall(e, numberOfRetry)) numberOfRetry++;
                        else throw;
                    }
                }
            } finally {
                this.AfterCall("SupprimerParamGedEtat");
            }
        }
        /// <summary>
        /// Deletes several type-detail entries in one call. The identifier list is forwarded as
        /// received, duplicates included.
        /// </summary>
        public virtual void SupprimerListeParamGedTypeEtatDetail(List<Guid> listeIdParamGedTypeEtatDetail, EnumOrigineParametrage origineParametrage, out BusinessResult br) {
            this.BeforeCall("SupprimerListeParamGedTypeEtatDetail");
            try {
                Int32 numberOfRetry = 0;
                while (true) {
                    try {
                        // As with the other list operations, every attempt sends the complete
                        // list.
                        InnerInterface.SupprimerListeParamGedTypeEtatDetail(listeIdParamGedTypeEtatDetail, origineParametrage, out br);
                        return ;
                    } catch (Exception e) {
                        if (OnExceptionCall(e, numberOfRetry)) numberOfRetry++;
                        else throw;
                    }
                }
            } finally {
                this.AfterCall("SupprimerListeParamGedTypeEtatDetail");
            }
        }
        /// <summary>
        /// Same shape as SupprimerListeParamGedTypeEtatDetail, but for state detail identifiers.
        /// </summary>
        public virtual void SupprimerListeParamGedEtatDetail(List<Guid> listeIdParamGedEtatDetail, EnumOrigineParametrage origineParametrage, out BusinessResult br) {
            this.BeforeCall("SupprimerListeParamGedEtatDetail");
            try {
                Int32 numberOfRetry = 0;
                while (true) {
                    try {
                        // The identifiers and origin are resent unchanged if OnExceptionCall asks
                        // for another attempt.
                        InnerInterface.SupprimerListeParamGedEtatDetail(listeIdParamGedEtatDetail, origineParametrage, out br);
                        return ;
                    } catch (Exception e) {
                        if (OnExceptionCall(e, numberOfRetry)) numberOfRetry++;
                        else throw;
                    }
                }
            } finally {
                this.AfterCall("SupprimerListeParamGedEtatDetail");
            }
        }
        /// <summary>
        /// Takes no input besides the out parameter. The ParamGedEtat produced by the inner call is
        /// returned directly to the caller.
        /// </summary>
        public virtual ParamGedEtat BasculerParamGedEtatStandardVersParamPerso(out BusinessResult br) {
            this.BeforeCall("BasculerParamGedEtatStandardVersParamPerso");
            try {
                Int32 numberOfRetry = 0;
                while (true) {
                    try {
                        // A retry repeats the whole inner operation. The caller receives only the
                        // result of the attempt that succeeded.
                        ParamGedEtat result = InnerInterface.BasculerParamGedEtatStandardVersParamPerso(out br);
                        return result;
                    } catch (Exception e) {
                        if (OnExceptionCall(e, numberOfRetry)) numberOfRetry++;
                        else throw;
                    }
                }
            } finally {
                this.AfterCall("BasculerParamGedEtatStandardVersParamPerso");
            }
        }
        /// <summary>
        /// Looks up state parametrisation data by state code, origin and type code, all forwarded
        /// without validation.
        /// </summary>
        public virtual ParamGedDonneesEtat ObtenirDonneesParametrageEtat(String codeEtat, EnumOrigineParametrage origineEtat, String codeTypeEtat, out BusinessResult br) {
            this.BeforeCall("ObtenirDonneesParametrageEtat");
            try {
                Int32 numberOfRetry = 0;
                while (true) {
                    try {
                        // The ParamGedDonneesEtat instance is returned as received, or null if the
                        // inner call returns null.
                        ParamGedDonneesEtat result = InnerInterface.ObtenirDonneesParametrageEtat(codeEtat, origineEtat, codeTypeEtat, out br);
                        return result;
                    } catch (Exception e) {
                        if (OnExceptionCall(e, numberOfRetry)) numberOfRetry++;
                        else throw;
                    }
                }
            } finally {
                this.AfterCall("ObtenirDonneesParametrageEtat");
            }
        }
        /// <summary>
        /// Plaquette counterpart of ChargerParamGedEtat. It has no flag parameter and only the out
        /// result.
        /// </summary>
        public virtual ParamGedPlaquette ChargerParamGedPlaquette(out BusinessResult br) {
            this.BeforeCall("ChargerParamGedPlaquette");
            try {
                Int32 numberOfRetry = 0;
                while (true) {
                    try {
                        // Result and br come from one inner call. No extra loading or checking
                        // happens here.
                        ParamGedPlaquette result = InnerInterface.ChargerParamGedPlaquette(out br);
                        return result;
                    } catch (Exception e) {
                        if (OnExceptionCall(e, numberOfRetry)) numberOfRetry++;
                        else throw;
                    }
                }
            } finally {
                this.AfterCall("ChargerParamGedPlaquette");
            }
        }
        /// <summary>
        /// Same as ChargerParamGedPlaquette, with an explicit origin passed through as
        /// origineParametragre.
        /// </summary>
        public virtual ParamGedPlaquette ChargerParamGedPlaquetteParOrigine(EnumOrigineParametrage origineParametragre, out BusinessResult br) {
            this.BeforeCall("ChargerParamGedPlaquetteParOrigine");
            try {
                Int32 numberOfRetry = 0;
                while (true) {
                    try {
                        // The origin value is sent unchanged on each attempt.
                        ParamGedPlaquette result = InnerInterface.ChargerParamGedPlaquetteParOrigine(origineParametragre, out br);
                        return result;
                    } catch (Exception e) {
                        if (OnExceptionCall(e, numberOfRetry)) numberOfRetry++;
                        else throw;
                    }
                }
            } finally {
                this.AfterCall("ChargerParamGedPlaquetteParOrigine");
            }
        }
        /// <summary>
        /// Saves a whole ParamGedPlaquette object. Like the other saves, it reports its outcome
        /// only through br.
        /// </summary>
        public virtual void EnregistrerParamGedPlaquette(ParamGedPlaquette paramGedPlaquette, out BusinessResult br) {
            this.BeforeCall("EnregistrerParamGedPlaquette");
            try {
                Int32 numberOfRetry = 0;
                while (true) {
                    try {
                        // The same paramGedPlaquette reference is sent on each attempt.
                        InnerInterface.EnregistrerParamGedPlaquette(paramGedPlaquette, out br);
                        return ;
                    } catch (Exception e) {
                        if (OnExceptionCall(e, numberOfRetry)) numberOfRetry++;
                        else throw;
                    }
                }
            } finally {
                this.AfterCall("EnregistrerParamGedPlaquette");
            }
        }
        /// <summary>
        /// Unlike EnregistrerDonneesParamGedEtat, the data arrives as one ParamGedDonneesPlaquette
        /// object rather than as separate fields.
        /// </summary>
        public virtual void EnregistrerDonneesParamGedPlaquette(Guid idParamGedPlaquette, EnumOrigineParametrage origineParametrage, ParamGedDonneesPlaquette donnees, out BusinessResult br) {
            this.BeforeCall("EnregistrerDonneesParamGedPlaquette");
            try {
                Int32 numberOfRetry = 0;
                while (true) {
                    try {
                        // The donnees object is passed by reference as received. A null value is
                        // not checked here.
                        InnerInterface.EnregistrerDonneesParamGedPlaquette(idParamGedPlaquette, origineParametrage, donnees, out br);
                        return ;
                    } catch (Exception e) {
                        if (OnExceptionCall(e, numberOfRetry)) numberOfRetry++;
                        else throw;
                    }
                }
            } finally {
                this.AfterCall("EnregistrerDonneesParamGedPlaquette");
            }
        }
        /// <summary>
        /// Saves one plaquette detail under the given plaquette identifier and origin.
        /// </summary>
        public virtual void EnregistrerParamGedPlaquetteDetail(ParamGedPlaquetteDetail paramGedPlaquetteDetail, Guid idParamGedPlaquette, EnumOrigineParametrage origineParametrage, out BusinessResult br) {
            this.BeforeCall("EnregistrerParamGedPlaquetteDetail");
            try {
                Int32 numberOfRetry = 0;
                while (true) {
                    try {
                        // Detail, parent identifier and origin are resent together on every retry.
                        InnerInterface.EnregistrerParamGedPlaquetteDetail(paramGedPlaquetteDetail, idParamGedPlaquette, origineParametrage, out br);
                        return ;
                    } catch (Exception e) {
                        if (OnExceptionCall(e, numberOfRetry)) numberOfRetry++;
                        else throw;
                    }
                }
            } finally {
                this.AfterCall("EnregistrerParamGedPlaquetteDetail");
            }
        }
        /// <summary>
        /// List form of EnregistrerParamGedPlaquetteDetail. The whole list goes in a single call
        /// per attempt.
        /// </summary>
        public virtual void EnregistrerListeParamGedPlaquetteDetail(List<ParamGedPlaquetteDetail> listeParamGedPlaquetteDetail, Guid idParamGedPlaquette, EnumOrigineParametrage origineParametrage, out BusinessResult br) {
            this.BeforeCall("EnregistrerListeParamGedPlaquetteDetail");
            try {
                Int32 numberOfRetry = 0;
                while (true) {
                    try {
                        // The list is forwarded as is, whether it is empty, null or holds repeated
                        // items.
                        InnerInterface.EnregistrerListeParamGedPlaquetteDetail(listeParamGedPlaquetteDetail, idParamGedPlaquette, origineParametrage, out br);
                        return ;
                    } catch (Exception e) {
                        if (OnExceptionCall(e, numberOfRetry)) numberOfRetry++;
                        else throw;
                    }
                }
            } finally {
                this.AfterCall("EnregistrerListeParamGedPlaquetteDetail");
            }
        }
        /// <summary>
        /// Deletes a plaquette by identifier and origin, following the same pattern as
        /// SupprimerParamGedEtat.
        /// </summary>
        public virtual void SupprimerParamGedPlaquette(Guid idParamGedPlaquette, EnumOrigineParametrage origineParametrage, out BusinessResult br) {
            this.BeforeCall("SupprimerParamGedPlaquette");
            try {
                Int32 numberOfRetry = 0;
                while (true) {
                    try {
                        // A retried delete sends the same identifier and origin again.
                        InnerInterface.SupprimerParamGedPlaquette(idParamGedPlaquette, origineParametrage, out br);
                        return ;
                    } catch (Exception e) {
                        if (OnExceptionCall(e, numberOfRetry)) numberOfRetry++;
                        else throw;
                    }
                }
            } finally {
                this.AfterCall("SupprimerParamGedPlaquette");
            }
        }
        /// <summary>
        /// Deletes several plaquette detail entries. The identifier list is passed whole.
        /// </summary>
        public virtual void SupprimerListeParamGedPlaquetteDetail(List<Guid> listeIdParamGedPlaquetteDetail, EnumOrigineParametrage origineParametrage, out BusinessResult br) {
            this.BeforeCall("SupprimerListeParamGedPlaquetteDetail");
            try {
                Int32 numberOfRetry = 0;
                while (true) {
                    try {
                        // Every attempt carries the complete identifier list.
                        InnerInterface.SupprimerListeParamGedPlaquetteDetail(listeIdParamGedPlaquetteDetail, origineParametrage, out br);
                        return ;
                    } catch (Exception e) {
                        if (OnExceptionCall(e, numberOfRetry)) numberOfRetry++;
                        else throw;
                    }
                }
            } finally {
                this.AfterCall("SupprimerListeParamGedPlaquetteDetail");
            }
        }
        /// <summary>
        /// Plaquette counterpart of BasculerParamGedEtatStandardVersParamPerso. It takes no input
        /// besides br.
        /// </summary>
        public virtual ParamGedPlaquette BasculerParamGedPlaquetteStandardVersParamPerso(out BusinessResult br) {
            this.BeforeCall("BasculerParamGedPlaquetteStandardVersParamPerso");
            try {
                Int32 numberOfRetry = 0;
                while (true) {
                    try {
                        // The returned ParamGedPlaquette comes straight from the successful
                        // attempt.
                        ParamGedPlaquette result = InnerInterface.BasculerParamGedPlaquetteStandardVersParamPerso(out br);
                        return result;
                    } catch (Exception e) {
                        if (OnExceptionCall(e, numberOfRetry)) numberOfRetry++;
                        else throw;
                    }
                }
            } finally {
                this.AfterCall("BasculerParamGedPlaquetteStandardVersParamPerso");
            }
        }
        /// <summary>
        /// Looks up plaquette parametrisation data by code and origin. Unlike the state version, no
        /// type code is taken.
        /// </summary>
        public virtual ParamGedDonneesPlaquette ObtenirDonneesParametragePlaquette(String codePlaquette, EnumOrigineParametrage originePlaquette, out BusinessResult br) {
            this.BeforeCall("ObtenirDonneesParametragePlaquette");
            try {
                Int32 numberOfRetry = 0;
                while (true) {
                    try {
                        // Code and origin go through unchanged, and a null code is forwarded as
                        // null.
                        ParamGedDonneesPlaquette result = InnerInterface.ObtenirDonneesParametragePlaquette(codePlaquette, originePlaquette, out br);
                        return result;
                    } catch (Exception e) {
                        if (OnExceptionCall(e, numberOfRetry)) numberOfRetry++;
                        else throw;
                    }
                }
            } finally {
                // The name given to AfterCall is a literal that must match the BeforeCall literal
                // above. Renaming an operation therefore means editing both strings.
                this.AfterCall("ObtenirDonneesParametragePlaquette");
            }
        }
    }
}
