/*
 * Floats this text upward with growing speed while fading its alpha to zero over 120 frames, then
 * destroys the object.
 */
using UnityEngine;
using TMPro;

public class slider : MonoBehaviour
{

    int frame_counter;
    float speed = 0.01f;
    int frame_duration = 120;


    void Update()
    {

        if(frame_counter <= frame_duration)
        {
            frame_counter++;
            // The step grows each frame: over frames 1..120 the total rise is 0.01 × 7260 = 72.6
            // local units.
            this.transform.localPosition += Vector3.up * speed * frame_counter;



            GetComponent<TextMeshProUGUI>().color = 
                new Color(
                    (float)60/255, 
                    (float)124/255, 
                    (float)156/255, 
                    1f - ((float)frame_counter/frame_duration));
        }



        if(frame_counter == frame_duration)
        {
            Destroy(gameObject);
        }
    }
}
