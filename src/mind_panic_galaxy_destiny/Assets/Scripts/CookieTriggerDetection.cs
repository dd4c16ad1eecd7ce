/*
 * Stores the object that most recently entered this cookie's trigger.
 */
using UnityEngine;

public class CookieTriggerDetection : MonoBehaviour
{
 public GameObject colliderOfCookie;

    private void OnTriggerEnter2D(Collider2D collision)
    {
        colliderOfCookie = collision.gameObject;
    }
}
