// Stand-ins for BepInEx and Stratum, the host's libraries.
using System.Collections;

namespace BepInEx
{
    /// <summary>
    /// The constructor ignores its arguments in this stub, unlike BepInEx, whose attribute keeps
    /// them as its GUID, Name and Version properties.
    /// </summary>
    public class BepInPlugin : Attribute { public BepInPlugin(string guid, string name, string version) { } }
    public class BepInDependency : Attribute { public BepInDependency(string guid) { } }
}

namespace Stratum
{
    public struct Empty;

    public interface IStageContext<TRet>
    {
        Func<FileInfo, TRet> this[(string, string) loader] { get; }
    }

    public class StageContext<TRet> : Dictionary<(string, string), Func<FileInfo, TRet>>, IStageContext<TRet>;

    public abstract class StratumPlugin
    {
        public const string PluginGuid = "stratum";

        protected DirectoryInfo Resources => new(GetType().Assembly.Location + "/../resources");

        public abstract void OnSetup(IStageContext<Empty> ctx);

        public abstract IEnumerator OnRuntime(IStageContext<IEnumerator> ctx);
    }
}

namespace Stratum.Jobs
{
    public class AssetPipeline<TRet>(DirectoryInfo root)
    {
        private readonly List<(string, string, string)> _assets = [];

        public AssetPipeline<TRet> AddAsset(string plugin, string loader, string path)
        {
            _assets.Add((plugin, loader, path));
            return this;
        }

        public IEnumerator Run(IStageContext<TRet> ctx)
        {
            foreach (var (plugin, loader, path) in _assets)
                yield return ctx[(plugin, loader)](root.GetFiles(path).Single());
        }
    }
}
