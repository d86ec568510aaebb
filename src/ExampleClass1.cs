/*
 * Casts a 2-unit ray forward from 1 unit above the object and, on hitting a collider tagged
 * "bond", moves it 300 units along world z. The Animator's "speed" parameter drives motion
 * backward along local z.
 */
using UnityEngine;

public class ExampleClass1 : MonoBehaviour {
    Ray ray;
    RaycastHit hit;

    // Update is called once per frame
    void Update () {
        if (Physics.Raycast(((transform.position - new Vector3(0, -1, 0))), transform.forward, out hit, 2))
        {
            if (hit.collider.tag == "bond")
            {
                // The jump is along world z, not along the object's forward direction.
                transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + 300);
            }

            Debug.DrawLine((transform.position - new Vector3(0, -1, 0)), hit.point, Color.red);
        }
    }
    /// <summary>
    /// Defining OnAnimatorMove makes this script handle the Animator's root motion instead of
    /// having it applied automatically.
    /// </summary>
    void OnAnimatorMove()
    {
        Animator animator = GetComponent<Animator>();
        if (animator)
        {
            Vector3 newPosition = transform.localPosition;
            // With speed 2 at 60 fps, the object moves about 0.167 units toward negative local z
            // per frame.
            newPosition.z -= animator.GetFloat("speed") * Time.deltaTime * 5f;
            transform.localPosition = newPosition;
        }
    }

}
