using UnityEngine;

namespace ExitGames.Demos.DemoAnimator
{
    /// <summary>
    /// Loader animator.
    /// Rotates the particles around a pivot to give the impression of a loader.
    /// </summary>
    public class LoaderAnime : MonoBehaviour
    {
        // Perform a 360 degree rotation around the Z axis, with a given radius.
        #region Public Variables

        /// <summary>
        /// Angular Speed in degrees per seconds.
        /// </summary>
        [Tooltip("Angular Speed in degrees per seconds")]
        public float speed = 180.0f;

        /// <summary>
        /// Radius os the loader.
        /// </summary>
        [Tooltip("Radius os the loader")]
        public float radius = 1.0f;

        /// <summary>
        /// The particles.
        /// </summary>
        public GameObject particles;
        #endregion

        #region Private Variables

        // Gameobject Transform Component.
        private Transform myTransform;

        // The direction of the radius.
        private Vector3 _dirRadius;

        // Particles Transform Component.
        private Transform particlesTransform;

        // _isOurTurn state.
        private bool _isOurTurn;

        #endregion

        #region MonoBehaviour CallBacks

        /// <summary>
        /// On void awake().
        /// </summary>
        private void Awake()
        {
            // Caching the components.
            particlesTransform = particles.GetComponent<Transform>();
            // Requires particles to be assigned in the editor, otherwise Awake throws before
            // caching.
            myTransform = GetComponent<Transform>();
        }

        /// <summary>
        /// Sets the target angle for the Particles Transform Component, when Boolean is true.  
        /// </summary>
        private void Update()
        {
            // CHeck if State.
            if (_isOurTurn)
            {
                //  Give the effect of an inertie settings its altitude.
                myTransform.Rotate(0, 0, speed * Time.deltaTime);
                // Drifts the particles outward at a fixed 0.5 units per second, independent of
                // speed. With radius 1 starting from the pivot, it reaches full radius after 2
                // seconds. Since localPosition is relative to this rotating transform, the
                // particles circle the pivot at every step.
                particlesTransform.localPosition = Vector3.MoveTowards(particlesTransform.localPosition, _dirRadius, 0.5f * Time.deltaTime);
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Starts the loading animation.
        /// </summary>
        public void StartLoaderAnimation()
        {
            this._isOurTurn = true;
            // Radius is read only here, so a change made during the animation applies from the
            // next start. The target lies on the local X axis; the rotation supplies the circular
            // motion.
            this._dirRadius = new Vector3(radius, 0, 0);
            this.particles.SetActive(true);
        }

        /// <summary>
        /// Stop the loading animation.
        /// </summary>
        public void StopLoaderAnimation()
        {
            // Leaves _isOurTurn unchanged.
            this.particles.SetActive(false);
        }
        #endregion
    }
}
