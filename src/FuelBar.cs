/*
 * Draws a fuel gauge by stretching a filled bar's local x scale to the fill fraction and sliding
 * its local x position so the bar grows from one side. Update applies this every frame from the
 * public fillamount field, so callers normally just set that field. updateBar performs the same
 * mapping once for a given value. The numbered preset methods set scale and position from fixed
 * per-preset numbers, but the next Update rewrites both from fillamount.
 */
using UnityEngine;
using UnityEngine.UI;


    public class FuelBar : MonoBehaviour
    {
        public GameObject thisGameObj;
        public Transform masterFuelBarTrans;
        public Transform filledBarTrans;
        /// <summary>
        /// Fill fraction read each frame. The scale follows it unclamped, while Mathf.Lerp clamps
        /// the position's t to the 0 to 1 range.
        /// </summary>
        public float fillamount;

        /// <summary>
        /// Only the x scale and the lerp's t come from fill. The y and z scale, the position
        /// endpoints and the position's y and z are fixed constants for this preset.
        /// </summary>
        public void SetFillPreset1(float fill)
        {
            filledBarTrans.localScale = new Vector3(fill, 1484f, 49f);
            filledBarTrans.localPosition = new Vector3(Mathf.Lerp(1409f, 1734f, fill), 150f, 1830f);
        }

        void Update()
        {
            // For example, fillamount 0.5 gives x scale 0.5 and x position Lerp(-0.485, 0, 0.5) =
            // -0.2425, while 0 gives scale 0 at -0.485 and 1 gives full scale at 0.
            filledBarTrans.localScale = new Vector3(fillamount, 1f, 1f);
            filledBarTrans.localPosition = new Vector3(Mathf.Lerp(-0.485f, 0f, fillamount), 0f, 0f);
        }

        public void SetFillPreset2(float fill)
        {
            filledBarTrans.localScale = new Vector3(fill, 1085f, 1541f);
            filledBarTrans.localPosition = new Vector3(Mathf.Lerp(1660f, 160f, fill), 1095f, 25f);
        }

        public void SetFillPreset3(float fill)
        {
            filledBarTrans.localScale = new Vector3(fill, 234f, 179f);
            filledBarTrans.localPosition = new Vector3(Mathf.Lerp(1263f, 1058f, fill), 1003f, 1050f);
        }

        void Start()
        {
            
        }

        public void SetFillPreset4(float fill)
        {
            filledBarTrans.localScale = new Vector3(fill, 524f, 213f);
            filledBarTrans.localPosition = new Vector3(Mathf.Lerp(650f, 1949f, fill), 405f, 1420f);
        }

        public void SetFillPreset5(float fill)
        {
            filledBarTrans.localScale = new Vector3(fill, 1069f, 1476f);
            filledBarTrans.localPosition = new Vector3(Mathf.Lerp(510f, 111f, fill), 191f, 829f);
        }

        /// <summary>
        /// Same mapping as Update, applied once to the given value; Update replaces it on the next
        /// frame with the result for fillamount.
        /// </summary>
        public void updateBar(float fill)

        {
            filledBarTrans.localScale = new Vector3(fill, 1, 1);

            filledBarTrans.localPosition = new Vector3(Mathf.Lerp(-0.485f, 0, fill), 0, 0);
        }

        public void SetFillPreset6(float fill)
        {
            filledBarTrans.localScale = new Vector3(fill, 1030f, 1131f);
            filledBarTrans.localPosition = new Vector3(Mathf.Lerp(1866f, 1921f, fill), 1672f, 496f);
        }

        public void SetFillPreset7(float fill)
        {
            filledBarTrans.localScale = new Vector3(fill, 1494f, 1685f);
            filledBarTrans.localPosition = new Vector3(Mathf.Lerp(1901f, 572f, fill), 761f, 1775f);
        }

        public void SetFillPreset8(float fill)
        {
            filledBarTrans.localScale = new Vector3(fill, 1575f, 705f);
            filledBarTrans.localPosition = new Vector3(Mathf.Lerp(1443f, 788f, fill), 855f, 1308f);
        }

        public void SetFillPreset9(float fill)
        {
            filledBarTrans.localScale = new Vector3(fill, 954f, 1576f);
            filledBarTrans.localPosition = new Vector3(Mathf.Lerp(356f, 1659f, fill), 1167f, 159f);
        }

        public void SetFillPreset10(float fill)
        {
            filledBarTrans.localScale = new Vector3(fill, 1654f, 780f);
            filledBarTrans.localPosition = new Vector3(Mathf.Lerp(1927f, 957f, fill), 82f, 618f);
        }

        public void SetFillPreset11(float fill)
        {
            filledBarTrans.localScale = new Vector3(fill, 369f, 273f);
            filledBarTrans.localPosition = new Vector3(Mathf.Lerp(939f, 813f, fill), 1277f, 371f);
        }

        /// <summary>
        /// Like each preset, this holds only until the next Update resets scale and position.
        /// </summary>
        public void SetFillPreset12(float fill)
        {
            filledBarTrans.localScale = new Vector3(fill, 1316f, 1990f);
            filledBarTrans.localPosition = new Vector3(Mathf.Lerp(1968f, 330f, fill), 1094f, 1322f);
        }

    }
