using UnityEngine;

[System.Serializable]
public class intro_fadeCard : MonoBehaviour 
{
public Color color;
public int speed = 1;
public GameObject bg;

void Start()
{
// FadeOn and FadeOff step this cached copy, then write alpha back.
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
// FadeOff fades bg in step with this card.
color.a-=Time.deltaTime*speed;
float b = color.a;
Color c = bg.renderer.material.color;
c.a = b;
bg.renderer.material.color = c;

float _a = color.a;
Color _c = renderer.material.color;
_c.a = _a;
renderer.material.color = _c;
}


void Update () 
{
}
}
