/*
 * Fades this object's material alpha up, or fades it and bg down together; callers step it once
 * per frame and read color.a to stop.
 */
using UnityEngine;

[System.Serializable]
public class intro_fadeCard : MonoBehaviour 
{
public Color color;
public int speed = 1;
public GameObject bg;

void Start()
{
color = renderer.material.color;
}

void FixedUpdate()
{
}

public void FadeOn()
{
color.a+=Time.deltaTime*speed;
renderer.material.color = color;
}

public void FadeOff()
{
color.a-=Time.deltaTime*speed;
Color c = bg.renderer.material.color;
c.a = color.a;
bg.renderer.material.color = c;

Color _c = renderer.material.color;
_c.a = color.a;
renderer.material.color = _c;
}

void Update () 
{
}
}
