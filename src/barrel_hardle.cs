/*
 * At start, spawns a fire effect and a smoke effect as children of this barrel, so they move with
 * it. Each one copies its local position, rotation and scale from a placeholder object.
 */
using UnityEngine;
using ProBuilder2.Common;
public class barrel_hardle : MonoBehaviour 
{

	public GameObject barrel_smoke_position;
	public GameObject barrel_fire_position;
	public GameObject barrel_smoke;
	public GameObject barrel_fire;
	// Use this for initialization
	void Start () 
	{
		GameObject bf = Instantiate (barrel_fire);
		// The clone is parented first so the copied local values are measured from this barrel.
		bf.transform.SetParent (this.gameObject.transform);
		bf.transform.localPosition = barrel_fire_position.transform.localPosition;
		bf.transform.localRotation = barrel_fire_position.transform.localRotation;
		bf.transform.localScale = barrel_fire_position.transform.localScale;

		GameObject bs = Instantiate (barrel_smoke);
		bs.transform.SetParent (this.gameObject.transform);
		bs.transform.localPosition = barrel_smoke_position.transform.localPosition;
		bs.transform.localRotation = barrel_smoke_position.transform.localRotation;
		bs.transform.localScale = barrel_smoke_position.transform.localScale;
	}

	// Update is called once per frame
	void Update () 
	{

	}
}
