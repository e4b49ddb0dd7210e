// Stand-in for the Water+ asset's FlowmapAnimator: runs the two half-cycle-apart flowmap phases at flowSpeed and hands them to the water material.
using UnityEngine;

public class FlowmapAnimator : MonoBehaviour
{
	public float flowSpeed;
	public float cycle = 1f;
	float flowMapOffset0, flowMapOffset1, halfCycle;
	Material material;

	void Start()
	{
		Renderer r = GetComponent<Renderer>();
		if (r != null) material = r.material;
		halfCycle = cycle * 0.5f;
		flowMapOffset0 = 0f;
		flowMapOffset1 = halfCycle;
		if (material != null) material.SetFloat("halfCycle", halfCycle);
	}

	void Update()
	{
		flowMapOffset0 += flowSpeed * Time.deltaTime;
		flowMapOffset1 += flowSpeed * Time.deltaTime;
		if (flowMapOffset0 >= cycle) flowMapOffset0 = 0f;
		if (flowMapOffset1 >= cycle) flowMapOffset1 = 0f;
		if (material == null) return;
		material.SetFloat("flowMapOffset0", flowMapOffset0);
		material.SetFloat("flowMapOffset1", flowMapOffset1);
	}
}
