/*
 * Starts target selection in a fight with several cogs. The cog count is read from the
 * "Cog_InFight" PlayerPrefs key. The method turns on the "choose cog" prompt and one arrow texture
 * per cog, then copies each cog's three attack-damage values and its current and base HP into the
 * class's numbered cog fields. It finishes by writing two PlayerPrefs flags. Scene objects are
 * found by name and tag, so the arrow objects and the tagged cogs must exist before the call.
 */
using UnityEngine;

public partial class Fight_Pick_Gags : MonoBehaviour
{
    /// <summary>
    /// The prompt is enabled first, whatever the count is. Counts 2, 3 and 4 each enable their
    /// arrows and fill fields from cog 1 up to that count. Any other value, such as 0 or 1, skips
    /// every branch: only the prompt and the two flags at the end change, and all cog fields keep
    /// their earlier values.
    /// </summary>
    public virtual void at_least_two_cogs()
    {
        ((GUITexture)choose_cog.GetComponent(typeof(GUITexture))).enabled = true;
        // PlayerPrefs.GetInt returns 0 when the key was never set. A fresh save therefore falls
        // through all three branches.
        if (PlayerPrefs.GetInt("Cog_InFight") == 2)
        {
            ((GUITexture)GameObject.Find("Arrow4_2").GetComponent(typeof(GUITexture))).enabled = true;
            ((GUITexture)GameObject.Find("Arrow4_3").GetComponent(typeof(GUITexture))).enabled = true;
            // Each cog's damage values come from the text_3d_Cog_TTC component on its child named
            // "Cog Description". Each of these lines repeats the tag and child lookup. If no
            // active object carries the tag, or the child is missing, the lookup returns null and
            // the member access throws.
            cog1_attack_1 = ((text_3d_Cog_TTC)GameObject.FindWithTag("Active Cog").transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack1;
            cog1_attack_2 = ((text_3d_Cog_TTC)GameObject.FindWithTag("Active Cog").transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack2;
            cog1_attack_3 = ((text_3d_Cog_TTC)GameObject.FindWithTag("Active Cog").transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack3;
            // HP comes from the CogHP component on the tagged object itself, not on the
            // description child. Both cog_hp and cog_hp_base are copied so the current and base
            // values can be held side by side.
            cog1_hp = ((CogHP)GameObject.FindWithTag("Active Cog").GetComponent(typeof(CogHP))).cog_hp;
            cog1_hp_base = ((CogHP)GameObject.FindWithTag("Active Cog").GetComponent(typeof(CogHP))).cog_hp_base;
            cog2_attack_1 = ((text_3d_Cog_TTC)GameObject.FindWithTag("Active Cog2").transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack1;
            cog2_attack_2 = ((text_3d_Cog_TTC)GameObject.FindWithTag("Active Cog2").transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack2;
            cog2_attack_3 = ((text_3d_Cog_TTC)GameObject.FindWithTag("Active Cog2").transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack3;
            cog2_hp = ((CogHP)GameObject.FindWithTag("Active Cog2").GetComponent(typeof(CogHP))).cog_hp;
            cog2_hp_base = ((CogHP)GameObject.FindWithTag("Active Cog2").GetComponent(typeof(CogHP))).cog_hp_base;
        }
        else if (PlayerPrefs.GetInt("Cog_InFight") == 3)
        {
            ((GUITexture)GameObject.Find("Arrow3_1").GetComponent(typeof(GUITexture))).enabled = true;
            ((GUITexture)GameObject.Find("Arrow3_2").GetComponent(typeof(GUITexture))).enabled = true;
            ((GUITexture)GameObject.Find("Arrow3_3").GetComponent(typeof(GUITexture))).enabled = true;
            // With three cogs, the cog1 and cog2 fields are filled exactly as in the two-cog
            // branch. The only difference is that a third arrow set is shown.
            cog1_attack_1 = ((text_3d_Cog_TTC)GameObject.FindWithTag("Active Cog").transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack1;
            cog1_attack_2 = ((text_3d_Cog_TTC)GameObject.FindWithTag("Active Cog").transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack2;
            cog1_attack_3 = ((text_3d_Cog_TTC)GameObject.FindWithTag("Active Cog").transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack3;
            cog1_hp = ((CogHP)GameObject.FindWithTag("Active Cog").GetComponent(typeof(CogHP))).cog_hp;
            cog1_hp_base = ((CogHP)GameObject.FindWithTag("Active Cog").GetComponent(typeof(CogHP))).cog_hp_base;
            cog2_attack_1 = ((text_3d_Cog_TTC)GameObject.FindWithTag("Active Cog2").transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack1;
            cog2_attack_2 = ((text_3d_Cog_TTC)GameObject.FindWithTag("Active Cog2").transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack2;
            cog2_attack_3 = ((text_3d_Cog_TTC)GameObject.FindWithTag("Active Cog2").transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack3;
            cog2_hp = ((CogHP)GameObject.FindWithTag("Active Cog2").GetComponent(typeof(CogHP))).cog_hp;
            cog2_hp_base = ((CogHP)GameObject.FindWithTag("Active Cog2").GetComponent(typeof(CogHP))).cog_hp_base;
            // Tag "Active Cog3" feeds the cog3 fields. The tag numbering maps directly to the
            // field prefix: the unsuffixed "Active Cog" maps to cog1, and "Active Cog2" maps to
            // cog2.
            cog3_attack_1 = ((text_3d_Cog_TTC)GameObject.FindWithTag("Active Cog3").transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack1;
            cog3_attack_2 = ((text_3d_Cog_TTC)GameObject.FindWithTag("Active Cog3").transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack2;
            cog3_attack_3 = ((text_3d_Cog_TTC)GameObject.FindWithTag("Active Cog3").transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack3;
            cog3_hp = ((CogHP)GameObject.FindWithTag("Active Cog3").GetComponent(typeof(CogHP))).cog_hp;
            cog3_hp_base = ((CogHP)GameObject.FindWithTag("Active Cog3").GetComponent(typeof(CogHP))).cog_hp_base;
        }
        else if (PlayerPrefs.GetInt("Cog_InFight") == 4)
        {
            ((GUITexture)GameObject.Find("Arrow4_1").GetComponent(typeof(GUITexture))).enabled = true;
            ((GUITexture)GameObject.Find("Arrow4_2").GetComponent(typeof(GUITexture))).enabled = true;
            ((GUITexture)GameObject.Find("Arrow4_3").GetComponent(typeof(GUITexture))).enabled = true;
            ((GUITexture)GameObject.Find("Arrow4_4").GetComponent(typeof(GUITexture))).enabled = true;
            // The four-cog branch refills the fields for cogs 1 through 3 in the same order as the
            // smaller branches. This keeps those fields consistent no matter which count ran
            // before.
            cog1_attack_1 = ((text_3d_Cog_TTC)GameObject.FindWithTag("Active Cog").transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack1;
            cog1_attack_2 = ((text_3d_Cog_TTC)GameObject.FindWithTag("Active Cog").transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack2;
            cog1_attack_3 = ((text_3d_Cog_TTC)GameObject.FindWithTag("Active Cog").transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack3;
            cog1_hp = ((CogHP)GameObject.FindWithTag("Active Cog").GetComponent(typeof(CogHP))).cog_hp;
            cog1_hp_base = ((CogHP)GameObject.FindWithTag("Active Cog").GetComponent(typeof(CogHP))).cog_hp_base;
            cog2_attack_1 = ((text_3d_Cog_TTC)GameObject.FindWithTag("Active Cog2").transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack1;
            cog2_attack_2 = ((text_3d_Cog_TTC)GameObject.FindWithTag("Active Cog2").transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack2;
            cog2_attack_3 = ((text_3d_Cog_TTC)GameObject.FindWithTag("Active Cog2").transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack3;
            cog2_hp = ((CogHP)GameObject.FindWithTag("Active Cog2").GetComponent(typeof(CogHP))).cog_hp;
            cog2_hp_base = ((CogHP)GameObject.FindWithTag("Active Cog2").GetComponent(typeof(CogHP))).cog_hp_base;
            cog3_attack_1 = ((text_3d_Cog_TTC)GameObject.FindWithTag("Active Cog3").transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack1;
            cog3_attack_2 = ((text_3d_Cog_TTC)GameObject.FindWithTag("Active Cog3").transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack2;
            cog3_attack_3 = ((text_3d_Cog_TTC)GameObject.FindWithTag("Active Cog3").transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack3;
            cog3_hp = ((CogHP)GameObject.FindWithTag("Active Cog3").GetComponent(typeof(CogHP))).cog_hp;
            cog3_hp_base = ((CogHP)GameObject.FindWithTag("Active Cog3").GetComponent(typeof(CogHP))).cog_hp_base;
            // Only this branch writes the cog4 fields. After a fight with fewer cogs, those fields
            // still hold whatever an earlier four-cog call stored.
            cog4_attack_1 = ((text_3d_Cog_TTC)GameObject.FindWithTag("Active Cog4").transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack1;
            cog4_attack_2 = ((text_3d_Cog_TTC)GameObject.FindWithTag("Active Cog4").transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack2;
            cog4_attack_3 = ((text_3d_Cog_TTC)GameObject.FindWithTag("Active Cog4").transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack3;
            cog4_hp = ((CogHP)GameObject.FindWithTag("Active Cog4").GetComponent(typeof(CogHP))).cog_hp;
            cog4_hp_base = ((CogHP)GameObject.FindWithTag("Active Cog4").GetComponent(typeof(CogHP))).cog_hp_base;
        }
        // These writes run after the branch on every call, including when no branch matched.
        // "Combat" is set to 2 and "Cog Choose" to 1 regardless of the cog count.
        PlayerPrefs.SetInt("Combat", 2);
        // PlayerPrefs keeps these values until another SetInt overwrites them. Clearing the flag
        // is left to whichever code reads it, because this method only ever sets it to 1.
        PlayerPrefs.SetInt("Cog Choose", 1);
    }
}
