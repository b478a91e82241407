// Stand-in for Plugin.Media (not served): the phone's camera and photo gallery, which are one
// folder here, named by MEDIA_FOLDER (a folder under the temp directory when unset).
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Plugin.Media.Abstractions;

namespace Plugin.Media.Abstractions
{
    public class StoreCameraMediaOptions { }

    public class PickMediaOptions { }

    public class MediaFile
    {
        public MediaFile(string path) { Path = path; }

        public string Path { get; }
    }
}

namespace Plugin.Media
{
    public class CrossMedia
    {
        public static CrossMedia Current { get; } = new CrossMedia();

        private static DirectoryInfo Folder =>
            Directory.CreateDirectory(Environment.GetEnvironmentVariable("MEDIA_FOLDER") ?? Path.Combine(Path.GetTempPath(), "media"));

        /// <summary>Takes a photo: a new blank .jpg file in the folder.</summary>
        public Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options)
        {
            var path = Path.Combine(Folder.FullName, $"photo-{DateTime.Now:yyyyMMdd-HHmmss-fffffff}.jpg");
            File.WriteAllBytes(path, new byte[0]);
            return Task.FromResult(new MediaFile(path));
        }

        /// <summary>Picks the newest file in the folder, or null when it holds none (the user backed out).</summary>
        public Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null)
        {
            var newest = Folder.GetFiles().OrderByDescending(f => f.LastWriteTimeUtc).FirstOrDefault();
            return Task.FromResult(newest == null ? null : new MediaFile(newest.FullName));
        }
    }
}
