using System.IO;
using GarlaTro.HuntGaunt;
using UnityEngine;
using Xunit;

// One class: the tests share the stand-in's clock.
public class Tests
{
    [Fact]
    public void PluginRegistersGauntFromItsFolder()
    {
        new GameObject("BepInEx").AddComponent<HuntGauntPlugin>();
        string folder = Path.GetDirectoryName(typeof(HuntGauntPlugin).Assembly.Location);
        Assert.Equal(new[] { Path.Combine(folder, "gaunt") }, OtherLoader.OtherLoader.BundlePaths);
    }

    [Fact]
    public void LoopStopsDelayPlusDurationAfterLastEnable()
    {
        GameObject item = new GameObject("Item");
        AudioSource src = item.AddComponent<AudioSource>();
        src.loop = true;
        AudioStopWhenDone stop = item.AddComponent<AudioStopWhenDone>();
        Time.Step(0.5f);
        // Set before the disable and enable pair; the asserts then require the sound to be playing
        // 0.5 s after the re-enable, and both it and the component to be stopped 1 s after.
        stop.Delay = -5f;
        stop.enabled = false;
        stop.enabled = true;
        Time.Step(0.5f);
        Assert.True(src.isPlaying);
        Time.Step(0.5f);
        Assert.False(src.isPlaying || stop.enabled);
    }

    [Fact]
    public void ItemGoesOnceNothingActiveUnderItPlays()
    {
        GameObject item = new GameObject("Item");
        ParticleSystem sparks = new GameObject("Sparks", item).AddComponent<ParticleSystem>();
        GameObject hidden = new GameObject("Hidden", item);
        hidden.AddComponent<AudioSource>().Play();
        // The hidden source is playing but inactive, so it must not keep the item alive.
        hidden.SetActive(false);
        item.AddComponent<AutoDestructWhenDone>();
        Time.Step(0.5f);
        Assert.True(item);
        sparks.Play();
        Time.Step(0.5f);
        Assert.True(item);
        sparks.Stop();
        // This source is active and playing, yet the test expects the item to be gone, so sources
        // added after the component are not counted.
        new GameObject("Late", item).AddComponent<AudioSource>().Play();
        Time.Step(0.5f);
        Assert.False(item);
    }

    [Fact]
    public void EveryColliderObjectTakesTheAmmoName()
    {
        GameObject item = new GameObject("Item");
        GameObject hidden = new GameObject("Hidden", item);
        hidden.AddComponent<Collider>();
        hidden.SetActive(false);
        GameObject plain = new GameObject("Plain", item);
        item.AddComponent<BloodBondSR>();
        // No Time.Step is needed, because the renaming happens when the component is added, and it
        // reaches the inactive collider object too.
        Assert.Equal("Ammo_69_CashMoney_D100(Clone)", item.name);
        Assert.Equal(item.name, hidden.name);
        Assert.Equal("Plain", plain.name);
    }
}
