// Stand-in for Plugin.Permissions (not served): the phone's permission prompts. Each permission's
// status lives in memory and is not granted until asked; a request grants all it asks for, as a
// user tapping Allow would.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Plugin.Permissions.Abstractions;

namespace Plugin.Permissions.Abstractions
{
    public enum Permission { Camera, Storage }

    public enum PermissionStatus { Unknown, Granted }
}

namespace Plugin.Permissions
{
    public class CrossPermissions
    {
        public static CrossPermissions Current { get; } = new CrossPermissions();

        private readonly Dictionary<Permission, PermissionStatus> statuses = new Dictionary<Permission, PermissionStatus>();

        public Task<PermissionStatus> CheckPermissionStatusAsync(Permission permission)
        {
            statuses.TryGetValue(permission, out var status);
            return Task.FromResult(status);
        }

        public Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync(params Permission[] permissions)
        {
            foreach (var permission in permissions)
            {
                statuses[permission] = PermissionStatus.Granted;
            }
            return Task.FromResult(permissions.ToDictionary(p => p, p => statuses[p]));
        }
    }
}
