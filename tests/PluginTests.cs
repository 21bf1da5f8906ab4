/*
 * Starting the plug-in through AddComponent, which runs its Awake, must load
 * Assets.MainAssetBundle and register GnarpyBodyReplacement for the Gnarpy suit, and that
 * replacement's model must come from the bundle.
 */
using ModelReplacement;
using UnityEngine;
using Xunit;

public class PluginTests
{
    [Fact]
    public void LoadingThePluginLoadsTheBundleAndRegistersGnarpy()
    {
        new GameObject().AddComponent<Plugin>();

        Assert.NotNull(Assets.MainAssetBundle);
        Assert.Equal(typeof(GnarpyBodyReplacement), ModelReplacementAPI.SuitModelReplacements["Gnarpy"]);
    }

    [Fact]
    public void GnarpyGetsItsPrefabFromTheBundleLoadedOnce()
    {
        new GameObject().AddComponent<Plugin>();
        var bundle = Assets.MainAssetBundle;
        // A second call must keep the bundle that is already loaded.
        Assets.PopulateAssets();
        Assert.Same(bundle, Assets.MainAssetBundle);

        var replacement = new GameObject().AddComponent<GnarpyBodyReplacement>();

        Assert.Equal("prefab-id-v1_avtr_e386706f-1fb9-42e5-9e84-bbdb2b7dcc45_1585358455", replacement.replacementModel.name);
    }
}
