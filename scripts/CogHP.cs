/// <summary>
/// About a tenth of a second after updates begin, copies hit points, name, family and level from
/// the text_3d_Cog_TTC on the child "Cog Description" into these fields, with hp filling both
/// cog_hp and cog_hp_base.
/// </summary>
[System.Serializable]
public class CogHP : UnityEngine.MonoBehaviour
{
    public float cog_hp;
    public float cog_hp_base;
    public float minuteur = 0;
    public System.String cog_name;
    public int cog_level;
    public System.String cog_type;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (!(minuteur < 0))
        {
            minuteur += UnityEngine.Time.deltaTime;
        }
        if (!(minuteur <= 0.1f))
        {
            // A negative value fails both checks above, so the copy below runs only once.
            minuteur = -1;
            cog_hp = transform.Find("Cog Description").GetComponent<text_3d_Cog_TTC>().hp;
            cog_hp_base = transform.Find("Cog Description").GetComponent<text_3d_Cog_TTC>().hp;
            cog_name = transform.Find("Cog Description").GetComponent<text_3d_Cog_TTC>().cog_name;
            cog_type = transform.Find("Cog Description").GetComponent<text_3d_Cog_TTC>().cog_family;
            cog_level = transform.Find("Cog Description").GetComponent<text_3d_Cog_TTC>().cog_level;
        }
    }
}
