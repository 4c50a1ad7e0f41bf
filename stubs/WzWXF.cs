// Stand-in for the host application's cloud-provider SDK (namespace WzWXF): the types that
// Module1's native provider calls name, declared only so that those calls build. The host's
// native side owns these objects; the library reaches them through pointers alone.
namespace WzWXF
{
    internal struct WzCloudSvcProvider
    {
    }

    internal struct IWzCloudSvcProvider2
    {
    }

    internal struct WzCloudItem
    {
    }

    internal struct WzCloudItem2
    {
    }

    internal struct WzWxfCallback
    {
    }

    internal struct WXFDownloadList
    {
    }

    internal struct WXFDownloadList2
    {
    }

    internal struct WXFDownloadList3
    {
    }

    internal struct WXFRangeDownloadList
    {
    }

    internal struct WXFUploadList
    {
    }

    internal struct WXFUploadList2
    {
    }

    internal struct WXFUploadList3
    {
    }

    internal struct WXFSharedList
    {
    }

    internal struct WXFRenameList
    {
    }

    internal struct WXFMoveCopyList
    {
    }

    internal enum WzSvcProviderCaps
    {
    }

    internal enum WzSvcProviderErrors
    {
    }

    internal enum WzSvcProviderIDs
    {
    }

    internal enum WzWizardPageTypes
    {
    }

    internal enum WzOptionsDlgCommandIDs
    {
    }

    internal enum WzOsVersionInfo
    {
    }

    internal enum WzWxfImageSizes
    {
    }

    internal enum WzWxfResourceTypes
    {
    }

    internal enum WzHostAppIDs
    {
    }

    internal enum WzAddDialogActions
    {
    }
}
