/*
 * Five behaviours that each hold one static health starting at 100; it is shared by every instance
 * and kept for the whole run, so a value one object or test sets stays until it is set back.
 */
using System;
using UnityEngine;
[Serializable]
public class Enemy_Health1 : MonoBehaviour
{
    public static float curHealth = 100;
}
[Serializable]
public class Enemy_Health2 : MonoBehaviour
{
    public static float curHealth = 100;
}
[Serializable]
public class Enemy_Health3 : MonoBehaviour
{
    public static float curHealth = 100;
}
[Serializable]
public class Enemy_Health4 : MonoBehaviour
{
    public static float curHealth = 100;
}
[Serializable]
public class Enemy_Health5 : MonoBehaviour
{
    public static float curHealth = 100;
}
