/*
 * Assigns a randomly chosen material to every renderer in meshes whenever the component is
 * enabled; SortTextures orders materials by name.
 */
using System;
using UnityEngine;
using Debug = DebugUtils;

public class RandomTexture : MonoBehaviour {
    public Material[] materials;
    public Renderer[] meshes;

    /// <summary>
    /// -1 matches no valid pick, so the first assignment always applies.
    /// </summary>
    private int _index = -1;
    internal int maxIndex => materials.Length;
    
    internal int index {
        get { return _index; }
        set {
            if (_index != value) {
                _index = value;
                foreach (var renderer in meshes) {
                    renderer.sharedMaterial = materials[_index];
                }
            }
        }
    }

    [ContextMenu("Sort Textures")]
    public void SortTextures() {
        Array.Sort(materials,  delegate (Material x, Material y) {
            return String.Compare(x.name, y.name);
        });
    }

    void OnEnable() {
        // Integer Range excludes its upper bound, giving 0 to Length-1.
        index = UnityEngine.Random.Range(0, maxIndex);
    }
}
