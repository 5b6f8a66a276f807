/*
 * Scene singleton whose currentLevel starts as a new Level.
 */
using UnityEngine;

public class LevelContainer : CustomUnitySingleton<LevelContainer>
{
    public Level currentLevel = new Level();
}
