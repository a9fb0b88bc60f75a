using System;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Data;
using Lanlavik.Rights;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    public class SaisieSurPieceEcritureRulesTests
    {
        // Le fournisseur des écritures : il rend le compte et les paramètres de saisie qu'on lui donne.
        private class FournisseurDevise : RealProxy
        {
            public Compte Compte;
            public ParamSaisieEcritures ParamSaisie;

            public FournisseurDevise() : base(typeof(IFournisseurDonneesEcriture)) { }

            public override IMessage Invoke(IMessage msg)
            {
                var appel = (IMethodCallMessage)msg;
                object resultat;
                switch (appel.MethodName)
                {
                    case "DonnerCompte":
                        resultat = new BusinessResult<Compte> { Value = Compte };
                        break;
                    case "DonnerParamEcriture":
                        resultat = new BusinessResult<ParamSaisieEcritures> { Value = ParamSaisie };
                        break;
                    default:
                        throw new NotSupportedException(appel.MethodName);
                }
                return new ReturnMessage(resultat, null, 0, appel.LogicalCallContext, appel);
            }
        }

        // Cellule devise d'un compte tenu dans la devise de base du dossier : elle est masquée ;
        // celle d'un compte en devise étrangère est affichée.
        [Fact]
        public void DonnerDroitDeviseCellule_CompteEnDeviseDeBase_MasqueLaCellule()
        {
            var fournisseur = new FournisseurDevise { Compte = new Compte { CompteInfosCompl = new CompteInfosCompl { DeviseId = "EUR" } } };
            var regles = new SaisieSurPieceEcritureRules();

            BusinessResult<RightType> droitDeviseBase = regles.DonnerDroitDeviseCellule(Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid(), "EUR",
                (IFournisseurDonneesEcriture)fournisseur.GetTransparentProxy());
            fournisseur.Compte.CompteInfosCompl.DeviseId = "USD";
            BusinessResult<RightType> droitDeviseEtrangere = regles.DonnerDroitDeviseCellule(Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid(), "EUR",
                (IFournisseurDonneesEcriture)fournisseur.GetTransparentProxy());

            Assert.Equal(RightType.Hidden, droitDeviseBase.Value);
            Assert.Equal(RightType.ReadOnly, droitDeviseEtrangere.Value);
        }

        // Taux de change d'une écriture en devise étrangère : modifiable quand aucun taux par
        // défaut n'a été trouvé, verrouillé quand un taux a été trouvé et que sa modification est
        // interdite.
        [Fact]
        public void DonnerDroitTauxChangeCellule_DeviseEtrangereSansTaux_TauxModifiable()
        {
            var fournisseur = new FournisseurDevise { ParamSaisie = new ParamSaisieEcritures { ModificationTauxChangeAutorise = false } };
            var regles = new SaisieSurPieceEcritureRules();

            BusinessResult<RightType> droitSansTaux = regles.DonnerDroitTauxChangeCellule("USD", "EUR", false, (IFournisseurDonneesEcriture)fournisseur.GetTransparentProxy());
            BusinessResult<RightType> droitTauxTrouve = regles.DonnerDroitTauxChangeCellule("USD", "EUR", true, (IFournisseurDonneesEcriture)fournisseur.GetTransparentProxy());

            Assert.Equal(RightType.Update, droitSansTaux.Value);
            Assert.Equal(RightType.ReadOnly, droitTauxTrouve.Value);
        }
    }
}
