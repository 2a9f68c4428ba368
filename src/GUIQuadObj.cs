/*
 * Carries no fields or methods; adding it to an object is all it does.
 */
using UnityEngine;

[System.Serializable]
public class GUIQuadObj : MonoBehaviour
{
}
