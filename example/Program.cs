// Plays the host's part: the loader starts the plug-in, then a player puts on each suit named on the command line.
using ModelReplacement;
using UnityEngine;

new GameObject().AddComponent<Plugin>();
foreach (var suit in args)
{
    var model = ModelReplacementAPI.SuitModelReplacements.TryGetValue(suit, out var type)
        ? ((BodyReplacementBase)new GameObject().AddComponent(type)).replacementModel
        : null;
    System.Console.WriteLine(suit + ": " + (model == null ? "no model" : model.name));
}
