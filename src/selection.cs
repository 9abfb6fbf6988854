/*
 * Holds one static int that every instance shares; it is zero until something sets it.
 */
using System;
using UnityEngine;
[Serializable]
public class selection : MonoBehaviour
{
    public static int i;
}
