// Stand-in for the Mobile Native Pop-ups plugin (MobileNativeMessage, MobileNativeRateUs): no native dialog; each one asked is kept in a list.
using System.Collections.Generic;

public class MobileNativeMessage
{
    public static List<MobileNativeMessage> Shown = new List<MobileNativeMessage>();

    public string title;
    public string message;
    public string ok;

    public MobileNativeMessage(string title, string message, string ok)
    {
        this.title = title;
        this.message = message;
        this.ok = ok;
        Shown.Add(this);
    }
}

public class MobileNativeRateUs
{
    public static List<MobileNativeRateUs> Started = new List<MobileNativeRateUs>();

    public string title;
    public string message;
    public string yes;
    public string later;
    public string no;
    public string url;

    public MobileNativeRateUs(string title, string message, string yes, string later, string no)
    {
        this.title = title;
        this.message = message;
        this.yes = yes;
        this.later = later;
        this.no = no;
    }

    public void SetAndroidAppUrl(string appUrl)
    {
        url = appUrl;
    }

    public void Start()
    {
        Started.Add(this);
    }
}
