/*
 * Launches the object's Rigidbody once after a delay with a randomly aimed push, then adds a
 * slight downward force each physics step. From three seconds after the delay, particle size and
 * alpha shrink toward zero, and at seven seconds the object is destroyed. Update advances the
 * timer that FixedUpdate checks.
 */
using UnityEngine;

public class smoke_force: MonoBehaviour {
    public float delay = 0.7f;
    public float force_k = 1;
    private float elapsed = 0;
    private float fadeTime = 0;
    private bool launched = false;

    void Update()
    {
        elapsed += Time.deltaTime;
        if (elapsed >= delay)
        {
            fadeTime += Time.deltaTime;

            if (fadeTime > 3)
            {
                print(GetComponent<ParticleSystem>().startSize);
                // Each frame moves size a thirtieth of the way to zero, e.g. 1.0 becomes about
                // 0.967.
                GetComponent<ParticleSystem>().startSize += (0 - GetComponent<ParticleSystem>().startSize) / 30;
                ParticleSystem ps = GetComponent<ParticleSystem>();
                Color current = ps.startColor;
                ps.startColor = current + (new Color(current.r, current.g, current.b, 0) - current) / 10;
            }

            if (fadeTime > 7)
            {
                Destroy(gameObject);
            }
        }
    }

    void FixedUpdate()
    {
        if (elapsed >= delay)
        {
            if (!launched)
            {
                Launch();
            }
            GetComponent<Rigidbody>().AddForce(-Vector3.up / 4);
        }
    }

    void Launch()
    {
        launched = true;
        // Negative pitch of 50 to 85 degrees tilts the forward push upward.
        transform.eulerAngles = new Vector3(UnityEngine.Random.Range(-50f, -85f), UnityEngine.Random.Range(-180f, 180f), 0);

        GetComponent<Rigidbody>().AddRelativeForce(Vector3.forward * 50 * force_k * UnityEngine.Random.Range(0.9f,
            1.1f));
    }
}
