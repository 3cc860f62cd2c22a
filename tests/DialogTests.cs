/*
 * Drives each conversation class with Space and Escape presses and checks which of its objects are
 * shown. Conversation fills every public GameObject field with a fresh object named after the
 * field, so Shown can read any of them by name. It then runs one frame so the dialog starts. Each
 * press is one frame with the key held and one without.
 */
using System;
using System.Reflection;
using UnityEngine;
using Xunit;

public class DialogTests : GameTest
{
    /// <summary>
    /// Each class with the number of Space presses that ends it: presses 1 to n-1 show Text1 to
    /// Text(n-1), so Dialog1 with 10 shows Text1 to Text9.
    /// </summary>
    public static TheoryData<Type, int> Conversations => new TheoryData<Type, int>
    {
        { typeof(Dialog1), 10 }, { typeof(Dialog2), 12 }, { typeof(Dialog21), 8 }, { typeof(Dialog22), 11 },
        { typeof(Dialog23), 11 }, { typeof(Dialog3), 7 }, { typeof(DialogF), 11 }, { typeof(DialogF2), 9 },
    };

    /// <summary>The conversation with an object for each of its GameObject fields, started.</summary>
    static MonoBehaviour Conversation(Type type)
    {
        GameObject o = Make("Dialog");
        o.AddComponent<AudioSource>();
        MonoBehaviour dialog = Add(o, type);
        foreach (FieldInfo f in type.GetFields())
        {
            if (f.FieldType == typeof(GameObject)) f.SetValue(dialog, Make(f.Name));
        }
        // The clip's name is what the output shows as "sound talk-end" when the last step plays
        // it.
        Set(dialog, "sound1", Clip<AudioClip>("talk-end"));
        Run(0.02f);
        return dialog;
    }

    static bool Shown(MonoBehaviour dialog, string field) => Get<GameObject>(dialog, field).activeSelf;

    [Theory]
    [MemberData(nameof(Conversations))]
    public void SpaceStepsTheLinesThenTheLastStepRestoresPlay(Type type, int lastStep)
    {
        MonoBehaviour dialog = Conversation(type);
        Assert.Equal(0, Time.timeScale);
        Assert.True(AudioListener.pause && Shown(dialog, "BlackBack"));
        Assert.False(Shown(dialog, "Life"));

        for (int step = 1; step < lastStep; step++)
        {
            Press(KeyCode.Space);
            Assert.True(Shown(dialog, "Text" + step));
            Assert.False(step > 1 && Shown(dialog, "Text" + (step - 1)));
            // Exactly one speaker's name shows at a time, together with the matching character
            // image.
            Assert.True(Shown(dialog, "Name1") ^ Shown(dialog, "Name2"));
            Assert.True(Shown(dialog, "Chara1") == Shown(dialog, "Name1") && Shown(dialog, "Chara2") == Shown(dialog, "Name2"));
        }
        string output = Output(() => Press(KeyCode.Space));

        Assert.Equal(1, Time.timeScale);
        Assert.False(AudioListener.pause || Shown(dialog, "BlackBack") || Shown(dialog, "TextBox"));
        Assert.True(Shown(dialog, "Life"));
        Assert.Contains("sound talk-end", output);
    }

    [Theory]
    [MemberData(nameof(Conversations))]
    public void EscapePausesOnlyAfterTheConversation(Type type, int lastStep)
    {
        MonoBehaviour dialog = Conversation(type);
        Press(KeyCode.Escape);
        Assert.False(Shown(dialog, "PoseImage"));

        // These presses end the conversation. Escape then pauses, and a second Escape resumes with
        // timeScale back at 1.
        for (int step = 1; step <= lastStep; step++) Press(KeyCode.Space);
        Press(KeyCode.Escape);
        Assert.True(Shown(dialog, "PoseImage") && AudioListener.pause);
        Assert.Equal(0, Time.timeScale);

        Press(KeyCode.Escape);
        Assert.False(Shown(dialog, "PoseImage"));
        Assert.Equal(1, Time.timeScale);
    }
}
