/*
 * The kind of load passed to LoadingCompleted; Import is the only one.
 */
namespace PriviZo.SDK.COM_InterOP
{
    public enum OlLoadProcessType
    {
        Import
    }
}
