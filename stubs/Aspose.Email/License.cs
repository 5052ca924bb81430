// Replacement for the Aspose.Email library (see README): the replacement has nothing to unlock.
namespace Aspose.Email
{
    public sealed class License
    {
        public void SetLicense(string licenseName)
        {
        }
    }
}
