/*
 * Declares an empty component that carries no fields or behaviour of its own.
 */
using UnityEngine;

public class IlkAciklama : MonoBehaviour {
}
