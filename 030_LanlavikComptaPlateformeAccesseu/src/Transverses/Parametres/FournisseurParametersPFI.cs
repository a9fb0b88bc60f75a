/*
 * Returns the PFI file exchange timeout, taken from the service parameters when a service context
 * is active and from the client parameters otherwise.
 */
namespace Lanlavik.Compta.Plateforme.Accesseurs.Transverses.Parametres
{
    public static class FournisseurParametersPFI
    {
        public static int GetTimeoutEchangesFichiersPFI()
        {
            if (Lanlavik.Progiciel.ServiceModel.ServiceContext.Current != null)
            {
                // An unset value falls back to the property's declared default, which is cast to
                // int and so must hold a boxed integer.
                if (ParametersPFI.Default.Service.TimeoutEchangesFichiersPFI != null)
                    return ParametersPFI.Default.Service.TimeoutEchangesFichiersPFI.Value;
                return (int)ParametersPFI.Default.Service.TimeoutEchangesFichiersPFIProperty.DefaultValue;
            }
            else
            {
                if (ParametersPFI.Default.Client.TimeoutEchangesFichiersPFI != null)
                    return ParametersPFI.Default.Client.TimeoutEchangesFichiersPFI.Value;
                return (int)ParametersPFI.Default.Client.TimeoutEchangesFichiersPFIProperty.DefaultValue;
            }
        }
    }
}
