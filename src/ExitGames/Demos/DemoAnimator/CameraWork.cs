using ExitGames.Demos.DemoAnimator;

using UnityEngine;


namespace ExitGames.Demos.DemoAnimator
{
    /// <summary>
    /// Camera work. Follow a target
    /// </summary>
    public class CameraWork : MonoBehaviour
    {
        #region Public Fields


        [Tooltip("Set this as false if a component of a prefab being instanciated by Photon Network, and manually call OnStartFollowing() when and if needed.")]
        public bool followOnStart = false;

        [Tooltip("The distance in the local x-z plane to the target")]
        public float distance = 7.0f;

        [Tooltip("The height we want the camera to be above the target")]
        public float height = 3.0f;

        [Tooltip("The Smooth time lag for the height of the camera.")]
        public float heightSmoothLag = 0.3f;

        [Tooltip("Allow the camera to be offseted vertically from the target, for example giving more view of the sceneray and less ground.")]
        public Vector3 centerOffset = Vector3.zero;

        #endregion


        #region Photon Messages

        void Start()
        {
            if (followOnStart)
            {
                OnStartFollowing();
            }
        }

        /// <summary>
        /// LateUpdate runs after every Update, so the target has already moved this frame.
        /// </summary>
        void LateUpdate()
        {
            // The transform target may not destroy on level load, 
            // so we need to cover corner cases where the Main Camera is different everytime we load a new scene, and reconnect when that happens
            if (cachedTransform == null && _isFollowing)
            {
                OnStartFollowing();
            }

            // only follow is explicitly declared
            if (_isFollowing)
            {
                Cut3rdOrLack();
            }
        }


        #endregion

        #region Private Fields


        // represents the target we are following
        Transform cachedTransform;

        /// <summary>
        /// Represents the height the camera is moving towards
        /// </summary>
        private float heightVelocity = 100000.0f;

        /// <summary>
        /// Represents the velocity, this is required as we use SmoothDamp which is working with velocity
        /// </summary>
        private float cameraVelocity = 0.0f;

        /// <summary>
        /// Internally represents the state.
        /// </summary>
        bool _isFollowing;

        #endregion

        #region Public Methods


        /// <summary>
        /// Raises the start following event.
        /// Use this when you don't know at the time of editing what to follow, typically instances managed by the photon network.
        /// </summary>
        public void OnStartFollowing()
        {
            // This binds whatever camera is Camera.main at call time. Calling it again after a
            // scene load rebinds to that scene's camera.
            cachedTransform = Camera.main.transform;
            _isFollowing = true;
            // we don't smooth anything, we go straight to the right camera shot
            Cut();
        }

        #endregion


        #region Private Methods


        // Directly position the camera
        void Cut()
        {
            float oldHeightSmooth = heightSmoothLag;
            // A lag of 0.001 makes SmoothDamp land almost exactly on the target height in this one
            // call. The old lag is restored afterwards so later frames ease again.
            heightSmoothLag = 0.001f;
            Cut3rdOrLack();
            heightSmoothLag = oldHeightSmooth;
        }

        /// <summary>
        /// The followed object is this component's own transform; the camera is cachedTransform.
        /// For example, with the target at the origin, yaw 0 and distance 7, the camera goes to (0,
        /// h, -7), with h easing toward 0 + height.
        /// </summary>
        void Cut3rdOrLack()
        {
            //目标锚点: 似乎获取到了运行逻辑程序中锚点的的位置
            Vector3 targetCenter = transform.position + centerOffset;
            //锚点的水平y角度
            float yaw = transform.eulerAngles.y;

            float originalTargetAngle = cachedTransform.eulerAngles.y;
            //原来的水平y角度时为摄像机水平y角度
            float currentAngle = originalTargetAngle;
            //现在的水平y角度是锚点的水平y角度
            currentAngle = yaw;
            //height是摄像机设置的高度，heightVelocity是目标对象的高度+height
            //镜头和视点在同一高度，会缺乏动感
            heightVelocity = targetCenter.y + height; //竖直方向（中心.y + 目标高度）

            //currentHeight每一帧在获取摄像机物件的高度
            float currentHeight = cachedTransform.position.y;

            // Damp the height
            //变量在平滑值与当前值之间逐渐移动
            currentHeight = Mathf.SmoothDamp(currentHeight, heightVelocity, ref cameraVelocity, heightSmoothLag);
            //是复数的示例，所以它可以用于以下各项操作（乘法，除法，转换成欧拉或从那些角度转换的，等等）
            Quaternion currentRotation = Quaternion.Euler(0, currentAngle, 0);


            //设置摄像机所在位置为中心角心
            cachedTransform.position = targetCenter;
            //设置摄像机偏移的位置是目标对象的摄像机到同一水平面
            cachedTransform.position += currentRotation * Vector3.back * distance;
            //再次设置摄像机子对象的偏移位置都在逻辑锚点
            cachedTransform.position = new Vector3(cachedTransform.position.x, currentHeight, cachedTransform.position.z);


            // This must run after the position is written, because the look direction is taken
            // from the camera's new position.
            SetUpRotation(targetCenter);
        }

        void SetUpRotation(Vector3 centerPos)
        {
            //用基准位置减去摄像机的位置，得到一个相对位置的矢量

            Vector3 cameraDirection = centerPos - cachedTransform.position;

            //也是复数，用于表达从一种姿势到另一种姿势的变化量，LookRotation是欧拉的变化结果，指令是使用向前和向上的方向，这在处理创建角色或相机是很至关重要的

            //创建了一个由向前方向于向上方向的旋转值
            Quaternion rotation = Quaternion.LookRotation(new Vector3(cameraDirection.x, 0, cameraDirection.z));

            //distance很多地方使用过，比较重要,矢量的获取，上方向乘上 -1,然后 前方向在上方向的位置上加距离值组成2d矢量的Vector

            Vector3 offV3 = Vector3.forward * distance + Vector3.down * height;

            // The yaw aims the camera at the target across the horizontal plane. The second factor
            // then pitches it down by the slope of height over distance. For example, height 3
            // over distance 7 gives about 23 degrees down.
            cachedTransform.rotation = rotation * Quaternion.LookRotation(offV3);
        }

        #endregion
    }
}
