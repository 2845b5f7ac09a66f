// Stand-in for the native popup plug-in, which can't run here: Show writes the popup to standard
// output instead of opening a dialog. No one taps it, so its actions are never called.
using System;
using System.Collections.Generic;

public class MNPopup
{
    public delegate void MNPopupAction();

    readonly string title, message;
    readonly List<string> actions = new List<string>();

    public MNPopup(string title, string message)
    {
        this.title = title;
        this.message = message;
    }

    public void AddAction(string title, MNPopupAction action)
    {
        actions.Add(title);
    }

    public void AddDismissListener(MNPopupAction listener)
    {
    }

    public void Show()
    {
        Console.WriteLine("Popup: " + title + " / " + message + " [" + string.Join(", ", actions) + "]");
    }
}
