/*
 * Holds three distinct internal integer constants, 100 through 102, shared across the assembly.
 */
namespace Uctovnictvo
{
    internal static class AddressWindowCodes
    {
        internal const int ADRESAROKNO_BTNNAVRAT = 102;
        internal const int ADRESAROKNO_BTNVYBER = 101;
        internal const int ADRESAROKNO_LISTADRESY = 100;
    }
}
