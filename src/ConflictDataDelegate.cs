/*
 * Handler type for a clash: the item loaded earlier, then the new one.
 */
namespace PriviZo.SDK.COM_InterOP
{
    public delegate void ConflictDataDelegate(object loadedData, object conflictData);
}
