/*
 * Device permission kinds: camera, location when in use, photos, storage read and storage write.
 */
namespace EvdeVik.Models
{
    public enum PermissionType
    {
        Camera,
        LocationWhenInUse,
        Photos,
        StorageRead,
        StorageWrite,
    }
}
