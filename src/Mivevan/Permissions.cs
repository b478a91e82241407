/*
 * Checks the camera and storage permission status through the Plugin.Permissions cross-platform
 * API and asks the user only for the ones not yet granted. The work is exposed to F# callers as an
 * async workflow rather than a Task, so it can be composed inside F# async expressions.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;

namespace Mivevan
{
    public static class Permissions
    {
        /// <summary>
        /// Delay defers the call, so nothing runs at type initialization, and every start of the
        /// workflow builds a fresh task that re-checks current statuses.
        /// </summary>
        private static readonly FSharpAsync<Unit> PermissionWorkflow =
            ExtraTopLevelOperators.DefaultAsyncBuilder.Delay(
                FSharpFunc<Unit, FSharpAsync<Unit>>.FromConverter(_ => FSharpAsync.AwaitTask(RequestMissingPermissionsAsync())));

        /// <summary>Async workflow that requests the camera and storage permissions that are not granted yet</summary>
        public static FSharpAsync<Unit> permissionCE
        {
            get { return PermissionWorkflow; }
        }

        private static async Task RequestMissingPermissionsAsync()
        {
            var cameraStatus = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Camera);
            var storageStatus = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Storage);

            var missing = new List<Permission>();
            if (cameraStatus != PermissionStatus.Granted)
            {
                missing.Add(Permission.Camera);
            }
            if (storageStatus != PermissionStatus.Granted)
            {
                missing.Add(Permission.Storage);
            }

            await CrossPermissions.Current.RequestPermissionsAsync(missing.ToArray());
        }
    }
}
