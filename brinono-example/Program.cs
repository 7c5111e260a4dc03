// The Brinono library (src/Brinono/) in use: does the host's part and no more. It places the library's classes on the
// engine stand-in as a scene would hold them (an AlertDialogManager with its pool and dialog prefab, a PopupFrame with
// its pool, FakeADs), then shows a dialog for each text given until the manager refuses one, runs the player loop until
// they close, opens a two-button popup and presses one button, watches a fake ad to its end, and prints what each did.
using System;
using System.Linq;
using Brinono.Common.Pool;
using Brinono.Helpers;
using Brinono.UI;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static void Main(string[] args)
    {
        StandInPlayer.EchoToConsole = true;
        StandInPlayer.Reset();
        StandInPlayer.Place<BasePool>("Alerts");
        AlertDialogManager manager = StandInPlayer.Place<AlertDialogManager>("Alerts");
        manager.DialogPrefab = StandInPlayer.Place<AlertDialog>("Prefab/AlertDialog");
        StandInPlayer.Place<BasePool>("PopupFramePool");
        PopupFrame popup = StandInPlayer.Place<PopupFrame>("Popup");
        StandInPlayer.Place<FakeADs>("FakeADs");

        foreach (string text in args)
        {
            AlertDialog dialog = AlertDialogManager.Create(text);
            if (dialog == null) { Console.WriteLine("dialog refused: " + text); break; }
            Console.WriteLine("dialog shown: " + dialog.GetComponentsInChildren<Text>(true)[0].text);
        }
        while (manager.Count > 0) StandInPlayer.Frame();
        Console.WriteLine("all dialogs closed at " + Time.time.ToString("0.00") + " s");

        popup.Setup("ask", new PopupFrameSetting
        {
            Title = "Watch an ad?",
            FrameType = PopupFrameType.ADs,
            ButtonText = new[] { "No", "Yes" },
            ButtonClickEvents = new Action[] { () => Console.WriteLine("popup handler: No"), () => Console.WriteLine("popup handler: Yes") },
        });
        StandInPlayer.Run(0.5f);
        popup.GetComponentsInChildren<Button>(true).Single(b => b.name == "_rightButton").onClick.Invoke();

        bool finished = false;
        FakeADs.Watch(r => { Console.WriteLine("ad result: " + r); finished = true; });
        while (!finished) StandInPlayer.Frame();

        Console.WriteLine("random text (RandomHelper.RandomValue): " + args[RandomHelper.RandomValue(0, args.Length)]);
    }
}
