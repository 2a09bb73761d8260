// Stand-in for the Squirrel.Windows update framework and its update server, which are not served here.
// It makes no network call and finds no release to apply.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Squirrel
{
    public class ReleaseEntry
    {
    }

    public class UpdateInfo
    {
        public List<ReleaseEntry> ReleasesToApply { get; } = new List<ReleaseEntry>();
    }

    public class UpdateManager : IDisposable
    {
        public UpdateManager(string urlOrPath)
        {
        }

        public Task<UpdateInfo> CheckForUpdate()
        {
            return Task.FromResult(new UpdateInfo());
        }

        public Task DownloadReleases(IEnumerable<ReleaseEntry> releasesToDownload)
        {
            return Task.FromResult(0);
        }

        public Task<string> ApplyReleases(UpdateInfo updateInfo)
        {
            return Task.FromResult("");
        }

        public static void RestartApp()
        {
        }

        public void Dispose()
        {
        }
    }
}
