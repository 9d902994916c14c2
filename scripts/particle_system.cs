using UnityEngine;

public class particle_system : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Assumes a ParticleSystem on this object; otherwise particles is null.
		var particles = GetComponent<ParticleSystem>();
		var renderer = particles.GetComponent<Renderer>();
		// Sorting layer is set by name; "Foreground" must exist in the project's layers.
		renderer.sortingLayerName = "Foreground";
	}

	// Update is called once per frame
	void Update () {

	}
}
