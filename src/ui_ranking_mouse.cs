/*
 * Raises the ranking panel by setting ui_ranking.showup when the pointer enters this object.
 */
using System;
using UnityEngine;

[Serializable]
public class ui_ranking_mouse : MonoBehaviour
{
    public void OnMouseEnter()
    {
        ui_ranking.showup = true;
    }

    public void Main()
    {
    }
}
