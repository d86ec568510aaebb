// Stand-in for the UI kit's TweenScale: while enabled, it tweens its object's localScale from
// `from` to `to` over `duration` seconds.
using UnityEngine;

public class TweenScale : MonoBehaviour
{
    public Vector3 from = Vector3.one;
    public Vector3 to = Vector3.one;
    public float duration = 1f;
    float elapsed;

    void Update()
    {
        elapsed += Time.deltaTime;
        transform.localScale = Vector3.Lerp(from, to, elapsed / duration);
    }
}
