/*
 * Checks the Brinono helper and UI classes inside StandInPlayer. The pure helpers get fixed
 * inputs, and the random helpers get fifty seeded draws. The alert, popup and fake-ad components
 * are placed on named objects and driven by simulated time from Run, after which their state is
 * read. Each UI test also requires that no exception was logged.
 */
using System;
using System.Linq;
using Brinono.Common.Pool;
using Brinono.Defines;
using Brinono.Helpers;
using Brinono.UI;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BrinonoTests
{
    [Fact]
    public void Helpers_convert_and_classify_their_input()
    {
        StandInPlayer.Reset();
        Assert.Equal(new Vector2(2.5f, 4f), StringHelper.ConvertToVector2("2.5;4", ';'));
        // A single part serves both axes, so "3" gives (3, 3), while three parts fall back to
        // Vector2.zero instead of throwing.
        Assert.Equal(new Vector2(3f, 3f), StringHelper.ConvertToVector2("3", ';'));
        Assert.Equal(Vector2.zero, StringHelper.ConvertToVector2("1;2;3", ';'));

        Assert.Equal(TwoDDirection.UpperRight, TwoDHelper.Get2DDirection(new Vector2(1, 1)));
        Assert.Equal(TwoDDirection.Lower, TwoDHelper.Get2DDirection(new Vector2(0, -1)));
        // The diagonal (1, 1) gives UpperRight, but (0.005, 1), barely off vertical, gives None
        // rather than Upper.
        Assert.Equal(TwoDDirection.None, TwoDHelper.Get2DDirection(new Vector2(0.005f, 1)));
        // The step from (1, 1) to (1, 3) is (0, 2), straight up, which is expected as 90 degrees
        // to three decimals.
        Assert.Equal(90f, TwoDHelper.GetAngle(new Vector2(1, 1), new Vector2(1, 3)), 3);

        Assert.Equal("#FFFFFFFF", ColorHelper.GetOctonaryByColor(Color.white));
        // Half red is 0.5 × 255 = 127.5, and it is expected as 7F (127), not the rounded 128.
        Assert.Equal("#7F00FFFF", ColorHelper.GetOctonaryByColor(new Color(0.5f, 0f, 1f, 1f)));

        Assert.Equal(9, EnumHelper.GetEnumLength<TwoDDirection>());
        Assert.Equal(TwoDDirection.Left, EnumHelper.ConvertToEnumByString<TwoDDirection>("Left"));
        // Parsing is case-sensitive, so "left" throws ArgumentException instead of matching Left.
        Assert.Throws<ArgumentException>(() => EnumHelper.ConvertToEnumByString<TwoDDirection>("left"));
        Assert.Equal("UpperRight", EnumHelper.GetEnumValues<TwoDDirection>()[2]);

        // The calibration undoes the rotation that turns -z into -y, so a reading straight down
        // along -y maps back onto -z.
        Quaternion calibrate = Quaternion.Inverse(Quaternion.FromToRotation(new Vector3(0, 0, -1), new Vector3(0, -1, 0)));
        Vector3 level = AccelerationHelper.FixAcceleration(new Vector3(0, -1, 0), calibrate);
        Assert.Equal(-1f, level.z, 3);

        StandInPlayer.Frame();
        Assert.Equal((int)(StandInPlayer.FrameTime * 1000), TimeHelper.DeltaTime2MilliSecond);
    }

    [Fact]
    public void Random_helpers_stay_in_range_and_integer_vectors_are_whole()
    {
        StandInPlayer.Reset();
        StandInPlayer.SetSeed(7);
        for (int i = 0; i < 50; i++)
        {
            int n = RandomHelper.RandomValue(3, 7);
            // With bounds 3 and 7 every draw lands in 3 to 6, so the upper bound is exclusive.
            Assert.InRange(n, 3, 6);
            Vector3 v = RandomHelper.RandomVector3Int(new Vector3(0, 0, 0), new Vector3(10, 10, 10));
            Assert.True(v.x == Mathf.Floor(v.x) && v.y == Mathf.Floor(v.y) && v.z == Mathf.Floor(v.z), v.ToString());
            Assert.Equal(1f, Vector2.Distance(Vector2.zero, RandomHelper.RandomDirection2D()), 3);
        }
    }

    [Fact]
    public void Alert_dialogs_stack_to_their_limit_close_by_themselves_and_come_back_from_the_pool()
    {
        StandInPlayer.Reset();
        AlertDialog prefab = StandInPlayer.Place<AlertDialog>("DialogPrefab");
        StandInPlayer.Place<BasePool>("Alerts");
        AlertDialogManager manager = StandInPlayer.Place<AlertDialogManager>("Alerts");
        manager.DialogPrefab = prefab;

        AlertDialog first = AlertDialogManager.Create("one");
        AlertDialogManager.Create("two");
        AlertDialogManager.Create("three");
        // Three dialogs are the limit: the fourth Create returns null and leaves Count at 3.
        Assert.Null(AlertDialogManager.Create("four"));
        Assert.Equal(3, manager.Count);
        Assert.Equal("one", first.GetComponentsInChildren<Text>(true)[0].text);

        StandInPlayer.Run(3f);
        Assert.Equal(0, manager.Count);
        Assert.False(first.gameObject.activeSelf);

        AlertDialog again = AlertDialogManager.Create("again");
        // After all three closed themselves, the next Create hands back the first, deactivated
        // dialog with its text replaced.
        Assert.Same(first, again);
        Assert.Equal("again", again.GetComponentsInChildren<Text>(true)[0].text);
        Assert.Equal(0, StandInPlayer.Exceptions);
    }

    [Fact]
    public void A_popup_runs_the_pressed_buttons_handler_and_goes_back_to_its_pool()
    {
        StandInPlayer.Reset();
        StandInPlayer.Place<BasePool>("PopupFramePool");
        PopupFrame frame = StandInPlayer.Place<PopupFrame>("Popup");
        string pressed = null;
        frame.Setup("ad", new PopupFrameSetting
        {
            Title = "Watch?",
            Content = "An ad",
            FrameType = PopupFrameType.ADs,
            ButtonText = new[] { "No", "Yes" },
            ButtonClickEvents = new Action[] { () => pressed = "No", () => pressed = "Yes" },
        });
        StandInPlayer.Run(0.5f);
        Assert.True(frame.GetComponent<CanvasGroup>().interactable);
        Button[] buttons = frame.GetComponentsInChildren<Button>(true);
        Assert.False(buttons.Single(b => b.name == "_midButton").gameObject.activeSelf);

        // The right button runs the second handler, because ButtonText and ButtonClickEvents are
        // matched by index.
        buttons.Single(b => b.name == "_rightButton").onClick.Invoke();
        Assert.Equal("Yes", pressed);
        StandInPlayer.Run(0.5f);
        Assert.False(frame.gameObject.activeSelf);
        // Half a second after the press the frame is inactive and is the object PopupFramePool
        // pops next.
        Assert.Same(frame, PoolManager.GetPool("PopupFramePool").PopObject<PopupFrame>());
        Assert.Equal(0, StandInPlayer.Exceptions);
    }

    [Fact]
    public void A_fake_ad_counts_down_to_success_and_leaving_early_reports_unknown()
    {
        StandInPlayer.Reset();
        FakeADs ads = StandInPlayer.Place<FakeADs>("FakeADs");
        ADsFinishedResult? result = null;
        FakeADs.Watch(r => result = r);
        // Five seconds in, the countdown is still running, so the callback has not fired yet.
        StandInPlayer.Run(5f);
        Assert.Null(result);
        // By eleven seconds it has fired with Success and the timer text reads 00:00.
        StandInPlayer.Run(6f);
        Assert.Equal(ADsFinishedResult.Success, result);
        Assert.Equal("00:00", ads.GetComponentsInChildren<Text>(true)[0].text);

        result = null;
        FakeADs.Watch(r => result = r);
        StandInPlayer.Run(1f);
        ads.Exit();
        Assert.Equal(ADsFinishedResult.Unknown, result);
        Assert.Equal(0, StandInPlayer.Exceptions);
    }
}
