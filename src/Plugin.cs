using System.Collections;
using BepInEx;
using Stratum;
using Stratum.Jobs;

/// <summary>
/// BepInEx plugin that registers the high definition items.
/// </summary>
[BepInPlugin(PluginInfo.GUID, PluginInfo.NAME, PluginInfo.VERSION)]
[BepInDependency(StratumPlugin.PluginGuid)]
public sealed class Plugin : StratumPlugin
{
    /// <summary>
    /// Called by the framework during setup.
    /// </summary>
    /// <param name="ctx">The setup context object.</param>
    public override void OnSetup(IStageContext<Empty> ctx)
    {
    }

    /// <summary>
    /// Called by the framework during runtime.
    /// </summary>
    /// <param name="ctx">The runtime context object.</param>
    public override IEnumerator OnRuntime(IStageContext<IEnumerator> ctx)
    {
        var pipeline = new AssetPipeline<IEnumerator>(Resources);
        BuildItemDataPipeline(pipeline);
        BuildLateItemPipeline(pipeline);
        return pipeline.Run(ctx);
    }

    /// <summary>
    /// Adds the item data assets to the loader's pipeline.
    /// </summary>
    /// <param name="pipeline">The asset pipeline object.</param>
    internal void BuildItemDataPipeline(AssetPipeline<IEnumerator> pipeline)
    {
        // Both assets use the "item_data" stage of the loader under the same loader id, so they
        // register as regular item data. Changing the loader id or stage name would stop them
        // being picked up there.
        pipeline
            .AddAsset("h3vr.otherloader", "item_data", "highdef_ball")
            .AddAsset("h3vr.otherloader", "item_data", "highdef_box");
    }

    /// <summary>
    /// Adds the late-loaded item assets to the loader's pipeline.
    /// </summary>
    /// <param name="pipeline">The asset pipeline object.</param>
    internal void BuildLateItemPipeline(AssetPipeline<IEnumerator> pipeline)
    {
        // These go to the "item_first_late" stage, so the late_ assets load after the item data
        // stage has run.
        pipeline
            .AddAsset("h3vr.otherloader", "item_first_late", "late_highdef_ball")
            .AddAsset("h3vr.otherloader", "item_first_late", "late_highdef_box");
    }
}
