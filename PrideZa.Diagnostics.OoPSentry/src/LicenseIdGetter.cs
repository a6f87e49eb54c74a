/*
 * Implements ILicenseIdGetter and always returns an empty string as the license id.
 */
namespace PrideZa.Diagnostics.OoPSentry
{
    internal class LicenseIdGetter : PrideZa.Diagnostics.Internal.ILicenseIdGetter
    {
        public string GetLicenseId()
        {
           return "";
        }
    }
}
