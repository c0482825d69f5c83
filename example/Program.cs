#:project ../src/Plugin.csproj
// Plays the game's part: BepInEx loads the plug-in, then the game spawns an item and runs frames.
using GarlaTro.HuntGaunt;
using UnityEngine;

new GameObject("BepInEx").AddComponent<HuntGauntPlugin>();
OtherLoader.OtherLoader.BundlePaths.ForEach(p => Console.WriteLine("Bundle: " + p));

GameObject item = new GameObject("Item");
GameObject grip = new GameObject("Grip", item);
grip.AddComponent<Collider>();
item.AddComponent<BloodBondSR>();
AudioSource loop = item.AddComponent<AudioSource>();
loop.loop = true;
item.AddComponent<AudioStopWhenDone>();
item.AddComponent<AutoDestructWhenDone>();
while (item)
{
    Time.Step(0.5f);
    Console.WriteLine($"t={Time.time}: {item.name}, {grip.name}, loop playing: {loop.isPlaying}, item there: {(bool)item}");
}
