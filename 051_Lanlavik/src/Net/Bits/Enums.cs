/*
 * BITS authentication schemes and targets; values start at 1 and count up, so Passport is 5 and
 * Proxy is 2.
 */
namespace Lanlavik.Net.Bits
{
    public enum AuthenticationScheme
    {
        Basic = 1, // BG_AUTH_SCHEME_BASIC
        Digest, // BG_AUTH_SCHEME_DIGEST
        Ntlm, // BG_AUTH_SCHEME_NTLM
        Negotiate, // BG_AUTH_SCHEME_NEGOTIATE
        Passport // BG_AUTH_SCHEME_PASSPORT
    }
    
    public enum AuthenticationTarget
    {
        Server = 1, // BG_AUTH_TARGET_SERVER
        Proxy  // BG_AUTH_TARGET_PROXY
    }
}
