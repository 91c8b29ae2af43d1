/*
 * Handler type for progress: items done so far, then the total.
 */
namespace PriviZo.SDK.COM_InterOP
{
    public delegate void LoadingProgressDelegate(int current, int total);
}
