// Stand-in for the product's licence check. There is no key to check against here: it refuses every
// licence file, and no licence is ever installed, so the program always runs as the free edition.
namespace CaltaTor.Licensing
{
    public static class LicenseCheck
    {
        public static bool IsLicenseInstalled()
        {
            return false;
        }

        public static bool ImportLicense(string path)
        {
            return false;
        }
    }
}
