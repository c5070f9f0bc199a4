/*
 * Steps through video clips, each with a caption sprite at the same index taken from one of three
 * language sets. Every enable restarts at the first clip in English and narrows the camera's far
 * clip plane to 2.1; ending restores it to 10 and deactivates the object. Stepping past either end
 * ends the tutorial.
 */
using UnityEngine;
using UnityEngine.Video;
using UnityEngine.UI;


public class tutorial_controller : MonoBehaviour
{
    VideoPlayer vp;

    public VideoClip[] clips;
    public Image text_holder;
    public Sprite[] eng_texts;
    public Sprite[] rus_texts;
    public Sprite[] kaz_texts;
    

    int n_total_clips;
    int current_clip;
    Sprite[] language_in_use_texts;


    void OnEnable()
    {
        vp = gameObject.GetComponent<VideoPlayer>();
        n_total_clips = clips.Length;
        vp.targetCamera.farClipPlane = 2.1f;
        current_clip = 0;
        // The language has to be set before the sprite is read, because the active sprite array is
        // unset until then.
        swap_to_language((int)languages.English);

        text_holder.sprite = language_in_use_texts[current_clip];
        
        vp.clip = clips[current_clip];
    }


    public void clip_forward()
    {
        current_clip ++;
        // Past the last clip, end_tutorial sets the index back to 0, so the lines below use clip
        // 0.
        if(current_clip > n_total_clips-1)
        { end_tutorial(); }

        Debug.Log(current_clip);

        text_holder.sprite = language_in_use_texts[current_clip];

        vp.clip = clips[current_clip];
        vp.Play();
    }

    public void clip_backward()
    {
        current_clip--;
        // Before the first clip, the same reset to index 0 applies.
        if (current_clip < 0)
        { end_tutorial(); }

        Debug.Log(current_clip);

        text_holder.sprite = language_in_use_texts[current_clip];

        vp.clip = clips[current_clip];
        vp.Play();
    }

    public void end_tutorial()
    {
        vp.targetCamera.farClipPlane = 10f;
        current_clip = 0;
        gameObject.SetActive(false);
    }

    /// <summary>
    /// The number is compared against the languages values; any other number keeps the current set.
    /// </summary>
    public void swap_to_language(int language_number)
    {
        if(language_number == (int)languages.English)
        {language_in_use_texts = eng_texts;}
        else if (language_number == (int)languages.Russian)
        { language_in_use_texts = rus_texts; }
        else if (language_number == (int)languages.Kazakh)
        { language_in_use_texts = kaz_texts; }

        // Refreshes the caption at once, so a mid-tutorial switch shows on the current clip.
        text_holder.sprite = language_in_use_texts[current_clip];
    }
}
