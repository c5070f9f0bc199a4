/*
 * Runs the example program in-process with scripted console input and searches its printed state.
 * Each test swaps the console streams and invokes the example assembly's entry point on a worker
 * task. The leaderboard test first copies the save file into a fresh temporary folder and points
 * streamingAssetsPath there, so the names it reads back come from that copy.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class jobs_tests
{
    static string run_example(string input)
    {
        StringWriter output = new StringWriter();
        Console.SetIn(new StringReader(input));
        Console.SetOut(output);
        // If Wait returns false after 9000 ms, the assert fails, so a run that never ends fails
        // instead of hanging.
        Assert.True(System.Threading.Tasks.Task.Run(() => System.Reflection.Assembly.Load("example").EntryPoint.Invoke(null, new[] { new string[0] })).Wait(9000));
        return output.ToString();
    }

    [Fact]
    public void popup_rises_fades_and_goes_after_120_frames()
    {
        Assert.Contains("+10: height 72.6, alpha 0\n+10 gone", run_example("popup +10\n"));
    }

    [Fact]
    public void tutorial_steps_clip_and_caption_and_ends_past_either_end()
    {
        string seen = run_example("tutorial\nnext\nlang 2\nlang 1\nback\nback\ntutorial\nnext\nnext\nnext\n");
        Assert.Contains("open: True, clip 0, English 0, playing: False, far clip plane: 2.1", seen);
        Assert.Contains("clip 1, Kazakh 1, playing: True", seen);
        Assert.Contains("open: False, clip 0, Russian 0, playing: True, far clip plane: 10", seen);
        Assert.Contains("open: False, clip 0, English 0", seen);
    }

    [Fact]
    public void leaderboard_shows_top_five_and_name_entry_ranks_saves_and_closes()
    {
        string file = Directory.CreateTempSubdirectory().FullName + "/quarebex_enerygame_save_1.uml";
        File.Copy(Application.streamingAssetsPath + "/quarebex_enerygame_save_1.uml", file);
        Application.streamingAssetsPath = Path.GetDirectoryName(file);
        string seen = run_example("score 350\nname\nname Ann\n");
        Assert.Contains("Your score: 350\n  Ada: 500\n  Bob: 400\n  Cy: 300\n  Dee: 200\n  Eve: 100\nname entry open: True", seen);
        Assert.Contains("Ann: 350\n  Cy: 300\n  Dee: 200\nname entry open: False", seen);
        // Ann's 350 falls between Bob's 400 and Cy's 300. The saved list keeps all six names,
        // while only five are shown.
        Assert.Equal(new[] { "Ada", "Bob", "Ann", "Cy", "Dee", "Eve" }, SaveData.Load(file).GetValue<string[]>("Name"));
    }
}
