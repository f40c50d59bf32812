/*
 * Names two item kinds, level and car.
 */
using UnityEngine;

public enum ItemType
{
    Level, Car
}
