/*
 * Plays the egg break and egg drop sounds through two public methods. The break sound comes from
 * this object's own AudioSource; the drop sound comes from the assigned object.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class EggboomMusic : MonoBehaviour
{
    public AudioSource eggboom, eggdown;
    void Start()
    {
        eggboom = this.gameObject.GetComponent<AudioSource>();
        eggdown = eggdown.GetComponent<AudioSource>();
    }
    void Update()
    {
    }

    public void EggBoomMusic()
    {
        eggboom.Play();
    }
    public void EggDownMusic()
    {
        eggdown.Play();
    }
}
