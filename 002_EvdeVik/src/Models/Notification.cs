using System;
using System.Collections.Generic;
using CommunityToolkit.Mvvm.ComponentModel;

#if ANDROID
using Android;
#endif

namespace EvdeVik.Models
{
    /// <summary>
    /// Permission to post notifications
    /// </summary>
    public class Notification : Microsoft.Maui.ApplicationModel.Permissions.BasePlatformPermission
    {
#if ANDROID
        public override (string androidPermission, bool isRuntime)[] RequiredPermissions => 
             OperatingSystem.IsAndroidVersionAtLeast(33) ? 
                new List<(string androidPermission, bool isRuntime)>{
                    (Android.Manifest.Permission.PostNotifications, true)
                }.ToArray() : null;
#endif
    }
}
