// Does Unity's part: builds the game's scene, then runs its frames from key lines typed on standard input.
using UnityEngine;

// Index 0 is always the Transform that the GameObject constructor puts first, so index 1 is the
// first type asked for.
Component Make(params Type[] types) => new GameObject(types).components[1];
// The level object also holds a guicode component, so OnGUI sent to the level reaches both of its
// scripts.
var level = (LavelManagersrc)Make(typeof(LavelManagersrc), typeof(guicode));
level.lemingobj = (Lemming)Make(typeof(Lemming), typeof(CharacterController), typeof(AudioSource));
var demon = Make(typeof(badplayer), typeof(CharacterController), typeof(AudioSource));
var death = Make(typeof(Death));
// Holds each body already handed to Death, so a body that stays out of bounds triggers
// OnTriggerEnter once, not on every frame.
var fallen = new HashSet<Component>();
level.SendMessage("Start");
for (string line; (line = Console.ReadLine()) != null;)
{
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    // The last word sets the frame count: "left 30" runs 30 frames holding left. A line without a
    // number runs one frame, and an empty line runs one frame with no keys.
    int frames = words.Length > 0 && int.TryParse(words[^1], out var count) ? count : 1;
    Input.held = Input.pressed = words;
    // The step clears pressed after the first frame, so a button press counts once per line, while
    // held keys last for every frame.
    for (int frame = 0; frame < frames; frame++, Input.pressed = [])
    {
        level.SendMessage("Update");
        demon.SendMessage("Update");
        foreach (var angel in LavelManagersrc.enemies) angel.SendMessage("Update");
        foreach (var body in LavelManagersrc.enemies.Append(demon))
            if ((Math.Abs(body.transform.position.x) > 25 || Math.Abs(body.transform.position.z) > 25) && fallen.Add(body))
                death.SendMessage("OnTriggerEnter", body.GetComponent(typeof(CharacterController)));
    }
    Console.WriteLine($"Demon at x {demon.transform.position.x:0.##}, z {demon.transform.position.z:0.##}");
    level.SendMessage("OnGUI");
}
