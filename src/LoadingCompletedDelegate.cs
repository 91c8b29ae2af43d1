/*
 * Handler type called when a load finishes, with its kind.
 */
namespace PriviZo.SDK.COM_InterOP
{
    public delegate void LoadingCompletedDelegate(OlLoadProcessType processType);
}
