/*
 * Declares a MonoBehaviour component that adds no fields or methods.
 */
using UnityEngine;

public class CameraTouchMove : MonoBehaviour
{
}
