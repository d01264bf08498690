// Stand-in for the phone's Microsoft.WindowsMobile.PocketOutlook library, which no registry serves.
// It holds only the constructors that lista calls; nothing is sent or stored.
namespace Microsoft.WindowsMobile.PocketOutlook
{
    public class OutlookSession
    {
    }

    public class EmailMessage
    {
    }
}
