/*
 * Tints this object's GUIText once at start by setting its material color to tcolor.
 */
using System;
using UnityEngine;

[Serializable]
public class ui_retry_warn : MonoBehaviour
{
    public Color tcolor;

    public void Start()
    {
        this.guiText.material.color = tcolor;
    }

    public void Main()
    {
    }
}
