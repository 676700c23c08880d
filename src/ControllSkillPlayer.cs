/*
 * Keeps a skill object's sprite empty, its animator off and its Effects child hidden until its
 * trigger touches something not tagged vatpham, Player or Ground, and then starts the animator.
 * Effects is shown at once for the Da Thap and Da Cao tags, and for any other tag only when
 * ButtonEvent.btn.checkskilldam equals exactly 3. Awake, OnEnable and OnDisable apply the same
 * reset, so every reuse of the object starts hidden.
 */
using UnityEngine;

public class ControllSkillPlayer : MonoBehaviour
{
    public GameObject Effects;
    Animator anim;
    SpriteRenderer spr;
    void Awake()
    {
        spr = GetComponent<SpriteRenderer>();
        anim = GetComponent<Animator>();
        Effects.SetActive(false);
        spr.sprite = null;
        anim.enabled = false;
    }
    void OnEnable()
    {
        Effects.SetActive(false);
        spr.sprite = null;
        anim.enabled = false;
    }
    void OnDisable()
    {
        Effects.SetActive(false);
        spr.sprite = null;
        anim.enabled = false;
    }
    void Update()
    {
    }
    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.tag != "vatpham" && coll.gameObject.tag != "Player" && coll.gameObject.tag != "Ground")
        {
            switch (gameObject.tag)
            {
                case "Da Thap":
                    anim.enabled = true;
                    Effects.SetActive(true);
                    break;
                case "Da Cao":
                    anim.enabled = true;
                    Effects.SetActive(true);
                    break;
                default:
                    anim.enabled = true;
                    if (ButtonEvent.btn.checkskilldam == 3)
                    {
                        Effects.SetActive(true);
                    }
                    break;
            }
        }
    }
}
