namespace Lanlavik.EInvoicing.Entities.API
{
    /// <summary>Informations for connect with JWT</summary>
    public class AuthenticationCreateResponse
    {
        /// <summary> Public appelation defined who the creating </summary>
        public string PublicKey { get; set; }

        /// <summary> Secret code (like a password) for connection with JWT</summary>
        public string SecretWord { get; set; }
    }
}
