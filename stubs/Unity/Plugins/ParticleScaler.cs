// Stand-in for the ParticleScaler effect plug-in: keeps the scale it is given (no particles are drawn here).
using UnityEngine;

public class ParticleScaler : MonoBehaviour
{
	public float particleScale = 1f;
}
