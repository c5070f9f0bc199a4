// Stands in for the game's scene and player loop: each typed line is a UI event.
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;

// Drives the leaderboard, tutorial and popup components from standard input without an engine
// loop. Fields are wired by hand and Start is sent directly. Each line's first word picks one
// call, and the rest of the line is its argument. After every line, known or not, the board, name
// panel, tutorial, video and caption state is printed.
save_load board = new GameObject().AddComponent<save_load>();
board.top_5_names = Array.ConvertAll(new int[5], i => new GameObject().AddComponent<TextMeshProUGUI>());
board.your_score = new GameObject().AddComponent<TextMeshProUGUI>();
GameObject panel = new GameObject();
board.my_name_entered = new GameObject().AddComponent<Text>();
// The panel is reachable only as the name field's parent; the status line reports whether it still
// exists.
board.my_name_entered.transform.parent = panel.transform;
// The stub runs no lifecycle, so Start is sent by hand once every field above is set.
board.gameObject.SendMessage("Start");

GameObject tutorial = new GameObject();
// Starting inactive makes the later SetActive(true) a real change, and only such a change makes
// the stub send OnEnable.
tutorial.SetActive(false);
VideoPlayer vp = tutorial.AddComponent<VideoPlayer>();
vp.targetCamera = new Camera { farClipPlane = 10 };
tutorial_controller controller = tutorial.AddComponent<tutorial_controller>();
controller.text_holder = new GameObject().AddComponent<Image>();
controller.clips = three<VideoClip>("clip");
controller.eng_texts = three<Sprite>("English");
controller.rus_texts = three<Sprite>("Russian");
controller.kaz_texts = three<Sprite>("Kazakh");

string line;
while ((line = Console.ReadLine()) != null)
{
    // Splits at the first space only: "popup +10" gives "+10", and a bare "tutorial" gives an
    // empty argument.
    string[] words = line.Split(' ', 2);
    string text = words.Length > 1 ? words[1] : "";
    switch (words[0])
    {
        case "score": board.update_learderboard(int.Parse(text)); break;
        case "name": board.my_name_entered.text = text; board.entered_my_name(); break;
        case "tutorial": tutorial.SetActive(true); break;
        case "next": controller.clip_forward(); break;
        case "back": controller.clip_backward(); break;
        case "lang": controller.swap_to_language(int.Parse(text)); break;
        case "popup":
            TextMeshProUGUI popup = new GameObject().AddComponent<TextMeshProUGUI>();
            popup.text = text;
            popup.gameObject.AddComponent<slider>();
            // Frames run until the popup's object is destroyed, which turns its bool conversion
            // false. Every 30th frame is printed, so a popup gone after 120 frames prints four
            // lines.
            for (int frame = 1; popup.gameObject; frame++)
            {
                popup.gameObject.SendMessage("Update");
                if (frame % 30 == 0)
                { Console.WriteLine($"{text}: height {popup.transform.localPosition.y:0.##}, alpha {popup.color.a:0.##}"); }
            }
            Console.WriteLine(text + " gone");
            break;
    }
    Console.WriteLine(board.your_score.text + "\n  " + string.Join("\n  ", Array.ConvertAll(board.top_5_names, top => top.text))
        + $"\nname entry open: {(bool)panel}\ntutorial open: {tutorial.activeSelf}, {vp.clip?.name}, {controller.text_holder.sprite?.name}, "
        + $"playing: {vp.isPlaying}, far clip plane: {vp.targetCamera.farClipPlane}");
}

// The names end in 0, 1 and 2, so the status line shows which clip or sprite is current.
static T[] three<T>(string name) where T : UnityEngine.Object, new()
    => new[] { new T { name = name + " 0" }, new T { name = name + " 1" }, new T { name = name + " 2" } };
