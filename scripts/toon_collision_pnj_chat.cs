/*
 * Runs a click-through NPC conversation: a chat box and its text mesh start hidden, appear when
 * this object collides with one tagged PNJ_bldg, and each qualifying click advances a step counter
 * that picks the next line. The counter is static and mirrored in the PlayerPrefs key
 * "dialogue_nb", so it persists across sessions. Opening and closing the box flip the "chat" and
 * "peut bouger" keys together. Step 6 arms a quest through PlayerPrefs keys, and once its
 * progression matches its objective the next click jumps to step 7; Update keeps the box turned
 * relative to the toon's yaw while chatting.
 */
using System;

[Serializable]
public class toon_collision_pnj_chat : UnityEngine.MonoBehaviour
{
    private UnityEngine.GameObject ChatBoxPNJ;
    private UnityEngine.GameObject TextPNJ;
    /// <summary>
    /// Static, so every instance of this component shares one step counter; step 0 means the
    /// conversation has not started.
    /// </summary>
    [NonSerialized] public static int dialogue_nb;

    public void Start()
    {
        // Clears a leftover chat flag from an earlier run, so Update does not rotate the still
        // hidden box.
        UnityEngine.PlayerPrefs.SetInt("chat", 0);
        // GetInt yields 0 for a missing key, so a fresh save begins at step 0 and shows the
        // greeting below.
        dialogue_nb = UnityEngine.PlayerPrefs.GetInt("dialogue_nb");
        ChatBoxPNJ = UnityEngine.GameObject.Find("chat box PNJ");
        TextPNJ = UnityEngine.GameObject.Find("PNJ Text");
        (ChatBoxPNJ.GetComponent(typeof(UnityEngine.Renderer)) as UnityEngine.Renderer).enabled = false;
        (TextPNJ.GetComponent(typeof(UnityEngine.Renderer)) as UnityEngine.Renderer).enabled = false;
        // Only an unstarted conversation is given its greeting; with "Type Défi1" at 6 it adds the
        // request that steps 1 to 5 continue.
        if (dialogue_nb == 0)
        {
            if (UnityEngine.PlayerPrefs.GetInt("Type Défi1") == 6)
                (TextPNJ.GetComponent(typeof(UnityEngine.TextMesh)) as UnityEngine.TextMesh).text = "Welcome Toon!\n" + "I need your help";
            else
                (TextPNJ.GetComponent(typeof(UnityEngine.TextMesh)) as UnityEngine.TextMesh).text = "Welcome Toon!";
        }
    }

    public void OnCollisionEnter(UnityEngine.Collision col)
    {
        // Touching the building opens the chat: chat 1 starts the rotation in Update, and peut
        // bouger 0 is the value every close path sets back to 1.
        if (col.gameObject.tag == "PNJ_bldg")
        {
            UnityEngine.PlayerPrefs.SetInt("chat", 1);
            UnityEngine.PlayerPrefs.SetInt("peut bouger", 0);
            (ChatBoxPNJ.GetComponent(typeof(UnityEngine.Renderer)) as UnityEngine.Renderer).enabled = true;
            (TextPNJ.GetComponent(typeof(UnityEngine.Renderer)) as UnityEngine.Renderer).enabled = true;
        }
    }

    public void OnMouseDown()
    {
        // Only a click on the object named "chat box PNJ", while the box is shown and "Type Défi1"
        // is 6, advances the dialogue; anything else falls to the closing branch at the end.
        if (name == "chat box PNJ" && (ChatBoxPNJ.GetComponent(typeof(UnityEngine.Renderer)) as UnityEngine.Renderer).enabled && UnityEngine.PlayerPrefs.GetInt("Type Défi1") == 6)
        {
            ++dialogue_nb;
            // Skips straight to the thanks once the quest is done: after step 6 sets objective 1
            // and progression 0, a progression of 1 makes the next click show step 7 whatever the
            // counter held.
            if (UnityEngine.PlayerPrefs.GetInt("PNJ Défi1 Progression") == UnityEngine.PlayerPrefs.GetInt("PNJ Défi1 Objectif"))
                dialogue_nb = 7;
            UnityEngine.PlayerPrefs.SetInt("dialogue_nb", dialogue_nb);
            // Reads back the value just saved, so step always equals dialogue_nb here.
            int step = UnityEngine.PlayerPrefs.GetInt("dialogue_nb");
            if (step == 1)
            {
                (TextPNJ.GetComponent(typeof(UnityEngine.TextMesh)) as UnityEngine.TextMesh).text = "because a cog went\nin my building earlier";
            }
            else if (step == 2)
            {
                (TextPNJ.GetComponent(typeof(UnityEngine.TextMesh)) as UnityEngine.TextMesh).text = "and stole my trophy\n" + "that had a cupcake shape";
            }
            else if (step == 3)
            {
                (TextPNJ.GetComponent(typeof(UnityEngine.TextMesh)) as UnityEngine.TextMesh).text = "can you help me\n" + "taking it back to me?";
            }
            else if (step == 4)
            {
                (TextPNJ.GetComponent(typeof(UnityEngine.TextMesh)) as UnityEngine.TextMesh).text = "That was a lawbot\nif i do remember well";
            }
            else if (step == 5)
            {
                (TextPNJ.GetComponent(typeof(UnityEngine.TextMesh)) as UnityEngine.TextMesh).text = "Give it back to me\nwhen you find it!";
            }
            else if (step == 6)
            {
                (ChatBoxPNJ.GetComponent(typeof(UnityEngine.Renderer)) as UnityEngine.Renderer).enabled = false;
                (TextPNJ.GetComponent(typeof(UnityEngine.Renderer)) as UnityEngine.Renderer).enabled = false;
                // Closing reverses the two flags set on collision.
                UnityEngine.PlayerPrefs.SetInt("chat", 0);
                UnityEngine.PlayerPrefs.SetInt("peut bouger", 1);
                // Rewind to 5, saved too, so the next click, in this session or the next, increments
                // to 6 again and closes the chat with the same waiting line.
                dialogue_nb = 5;
                UnityEngine.PlayerPrefs.SetInt("dialogue_nb", dialogue_nb);
                (TextPNJ.GetComponent(typeof(UnityEngine.TextMesh)) as UnityEngine.TextMesh).text = "My trophy... Will-I\n" + "see it again?";
                // Arm the quest with objective 1 and progression 0: the trophy drops from a
                // Lawbot, the family the cogs carry. The step-7 jump above fires once progression
                // reaches 1.
                UnityEngine.PlayerPrefs.SetInt("Phase PNJ Défi1", 2);
                UnityEngine.PlayerPrefs.SetString("PNJ Défi1 Type", "Lawbot");
                UnityEngine.PlayerPrefs.SetInt("PNJ Défi1 Nombre", 0);
                UnityEngine.PlayerPrefs.SetInt("PNJ Défi1 Level", 0);
                UnityEngine.PlayerPrefs.SetInt("PNJ Défi1 Progression", 0);
                UnityEngine.PlayerPrefs.SetInt("PNJ Défi1 Objectif", 1);
            }
            else if (step == 7)
            {
                (TextPNJ.GetComponent(typeof(UnityEngine.TextMesh)) as UnityEngine.TextMesh).text = "Wow?! That's my trophy!\n" + "You found it!";
                // Progression -1 against objective 0 no longer match, so the jump to 7 stops
                // firing and later clicks move on to 8.
                UnityEngine.PlayerPrefs.SetInt("PNJ Défi1 Progression", -1);
                UnityEngine.PlayerPrefs.SetInt("PNJ Défi1 Objectif", 0);
            }
            else if (step == 8)
            {
                (TextPNJ.GetComponent(typeof(UnityEngine.TextMesh)) as UnityEngine.TextMesh).text = "Toontastic! Thanks you so\nmuch for your precious help";
            }
            else if (step == 9)
            {
                (TextPNJ.GetComponent(typeof(UnityEngine.TextMesh)) as UnityEngine.TextMesh).text = "I have something for you\nas a reward...";
            }
            else if (step == 10)
            {
                (TextPNJ.GetComponent(typeof(UnityEngine.TextMesh)) as UnityEngine.TextMesh).text = "3 laffs points boost\n" + "for your great help!";
                // Raise maximum laff by 3 and refill current laff to the new maximum, in the laff
                // keys the game reads. For example, 15 becomes 18 for both.
                int boost = 3;
                boost += UnityEngine.PlayerPrefs.GetInt("Maximum Laff2");
                UnityEngine.PlayerPrefs.SetInt("Maximum Laff2", boost);
                UnityEngine.PlayerPrefs.SetInt("Current Laff2", boost);
            }
            else if (step == 11)
            {
                (TextPNJ.GetComponent(typeof(UnityEngine.TextMesh)) as UnityEngine.TextMesh).text = "Thx " + UnityEngine.PlayerPrefs.GetString("Toon Pseudo") + " and \n" + "may force stay with you";
            }
            else if (step == 12)
            {
                (TextPNJ.GetComponent(typeof(UnityEngine.TextMesh)) as UnityEngine.TextMesh).text = "to defend Toontown\n" + "from cogs threat.";
            }
            else if (step == 13)
            {
                (ChatBoxPNJ.GetComponent(typeof(UnityEngine.Renderer)) as UnityEngine.Renderer).enabled = false;
                (TextPNJ.GetComponent(typeof(UnityEngine.Renderer)) as UnityEngine.Renderer).enabled = false;
                // Same close as step 6, releasing the chat and movement flags.
                UnityEngine.PlayerPrefs.SetInt("chat", 0);
                UnityEngine.PlayerPrefs.SetInt("peut bouger", 1);
                // Rewind to 12, saved too, so every later click, after a restart as well, lands on
                // 13 and only closes the finished conversation.
                dialogue_nb = 12;
                UnityEngine.PlayerPrefs.SetInt("dialogue_nb", dialogue_nb);
                (TextPNJ.GetComponent(typeof(UnityEngine.TextMesh)) as UnityEngine.TextMesh).text = "Toontown needs\n" + "Toons like you!";
            }
        }
        else
        {
            (ChatBoxPNJ.GetComponent(typeof(UnityEngine.Renderer)) as UnityEngine.Renderer).enabled = false;
            (TextPNJ.GetComponent(typeof(UnityEngine.Renderer)) as UnityEngine.Renderer).enabled = false;
            // A click that fails the check above hides the box and restores the flags but leaves
            // the step counter unchanged.
            UnityEngine.PlayerPrefs.SetInt("chat", 0);
            UnityEngine.PlayerPrefs.SetInt("peut bouger", 1);
        }
    }

    public void Update()
    {
        // Rotation runs only while a chat is open, as flagged by collision and cleared by every
        // close.
        if (UnityEngine.PlayerPrefs.GetInt("chat") == 1)
        {
            // Offset is +90 here and -90 in text_3d_general, so the two objects' yaws differ by
            // 180 degrees.
            float angleY = UnityEngine.GameObject.Find("Toon_Prototype_1").transform.eulerAngles.y + 90;
            // Copy the angles, change only yaw, and assign back, keeping the box's pitch and roll.
            UnityEngine.Vector3 euler = ChatBoxPNJ.transform.eulerAngles;
            euler.y = angleY;
            ChatBoxPNJ.transform.eulerAngles = euler;
        }
    }
}
