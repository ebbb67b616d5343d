/*
 * Holds a single integer fight result; the debug select-boxer setup stores 1.
 */
using Jalrinor.Excel.Json;
using Jalrinor.Scenes;
using UnityEngine;

public class GameResults
{
    public int gameResult;
}
