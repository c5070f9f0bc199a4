/*
 * Loads a saved table of names and scores from streaming assets, shows the player's score and the
 * first five rows, and, once a name is submitted, inserts the player at their place in descending
 * score order, saves the table and redraws it. update_learderboard has to run before
 * entered_my_name, because it loads the data and builds the working arrays with the one spare slot
 * that the insertion fills.
 */
using UnityEngine;
using TMPro;
using System;
using UnityEngine.UI;

public class save_load : MonoBehaviour
{

    public TextMeshProUGUI[] top_5_names; 
    public TextMeshProUGUI[] top_5_scores; 


    SaveData data;
    int data_length;
    public TextMeshProUGUI your_score;


    int my_score;
    string[] temp_names;
    int[] temp_scores;
    string[] new_names;
    string[] new_scores;



    public Text my_name_entered;
    string filename = "quarebex_enerygame_save_1";
    string the_empty_string;



    /// <summary>
    /// The field's starting text is kept so that, if it is unchanged on submit, no name counts as
    /// entered.
    /// </summary>
    void Start()
    { the_empty_string = my_name_entered.text;}

    
    public void update_learderboard(int me_score)
    {
        my_score = me_score;
        your_score.text = "Your score: " + my_score;

        data = SaveData.Load(Application.streamingAssetsPath + "/" + filename + ".uml");
        data_length = data.GetValue<string[]>("Name").Length;

        // One spare slot at index data_length gives the insertion room to grow the table by one
        // without resizing.
        temp_names = new string[data_length+1];
        temp_scores = new int[data_length+1];

        Array.Copy(data.GetValue<string[]>("Name"), temp_names, data_length);        
        Array.Copy(data.GetValue<int[]>("score"), temp_scores, data_length);
        



        Debug.Log(temp_names.Length);
        // Shows the first five slots, which the insertion below keeps in descending score order.
        for (int i = 0; i < 5; i++)
        {
            top_5_names[i].text = temp_names[i] + ": " + temp_scores[i];
        }

    }

    public void entered_my_name()
    {
        // Entering exactly this name quits the application instead of saving.
        if(my_name_entered.text == "VoodooChild")
        {
            Application.Quit();
        }
        else if (my_name_entered.text != the_empty_string)
        {
            bool been_added = false;

            // Finds the first entry with a strictly lower score, so ties stay behind older
            // entries: scores [50,30,10] with 30 become [50,30,30,10].
            for (int i = 0; i < data_length; i++)
            {
                if (my_score > temp_scores[i])
                {
                    // Shifting runs from the spare slot downward, so each entry moves before it is
                    // overwritten.
                    for (int j = data_length; j > i; j--)
                    {
                        temp_names[j] = temp_names[j - 1];
                        temp_scores[j] = temp_scores[j - 1];
                    }

                    temp_names[i] = my_name_entered.text;
                    temp_scores[i] = my_score;

                    been_added = true;
                    break;
                }
            }
            // No lower score was found, so the player goes into the spare slot at the end.
            if (!been_added)
            {
                temp_names[data_length] = my_name_entered.text ;
                temp_scores[data_length] = my_score;
            }

            data["Name"] = temp_names;
            data["score"] = temp_scores;
            data.Save();



            // Reloads the saved file, so the displayed table now includes the new entry.
            update_learderboard(my_score);
            // Removing the input's parent stops a second submission.
            Destroy(my_name_entered.transform.parent.gameObject);

        }
    }

}
