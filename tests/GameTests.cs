/*
 * Plays the game through the Player harness. Each test writes a PlayerPrefs file to a new temp
 * path, points PLAYERPREFS_PATH at it and boots, so no saved endings carry over between games. It
 * then types keys, runs time forward and checks the text box, the scene summary from Player.View,
 * sprite names and prefs. Play reads the text only after Player.Run(5), so the tests see text in
 * its settled form.
 */
using System.IO;
using UnityEngine;
using Xunit;

// Through the scenes as the player builds them
public class GameTests
{
    /// <summary>
    /// saved is the prefs file body. The test below writes one ending per line as name, tab, count.
    /// The default gives an empty file.
    /// </summary>
    static void NewGame(string saved = "")
    {
        string prefs = Path.GetTempFileName();
        File.WriteAllText(prefs, saved);
        System.Environment.SetEnvironmentVariable("PLAYERPREFS_PATH", prefs);
        Player.Boot();
        // One unit of run time lets boot finish and set the title text.
        Player.Run(1);
    }

    // Past the title, into the game
    static void StartGame()
    {
        NewGame();
        Play(" ");
    }

    /// <summary>
    /// Types the keys, then runs 5 before reading, so the returned text is what shows once the game
    /// has answered.
    /// </summary>
    static string Play(string keys)
    {
        Player.Type(keys);
        Player.Run(5);
        return Player.textBox.text;
    }

    [Fact]
    public void TitleCountsSavedEndingsAndSpaceStartsTheGame()
    {
        NewGame("Runaway\t1\n");
        // One saved ending with count 1 makes the title show 1 of 20.
        Assert.Equal("1 of 20 endings collected", Player.textBox.text);
        Assert.Equal("Your homie came home with a dead body. HIDE IT!!!", Play(" "));
    }

    [Fact]
    public void TypedCommandPlaysItsStep()
    {
        StartGame();
        Assert.Equal("Meow. The cat purrs.", Play("pet cat\n"));
        // View lists scene state one item per line, such as "player: Cat, mouth smile".
        string view = Player.View();
        Assert.Contains("player: Cat, mouth smile", view);
        Assert.Contains("sounds: meow", view);
        // a step taken while the last one is still typed replaces its text
        Player.Type("feed cat\n");
        Assert.Equal("The cat saw too much. It is gone.", Play("kill cat\n"));
    }

    [Fact]
    public void StoryRules()
    {
        StartGame();
        // the starter else, then an unmet requirement plays the concequence
        Assert.Equal("Your homie stares at you. Do something!", Play("dance\n"));
        Assert.Equal("You have to pick it up first.", Play("throw it out\n"));
        // a follow-up, its else, and unknown input keeps the step
        Assert.Equal("You lock the door and call your dad. He is a cop.", Play("call police\n"));
        Assert.Equal("Dad is on the line. Say something!", Play("dance\n"));
        Assert.Equal("Dad is on the line. Say something!", Play("dance\n"));
        // a cosmetic matches only as typed and lasts one entry
        Assert.Equal("Dad is on the line. Say something!", Play("LOL\n"));
        Assert.Equal("LOL", Play("lol\n"));
        Assert.Equal("lough", GameControl.inst.player.face.mouthRenderer.sprite.name);
        Assert.Equal("Dad storms in and naps with your homie. Wow.", Play("hang up\n"));
        // a met requirement plays the step
        Play("pick up body\n");
        Assert.Equal("You toss the body out the door.", Play("throw it out\n"));
    }

    [Fact]
    public void EndingIsRecordedShownAndCounted()
    {
        StartGame();
        Play("leave\n");
        // Reaching an ending stores its count under its name and disables the input field before
        // the ending text is shown.
        Assert.Equal(1, PlayerPrefs.GetInt("Runaway"));
        Assert.False(Player.field.enabled);
        Assert.Equal("Your ending: Runaway. Press r to restart", Play(" "));
        // Pressing r goes back to the title, which already counts the new ending. Rebooting with
        // PLAYERPREFS_PATH unchanged still shows 1, so the count outlives the boot.
        Assert.Equal("1 of 20 endings collected", Play("r"));
        Player.Boot();
        Player.Run(1);
        Assert.Equal("1 of 20 endings collected", Player.textBox.text);
    }

    [Fact]
    public void OneMusicPlayerAcrossRestartAndEscapeQuits()
    {
        NewGame();
        BackgroundMusicPlayer first = BackgroundMusicPlayer.Instance;
        Play(" ");
        Play("leave\n");
        Play(" ");
        Play("r");
        // Restarting keeps the same BackgroundMusicPlayer.Instance playing, while Player.music
        // stays silent.
        Assert.Same(first, BackgroundMusicPlayer.Instance);
        Assert.True(first.GetComponent<AudioSource>().isPlaying);
        Assert.False(Player.music.isPlaying);
        // Escape quits, seen as Application.quitting being set.
        Player.Type("\x1b");
        Assert.True(Application.quitting);
    }

    [Fact]
    public void InputBoxKeepsThirtyCharactersAndClearsOnEnter()
    {
        StartGame();
        // 35 characters typed, 30 kept; Enter then empties the field.
        Player.Type(new string('a', 35));
        Assert.Equal(new string('a', 30), Player.field.text);
        Player.Type("\n");
        Assert.Equal("", Player.field.text);
    }

    [Fact]
    public void DoorOpensWhileSomeoneWalksThroughAndClosesAfter()
    {
        StartGame();
        Player.Type("open door\n");
        bool opened = false;
        // The door has 300 steps to show open at least once while the cop walks through. View must
        // then report the cop at NearDoor and the door closed.
        for (int i = 0; i < 300; i++)
        {
            Engine.Step();
            opened |= Player.door.doorOpened.activeSelf;
        }
        Assert.True(opened);
        Assert.Contains("cop: NearDoor", Player.View());
        Assert.Contains("door: closed", Player.View());
    }

    [Fact]
    public void FaceBlinksAndChangesEmotion()
    {
        StartGame();
        FaceControl face = GameControl.inst.player.face;
        // Steps until a blink hides the eyes, giving up after 600. 0.2 of run time must then be
        // enough to reopen them.
        for (int i = 0; i < 600 && face.eyesRenderer.enabled; i++)
        {
            Engine.Step();
        }
        Assert.False(face.eyesRenderer.enabled);
        Player.Run(0.2f);
        Assert.True(face.eyesRenderer.enabled);
        face.ChangeEmotion(Emotion.Sad);
        Assert.Equal("sad", face.mouthRenderer.sprite.name);
    }

    [Fact]
    public void HiddenBodyShowsKilledCatHidesAndLockedDoorStaysShut()
    {
        // Each StartGame begins a new game, so the three scenarios here share no state.
        StartGame();
        Play("hide body\n");
        Assert.Contains("corpse: Bed", Player.View());

        StartGame();
        Play("pet cat\n");
        Play("kill cat\n");
        Assert.Contains("cat: hidden", Player.View());
        Assert.Contains("player: Cat", Player.View());

        StartGame();
        Play("call police\n");
        // After the police call locks the door, the cop is sent to NearDoor, and the door must
        // stay shut on each of the 300 steps.
        GameControl.inst.cop.Move(Location.NearDoor);
        for (int i = 0; i < 300; i++)
        {
            Engine.Step();
            Assert.False(Player.door.doorOpened.activeSelf);
        }
        Assert.Contains("cop: NearDoor", Player.View());
    }
}
