// Stand-in for the native rate-us popup plug-in: there is no phone here; the popup is written to standard output
// and answered by the next line of standard input.
using UnityEngine;
using UnityEngine.Events;

public class MNFeaturePreview : MonoBehaviour
{
}

public class MNRateUsPopup
{
    readonly string title, message, rate, decline, remind;
    string androidAppUrl;
    UnityAction onRateUs, onDecline, onRemind, onDismiss;

    public MNRateUsPopup(string title, string message, string rate, string decline, string remind) =>
        (this.title, this.message, this.rate, this.decline, this.remind) = (title, message, rate, decline, remind);

    // Rate opens the Android store page.
    public void SetAppleId(string appleId) { }

    public void SetAndroidAppUrl(string url) => androidAppUrl = url;

    public void AddRateUsListener(UnityAction listener) => onRateUs += listener;

    public void AddDeclineListener(UnityAction listener) => onDecline += listener;

    public void AddRemindListener(UnityAction listener) => onRemind += listener;

    public void AddDismissListener(UnityAction listener) => onDismiss += listener;

    public void Show()
    {
        Console.WriteLine($"{title}\n{message}\n[{rate}] [{decline}] [{remind}]");
        string answer = Console.ReadLine();
        (answer == rate ? onRateUs : answer == decline ? onDecline : answer == remind ? onRemind : onDismiss)?.Invoke();
        if (answer == rate)
            Application.OpenURL(androidAppUrl);
    }
}
