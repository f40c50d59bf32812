/*
 * Names two score kinds, coin and fuel.
 */
using UnityEngine;

public enum ScoreType { Coin, Fuel }
