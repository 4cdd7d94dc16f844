/*
 * Spawns one of three particle prefabs on a target through a shared helper; the instance
 * registered in Awake survives scene loads, so callers reach it through the static field.
 */
using UnityEngine;

/// <summary>
/// Shows the start, drill and selection particles on a target object
/// </summary>
public class ParticleManger : MonoBehaviour {

	public static ParticleManger instance;

	public GameObject startParticles;
	public GameObject drillParticles;
	public GameObject selectionParticle;

	void Awake()
	{
		instance = this;
		DontDestroyOnLoad(gameObject);
	}

	public void produceStartParticles(GameObject target)
	{
		ShowParticles(startParticles, target);
	}

	public void produceDrillParticles(GameObject target)
	{
		ShowParticles(drillParticles, target);
	}

	public void showSelectionParticle(GameObject target)
	{
		ShowParticles(selectionParticle, target);
	}

	void ShowParticles(GameObject prefab, GameObject target)
	{
		GameObject particles = Instantiate(prefab, target.transform.position, Quaternion.identity);
		particles.transform.SetParent(target.transform);
		particles.GetComponent<ParticleSystem>().Play();
		// Each copy lives two seconds, whether or not its effect has ended.
		Destroy(particles, 2f);
	}
}
