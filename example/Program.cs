// Plays Unity's part: creates the scene's scripts, runs their lifecycle, and takes each input
// line as a button click: "Script.Method arg...", e.g. "inAap.Purchase coin_pack1".
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

AdsManager ads = new GameObject().AddComponent<AdsManager>();
new GameObject().AddComponent<HomeManager>();
new GameObject().AddComponent<inAap>();
ads.OnRewardedVideoCallBack += (reward, type) => Console.WriteLine("Rewarded video: " + reward + " " + type);
ads.OnPurchaseSucceedCallBack += sku => Console.WriteLine("Purchase succeeded: " + sku);

string line;
while ((line = Console.ReadLine()) != null)
{
    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    string[] names = words.Length > 0 ? words[0].Split('.') : new string[0];
    Type type = names.Length == 2 ? typeof(AdsManager).Assembly.GetTypes().FirstOrDefault(t => t.Name == names[0]) : null;
    MethodInfo method = type?.GetMethods().FirstOrDefault(m => m.Name == names[1] && m.GetParameters().Length == words.Length - 1);
    object script = method == null || method.IsStatic ? null : UnityEngine.Object.FindObjectOfType(type);
    if (method == null || !method.IsStatic && script == null)
    {
        Console.WriteLine("No such click: " + line);
        continue;
    }
    object[] values = method.GetParameters().Select((p, i) => Convert.ChangeType(words[i + 1], p.ParameterType)).ToArray();
    object result = method.Invoke(script, values);
    if (result != null)
        Console.WriteLine(result);
}
