/*
 * Tests the game's scripts on the stub engine with xUnit. Each test builds objects the way the
 * example program does, sends them Update, OnGUI or OnTriggerEnter, then checks positions,
 * counters, sound plays and console text. Before each test, the constructor resets the level's
 * static counts, the enemies list, the shared random generator and the input. Those statics would
 * otherwise carry over from one test to the next.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class Tests
{
    public Tests()
    {
        LavelManagersrc._lemmingsNumber = LavelManagersrc._deadLemmingsNumber = 0;
        LavelManagersrc.enemies.Clear();
        // Seed 1 makes the random spawn spots and choices repeat on every run.
        LavelManagersrc._randomNumber = new System.Random(1);
        Input.held = Input.pressed = [];
    }

    static Component Make(params Type[] types) => new GameObject(types).components[1];
    static Lemming Angel() => (Lemming)Make(typeof(Lemming), typeof(CharacterController), typeof(AudioSource));
    static Component Demon() => Make(typeof(badplayer), typeof(CharacterController), typeof(AudioSource));
    static LavelManagersrc Level()
    {
        var level = (LavelManagersrc)Make(typeof(LavelManagersrc), typeof(guicode));
        level.lemingobj = Angel();
        level.SendMessage("Start");
        return level;
    }
    static void Run(Component component, int frames, params string[] keys)
    {
        // Sets only held keys, and pressed stays as it was, so a test that needs a press must set
        // pressed itself, as the space test does.
        Input.held = keys;
        for (int frame = 0; frame < frames; frame++) component.SendMessage("Update");
    }
    static StringWriter Log()
    {
        var log = new StringWriter();
        // Console output stays redirected to this writer after the test, so GUI.Box and Debug.Log
        // text can be compared.
        Console.SetOut(log);
        return log;
    }

    [Fact]
    public void StartPlacesTenAngelsAtRandomSpots()
    {
        var level = Level();
        Assert.Equal(10, LavelManagersrc._lemmingsNumber);
        Assert.DoesNotContain(level.lemingobj, LavelManagersrc.enemies);
        Assert.Equal(10, LavelManagersrc.enemies.Select(angel => angel.transform.position).Distinct().Count());
    }

    [Fact]
    public void UpdateAddsAngelsAgainAndAgain()
    {
        Run(Level(), 350);
        // Expects at least two angels beyond Start's ten after 350 frames, with the alive counter
        // matching the list.
        Assert.True(LavelManagersrc.enemies.Count >= 12);
        Assert.Equal(LavelManagersrc.enemies.Count, LavelManagersrc._lemmingsNumber);
    }

    [Fact]
    public void AngelsTurnWalkAndTalk()
    {
        var angel = Angel();
        Run(angel, 10000);
        Assert.NotEqual(0, angel.transform.position.x);
        Assert.True(angel.audio.plays > 0);
    }

    [Fact]
    public void ArrowsTurnAndWalkTheDemon()
    {
        var demon = Demon();
        Run(demon, 30, "left");
        Run(demon, 60, "up");
        Run(demon, 30, "down");
        // Under the stub's TransformDirection, ending at x -4, z 0 means the heading is -90
        // degrees, where forward (0,0,1) maps to (-1,0,0). The 60 up frames and 30 down frames
        // leave 30 frames of net forward travel.
        Assert.Equal(-4, demon.transform.position.x, 3);
        Assert.Equal(0, demon.transform.position.z, 3);
    }

    [Fact]
    public void SpaceScaresOnlyAngelsWithin15Units()
    {
        var demon = Demon();
        Lemming near = Angel(), far = Angel();
        near.transform.position.z = 15;
        far.transform.position.x = 15.5f;
        LavelManagersrc.enemies.AddRange([near, far]);
        var log = Log();
        Input.pressed = ["space"];
        demon.SendMessage("Update");
        Run(near, 1);
        Run(far, 1);
        Assert.Equal(1, demon.audio.plays);
        // One frame of a 20-units-per-second move through the stub's SimpleMove adds 20/60, giving
        // about 15.333.
        Assert.Equal(15 + 20 / 60f, near.transform.position.z, 3);
        Assert.Equal(0, far.transform.position.z);
        // Expects exactly one console line. The "\n" ending matches WriteLine where
        // Environment.NewLine is "\n".
        Assert.Equal("Lemming\n", log.ToString());
    }

    [Fact]
    public void DeathCountsWhatFalls()
    {
        Level();
        // Passes the angel's CharacterController, as the example program does. One fall takes the
        // counts from 10 alive, 0 dead to 9 alive, 1 dead.
        Make(typeof(Death)).SendMessage("OnTriggerEnter", LavelManagersrc.enemies[0].GetComponent(typeof(CharacterController)));
        Assert.Equal(9, LavelManagersrc._lemmingsNumber);
        Assert.Equal(1, LavelManagersrc._deadLemmingsNumber);
    }

    [Fact]
    public void GuiShowsCreditsCountsAndHelp()
    {
        var level = Level();
        // Set directly so the GUI text shows known counts: 10 alive from Start and 3 killed.
        LavelManagersrc._deadLemmingsNumber = 3;
        var log = Log();
        level.SendMessage("OnGUI");
        Assert.Equal("Angel by: Dana Fieldstone, Omer Brookvale, Noa Hillcrest\nAngels Alive : 10 |  Angeles Killed: 3\n"
            + "Use the arrow keys to move your demon, use space to scare the angles of the cliff \n", log.ToString());
    }
}
