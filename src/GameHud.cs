/*
 * Scene singleton whose gameStatus starts as a new GameStatus.
 */
using UnityEngine;

public class GameHud : CustomUnitySingleton<GameHud>
{
    public GameStatus gameStatus = new GameStatus();
}
